using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Samples.SerialTest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialURP_CP.Tests {

    // Starts MainForm as Main does (shown, Load run) in a temporary folder with no marker file,
    // and reaches its private members.
    public sealed class Janela : IDisposable {

        public readonly MainForm Form;
        public readonly string Pasta;
        private readonly string anterior = Directory.GetCurrentDirectory();

        public Janela(string pasta = null) {
            Pasta = pasta ?? Path.Combine(Path.GetTempPath(), "urp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            Directory.SetCurrentDirectory(Pasta);
            Form = new MainForm();
            Form.Show();
            Espera(100);
        }

        public T Campo<T>(string nome) {
            return (T)typeof(MainForm).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Define(string nome, object valor) {
            typeof(MainForm).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, valor);
        }

        public object Chama(string metodo, params object[] argumentos) {
            return typeof(MainForm).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, argumentos);
        }

        public string Arquivo(string nome) {
            return Path.Combine(Pasta, nome);
        }

        // Pumps the window's messages for ms milliseconds, or until the condition holds.
        public bool Espera(int ms, Func<bool> condicao = null) {
            DateTime fim = DateTime.Now.AddMilliseconds(ms);
            do {
                Application.DoEvents();
                if (condicao != null && condicao()) return true;
                Thread.Sleep(10);
            } while (DateTime.Now < fim);
            return condicao == null;
        }

        public void Dispose() {
            if (!Form.IsDisposed) Form.Close();
            Form.Dispose();
            Application.DoEvents();
            Directory.SetCurrentDirectory(anterior);
        }
    }
}
