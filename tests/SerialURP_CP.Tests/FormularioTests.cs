/*
 * Drives MainForm through Janela, which builds the form and reaches its private members by name,
 * and checks the jobs that need no serial link. These are the acceptance term and its marker file,
 * the link fields, the model limits, the settings bytes in programacao_reg, the settings file, and
 * the tab and exit buttons. Each test opens its own Janela in a using block so the form is
 * released even when an assertion fails. Settings tests make one throwaway entry first, because
 * the first entry into a settings box brings in the model's factory values instead of the typed
 * one.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SerialURP_CP.Tests {

    // The jobs that need no relay, each through MainForm as the program joins it.
    public class FormularioTests {

        /// <summary>
        /// Path of the acceptance marker; the tests always look it up through j.Arquivo rather than
        /// at this literal path.
        /// </summary>
        private const string Marca = "c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini";

        /// <summary>
        /// Clicks the accept button of the term, the step that turns on the file and relay
        /// functions.
        /// </summary>
        private static void Aceita(Janela j) {
            j.Campo<Button>("button_aceito_6104").PerformClick();
        }

        [Fact]
        public void Aceitar_o_termo_liga_as_funcoes_e_o_proximo_inicio_pula_o_termo() {
            // Kept so the second Janela starts on the same folder and finds the marker the first
            // one wrote.
            string pasta;
            using (Janela j = new Janela()) {
                pasta = j.Pasta;
                Aceita(j);
                Assert.True(File.Exists(j.Arquivo(Marca)));
                Assert.True(j.Campo<Button>("ler_config_icone").Enabled);
                Assert.True(j.Campo<Button>("button_ler_arquivo_icone").Enabled);
                Assert.True(j.Campo<CheckBox>("checkBox_ciclico_6104_7104").Enabled);
                Assert.Same(j.Campo<TabPage>("tabPage_configuracoes_6104_7104"), j.Campo<TabControl>("tabControl_URPE_6104_7104").SelectedTab);
            }
            // A second start on that folder goes straight to the waiting status on the settings
            // tab with the write button on, which shows the term was skipped.
            using (Janela j = new Janela(pasta)) {
                Assert.Equal("Aguardando comando", j.Campo<TextBox>("textBox_estado").Text);
                Assert.True(j.Campo<Button>("carregar_config_icone").Enabled);
                Assert.Same(j.Campo<TabPage>("tabPage_configuracoes_6104_7104"), j.Campo<TabControl>("tabControl_URPE_6104_7104").SelectedTab);
            }
        }

        [Fact]
        public void Recusar_o_termo_fecha_o_programa_sem_marca() {
            using (Janela j = new Janela()) {
                // An empty marker is planted first so the test proves that refusal deletes an
                // existing one, not just that none is written.
                File.WriteAllText(j.Arquivo(Marca), "");
                j.Campo<Button>("button_nao_aceito_6104").PerformClick();
                // The short wait lets the close started by the click run before the form is
                // checked; a disposed form and a hidden form both count as closed.
                j.Espera(100);
                Assert.False(File.Exists(j.Arquivo(Marca)));
                Assert.True(j.Form.IsDisposed || !j.Form.Visible);
            }
        }

        [Fact]
        public void Campos_da_ligacao_aceitam_a_faixa_e_mostram_ERRO_fora_dela() {
            using (Janela j = new Janela()) {
                // 17 is accepted into rele_address; 248 shows ERRO and leaves the last good value,
                // 17, in place.
                j.Valida("maskedTextBox_endereco_rede", "17");
                Assert.Equal((byte)17, j.Campo<byte>("rele_address"));
                j.Valida("maskedTextBox_endereco_rede", "248");
                Assert.Equal("ERRO", j.Campo<MaskedTextBox>("maskedTextBox_endereco_rede").Text);
                Assert.Equal((byte)17, j.Campo<byte>("rele_address"));

                // A retransmission time of 1000 sets timerMain to 500, half the typed value; the
                // text mil is not a number and shows ERRO.
                j.Valida("maskedTextBox_tempo_retransmissao", "1000");
                Assert.Equal(500, j.Campo<Timer>("timerMain").Interval);
                j.Valida("maskedTextBox_tempo_retransmissao", "mil");
                Assert.Equal("ERRO", j.Campo<MaskedTextBox>("maskedTextBox_tempo_retransmissao").Text);

                // 7 attempts are stored; 2 is refused with ERRO and the stored 7 stays.
                j.Valida("maskedTextBox_tentativas", "7");
                Assert.Equal(7, j.Campo<int>("tentativas"));
                j.Valida("maskedTextBox_tentativas", "2");
                Assert.Equal("ERRO", j.Campo<MaskedTextBox>("maskedTextBox_tentativas").Text);
                Assert.Equal(7, j.Campo<int>("tentativas"));
            }
        }

        [Fact]
        public void Modelo_muda_os_limites_e_as_dicas_de_faixa() {
            using (Janela j = new Janela()) {
                ToolTip dicas = j.Campo<ToolTip>("toolTip1");
                MaskedTextBox tag51 = j.Campo<MaskedTextBox>("maskedTextBox_reg051");
                // Throwaway entry that loads the factory values, so the entries below are checked
                // as real entries.
                j.Entra("maskedTextBox_reg051", "10");

                // Model index 0 limits tag 51 to 1 through 16, so 40 is refused; index 1 widens it
                // to 5 through 80, so 40 stays, and tag 59 gets its own range of 0 to 20.
                j.Campo<ComboBox>("comboBox_modelo").SelectedIndex = 0;
                Assert.Equal("Faixa: 1 a 16", dicas.GetToolTip(tag51));
                j.Entra("maskedTextBox_reg051", "40");
                Assert.Equal("ERRO", tag51.Text);

                j.Campo<ComboBox>("comboBox_modelo").SelectedIndex = 1;
                Assert.Equal("Faixa: 5 a 80", dicas.GetToolTip(tag51));
                Assert.Equal("Faixa: 0 a 20", dicas.GetToolTip(j.Campo<MaskedTextBox>("maskedTextBox_reg059")));
                j.Entra("maskedTextBox_reg051", "40");
                Assert.Equal("40", tag51.Text);
            }
        }

        [Fact]
        public void Primeiro_ajuste_traz_os_padroes_de_fabrica_do_modelo() {
            using (Janela j = new Janela()) {
                // This first entry of 40 is not kept: the boxes show the selected model's factory
                // values instead, such as 10 for tag 51, off for tag 53 and type S13 with version
                // V7.18.
                j.Entra("maskedTextBox_reg051", "40");
                Assert.Equal("10", j.Campo<MaskedTextBox>("maskedTextBox_reg051").Text);
                Assert.Equal("off", j.Campo<MaskedTextBox>("maskedTextBox_reg053").Text);
                Assert.Equal("20", j.Campo<MaskedTextBox>("maskedTextBox_reg063").Text);
                Assert.Equal("Ligado", j.Campo<ComboBox>("comboBox_reg056").Text);
                Assert.Equal("S13", j.Campo<TextBox>("textBox_reg136_URPEX104").Text);
                Assert.Equal("V7.18", j.Campo<TextBox>("textBox_reg137_URPEX104").Text);
            }
        }

        [Fact]
        public void Ajuste_com_Enter_fica_nos_bytes_e_volta_como_o_rele_guarda() {
            using (Janela j = new Janela()) {
                j.Entra("maskedTextBox_reg051", "40");
                // 12.5 is stored as integer byte 12 and fraction byte 129; read back, 12 + 129/256
                // = 12.50390625 is shown as 12.504, the value the relay keeps.
                j.Entra("maskedTextBox_reg051", "12.5");
                byte[] reg = j.Campo<byte[]>("programacao_reg");
                Assert.Equal(new byte[] { 12, 129 }, new[] { reg[3], reg[4] });
                Assert.Equal("12.504", j.Campo<MaskedTextBox>("maskedTextBox_reg051").Text);
                // A fraction past the last step of the byte keeps that step.
                j.Entra("maskedTextBox_reg051", "12.999");
                // 0.999 × 256 is about 255.7, so the fraction byte stays at 255 and nothing
                // carries into the integer byte.
                Assert.Equal(new byte[] { 12, 255 }, new[] { reg[3], reg[4] });
            }
        }

        [Fact]
        public void Ajuste_fora_da_faixa_ou_nao_numerico_mostra_ERRO_e_nao_muda_os_bytes() {
            using (Janela j = new Janela()) {
                // Throwaway first entry; the copy taken after it is what both refused entries must
                // leave untouched.
                j.Entra("maskedTextBox_reg057", "1");
                byte[] antes = (byte[])j.Campo<byte[]>("programacao_reg").Clone();
                j.Entra("maskedTextBox_reg057", "60001");
                Assert.Equal("ERRO", j.Campo<MaskedTextBox>("maskedTextBox_reg057").Text);
                j.Entra("maskedTextBox_reg052", "um");
                Assert.Equal("ERRO", j.Campo<MaskedTextBox>("maskedTextBox_reg052").Text);
                Assert.Equal(antes, j.Campo<byte[]>("programacao_reg"));
            }
        }

        [Fact]
        public void Seletor_guarda_o_indice_no_byte_do_registro() {
            using (Janela j = new Janela()) {
                // Index 2 of the tag 55 selector lands in byte 12, the low byte of register 4,
                // whose pair starts at 3 + 2 × 4 = 11.
                j.Campo<ComboBox>("comboBox_reg055").SelectedIndex = 2;
                Assert.Equal(2, j.Campo<byte[]>("programacao_reg")[12]);
            }
        }

        [Fact]
        public void Arquivo_gravado_e_aberto_pelos_tres_caminhos_mostra_os_mesmos_ajustes() {
            using (Janela j = new Janela()) {
                // Accepting first turns on the file buttons used below.
                Aceita(j);
                j.Campo<ComboBox>("comboBox_modelo").SelectedIndex = 0;
                // The first entry loads the factory values; 3.5 is then kept as 3 + 129/256 and
                // shown as 3.504.
                j.Entra("maskedTextBox_reg051", "1");
                j.Entra("maskedTextBox_reg051", "3.5");
                string rco = j.Arquivo("ajustes.rco");
                // Clicks save with rco given as the path for the file dialog it opens.
                j.Dialogo(rco, () => j.Campo<Button>("button_gravar_arquivo_icone").PerformClick());

                byte[] arquivo = File.ReadAllBytes(rco);
                // The 42 bytes are a 4-byte header, 9 ASCII characters of version text, and the 29
                // bytes of programacao_reg from offset 13: 4 + 9 + 29 = 42. A .hdr file beside it
                // is written empty.
                Assert.Equal(42, arquivo.Length);
                Assert.Equal(new byte[] { 77, 0, 7, 0x18 }, new[] { arquivo[0], arquivo[1], arquivo[2], arquivo[3] });
                Assert.Equal("V07.18.24", System.Text.Encoding.ASCII.GetString(arquivo, 4, 9));
                Assert.Equal(j.Campo<byte[]>("programacao_reg"), new System.ArraySegment<byte>(arquivo, 13, 29));
                Assert.Equal(0, new FileInfo(j.Arquivo("ajustes.hdr")).Length);

                MaskedTextBox tag51 = j.Campo<MaskedTextBox>("maskedTextBox_reg051");
                // Each of the three open commands (button, toolbar and menu) must bring back the
                // saved state.
                foreach (System.Action abre in new System.Action[] {
                        () => j.Campo<Button>("button_ler_arquivo_icone").PerformClick(),
                        () => j.Campo<ToolStripButton>("toolStripButton_abrir_arquivo").PerformClick(),
                        () => j.Campo<ToolStripMenuItem>("abrirToolStripMenuItem").PerformClick() }) {
                    // Tag 51 and the model are changed before each open, so matching text
                    // afterwards proves the load and not leftovers; the model and type S77 come
                    // back from the file, whose first byte is 77.
                    j.Entra("maskedTextBox_reg051", "9");
                    j.Campo<ComboBox>("comboBox_modelo").SelectedIndex = 1;
                    j.Dialogo(rco, abre);
                    Assert.Equal("3.504", tag51.Text);
                    Assert.Equal("URPEx104-1A", j.Campo<ComboBox>("comboBox_modelo").Text);
                    Assert.Equal("S77", j.Campo<TextBox>("textBox_reg136_URPEX104").Text);
                }
            }
        }

        [Fact]
        public void Aba_de_medicoes_esconde_os_botoes_de_arquivo_e_rele() {
            using (Janela j = new Janela()) {
                // The measurements tab hides the read button and pictureBox8; going back to
                // settings shows the save button and pictureBox5 again.
                TabControl abas = j.Campo<TabControl>("tabControl_URPE_6104_7104");
                abas.SelectedTab = j.Campo<TabPage>("tabPage_medicoes_6104_7104");
                Assert.False(j.Campo<Button>("ler_config_icone").Visible);
                Assert.False(j.Campo<PictureBox>("pictureBox8").Visible);
                abas.SelectedTab = j.Campo<TabPage>("tabPage_configuracoes_6104_7104");
                Assert.True(j.Campo<Button>("button_gravar_arquivo_icone").Visible);
                Assert.True(j.Campo<PictureBox>("pictureBox5").Visible);
            }
        }

        [Fact]
        public void Sair_fecha_a_janela() {
            using (Janela j = new Janela()) {
                // As with refusal, the short wait lets the close run before the form is checked.
                j.Campo<Button>("buttonExit").PerformClick();
                j.Espera(100);
                Assert.True(j.Form.IsDisposed || !j.Form.Visible);
            }
        }
    }
}
