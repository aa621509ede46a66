/*
 * Starts MainForm on a fresh folder and checks the state before the term is answered: the waiting
 * status on the first tab, the file and relay buttons off, and both 42-byte factory settings files
 * created.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SerialURP_CP.Tests {

    public class InicioTests {

        [Fact]
        public void Inicio_mostra_o_termo_com_as_funcoes_desligadas_e_cria_os_arquivos_de_fabrica() {
            using (Janela j = new Janela()) {
                Assert.Equal("AGUARDANDO TERMO DE RESPONSABILIDADE", j.Campo<TextBox>("textBox_estado").Text);
                Assert.Same(j.Campo<TabControl>("tabControl_URPE_6104_7104").TabPages[0], j.Campo<TabControl>("tabControl_URPE_6104_7104").SelectedTab);
                Assert.False(j.Campo<Button>("ler_config_icone").Enabled);
                Assert.False(j.Campo<Button>("button_gravar_arquivo_icone").Enabled);
                Assert.False(j.Campo<Button>("button_ler_medidas_sinalizacoes_6104_7104").Enabled);
                Assert.Equal(42, new FileInfo(j.Arquivo("c:\\Calvano\\URPE_6104_7104\\Config\\padrao_fabrica_1A.rco")).Length);
                Assert.Equal(42, new FileInfo(j.Arquivo("c:\\Calvano\\URPE_6104_7104\\Config\\padrao_fabrica_5A.rco")).Length);

                // The status blinks.
                TextBox estado = j.Campo<TextBox>("textBox_estado");
                // The colour is sampled once, and the test then waits up to 1500 ms for it to
                // change, which happens only if the status blinks.
                Color cor = estado.BackColor;
                Assert.True(j.Espera(1500, () => estado.BackColor != cor));
            }
        }
    }
}
