/*
 * Main window of a Windows Forms tool that talks to a device through a Serial_modbus object opened
 * on a named serial port, and edits that device's settings for tags 51 to 63. Each edit box's
 * Check method sets indice_do_atributo to the tag's slot in registro_atributo, parses the text
 * into the shared temp_double, range-tests it against bounds picked by seleciona_1A_5A, and then
 * calls normaliza_programacao_reg. That method packs the value into the programacao_reg byte
 * buffer in one of several fixed-point formats and leaves display text in tmp_string. Because
 * temp_double, indice_do_atributo, ptr_buffer, temp_float and tmp_string are shared fields, each
 * Check must set its index and parse before normalising. The form also checks the network address,
 * retry time and retry count, opens and closes the port, and blinks the status box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Serial_com;

namespace Microsoft.Samples.SerialTest {
    public partial class MainForm : System.Windows.Forms.Form {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // Visual styles must be enabled before the first control is created, so this comes
            // before the form is constructed.
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Releases the serial link when the form closes; with no link ever made there is nothing
        /// to close.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (modbus != null) { 
                modbus.Close();
            }
        }

        /// <summary>
        /// Besides closing the link, stops timerMain so no further timed work runs on a closed
        /// port.
        /// </summary>
        private void CloseConnection() {
            if (modbus != null) { 
                modbus.Close();
            }
            timerMain.Enabled = false;
        }

        /// <summary>
        /// Locks the config and file buttons while a link is in use, then creates the link only
        /// when none exists or the current one is closed, so an open port is reused.
        /// </summary>
        private void OpenPort() {

            ler_config_icone.Enabled = false;
            carregar_config_icone.Enabled = false;
            button_ler_arquivo_icone.Enabled = false;
            button_gravar_arquivo_icone.Enabled = false;
            // The read timeout covers two full retry cycles. Example: timer_ciclico 500 and
            // tentativas 3 give 500 * 3 * 2 = 3000.
            read_timeout = timer_ciclico * tentativas * 2;

            // portname_string and read_timeout must already be set, so the retry-time and
            // retry-count boxes need to be checked before this runs.
            if (modbus == null || !modbus.IsOpen) modbus = new Serial_modbus(portname_string, read_timeout);
        }

        /// <summary>
        /// Shows a wait cursor while the port closes, then closes the form.
        /// </summary>
        private void buttonExit_Click(object sender, System.EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            CloseConnection();
            Cursor.Current = Cursors.Arrow;
            Close();
        }

        /// <summary>
        /// Re-enables the controls that OpenPort disabled, plus the cyclic-read controls, and sets
        /// both traffic indicators back to the white circle image.
        /// </summary>
        private void desconectar() {
            ler_config_icone.Enabled = true;
            carregar_config_icone.Enabled = true;
            button_ler_arquivo_icone.Enabled = true;
            button_gravar_arquivo_icone.Enabled = true;
            checkBox_ciclico_6104_7104.Enabled = true;
            button_ler_medidas_sinalizacoes_6104_7104.Enabled = true;
            button_tx.Image = SerialURP_CP.Properties.Resources.circulo_branco;
            button_rx.Image = SerialURP_CP.Properties.Resources.circulo_branco;

            // The UI is restored even when the port is already closed or never opened. The status
            // text and the closing of the connection happen only while the port is still open.
            if(modbus != null && modbus.IsOpen){ 
                textBox_estado.Text = "Aguardando comando";
                Cursor.Current = Cursors.WaitCursor;
                CloseConnection();
                Cursor.Current = Cursors.Arrow;
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Closes the link first and only then calls ler_medidas_click.
        /// </summary>
        private void ack_coil() {

            desconectar();
            ler_medidas_click();
        }

        /// <summary>
        /// Only closes the link and restores the controls.
        /// </summary>
        private void ack_reg() {

            desconectar();
        }

        private void textBox_estado_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// On each tick the status box swaps between two background colours while piscar is set or
        /// while the status text equals one of the listed messages.
        /// </summary>
        private void timer_piscar_Tick(object sender, EventArgs e) {

            // The match is on the exact text, trailing spaces included, so any change to a status
            // message must be made in both places.
            if (piscar || textBox_estado.Text == "AGUARDANDO TERMO DE RESPONSABILIDADE"
                       || textBox_estado.Text == "Serial COM ou Endereço na rede selecionados não respondem"
                       || textBox_estado.Text == "Dados Inválidos"
                       || textBox_estado.Text == "Identificador não corresponde ao URPE6104/7104  ") {
                if (!blink) {
                    blink = true;
                    textBox_estado.BackColor = SystemColors.InactiveCaptionText;
                }
                else {
                    blink = false;
                    textBox_estado.BackColor = SystemColors.Window;
                }
            }
            // This counter goes up on every tick, whether or not the box is blinking.
            tempo_termo_de_responsabilidade++;
        }

        /// <summary>
        /// Writes its result to tmp_string rather than returning it. Negative values only truncate,
        /// because their remainder is negative and never reaches 0.5.
        /// </summary>
        private void convert_data_to_string1(float temp_float) {

            // The value is cut to three decimals by truncation, and 0.001 is added when the dropped
            // part is at least half a thousandth. Example: 1.2345 gives 1234.5, so 1.234 + 0.001 =
            // 1.235.
            temp_float *= 1000;
            float temp_float1 = temp_float % 1;
            temp_float = (temp_float - temp_float1) / 1000;
            if (temp_float1 >= 0.5) temp_float += 0.001F;
            tmp_string = Convert.ToString(temp_float);
        }

        /// <summary>
        /// Same as convert_data_to_string1 but with two decimals. Example: 3.456 gives 345.6, which
        /// becomes 3.45, plus 0.01 for 3.46.
        /// </summary>
        private void convert_data_to_string2(float temp_float) {

            temp_float *= 100;
            float temp_float1 = temp_float % 1;
            temp_float = (temp_float - temp_float1) / 100;
            if (temp_float1 >= 0.5) temp_float += 0.01F;
            tmp_string = Convert.ToString(temp_float);
        }

        /// <summary>
        /// Rounds to two decimals as convert_data_to_string2 does, then always takes off 0.01.
        /// Example: 3.456 rounds to 3.46 and then becomes 3.45.
        /// </summary>
        private void convert_data_to_string2_1(float temp_float) {

            temp_float *= 100;
            float temp_float1 = temp_float % 1;
            temp_float = (temp_float - temp_float1) / 100;
            if (temp_float1 >= 0.5) temp_float += 0.01F;
            temp_float -= 0.01F;
            tmp_string = Convert.ToString(temp_float);
        }

        /// <summary>
        /// Keeps only the whole part and truncates toward zero, with no rounding. Example: 7.9
        /// gives 7 and -7.9 gives -7.
        /// </summary>
        private void convert_data_to_string0(float temp_float) {

            temp_float *= 1;
            float temp_float1 = temp_float % 1;
            temp_float = (temp_float - temp_float1) / 1;
            tmp_string = Convert.ToString(temp_float);
        }

        /// <summary>
        /// Cuts to two decimals without rounding. Example: 3.456 gives 345.6, then 345 / 100 =
        /// 3.45.
        /// </summary>
        private void convert_data_to_string_medida(float temp_float) {

            temp_float *= 100;
            float temp_float1 = temp_float % 1;
            temp_float = (temp_float - temp_float1) / 100;
            tmp_string = Convert.ToString(temp_float);
        }

        /// <summary>
        /// Accepts a device address from 1 to 247, the Modbus slave range. Anything outside it, or
        /// text that is not a number, replaces the box text with "ERRO" and leaves rele_address
        /// unchanged.
        /// </summary>
        private void maskedTextBox_endereco_rede_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            try {
                temp_double = Convert.ToDouble(maskedTextBox_endereco_rede.Text);
                // The range test uses the double value, so it accepts a decimal such as 12.5.
                if (temp_double < 1 || temp_double > 247) {
                    maskedTextBox_endereco_rede.Text = "ERRO";
                }
                else {
                    // ToByte parses the text again and accepts only whole numbers, so an entry
                    // such as 12.5 throws FormatException here and ends in the catch.
                    rele_address = Convert.ToByte(maskedTextBox_endereco_rede.Text);
                }
            }
            catch (FormatException) {

                maskedTextBox_endereco_rede.Text = "ERRO";
            }
        }

        /// <summary>
        /// Accepts 500 to 30000. Only a valid whole number changes timer_ciclico and the timer
        /// interval.
        /// </summary>
        private void maskedTextBox_tempo_retransmissao_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            try {
                temp_double = Convert.ToDouble(maskedTextBox_tempo_retransmissao.Text);
                if (temp_double < 500 || temp_double > 30000) {
                    maskedTextBox_tempo_retransmissao.Text = "ERRO";
                }
                else {
                    // The timer runs at half the entered time. Example: 1000 gives timer_ciclico
                    // 500 and an interval of 500 ms, and that value also feeds read_timeout in
                    // OpenPort.
                    timer_ciclico = Convert.ToInt32(maskedTextBox_tempo_retransmissao.Text) / 2;
                    timerMain.Interval = timer_ciclico;
                }
            }
            catch (FormatException) {

                maskedTextBox_tempo_retransmissao.Text = "ERRO";
            }
        }

        /// <summary>
        /// Accepts a retry count from 3 to 120. A decimal passes the range test but fails Int32
        /// parsing and shows "ERRO".
        /// </summary>
        private void maskedTextBox_tentativas_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            try {
                temp_double = Convert.ToDouble(maskedTextBox_tentativas.Text);
                if (temp_double < 3 || temp_double > 120) {
                    maskedTextBox_tentativas.Text = "ERRO";
                }
                else {
                    // tentativas is only read when OpenPort computes the timeout, so a change
                    // affects only a link opened afterwards.
                    tentativas = Convert.ToInt32(maskedTextBox_tentativas.Text);
                }
            }
            catch (FormatException) {

                maskedTextBox_tentativas.Text = "ERRO";
            }
        }

        /// <summary>
        /// Picks the range offset into registro_atributo and the seven identifier bytes in
        /// tipo_versao. Only the two listed model texts change them; any other text keeps the
        /// previous values.
        /// </summary>
        private void comboBox_modelo_SelectedIndexChanged(object sender, EventArgs e) {

            // Offset 0 selects the first pair of bounds in each seven-entry tag record, and offset
            // 5 selects the pair at +5 and +6.
            if (comboBox_modelo.Text == "URPEx104-1A") {
                seleciona_1A_5A = 0;
                tipo_versao[0] = 0; tipo_versao[1] = 0; tipo_versao[2] = 0; tipo_versao[3] = 0x4D; tipo_versao[4] = 0; tipo_versao[5] = 0x07; tipo_versao[6] = 0x18;
            }
            if (comboBox_modelo.Text == "URPEx104-5A") {
                seleciona_1A_5A = 5;
                tipo_versao[0] = 0; tipo_versao[1] = 0; tipo_versao[2] = 0; tipo_versao[3] = 0x0D; tipo_versao[4] = 0; tipo_versao[5] = 0x07; tipo_versao[6] = 0x18;
            }
            // Sets one range tooltip for each of the 13 tag controls, from the 1A or the 5A table.
            // Entry i goes to the i-th control in order from 51 to 63.
            if (seleciona_1A_5A == 0) {
                toolTip1.SetToolTip(maskedTextBox_reg051, texto_faixa_6104_7104_1A[0]);
                toolTip1.SetToolTip(maskedTextBox_reg052, texto_faixa_6104_7104_1A[1]);
                toolTip1.SetToolTip(maskedTextBox_reg053, texto_faixa_6104_7104_1A[2]);
                toolTip1.SetToolTip(maskedTextBox_reg054, texto_faixa_6104_7104_1A[3]);
                toolTip1.SetToolTip(comboBox_reg055, texto_faixa_6104_7104_1A[4]);
                toolTip1.SetToolTip(comboBox_reg056, texto_faixa_6104_7104_1A[5]);
                toolTip1.SetToolTip(maskedTextBox_reg057, texto_faixa_6104_7104_1A[6]);
                toolTip1.SetToolTip(maskedTextBox_reg058, texto_faixa_6104_7104_1A[7]);
                toolTip1.SetToolTip(maskedTextBox_reg059, texto_faixa_6104_7104_1A[8]);
                toolTip1.SetToolTip(maskedTextBox_reg060, texto_faixa_6104_7104_1A[9]);
                toolTip1.SetToolTip(maskedTextBox_reg061, texto_faixa_6104_7104_1A[10]);
                toolTip1.SetToolTip(maskedTextBox_reg062, texto_faixa_6104_7104_1A[11]);
                toolTip1.SetToolTip(maskedTextBox_reg063, texto_faixa_6104_7104_1A[12]);
            }
            else {
                toolTip1.SetToolTip(maskedTextBox_reg051, texto_faixa_6104_7104_5A[0]);
                toolTip1.SetToolTip(maskedTextBox_reg052, texto_faixa_6104_7104_5A[1]);
                toolTip1.SetToolTip(maskedTextBox_reg053, texto_faixa_6104_7104_5A[2]);
                toolTip1.SetToolTip(maskedTextBox_reg054, texto_faixa_6104_7104_5A[3]);
                toolTip1.SetToolTip(comboBox_reg055, texto_faixa_6104_7104_5A[4]);
                toolTip1.SetToolTip(comboBox_reg056, texto_faixa_6104_7104_5A[5]);
                toolTip1.SetToolTip(maskedTextBox_reg057, texto_faixa_6104_7104_5A[6]);
                toolTip1.SetToolTip(maskedTextBox_reg058, texto_faixa_6104_7104_5A[7]);
                toolTip1.SetToolTip(maskedTextBox_reg059, texto_faixa_6104_7104_5A[8]);
                toolTip1.SetToolTip(maskedTextBox_reg060, texto_faixa_6104_7104_5A[9]);
                toolTip1.SetToolTip(maskedTextBox_reg061, texto_faixa_6104_7104_5A[10]);
                toolTip1.SetToolTip(maskedTextBox_reg062, texto_faixa_6104_7104_5A[11]);
                toolTip1.SetToolTip(maskedTextBox_reg063, texto_faixa_6104_7104_5A[12]);
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 51
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg051_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            // Runs the same check that Enter triggers.
            maskedTextBox_reg051_Check();
        }

        /// <summary>
        /// On Enter, moves focus to the next tag box and then checks this one. Each numeric box
        /// from 51 to 62 follows this pattern, and 63 wraps back to 51.
        /// </summary>
        private void maskedTextBox_reg051_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg052.Focus();
                maskedTextBox_reg052.SelectAll();
                maskedTextBox_reg051_Check();
            }
        }

        /// <summary>
        /// Each tag has a seven-entry record in registro_atributo starting at indice_do_atributo:
        /// bounds at +0 and +1 (offset 0) or +5 and +6 (offset 5), buffer position at +2, format
        /// code at +3 and multiplier at +4.
        /// </summary>
        private void maskedTextBox_reg051_Check() {

            // Must be set before anything else, since divide_multiplicador and
            // normaliza_programacao_reg read this shared index.
            indice_do_atributo = 7;

            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg051.Text);
                // divide_multiplicador runs only for tags whose multiplier entry differs from
                // NO_MULT, and it runs before the range test.
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                // Example for tag 51: with offset 0 the bounds are entries 7 and 8; with offset 5
                // they are entries 12 and 13. A value out of range leaves programacao_reg
                // unchanged.
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg051_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                // Text that does not parse, including an earlier "ERRO", lands here, so the box
                // keeps showing the error until a valid number is typed.
                maskedTextBox_reg051_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 52
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg052_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg052_Check();
        }

        private void maskedTextBox_reg052_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg053.Focus();
                maskedTextBox_reg053.SelectAll();
                maskedTextBox_reg052_Check();
            }
        }

        private void maskedTextBox_reg052_Check() {

            // Tag 52's record starts one seven-entry step after tag 51's (7 + 7 = 14); each later
            // tag adds 7 more, up to 91 for tag 63.
            indice_do_atributo = 14;

            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg052.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg052_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg052_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 53
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg053_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg053_Check();
        }

        private void maskedTextBox_reg053_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg054.Focus();
                maskedTextBox_reg054.SelectAll();
                maskedTextBox_reg053_Check();
            }
        }

        private void maskedTextBox_reg053_Check() {

            indice_do_atributo = 21;

            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg053.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg053_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg053_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 54
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg054_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg054_Check();
        }

        private void maskedTextBox_reg054_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                comboBox_reg055.Focus();
                comboBox_reg055.SelectAll();
                maskedTextBox_reg054_Check();
            }
        }

        private void maskedTextBox_reg054_Check() {

            indice_do_atributo = 28;

            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg054.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg054_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg054_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 55
        //---------------------------------------------------------------------------------------------

        private void comboBox_reg055_SelectedIndexChanged(object sender, EventArgs e) {

            // Tag 55's record starts at 35, so entry 37 gives its byte position in
            // programacao_reg.
            int indice_do_atributoA = 35;
            // The list position itself is stored as the register byte. -1 (no selection) writes
            // nothing.
            if (comboBox_reg055.SelectedIndex != -1) programacao_reg[registro_atributo[indice_do_atributoA + 2]] = (byte)comboBox_reg055.SelectedIndex;
        }

        /// <summary>
        /// Any key press resets the selection to position 1.
        /// </summary>
        private void comboBox_reg055_KeyDown(object sender, KeyEventArgs e) {

            comboBox_reg055.SelectedIndex = 1;
        }

        /// <summary>
        /// Enter moves focus to tag 56 and stores the current selection, while any other key resets
        /// it to position 1.
        /// </summary>
        private void comboBox_reg055_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                comboBox_reg056.Focus();
                comboBox_reg056.SelectAll();

                int indice_do_atributoA = 35;
                if (comboBox_reg055.SelectedIndex != -1) programacao_reg[registro_atributo[indice_do_atributoA + 2]] = (byte)comboBox_reg055.SelectedIndex;

            }
            else comboBox_reg055.SelectedIndex = 1;
        }

        /// <summary>
        /// Resets to position 1 when a key is released as well.
        /// </summary>
        private void comboBox_reg055_KeyUp(object sender, KeyEventArgs e) {
            comboBox_reg055.SelectedIndex = 1;
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 56
        //---------------------------------------------------------------------------------------------

        private void comboBox_reg056_SelectedIndexChanged(object sender, EventArgs e) {

            // Tag 56 works like tag 55, with its record at 42 and its byte position in entry 44.
            int indice_do_atributoA = 42;
            if (comboBox_reg056.SelectedIndex != -1) programacao_reg[registro_atributo[indice_do_atributoA + 2]] = (byte)comboBox_reg056.SelectedIndex;
        }

        private void comboBox_reg056_KeyDown(object sender, KeyEventArgs e) {

            comboBox_reg056.SelectedIndex = 1;
        }

        private void comboBox_reg056_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg057.Focus();
                maskedTextBox_reg057.SelectAll();

                int indice_do_atributoA = 42;
                if (comboBox_reg056.SelectedIndex != -1) programacao_reg[registro_atributo[indice_do_atributoA + 2]] = (byte)comboBox_reg056.SelectedIndex;

            }
            else comboBox_reg056.SelectedIndex = 1;
        }

        private void comboBox_reg056_KeyUp(object sender, KeyEventArgs e) {
            comboBox_reg056.SelectedIndex = 1;
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 57
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg057_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg057_Check();
        }

        private void maskedTextBox_reg057_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg058.Focus();
                maskedTextBox_reg058.SelectAll();
                maskedTextBox_reg057_Check();
            }
        }

        private void maskedTextBox_reg057_Check() {

            indice_do_atributo = 49;
            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg057.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg057_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg057_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 58
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg058_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg058_Check();
        }

        private void maskedTextBox_reg058_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg059.Focus();
                maskedTextBox_reg059.SelectAll();
                maskedTextBox_reg058_Check();
            }
        }

        private void maskedTextBox_reg058_Check() {

            indice_do_atributo = 56;
            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg058.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg058_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg058_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 59
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg059_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg059_Check();
        }

        private void maskedTextBox_reg059_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg060.Focus();
                maskedTextBox_reg060.SelectAll();
                maskedTextBox_reg059_Check();
            }
        }

        private void maskedTextBox_reg059_Check() {

            indice_do_atributo = 63;
            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg059.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg059_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg059_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 60
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg060_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg060_Check();
        }

        private void maskedTextBox_reg060_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg061.Focus();
                maskedTextBox_reg061.SelectAll();
                maskedTextBox_reg060_Check();
            }
        }

        private void maskedTextBox_reg060_Check() {

            indice_do_atributo = 70;

            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg060.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg060_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg060_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 61
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg061_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg061_Check();
        }

        private void maskedTextBox_reg061_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg062.Focus();
                maskedTextBox_reg062.SelectAll();
                maskedTextBox_reg061_Check();
            }
        }

        private void maskedTextBox_reg061_Check() {

            indice_do_atributo = 77;
            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg061.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg061_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg061_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 62
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg062_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg062_Check();
        }

        private void maskedTextBox_reg062_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                maskedTextBox_reg063.Focus();
                maskedTextBox_reg063.SelectAll();
                maskedTextBox_reg062_Check();
            }
        }

        private void maskedTextBox_reg062_Check() {

            indice_do_atributo = 84;
            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg062.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg062_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg062_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Tag 63
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg063_TypeValidationCompleted(object sender, TypeValidationEventArgs e) {

            maskedTextBox_reg063_Check();
        }

        private void maskedTextBox_reg063_KeyPress(object sender, KeyPressEventArgs e) {

            if (e.KeyChar == (char)Keys.Enter) {
                // The last tag wraps focus back to the first box, so Enter cycles through the
                // group.
                maskedTextBox_reg051.Focus();
                maskedTextBox_reg051.SelectAll();
                maskedTextBox_reg063_Check();
            }
        }

        private void maskedTextBox_reg063_Check() {

            indice_do_atributo = 91;
            try {
                temp_double = Convert.ToDouble(maskedTextBox_reg063.Text);
                if (registro_atributo[indice_do_atributo + 4] != NO_MULT) divide_multiplicador();
                if (temp_double < registro_atributo[indice_do_atributo + seleciona_1A_5A] || temp_double > registro_atributo[indice_do_atributo + seleciona_1A_5A + 1]) maskedTextBox_reg063_erro();
                else normaliza_programacao_reg();
            }
            catch (FormatException) {

                maskedTextBox_reg063_erro();
            }
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 51
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg051_erro() {
            // Each error method only writes "ERRO" into its box; the byte buffer keeps its
            // previous value.
            maskedTextBox_reg051.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 52
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg052_erro() {
            maskedTextBox_reg052.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 53
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg053_erro() {
            maskedTextBox_reg053.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 54
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg054_erro() {
            maskedTextBox_reg054.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 57
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg057_erro() {
            maskedTextBox_reg057.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 58
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg058_erro() {
            maskedTextBox_reg058.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 59
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg059_erro() {
            maskedTextBox_reg059.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 60
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg060_erro() {
            maskedTextBox_reg060.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 61
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg061_erro() {
            maskedTextBox_reg061.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 62
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg062_erro() {
            maskedTextBox_reg062.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Mensagem de erro tag 63
        //---------------------------------------------------------------------------------------------

        private void maskedTextBox_reg063_erro() {
            maskedTextBox_reg063.Text = "ERRO";
        }

        //---------------------------------------------------------------------------------------------
        //                               Normaliza programação dos registros
        //---------------------------------------------------------------------------------------------

        private void normaliza_programacao_reg() {

            // Byte position of the tag's value in programacao_reg, read from entry +2 of its
            // record. Each format below writes two bytes from there, except the one-byte int_8_10
            // format.
            ptr_buffer = (byte)registro_atributo[indice_do_atributo + 2];
            // The format code at entry +3 picks the encoding. Codes not listed leave the buffer
            // and tmp_string untouched but still refresh the view.
            switch (registro_atributo[indice_do_atributo + 3]) {

                case 15: // 7.2
                    normaliza_valor_frac_7_2(ptr_buffer);

                    break;
                case 3:
                case 4:
                case 8:
                case 18:
                case 19: // 8
                    normaliza_valor_frac_8(ptr_buffer);

                    break;
                case 11: // 8*10
                    normaliza_valor_int_8_10(ptr_buffer);

                    break;
                case 1:
                case 2:
                    normaliza_valor_int_16(ptr_buffer);

                    break;
                case 12: // 14
                    normaliza_valor_frac_14(ptr_buffer);

                    break;
                case 13: // 13
                    normaliza_angulo(ptr_buffer);

                    break;
                default:
                    break;
            }
            // programacao_view is called with prog_view_run set and the flag is cleared
            // afterwards, so the view code can tell this refresh apart from other calls.
            prog_view_run = true;
            programacao_view();
            prog_view_run = false;
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: 7.2
        //------------------------------------------------------------------------------------

        private void normaliza_valor_frac_7_2(byte ptr_buffer) {
            // Decodes the stored pair as a number with 7 fractional bits: (high * 256 + low) /
            // 128. The bytes are rewritten only when that value differs from the entry by more
            // than 0.1.
            temp_float = (float)(programacao_reg[ptr_buffer] * 256 + programacao_reg[ptr_buffer + 1]) / 128;
            if (temp_float - temp_double > 0.1 || temp_double - temp_float > 0.1) {
                // The high byte holds the whole part divided by two; the low byte's top bit
                // carries the leftover odd unit and its low 7 bits the fraction.
                programacao_reg[ptr_buffer] = (byte)(temp_double / 2);
                // Example: 5.5 gives high = 2, then low = (5 - 4) * 128 + 0.5 * 128 = 192.
                // Decoding gives (512 + 192) / 128 = 5.5.
                programacao_reg[ptr_buffer + 1] = (byte)(((byte)temp_double - (programacao_reg[ptr_buffer] * 2)) * 128 + (byte)((temp_double % 1) * 128));
                temp_float = (float)(programacao_reg[ptr_buffer] * 256 + programacao_reg[ptr_buffer + 1]) / 128;
                convert_data_to_string2(temp_float);
            }
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: 8
        //------------------------------------------------------------------------------------

        private void normaliza_valor_frac_8(byte ptr_buffer) {
            // Decodes as whole part in the high byte plus low / 256. A match within 0.001 leaves
            // the bytes and tmp_string as they were.
            temp_float = programacao_reg[ptr_buffer] + programacao_reg[ptr_buffer + 1] / 256F;
            if (temp_float - temp_double > 0.001 || temp_double - temp_float > 0.001) {
                // The whole part goes into the high byte as is. Example: 2.7 stores 2 there.
                programacao_reg[ptr_buffer] = (byte)(temp_double);
                // Fractions of 0.5 and above get one extra step added before truncation, so the
                // stored value rounds up rather than staying below the entry. Example: 2.7 gives
                // 0.7*256 + 1 = 180.2, stored as 180, which decodes to 2.703. A fraction that would
                // pass the last step, such as 3.999, keeps 255 and decodes to 3.996.
                if ((temp_double % 1) >= 0.5) {
                    programacao_reg[ptr_buffer + 1] = (byte)Math.Min((temp_double % 1) * 256 + 1, 255);
                    temp_float = programacao_reg[ptr_buffer] + programacao_reg[ptr_buffer + 1] / 256F;
                    convert_data_to_string1(temp_float);
                }
                else {
                    programacao_reg[ptr_buffer + 1] = (byte)((temp_double % 1) * 256);
                    temp_float = programacao_reg[ptr_buffer] + programacao_reg[ptr_buffer + 1] / 256F;
                    convert_data_to_string1(temp_float);
                }
            }
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: 8_2_CASAS_1
        //------------------------------------------------------------------------------------

        private void normaliza_valor_frac_8_2_CASAS_1(byte ptr_buffer) {
            // Same packing and round-up as normaliza_valor_frac_8, but the display text keeps two
            // decimals.
            temp_float = programacao_reg[ptr_buffer] + programacao_reg[ptr_buffer + 1] / 256F;
            if (temp_float - temp_double > 0.001 || temp_double - temp_float > 0.001) {
                programacao_reg[ptr_buffer] = (byte)(temp_double);
                if ((temp_double % 1) >= 0.5) {
                    programacao_reg[ptr_buffer + 1] = (byte)Math.Min((temp_double % 1) * 256 + 1, 255);
                    temp_float = programacao_reg[ptr_buffer] + programacao_reg[ptr_buffer + 1] / 256F;
                    convert_data_to_string2(temp_float);
                }
                else {
                    programacao_reg[ptr_buffer + 1] = (byte)((temp_double % 1) * 256);
                    temp_float = programacao_reg[ptr_buffer] + programacao_reg[ptr_buffer + 1] / 256F;
                    convert_data_to_string2(temp_float);
                }
            }
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: int_8_10 
        //------------------------------------------------------------------------------------

        private void normaliza_valor_int_8_10(byte ptr_buffer) {
            // The previous stored value is read, times 10, before the byte is overwritten, so the
            // comparison below is between that old value and the entry.
            temp_float = programacao_reg[ptr_buffer] * 10;
            // The new byte is the entry divided by NO_MULT and truncated; tmp_string gets this
            // stored byte as it is.
            programacao_reg[ptr_buffer] = (byte)(temp_double / NO_MULT);
            if ((temp_float - temp_double) > 0.1 || temp_double - temp_float > 0.1) {
                temp_float = programacao_reg[ptr_buffer];
                convert_data_to_string1(temp_float);
            }
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: 14
        //------------------------------------------------------------------------------------

        private void normaliza_valor_frac_14(byte ptr_buffer) {
            // Decodes the pair as a number with 14 fractional bits: (high * 256 + low) / 16384.
            // The 0.00000001 tolerance means nearly any change rewrites the bytes.
            temp_float = (programacao_reg[ptr_buffer] * 256) + programacao_reg[ptr_buffer + 1];
            temp_float = temp_float / 16384;
            if (temp_float - temp_double > 0.00000001 || temp_double - temp_float > 0.00000001) {
                // The high byte gets the entry times 64, which is the top 8 of the 16 bits.
                // Example: 0.75 gives 48, the low byte (12288 + 1) % 256 = 1, and decoding gives
                // 12289 / 16384 ≈ 0.75006.
                programacao_reg[ptr_buffer] = (byte)(temp_double * 64);
                // The low byte is the fraction times 16384 plus one, cut to a whole number. Only
                // its lowest 8 bits are kept, so the +1 acts as a round-up step.
                programacao_reg[ptr_buffer + 1] = (byte)((int)((temp_double % 1) * 16384 + 1) % 256);
                temp_float = (programacao_reg[ptr_buffer] * 256) + programacao_reg[ptr_buffer + 1];
                temp_float = temp_float / 16384;
                convert_data_to_string1(temp_float);
            }
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: int_8-10-16-24...
        //------------------------------------------------------------------------------------

        private void normaliza_valor_int_16(byte ptr_buffer) {
            // Drops the fraction, then splits the whole number into high and low bytes. Example:
            // 1000.7 gives 1000, low = 1000 % 256 = 232, high = 3, and 3 * 256 + 232 = 1000.
            temp_double -= (temp_double % 1);
            temp_float = (float)temp_double;
            convert_data_to_string1(temp_float);
            // The low byte is written first from the whole value, then the high byte from the
            // value divided by 256 and truncated.
            programacao_reg[ptr_buffer + 1] = (byte)((int)temp_double % 256);
            programacao_reg[ptr_buffer] = (byte)(temp_double / 256);
        }

        //------------------------------------------------------------------------------------
        //  Normaliza valor do registro: angulo_13
        //------------------------------------------------------------------------------------

        private void normaliza_angulo(byte ptr_buffer) {
            // Drops the fraction and halves the value, so the stored and displayed number is half
            // the entry. Example: 91.8 gives 91 and then 45.5.
            temp_double -= (temp_double % 1);
            temp_double /= 2;
            temp_float = (float)temp_double;
            convert_data_to_string1(temp_float);
            programacao_reg[ptr_buffer] = (byte)(temp_double);
            // The half step lands in the low byte as 0.5 * 256 = 128, so 45.5 is stored as high 45
            // and low 128.
            programacao_reg[ptr_buffer + 1] = (byte)((temp_double % 1) * 256);
        }
    }
}
