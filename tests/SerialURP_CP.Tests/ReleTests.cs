/*
 * Runs the relay jobs end to end through MainForm, Serial_modbus and Linha, which answers as the
 * relay on Linha.Porta and whose registers the tests set with Muda and read with Registro. Each
 * test builds its Linha before its Janela, so Inicia can select that port, and disposes both at
 * the end. A job counts as finished when Fechada holds; the waits poll with long timeouts because
 * the link runs on timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Serial_com;
using Xunit;

namespace SerialURP_CP.Tests {

    // The relay jobs end to end: MainForm, Serial_modbus and the relay stand-in on a pty pair.
    public class ReleTests {

        /// <summary>
        /// Starts on the given folder, accepts the term and selects Linha's port; in every test the
        /// Linha exists before this call.
        /// </summary>
        private static Janela Inicia(string pasta) {
            Janela j = new Janela(pasta);
            j.Campo<Button>("button_aceito_6104").PerformClick();
            j.Campo<ComboBox>("comboBox_seleciona_com").SelectedItem = Linha.Porta;
            return j;
        }

        /// <summary>
        /// A job is over when modbus exists, its port is closed and timerMain is stopped; a null
        /// modbus means no link was ever made, so it does not count.
        /// </summary>
        private static bool Fechada(Janela j) {
            Serial_modbus modbus = j.Campo<Serial_modbus>("modbus");
            return modbus != null && !modbus.IsOpen && !j.Campo<Timer>("timerMain").Enabled;
        }

        /// <summary>
        /// A lamp counts as lit when the pixel at (8, 8) of the button image is pure red.
        /// </summary>
        private static bool Vermelho(Janela j, string botao) {
            return ((Bitmap)j.Campo<Button>(botao).Image).GetPixel(8, 8).ToArgb() == Color.Red.ToArgb();
        }

        private static void MostraMedicoes(Janela j) {
            j.Campo<TabControl>("tabControl_URPE_6104_7104").SelectedTab = j.Campo<TabPage>("tabPage_medicoes_6104_7104");
        }

        // Checks the cyclic box on the measurements tab and waits for the first cycle.
        private static TextBox IniciaCiclo(Janela j) {
            TextBox ia = j.Campo<TextBox>("textBox_reg128_6104");
            MostraMedicoes(j);
            j.Clica("checkBox_ciclico_6104_7104");
            // 60 is the first current Linha reports, so seeing it marks the first completed cycle.
            Assert.True(j.Espera(30000, () => ia.Text == "60"));
            return ia;
        }

        private static void LeConfiguracao(Janela j) {
            j.Campo<Button>("ler_config_icone").PerformClick();
            // Waits until the link has closed and the read button is on again.
            Assert.True(j.Espera(15000, () => Fechada(j) && j.Campo<Button>("ler_config_icone").Enabled));
        }

        [Fact]
        public void Ler_configuracao_mostra_tipo_versao_e_os_13_ajustes_do_rele() {
            string pasta = Janela.NovaPasta();
            using (Linha linha = new Linha(pasta))
            using (Janela j = Inicia(pasta)) {
                // The expected texts are what the form shows for Linha's registers; the nulls are
                // tags 55 and 56, which are checked below as selector indexes.
                LeConfiguracao(j);
                Assert.Equal("S77", j.Campo<TextBox>("textBox_reg136_URPEX104").Text);
                Assert.Equal("V7.18", j.Campo<TextBox>("textBox_reg137_URPEX104").Text);
                Assert.Equal("URPEx104-1A", j.Campo<ComboBox>("comboBox_modelo").Text);
                string[] esperado = { "3", "2.5", "off", "2", null, null, "500", "off", "1.25", "2", "off", "0.5", "40" };
                for (int tag = 51; tag <= 63; tag++)
                    if (esperado[tag - 51] != null) Assert.Equal(esperado[tag - 51], j.Campo<MaskedTextBox>("maskedTextBox_reg0" + tag).Text);
                Assert.Equal(2, j.Campo<ComboBox>("comboBox_reg055").SelectedIndex);
                Assert.Equal(1, j.Campo<ComboBox>("comboBox_reg056").SelectedIndex);
            }
        }

        [Fact]
        public void Gravar_configuracao_escreve_os_registros_0_a_12_no_rele() {
            string pasta = Janela.NovaPasta();
            using (Linha linha = new Linha(pasta))
            using (Janela j = Inicia(pasta)) {
                LeConfiguracao(j);
                j.Entra("maskedTextBox_reg051", "4.5");
                j.Campo<ComboBox>("comboBox_reg055").SelectedIndex = 3;
                // The write button sends registers 0 to 12 from programacao_reg.
                j.Campo<Button>("carregar_config_icone").PerformClick();
                Assert.True(j.Espera(20000, () => Fechada(j) && j.Campo<Button>("carregar_config_icone").Enabled));

                byte[] reg = j.Campo<byte[]>("programacao_reg");
                // 0x0481 is high byte 4 and fraction byte 0x81 = 129, so 4 + 129/256 for the 4.5
                // entered; register 4 holds selector index 3. Each register n must match bytes 3 +
                // 2n and 4 + 2n.
                Assert.Equal(0x0481, linha.Registro(0));
                Assert.Equal(3, linha.Registro(4));
                for (int n = 0; n <= 12; n++) Assert.Equal(reg[3 + 2 * n] * 256 + reg[4 + 2 * n], linha.Registro(n));
            }
        }

        [Fact]
        public void Ler_medidas_mostra_os_registros_128_a_135_e_as_sinalizacoes() {
            string pasta = Janela.NovaPasta();
            using (Linha linha = new Linha(pasta))
            using (Janela j = Inicia(pasta)) {
                MostraMedicoes(j);
                j.Campo<Button>("button_ler_medidas_sinalizacoes_6104_7104").PerformClick();
                bool lampada = false;
                // lampada keeps any red seen on the receive lamp, which may go dark again before
                // the link closes.
                Assert.True(j.Espera(30000, () => (lampada |= Vermelho(j, "button_rx")) && Fechada(j)));

                string[] esperado = { "60", "60", "80", "80", "90", "90", "60", "1" };
                for (int n = 0; n < 8; n++) Assert.Equal(esperado[n], j.Campo<TextBox>("textBox_reg" + (128 + n) + "_6104").Text);
                // Coils 20 to 27 are lit where operado is true; at the end the transmit lamp is
                // dark and the cyclic box is on.
                bool[] operado = { true, false, false, true, false, false, false, true };
                for (int n = 0; n < 8; n++) Assert.Equal(operado[n], Vermelho(j, "button_coil" + (20 + n) + "_6104"));
                Assert.False(Vermelho(j, "button_tx"));
                Assert.True(j.Campo<CheckBox>("checkBox_ciclico_6104_7104").Enabled);
            }
        }

        [Fact]
        public void Leitura_ciclica_repete_ate_desmarcar_ou_mudar_de_aba_e_o_vigia_a_retoma() {
            string pasta = Janela.NovaPasta();
            using (Linha linha = new Linha(pasta))
            using (Janela j = Inicia(pasta)) {
                TextBox ia = IniciaCiclo(j);
                // Raising register 128 from 0x0300 to 0x0400 moves the shown current from 120 to
                // 160, in proportion to the register.
                linha.Muda("registro", 128, 0x0300);
                Assert.True(j.Espera(20000, () => ia.Text == "120"));

                // The watchdog starts the cycle again when the timer stops while the box is checked.
                j.Campo<Timer>("timerMain").Enabled = false;
                // A new value is set so that seeing 160 proves a cycle ran after the timer was
                // stopped.
                linha.Muda("registro", 128, 0x0400);
                Assert.True(j.Espera(20000, () => ia.Text == "160"));

                // Unchecking ends the cycle and closes the link.
                j.Clica("checkBox_ciclico_6104_7104");
                Assert.True(j.Espera(20000, () => Fechada(j)));

                // Checking again reopens the link; leaving the measurements tab then closes it and
                // unchecks the box.
                j.Clica("checkBox_ciclico_6104_7104");
                Assert.True(j.Espera(20000, () => j.Campo<Serial_modbus>("modbus").IsOpen));
                j.Campo<TabControl>("tabControl_URPE_6104_7104").SelectedTab = j.Campo<TabPage>("tabPage_configuracoes_6104_7104");
                Assert.True(j.Espera(20000, () => Fechada(j)));
                Assert.False(j.Campo<CheckBox>("checkBox_ciclico_6104_7104").Checked);
            }
        }

        [Fact]
        public void Le_durante_a_leitura_ciclica_rele_os_ajustes_e_o_ciclo_continua() {
            string pasta = Janela.NovaPasta();
            using (Linha linha = new Linha(pasta))
            using (Janela j = Inicia(pasta)) {
                // Before any link it does nothing.
                j.Campo<ToolStripButton>("toolStripButton_le_configuracao").PerformClick();
                TextBox ia = IniciaCiclo(j);

                // Register 0 becomes 0x0700, shown as 7 in tag 51, and register 12 becomes 0x1400,
                // whose high byte is 20.
                linha.Muda("registro", 0, 0x0700);
                linha.Muda("registro", 12, 0x1400);
                // Pressed while the cycle runs, the read still refreshes the settings, and the
                // cycles go on afterwards.
                j.Campo<ToolStripButton>("toolStripButton_le_configuracao").PerformClick();
                Assert.True(j.Espera(20000, () => j.Campo<MaskedTextBox>("maskedTextBox_reg051").Text == "7"));
                // The new CT ratio, 20, halves the current shown by the next cycles.
                Assert.True(j.Espera(20000, () => ia.Text == "30"));
            }
        }

        [Fact]
        public void Porta_que_nao_abre_ou_leitura_sem_resposta_fechada_nao_deixam_pedido_para_o_proximo_botao() {
            string pasta = Janela.NovaPasta();
            Janela j;
            // Linha is disposed right after the start, so the port in the list is gone when the
            // read is pressed.
            using (new Linha(pasta, false)) j = Inicia(pasta);
            using (j) {
                // The port listed at the start is gone: the read says so and leaves the buttons on.
                j.Entra("maskedTextBox_reg051", "40");
                // 12.5 after the throwaway entry puts 0x0C81 in register 0 for the write at the
                // end.
                j.Entra("maskedTextBox_reg051", "12.5");
                j.Campo<Button>("ler_config_icone").PerformClick();
                Assert.Equal("Serial COM ou Endereço na rede selecionados não respondem", j.Campo<TextBox>("textBox_estado").Text);
                Assert.True(j.Campo<Button>("ler_config_icone").Enabled);

                using (Linha linha = new Linha(Janela.NovaPasta())) {
                    // A read that no relay answers, closed by the measurements button.
                    j.Valida("maskedTextBox_endereco_rede", "5");
                    j.Campo<Button>("ler_config_icone").PerformClick();
                    j.Espera(1000);
                    MostraMedicoes(j);
                    j.Campo<Button>("button_ler_medidas_sinalizacoes_6104_7104").PerformClick();
                    Assert.True(j.Espera(2000, () => Fechada(j)));

                    // The write that follows writes, with no read in its place.
                    j.Valida("maskedTextBox_endereco_rede", "1");
                    j.Campo<TabControl>("tabControl_URPE_6104_7104").SelectedTab = j.Campo<TabPage>("tabPage_configuracoes_6104_7104");
                    j.Campo<Button>("carregar_config_icone").PerformClick();
                    Assert.True(j.Espera(20000, () => Fechada(j) && j.Campo<Button>("carregar_config_icone").Enabled));
                    // 0x0C81 = 12 × 256 + 129, the 12.5 entered at the start, so the write went
                    // out and no leftover read took its place.
                    Assert.Equal(0x0C81, linha.Registro(0));
                }
            }
        }

        [Fact]
        public void Endereco_sem_resposta_reenvia_sem_travar_e_o_mesmo_botao_fecha_a_ligacao() {
            string pasta = Janela.NovaPasta();
            using (Linha linha = new Linha(pasta))
            using (Janela j = Inicia(pasta)) {
                // No relay answers address 5, so the link keeps resending.
                j.Valida("maskedTextBox_endereco_rede", "5");
                MostraMedicoes(j);
                Button medidas = j.Campo<Button>("button_ler_medidas_sinalizacoes_6104_7104");
                medidas.PerformClick();
                // The 1500 ms wait must return within 2500 ms, so the resending does not hold up
                // the wait.
                DateTime inicio = DateTime.Now;
                j.Espera(1500);
                Assert.True((DateTime.Now - inicio).TotalMilliseconds < 2500);
                Assert.True(j.Campo<Serial_modbus>("modbus").IsOpen);
                Assert.Equal(136, j.Campo<Serial_modbus>("modbus").address);

                // The same button pressed again closes the link and leaves the current box empty.
                medidas.PerformClick();
                Assert.True(j.Espera(2000, () => Fechada(j)));
                Assert.Equal("", j.Campo<TextBox>("textBox_reg128_6104").Text);
            }
        }
    }
}
