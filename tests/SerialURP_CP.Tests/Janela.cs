using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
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

        public static string NovaPasta() {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "urp_" + Guid.NewGuid().ToString("N"))).FullName;
        }

        public Janela(string pasta = null) {
            Pasta = pasta ?? NovaPasta();
            Directory.SetCurrentDirectory(Pasta);
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Form = new MainForm();
            Form.Show();
            Espera(100);
        }

        public T Campo<T>(string nome) {
            return (T)typeof(MainForm).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Chama(string metodo, params object[] argumentos) {
            return typeof(MainForm).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, argumentos);
        }

        // Clicks a control the way a user does (a check box changes state first).
        public void Clica(string controle) {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<Control>(controle), new object[] { EventArgs.Empty });
        }

        // Types the text into a box and presses Enter, as a user does.
        public void Entra(string caixa, string texto) {
            Control controle = Campo<Control>(caixa);
            controle.Text = texto;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { new KeyPressEventArgs('\r') });
        }

        // Raises TypeValidationCompleted as .NET does on leaving the box (Mono never raises it).
        public void Valida(string caixa, string texto) {
            MaskedTextBox controle = Campo<MaskedTextBox>(caixa);
            controle.Text = texto;
            object chave = typeof(MaskedTextBox).GetField("TypeValidationCompletedEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            System.ComponentModel.EventHandlerList eventos = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controle);
            ((TypeValidationEventHandler)eventos[chave])(controle, new TypeValidationEventArgs(typeof(decimal), false, null, ""));
        }

        // Runs the action that opens a file dialog, and answers the dialog with the file name.
        public void Dialogo(string arquivo, Action acao) {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) => {
                Form dialogo = Application.OpenForms[Application.OpenForms.Count - 1];
                if (dialogo == Form) return;
                timer.Stop();
                Todos(dialogo).Last(c => c.GetType() == typeof(ComboBox)).Text = arquivo;
                Todos(dialogo).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
            timer.Start();
            acao();
            timer.Dispose();
        }

        private static IEnumerable<Control> Todos(Control pai) {
            foreach (Control filho in pai.Controls) {
                yield return filho;
                foreach (Control neto in Todos(filho)) yield return neto;
            }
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
