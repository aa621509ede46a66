using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace SerialURP_CP.Tests {

    // The serial line to the relay stand-in, as stubs/linha.sh lays it: a socat pty pair whose
    // program end is linked where SerialPort.GetPortNames lists it, and stubs/rele.py at the other
    // end (left out when no stand-in is wanted). The registers and coils file lies in the folder.
    public sealed class Linha : IDisposable {

        public const string Porta = "/dev/ttyUSB97";
        public readonly string PontaDoRele;
        public readonly string Arquivo;
        private readonly Process socat;
        private readonly Process rele;

        public Linha(string pasta, bool com_rele = true) {
            string stubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs");
            PontaDoRele = Path.Combine(pasta, "rele_pty");
            Arquivo = Path.Combine(pasta, "rele.txt");
            File.Copy(Path.Combine(stubs, "rele_exemplo.txt"), Arquivo);
            File.Delete(Porta);

            socat = Inicia("socat", "pty,raw,echo=0,link=" + Porta + " pty,raw,echo=0,link=" + PontaDoRele);
            for (int i = 0; i < 100 && !(File.Exists(Porta) && File.Exists(PontaDoRele)); i++) Thread.Sleep(50);
            if (com_rele) rele = Inicia("python3", Path.Combine(stubs, "rele.py") + " " + PontaDoRele + " " + Arquivo);
            Thread.Sleep(300);
        }

        private static Process Inicia(string programa, string argumentos) {
            return Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false });
        }

        public int Registro(int numero) {
            string linha = File.ReadAllLines(Arquivo).Single(l => l.StartsWith("registro " + numero + " "));
            return Convert.ToInt32(linha.Split(' ')[2], linha.Contains("0x") ? 16 : 10);
        }

        public void Muda(string nome, int numero, int valor) {
            string[] linhas = File.ReadAllLines(Arquivo).Select(l => l.StartsWith(nome + " " + numero + " ") ? nome + " " + numero + " " + valor : l).ToArray();
            // Written beside it and renamed over it, so the stand-in never reads half a file.
            File.WriteAllLines(Arquivo + ".novo", linhas);
            File.Replace(Arquivo + ".novo", Arquivo, null);
        }

        public void Dispose() {
            foreach (Process processo in new[] { rele, socat }) {
                if (processo == null) continue;
                try { processo.Kill(); } catch (InvalidOperationException) { }
                processo.WaitForExit();
            }
            // A killed socat leaves its links behind.
            File.Delete(Porta);
        }
    }
}
