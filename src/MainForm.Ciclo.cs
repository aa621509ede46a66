/*
 * Converts raw relay register bytes into display text using per-attribute format codes, turns a
 * millisecond tick count into calendar fields, and drives a timer-based Modbus polling cycle.
 * Request routines such as ler_medidas_click set modbus.receiveBuffer[0], receiveBuffer[1] and
 * modbus.address, then enable timerMain. Each tick either sends the request for that function and
 * address or, once receiveBuffer[0] holds 165, copies the reply into programacao_reg,
 * medidas_reg_6104 or tipo_versao and calls the matching update routine. The formatting helpers
 * take their input and give their output through the shared fields temp_float, temp_double and
 * tmp_string, not through parameters. Form load and the acceptance buttons enable the
 * configuration controls only when a marker file exists, and also seed the factory configuration
 * files.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;	
using System.IO;

using SerialURP_CP.Properties;

namespace Microsoft.Samples.SerialTest
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Divides temp_double by a multiplier chosen from the attribute record at
        /// indice_do_atributo. The multiplier is rtc_float when field +4 is RTC_INDICE_6104, 1.0
        /// when it is NO_MULT, and otherwise whatever temp_float held on entry. Because the
        /// operands are floating point, a zero multiplier gives infinity or NaN instead of
        /// throwing. Example: temp_double 500 with rtc_float 2.5 gives 200.
        /// </summary>
        private void divide_multiplicador()
        {
            if (registro_atributo[indice_do_atributo + 4] == RTC_INDICE_6104)
                temp_float = rtc_float;

            if (registro_atributo[indice_do_atributo + 4] == NO_MULT)
                temp_float = 1.0F;

            temp_double = temp_double / temp_float;
        }

        /// <summary>
        /// Turns one programming register into text in tmp_string, or into comboBox_select for
        /// format 0. The record at registro_atributo[indice_do_atributo] is read as: +1 a value
        /// shown as "off", +2 the index of the high byte in programacao_reg, +3 the format code, +4
        /// the multiplier selector. temp_float comes in as the multiplier and is replaced by
        /// rtc_float or 1.0 only for the two selector values tested here.
        /// </summary>
        private void ajusta_multiplicador_tipo()
        {
            if (registro_atributo[indice_do_atributo + 4] == RTC_INDICE_6104)
                temp_float = rtc_float;

            if (registro_atributo[indice_do_atributo + 4] == NO_MULT)
                temp_float = 1.0F;

            // Formats 15, 3, 18, 19, 4 and 12 multiply by the chosen multiplier. Formats 8, 11, 1,
            // 2, 13, 6 and 7 assign the register value directly and ignore it. A format code not
            // listed leaves tmp_string unchanged.
            switch (registro_atributo[indice_do_atributo + 3])
            {
                case 15:
                    {
                        // Reads a big-endian 16-bit word and scales it by 1/128. Bytes 0x02 and
                        // 0x80 give 640, so with multiplier 1 the result is 5.0.
                        temp_float *= (programacao_reg[registro_atributo[indice_do_atributo + 2]] * 256) + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1];
                        temp_float /= 128F;

                        convert_data_to_string2(temp_float);
                    }
                    break;

                case 3:
                    {
                        // The high byte is the integer part and the low byte the fraction in
                        // 256ths. Bytes 5 and 128 give 5.5 before the multiplier.
                        temp_float *= programacao_reg[registro_atributo[indice_do_atributo + 2]] + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1] / 256F;

                        convert_data_to_string1(temp_float);
                    }
                    break;

                // Formats 18 and 19 decode the same way as format 3 but display through
                // convert_data_to_string2 instead of convert_data_to_string1.
                case 18:
                    {
                        temp_float *= programacao_reg[registro_atributo[indice_do_atributo + 2]] + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1] / 256F;

                        convert_data_to_string2(temp_float);
                    }
                    break;

                case 19:
                    {
                        temp_float *= programacao_reg[registro_atributo[indice_do_atributo + 2]] + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1] / 256F;

                        convert_data_to_string2(temp_float);
                    }
                    break;

                case 4:
                    {
                        temp_float *= programacao_reg[registro_atributo[indice_do_atributo + 2]] + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1] / 256F;

                        // An exact float comparison against field +1 turns that one value into
                        // "off"; any other value is formatted normally. Example: if field +1 is 10
                        // and the scaled value is exactly 10.0, the text is "off".
                        if (temp_float == registro_atributo[indice_do_atributo + 1])
                            tmp_string = "off";
                        else
                            convert_data_to_string1(temp_float);
                    }
                    break;

                case 12:
                    {
                        // Scales a 16-bit word by 1/16384, so 16384 with multiplier 1 shows 1.0
                        // and 8192 shows 0.5.
                        temp_float *= (programacao_reg[registro_atributo[indice_do_atributo + 2]] * 256) + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1];
                        temp_float /= 16384F;

                        convert_data_to_string2(temp_float);
                    }
                    break;

                case 8:
                    {
                        // Takes a single byte as is; the multiplier chosen above is discarded
                        // because temp_float is overwritten.
                        temp_float = programacao_reg[registro_atributo[indice_do_atributo + 2]];

                        convert_data_to_string1(temp_float);
                    }
                    break;

                case 11:
                    {
                        // Multiplies a single byte by ten, so 25 becomes 250.
                        temp_float = programacao_reg[registro_atributo[indice_do_atributo + 2]];
                        temp_float *= 10;

                        convert_data_to_string1(temp_float);
                    }
                    break;

                case 1:
                    {
                        // Reads a big-endian word without scaling; bytes 0x01 and 0x2C give 300.
                        temp_float = (programacao_reg[registro_atributo[indice_do_atributo + 2]] * 256) + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1];
                        convert_data_to_string1(temp_float);
                    }
                    break;

                case 2:
                    {
                        temp_float = (programacao_reg[registro_atributo[indice_do_atributo + 2]] * 256) + programacao_reg[registro_atributo[indice_do_atributo + 2] + 1];

                        // Applies the same "off" rule as format 4, but to the unscaled word.
                        if (temp_float == registro_atributo[indice_do_atributo + 1])
                            tmp_string = "off";
                        else
                            convert_data_to_string1(temp_float);
                    }
                    break;

                case 0:
                    {
                        // Format 0 produces no text. It stores the raw byte in comboBox_select and
                        // leaves tmp_string as it was.
                        comboBox_select = programacao_reg[registro_atributo[indice_do_atributo + 2]];
                    }
                    break;

                case 13:
                    {
                        // Doubles the 8.8 value and then truncates it to a whole number. Bytes 170
                        // and 64 give 170.25, doubled to 340.5, truncated to 340, which is in
                        // range. Values outside 339–359 and 0–30 become "ERRO".
                        temp_float = programacao_reg[registro_atributo[indice_do_atributo + 2]] + (programacao_reg[registro_atributo[indice_do_atributo + 2] + 1] / 256F);
                        temp_float *= 2.0F;
                        temp_float -= temp_float % 1.0F;

                        if ((temp_float >= 339) && (temp_float <= 359))
                            convert_data_to_string0(temp_float);
                        else if ((temp_float >= 0.0) && (temp_float <= 30.0))
                            convert_data_to_string0(temp_float);
                        else
                            tmp_string = "ERRO";
                    }
                    break;

                case 5:
                    {
                    }
                    break;

                case 6:
                    {
                        byte valor_bcd;

                        // Reads a packed BCD byte: the high nibble is the tens digit and the low
                        // nibble the units, so 0x25 becomes 25.
                        valor_bcd = (byte)((programacao_reg[registro_atributo[indice_do_atributo + 2]] >> 4) * 10);
                        valor_bcd += (byte)(programacao_reg[registro_atributo[indice_do_atributo + 2]] & 0x0F);

                        temp_float = valor_bcd;
                        convert_data_to_string1(temp_float);
                    }
                    break;

                case 7:
                    {
                        // Maps codes 0–10 to fixed text; any other code leaves tmp_string
                        // unchanged.
                        switch (programacao_reg[registro_atributo[indice_do_atributo + 2]])
                        {
                            case 0:
                                {
                                    tmp_string = "0.60";
                                }
                                break;

                            case 1:
                                {
                                    tmp_string = "1.20";
                                }
                                break;

                            case 2:
                                {
                                    tmp_string = "2.40";
                                }
                                break;

                            case 3:
                                {
                                    tmp_string = "4.80";
                                }
                                break;

                            case 4:
                                {
                                    tmp_string = "9.60";
                                }
                                break;

                            case 5:
                                {
                                    tmp_string = "14.4";
                                }
                                break;

                            case 6:
                                {
                                    tmp_string = "19.2";
                                }
                                break;

                            case 7:
                                {
                                    tmp_string = "28.8";
                                }
                                break;

                            case 8:
                                {
                                    tmp_string = "38.4";
                                }
                                break;

                            case 9:
                                {
                                    tmp_string = "57.6";
                                }
                                break;

                            case 10:
                                {
                                    tmp_string = "115";
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Measurement counterpart of ajusta_multiplicador_tipo. It reads the record from
        /// medidas_atributo_6104 and the bytes from medidas_reg_6104, with the same field layout
        /// (+2 register index, +3 format, +4 multiplier selector). Only RTC_INDICE_6104 replaces
        /// the incoming temp_float; there is no NO_MULT case here, so any other selector keeps the
        /// caller's value.
        /// </summary>
        private void ajusta_multiplicador_medida()
        {
            if (medidas_atributo_6104[indice_do_atributo + 4] == RTC_INDICE_6104)
                temp_float = rtc_float;

            switch (medidas_atributo_6104[indice_do_atributo + 3])
            {
                case 16:
                    {
                        // Format 16 starts afresh from the register value, so the RTC multiplier
                        // set above is overwritten. It is scaled by 1/64 and then by
                        // temp_multiplicador.
                        temp_float = medidas_reg_6104[medidas_atributo_6104[indice_do_atributo+2]] + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1] / 256F;
                        temp_float /= 64F;
                        temp_float *= temp_multiplicador;

                        convert_data_to_string_medida(temp_float);
                    }
                    break;

                case 15:
                    {
                        // The divisor depends on seleciona_127_220: zero divides by 256 and any
                        // other value by 128. A word of 25600 with multiplier 1 gives 100 or 200.
                        temp_float *= (medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2]] * 256) + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1];
                        if (seleciona_127_220 == 0)
                            temp_float /= 256F;
                        else
                            temp_float /= 128F;

                        convert_data_to_string_medida(temp_float);
                    }
                    break;

                case 17:
                    {
                        // Uses the same 1/128 scaling as programming format 15 but displays
                        // through convert_data_to_string0.
                        temp_float *= (medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2]] * 256) + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1];
                        temp_float /= 128F;

                        convert_data_to_string0(temp_float);
                    }
                    break;

                case 3:
                    {
                        // Reads the value as 8.8 fixed point (high byte integer, low byte in
                        // 256ths) and multiplies it by the multiplier.
                        temp_float *= medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2]] + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1] / 256F;

                        convert_data_to_string_medida(temp_float);
                    }
                    break;

                case 14:
                    {
                        // Scales the word by 1/65536, so the result stays below the multiplier;
                        // 32768 gives half of it.
                        temp_float *= (medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2]] * 256) + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1];
                        temp_float /= 65536F;

                        convert_data_to_string_medida(temp_float);
                    }
                    break;

                case 20:
                    {
                        // Scales the word by 1/4096, so 4096 gives exactly the multiplier.
                        temp_float *= (medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2]] * 256) + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1];
                        temp_float /= 4096F;

                        convert_data_to_string_medida(temp_float);
                    }
                    break;

                case 1:
                    {
                        // Uses the raw word and ignores the multiplier.
                        temp_float = (medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2]] * 256) + medidas_reg_6104[medidas_atributo_6104[indice_do_atributo + 2] + 1];
                        convert_data_to_string1(temp_float);
                    }
                    break;

                case 2:
                    {
                    }
                    break;

                case 18:
                    {
                    }
                    break;

                case 19:
                    {
                    }
                    break;
            }

        }


        private void comboBox_seleciona_com_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Copies the selected combo box text into portname_string each time the selection
            // changes.
            portname_string = comboBox_seleciona_com.Text;
        }

        /// <summary>
        /// The toolbar and menu entries share routines. Both read entries go to ler_prog_click1,
        /// and the open and save entries go to the configuration file routines.
        /// </summary>
        private void toolStripButton_le_configuracao_Click(object sender, EventArgs e)
        {
            ler_prog_click1();
        }

        private void abrirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ler_arquivo_config_void();
        }

        private void gravarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gravar_arquivo_config_void();
        }

        private void leToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ler_prog_click1();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton_abrir_arquivo_Click(object sender, EventArgs e)
        {
            ler_arquivo_config_void();
        }

        private void toolStripButton_gravar_arquivo_Click(object sender, EventArgs e)
        {
            gravar_arquivo_config_void();
        }

        /// <summary>
        /// Writes two 42-byte factory default files from resources, only when SelecaoProduto equals
        /// the tested value. FileMode.CreateNew throws IOException when a file already exists, so
        /// existing files are not overwritten. If the first file exists, the method stops before
        /// writing the second and the exception reaches the caller.
        /// </summary>
        private void criar_fabrica_cfg()
        {

            if (SelecaoProduto == "6104")
            {
                Array.Copy(Resources.padrao_fabrica_1A, work_buffer, 42);
                FileStream fs = new FileStream(path_config1_URPEx104, FileMode.CreateNew);
                BinaryWriter w = new BinaryWriter(fs);
                // Writes the bytes one at a time from work_buffer, which the second Array.Copy
                // below then overwrites.
                for (int j = 0; j < 42; j++)
                    w.Write(work_buffer[j]);
                w.Close();
                fs.Close();

                Array.Copy(Resources.padrao_fabrica_5A, work_buffer, 42);
                FileStream fs1 = new FileStream(path_config2_URPEx104, FileMode.CreateNew);
                BinaryWriter w1 = new BinaryWriter(fs1);
                for (int j = 0; j < 42; j++)
                    w1.Write(work_buffer[j]);
                w1.Close();
                fs1.Close();
            }
        }

        /// <summary>
        /// Splits time_tic_dnp into buffer_rel fields. Its last three digits are read as
        /// milliseconds. The fields are: [0] a year index, [1] the month and [2] the day counted
        /// from one, [3] the hour, [4] minutes, [5] seconds, and [6]–[8] the hundreds, tens and
        /// units of the milliseconds. Each stage searches a table of cumulative second counts
        /// stored as low/high 16-bit pairs and subtracts the boundary it finds. time_tic_dnp is
        /// consumed and ends holding the high word of the seconds.
        /// </summary>
        private void TIME_DNP_PARA_BCD()
        {
            byte i;
            int indice, segundos, segundos_alto;
            int millis;

            // The milliseconds are taken before the division: 70347 gives millis 347 and leaves 70
            // seconds.
            millis = (int)(time_tic_dnp % 1000);
            time_tic_dnp /= 1000;
            // The seconds are held as two 16-bit halves so they can be compared against the
            // low/high word pairs in the tables. 70000 seconds gives segundos 4464 and
            // segundos_alto 1.
            segundos = (int)(time_tic_dnp & 0x0000FFFF);
            time_tic_dnp >>= 16;
            segundos_alto = (int)time_tic_dnp;

            // Tries up to 71 year boundaries. Setting i to 100 after a match ends the loop.
            for (i = 0; i < 71; i++)
            {
                indice = i * 2;
                // The search stops at the first entry above the remaining seconds. It then steps
                // back one entry, to the last boundary already reached.
                if ((SEGUNDOS_POR_ANO[indice + 1] == segundos_alto && SEGUNDOS_POR_ANO[indice] > segundos) || SEGUNDOS_POR_ANO[indice + 1] > segundos_alto)
                {
                    i--;
                    indice = i * 2;
                    buffer_rel[0] = i;

                    // Subtracts across two 16-bit halves. When the low half would go negative it
                    // is wrapped with 0xFFFF and one is borrowed from the high half. Example:
                    // segundos 100 against a boundary low word of 200 gives 65436, and
                    // segundos_alto drops by one.
                    if (segundos < SEGUNDOS_POR_ANO[indice])
                    {
                        segundos = (segundos - SEGUNDOS_POR_ANO[indice]) & 0xFFFF;
                        segundos_alto -= 1;
                    }
                    else
                        segundos -= SEGUNDOS_POR_ANO[indice];

                    segundos_alto -= SEGUNDOS_POR_ANO[indice + 1];
                    i = 100;
                }
            }

            // A year index divisible by four selects the leap-year month table, but only when
            // versao_float is above 2.11; otherwise the common-year table is used.
            if (((buffer_rel[0] & 0x03) == 0) && (versao_float > 2.11F))
            {
                for (i = 0; i < 13; i++)
                {
                    indice = i * 2;
                    if ((SEG_NO_ANO_BIS[indice + 1] == segundos_alto && SEG_NO_ANO_BIS[indice] > segundos) || SEG_NO_ANO_BIS[indice + 1] > segundos_alto)
                    {
                        i--;
                        indice = i * 2;
                        // The month is stored as i + 1, so the first table entry is month 1. The
                        // day search below does the same, while the year and hour keep their
                        // zero-based index.
                        buffer_rel[1] = (byte)(i + 1);

                        if (segundos < SEG_NO_ANO_BIS[indice])
                        {
                            segundos = (segundos - SEG_NO_ANO_BIS[indice]) & 0xFFFF;
                            segundos_alto -= 1;
                        }
                        else
                            segundos -= SEG_NO_ANO_BIS[indice];

                        segundos_alto -= SEG_NO_ANO_BIS[indice + 1];
                        i = 100;
                    }
                }
            }
            else
            {
                for (i = 0; i < 13; i++)
                {
                    indice = i * 2;
                    if ((SEG_NO_ANO[indice + 1] == segundos_alto && SEG_NO_ANO[indice] > segundos) || SEG_NO_ANO[indice + 1] > segundos_alto)
                    {
                        i--;
                        indice = i * 2;
                        buffer_rel[1] = (byte)(i + 1);

                        if (segundos < SEG_NO_ANO[indice])
                        {
                            segundos = (segundos - SEG_NO_ANO[indice]) & 0xFFFF;
                            segundos_alto -= 1;
                        }
                        else
                            segundos -= SEG_NO_ANO[indice];

                        segundos_alto -= SEG_NO_ANO[indice + 1];
                        i = 100;
                    }
                }
            }

            for (i = 0; i < 32; i++)
            {
                indice = i * 2;
                if ((SEG_NO_DIA[indice + 1] == segundos_alto && SEG_NO_DIA[indice] > segundos) || SEG_NO_DIA[indice + 1] > segundos_alto)
                {
                    i--;
                    indice = i * 2;
                    buffer_rel[2] = (byte)(i + 1);            

                    if (segundos < SEG_NO_DIA[indice])
                    {
                        segundos = (segundos - SEG_NO_DIA[indice]) & 0xFFFF;
                        segundos_alto -= 1;
                    }
                    else
                        segundos -= SEG_NO_DIA[indice];

                    segundos_alto -= SEG_NO_DIA[indice + 1];
                    i = 100;
                }
            }

            // The remaining seconds now fall within one day. The hour search uses the same borrow
            // rule and stores the zero-based hour.
            for (i = 0; i < 25; i++)
            {
                indice = i * 2;
                if ((SEG_NA_HORA[indice + 1] == segundos_alto && SEG_NA_HORA[indice] > segundos) || SEG_NA_HORA[indice + 1] > segundos_alto)
                {
                    i--;
                    indice = i * 2;
                    buffer_rel[3] = i;

                    if (segundos < SEG_NA_HORA[indice])
                    {
                        segundos = (segundos - SEG_NA_HORA[indice]) & 0xFFFF;
                        segundos_alto -= 1;
                    }
                    else
                        segundos -= SEG_NA_HORA[indice];

                    segundos_alto -= SEG_NA_HORA[indice + 1];
                    i = 100;
                }
            }

            // What remains is less than an hour: 125 seconds gives minutes 2 and seconds 5.
            buffer_rel[4] = (byte)(segundos / 60);
            buffer_rel[5] = (byte)(segundos - (buffer_rel[4] * 60));

            // Splits the milliseconds into decimal digits: 347 gives 3, 4 and 7.
            buffer_rel[6] = (byte)(millis / 100);
            millis -= (buffer_rel[6] * 100);
            buffer_rel[7] = (byte)(millis / 10);
            millis -= (buffer_rel[7] * 10);
            buffer_rel[8] = (byte)(millis);           
        }

        /// <summary>
        /// Records acceptance of the responsibility terms. It clears the blinking status, hides
        /// both acceptance buttons, enables the read, load, file and measurement controls and
        /// switches to the configurations tab. It then recreates the marker .ini file that
        /// MainForm_Load checks on the next start.
        /// </summary>
        private void button_aceito_6104_Click(object sender, EventArgs e)
        {
            aceito = true;
            textBox_estado.BackColor = System.Drawing.SystemColors.Window;
            textBox_estado.Text = "Aguardando comando";
            piscar = false;

            button_nao_aceito_6104.Visible = false;
            button_nao_aceito_6104.Enabled = false;
            button_aceito_6104.Visible = false;
            button_aceito_6104.Enabled = false;

            ler_config_icone.Enabled = true;
            carregar_config_icone.Enabled = true;

            button_ler_arquivo_icone.Enabled = true;
            button_gravar_arquivo_icone.Enabled = true;

            button_ler_medidas_sinalizacoes_6104_7104.Enabled = true;
            checkBox_ciclico_6104_7104.Enabled = true;

            tabControl_URPE_6104_7104.SelectedTab = tabPage_configuracoes_6104_7104;

            // The file is deleted first because FileMode.CreateNew below throws if the file
            // already exists.
            if (File.Exists("c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini"))
            {
                File.Delete("c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini");
            }

            FileStream fs = new FileStream("c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini", FileMode.CreateNew);
            BinaryWriter w = new BinaryWriter(fs);

            // The literal is an int, so BinaryWriter writes four little-endian bytes.
            // MainForm_Load checks only that the file exists, not what it contains.
            w.Write(165);

            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Refusing removes the marker, so the next start comes up with the controls disabled
        /// again. It then closes the connection under a wait cursor and closes the form.
        /// </summary>
        private void button_nao_aceito_6104_Click(object sender, EventArgs e)
        {
            if (File.Exists("c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini"))
            {
                File.Delete("c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini");
            }

            Cursor.Current = Cursors.WaitCursor;
            CloseConnection();
            Cursor.Current = Cursors.Arrow;

            Close();
        }

        /// <summary>
        /// Fills in the terms and product text, then enables the controls if the marker file exists
        /// or disables them if it does not. It then sets the polling defaults, creates the data
        /// directories and factory files, lists the serial ports and hooks the register validation
        /// handlers.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //Carrega o termo de responsabilidade no formulário Aceite
            richTextBox_termo.Text = termoRele;
            textBox_titulo_termo.Text = textoTermo;
            textBox_produto.Text = Produto_text + Versao_text;
            textBox_copyright.Text = Copyright_text;

            textBox_rele.Text = textorele;

            comboBox_modelo.Text = "URPEx104-5A";

            // Applies the same control setup as button_aceito_6104_Click, without rewriting the
            // marker file.
            if (File.Exists("c:\\Calvano\\URPE_6104_7104\\URPE_6104_7104.ini"))
            {
                aceito = true;
                textBox_estado.Text = "Aguardando comando";
                textBox_estado.BackColor = System.Drawing.SystemColors.Window;
                piscar = false;
                button_nao_aceito_6104.Visible = false;
                button_nao_aceito_6104.Enabled = false;
                button_aceito_6104.Visible = false;
                button_aceito_6104.Enabled = false;

                tabControl_URPE_6104_7104.SelectedTab = tabPage_configuracoes_6104_7104;

                ler_config_icone.Enabled = true;
                carregar_config_icone.Enabled = true;

                button_ler_arquivo_icone.Enabled = true;
                button_gravar_arquivo_icone.Enabled = true;

                button_ler_medidas_sinalizacoes_6104_7104.Enabled = true;
                checkBox_ciclico_6104_7104.Enabled = true;
            }
            else
            {
                ler_config_icone.Enabled = false;
                carregar_config_icone.Enabled = false;

                button_ler_arquivo_icone.Enabled = false;
                button_gravar_arquivo_icone.Enabled = false;

                button_ler_medidas_sinalizacoes_6104_7104.Enabled = false;
                checkBox_ciclico_6104_7104.Enabled = false;
            }

            // timerMain_Tick reapplies this 250 ms interval on every tick while the port is open.
            // The retransmission and retry text boxes are filled with 500 and 3 separately.
            timer_ciclico = 250;
            tentativas = 3;

            timerMain.Interval = timer_ciclico;
            maskedTextBox_tempo_retransmissao.Text = "500";
            maskedTextBox_tentativas.Text = "3";

            // Only IOException is caught, which covers criar_fabrica_cfg finding existing files
            // through CreateNew. The two directories are created only when path_RELE is missing.
            try
            {
                if (Directory.Exists(path_RELE))
                {
                    criar_fabrica_cfg();

                }
                else
                {
                    Directory.CreateDirectory(path_RELE);
                    Directory.CreateDirectory(path_co_RELE);
                    criar_fabrica_cfg();
                }

            }
            catch (IOException)
            {
            }

            maskedTextBox_endereco_rede.Text = "1";
            rele_address = 1;

            // .NET raises TypeValidationCompleted only when ValidatingType is set.
            maskedTextBox_endereco_rede.ValidatingType = typeof(System.Decimal);
            maskedTextBox_tempo_retransmissao.ValidatingType = typeof(System.Decimal);
            maskedTextBox_tentativas.ValidatingType = typeof(System.Decimal);

            // Get a list of serial port names.
            String[] ports = SerialPort.GetPortNames();
            comboBox_seleciona_com.Items.AddRange(ports);
            // Selects the last port listed. With no ports, Length - 1 is -1, which leaves the
            // combo box with no selection and empty Text.
            comboBox_seleciona_com.SelectedIndex = ports.Length - 1;
            portname_string = comboBox_seleciona_com.Text;
            
            maskedTextBox_reg051.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg051.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg051_TypeValidationCompleted);

            maskedTextBox_reg052.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg052.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg052_TypeValidationCompleted);

            maskedTextBox_reg053.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg053.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg053_TypeValidationCompleted);

            maskedTextBox_reg054.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg054.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg054_TypeValidationCompleted);

            maskedTextBox_reg057.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg057.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg057_TypeValidationCompleted);

            maskedTextBox_reg058.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg058.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg058_TypeValidationCompleted);

            maskedTextBox_reg059.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg059.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg059_TypeValidationCompleted);

            maskedTextBox_reg060.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg060.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg060_TypeValidationCompleted);

            maskedTextBox_reg061.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg061.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg061_TypeValidationCompleted);

            maskedTextBox_reg062.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg062.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg062_TypeValidationCompleted);

            maskedTextBox_reg063.ValidatingType = typeof(System.Decimal);
            maskedTextBox_reg063.TypeValidationCompleted += new TypeValidationEventHandler(maskedTextBox_reg063_TypeValidationCompleted);

            // Starts the activity icons and coil indicators with the white images, which
            // timerMain_Tick also shows while it is sending requests.
            button_tx.Image = Resources.circulo_branco;
            button_rx.Image = Resources.circulo_branco;

            button_coil20_6104.Image = Resources.quadrado_branco;
            button_coil21_6104.Image = Resources.quadrado_branco;
            button_coil22_6104.Image = Resources.quadrado_branco;
            button_coil23_6104.Image = Resources.quadrado_branco;
            button_coil24_6104.Image = Resources.quadrado_branco;
            button_coil25_6104.Image = Resources.quadrado_branco;
            button_coil26_6104.Image = Resources.quadrado_branco;
            button_coil27_6104.Image = Resources.quadrado_branco;

        }


        /// <summary>
        /// Runs a polling state machine driven by modbus.receiveBuffer[0], receiveBuffer[1] and
        /// modbus.address. When [0] holds 165, the reply payload is copied into the matching
        /// register array, the update routine runs and [0] is set back to 0x5A. Otherwise the
        /// request for the current function code and address is sent, so it repeats on every tick
        /// until a reply is flagged. Nothing happens while the port is closed.
        /// </summary>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            if (modbus.IsOpen)
            {
                // The interval is reapplied on each tick, so a change to timer_ciclico takes
                // effect on the next tick.
                timerMain.Interval = timer_ciclico;

                if (modbus.receiveBuffer[0] == 165)
                {
                    button_tx.Image = Resources.circulo_vermelho;
                    button_rx.Image = Resources.circulo_vermelho;

                    switch (modbus.receiveBuffer[1])
                    {
                        case 1:
                            {
                                switch (modbus.address)
                                {
                                    case 20:
                                        // Coil replies copy 11 bytes starting at offset 3, past
                                        // the address, function and byte-count header, into
                                        // medidas_reg_6104 at 22 plus (address − 20). Address 23,
                                        // for example, lands at 25.
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 22, 11);
                                        update_medidas_coil20();
                                        break;
                                    case 21:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 23, 11);
                                        update_medidas_coil21();
                                        break;
                                    case 22:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 24, 11);
                                        update_medidas_coil22();
                                        break;
                                    case 23:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 25, 11);
                                        update_medidas_coil23();
                                        break;
                                    case 24:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 26, 11);
                                        update_medidas_coil24();
                                        break;
                                    case 25:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 27, 11);
                                        update_medidas_coil25();
                                        break;
                                    case 26:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 28, 11);
                                        update_medidas_coil26();
                                        break;
                                    case 27:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 29, 11);
                                        update_medidas_coil27();
                                        break;
                                }
                                break;
                            }

                        case 0x03:
                            {
                                switch (modbus.address)
                                {
                                    case 0:
                                        // Address 0 copies the first 11 bytes, header included,
                                        // into programacao_reg. The later blocks skip the header
                                        // and append at offsets 11, 19 and 27.
                                        Array.Copy(modbus.receiveBuffer, programacao_reg, 11);
                                        update_prog2();
                                        break;
                                    case 4:
                                        Array.Copy(modbus.receiveBuffer, 3, programacao_reg, 11, 8);
                                        update_prog3();
                                        break;
                                    case 8:
                                        Array.Copy(modbus.receiveBuffer, 3, programacao_reg, 19, 8);
                                        update_prog4();
                                        break;
                                    case 12:
                                        Array.Copy(modbus.receiveBuffer, 3, programacao_reg, 27, 2);
                                        update_prog();
                                        break;
                                    case 128:
                                        // Measurements follow the same pattern. Address 128 copies
                                        // the header too, address 132 appends 11 bytes at offset
                                        // 11, and address 136 copies 7 bytes into tipo_versao.
                                        Array.Copy(modbus.receiveBuffer, medidas_reg_6104, 11);
                                        update_medidas2();
                                        break;
                                    case 132:
                                        Array.Copy(modbus.receiveBuffer, 3, medidas_reg_6104, 11, 11);
                                        update_medidas();
                                        break;
                                    case 136:
                                        Array.Copy(modbus.receiveBuffer, tipo_versao, 7);
                                        update_tipo_versao();
                                        break;
                                }
                                break;
                            }

                        case 0x06:
                            {
                                switch (modbus.address)
                                {
                                    default:
                                        {
                                            // Writes run as a sequence. Each acknowledged write
                                            // moves to the next address and calls
                                            // write_prog_6_click until address 13 is reached, then
                                            // update_prog runs. Example: once the write to 12 is
                                            // confirmed, the address becomes 13 and the sequence
                                            // ends.
                                            modbus.address++;

                                            if (modbus.address < 13)
                                                write_prog_6_click();
                                            else
                                                update_prog();

                                            break;
                                        }
                                }
                                break;
                            }

                        case 0x02:
                            {
                                break;
                            }
                    }

                    // Marks the reply as handled, so the next tick sends a request instead of
                    // processing the same buffer again. The request sent is the one for the
                    // function code and address then in place.
                    modbus.receiveBuffer[0] = 0x5A;
                }
                else
                {
                    button_tx.Image = Resources.circulo_branco;
                    button_rx.Image = Resources.circulo_branco;

                    switch (modbus.receiveBuffer[1])
                    {
                        case 0x01:
                            {
                                switch (modbus.address)
                                {
                                    case 20:
                                        ler_medidas_coil20();
                                        break;
                                    case 21:
                                        ler_medidas_coil21();
                                        break;
                                    case 22:
                                        ler_medidas_coil22();
                                        break;
                                    case 23:
                                        ler_medidas_coil23();
                                        break;
                                    case 24:
                                        ler_medidas_coil24();
                                        break;
                                    case 25:
                                        ler_medidas_coil25();
                                        break;
                                    case 26:
                                        ler_medidas_coil26();
                                        break;
                                    case 27:
                                        ler_medidas_coil27();
                                        break;
                                }
                                break;
                            }

                        case 0x03:
                            {
                                switch (modbus.address)
                                {
                                    case 0:
                                        ler_prog1();
                                        break;
                                    case 4:
                                        ler_prog2();
                                        break;
                                    case 8:
                                        ler_prog3();
                                        break;
                                    case 12:
                                        ler_prog4();
                                        break;
                                    case 128:
                                        ler_medidas2();
                                        break;
                                    case 132:
                                        ler_medidas();
                                        break;
                                    case 136:
                                        ler_tipo_versao();
                                        break;
                                }
                                break;
                            }

                        case 0x06:
                            {
                                switch (modbus.address)
                                {
                                    default:
                                        {
                                            // For function 6, write_prog_6 sends the write for any
                                            // address.
                                            write_prog_6();
                                            break;
                                        }
                                }
                                break;
                            }

                        case 0x02:
                            {
                                break;
                            }
                    }
                }
            }
        }



        /// <summary>
        /// Runs on every change of Checked, in either direction, and starts with the version read.
        /// </summary>
        private void checkBox_ciclico_6104_7104_CheckedChanged(object sender, EventArgs e)
        {
            medidas_pre_leitura_config = true;

            ler_tipo_versao_click();
        }

        /// <summary>
        /// A one-shot read: it disables the cyclic check box and starts with the version read.
        /// </summary>
        private void button_ler_medidas_sinalizacoes_6104_7104_Click(object sender, EventArgs e)
        {
            medidas_pre_leitura_config = true;

            checkBox_ciclico_6104_7104.Enabled = false;

            ler_tipo_versao_click();
        }

        /// <summary>
        /// Only checking the box starts a read and disables the one-shot read button; unchecking
        /// does nothing here.
        /// </summary>
        private void checkBox_ciclico_6104_7104_Click(object sender, EventArgs e)
        {
            if (checkBox_ciclico_6104_7104.Checked)
            {
                medidas_pre_leitura_config = true;

                button_ler_medidas_sinalizacoes_6104_7104.Enabled = false;

                ler_tipo_versao_click();
            }
        }

        /// <summary>
        /// Arms the polling cycle for a read of coil 20. receiveBuffer[0] is set to 0x5A so the
        /// first tick sends instead of processing, and function 0x01 with address 20 selects
        /// ler_medidas_coil20 in timerMain_Tick. The variants below differ only in the coil
        /// address.
        /// </summary>
        private void ler_medidas_click()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 20;
            timerMain.Enabled = true;
        }
        private void ler_medidas_click_coil21()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 21;
            timerMain.Enabled = true;
        }

        private void ler_medidas_click_coil22()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 22;
            timerMain.Enabled = true;
        }

        private void ler_medidas_click_coil23()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 23;
            timerMain.Enabled = true;
        }

        private void ler_medidas_click_coil24()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 24;
            timerMain.Enabled = true;
        }

        private void ler_medidas_click_coil25()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 25;
            timerMain.Enabled = true;
        }

        private void ler_medidas_click_coil26()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 26;
            timerMain.Enabled = true;
        }

        private void ler_medidas_click_coil27()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x01;
            modbus.address = 27;
            timerMain.Enabled = true;
        }

        /// <summary>
        /// Arms the same cycle for holding-register reads (function 0x03) of the measurement block
        /// at address 128.
        /// </summary>
        private void ler_medidas_click1()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x03;
            modbus.address = 128;
            timerMain.Enabled = true;
        }

        /// <summary>
        /// Arms the read of the second measurement block at address 132, whose reply timerMain_Tick
        /// stores at offset 11 of medidas_reg_6104.
        /// </summary>
        private void ler_medidas_click2()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x03;
            modbus.address = 132;
            timerMain.Enabled = true;
        }

        /// <summary>
        /// Builds a six-byte read-coils request: slave address rele_address, function 1, the start
        /// address split into high and low bytes, and quantity 0x0001. Coil 20 gives address bytes
        /// 0x00 and 0x14. The array, the function code and the length 6 are passed to
        /// modbus.SendReturnData.
        /// </summary>
        private void ler_medidas_coil20()
        {
            int temp;
            byte temp1 = 0;
            byte temp2 = 0;
            byte function = 0x01;
            byte[] write_commands = new byte[6];

            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";
            temp = 20;
            temp1 = (byte)(temp / 256);
            temp2 = (byte)(temp % 256);

            write_commands[0] = rele_address;
            write_commands[1] = function;
            write_commands[2] = temp1;
            write_commands[3] = temp2;
            write_commands[4] = 0;
            write_commands[5] = 1;
            modbus.SendReturnData(function, 6, write_commands);
        }

        /// <summary>
        /// Builds the same request for coil 21, whose address bytes are 0x00 and 0x15.
        /// </summary>
        private void ler_medidas_coil21()
        {
            int temp;
            byte temp1 = 0;
            byte temp2 = 0;
            byte function = 0x01;
            byte[] write_commands = new byte[6];

            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";
            temp = 21;
            temp1 = (byte)(temp / 256);
            temp2 = (byte)(temp % 256);

            write_commands[0] = rele_address;
            write_commands[1] = function;
            write_commands[2] = temp1;
            write_commands[3] = temp2;
            write_commands[4] = 0;
            write_commands[5] = 1;
            modbus.SendReturnData(function, 6, write_commands);
        }

        /// <summary>
        /// Builds the same request for coil 22, whose address bytes are 0x00 and 0x16.
        /// </summary>
        private void ler_medidas_coil22()
        {
            int temp;
            byte temp1 = 0;
            byte temp2 = 0;
            byte function = 0x01;
            byte[] write_commands = new byte[6];

            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";
            temp = 22;
            temp1 = (byte)(temp / 256);
            temp2 = (byte)(temp % 256);

            write_commands[0] = rele_address;
            write_commands[1] = function;
            write_commands[2] = temp1;
            write_commands[3] = temp2;
            write_commands[4] = 0;
            write_commands[5] = 1;
            modbus.SendReturnData(function, 6, write_commands);
        }

        /// <summary>
        /// Builds the same request for coil 23, whose address bytes are 0x00 and 0x17.
        /// </summary>
        private void ler_medidas_coil23()
        {
            int temp;
            byte temp1 = 0;
            byte temp2 = 0;
            byte function = 0x01;
            byte[] write_commands = new byte[6];

            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";
            temp = 23;
            temp1 = (byte)(temp / 256);
            temp2 = (byte)(temp % 256);

            write_commands[0] = rele_address;
            write_commands[1] = function;
            write_commands[2] = temp1;
            write_commands[3] = temp2;
            write_commands[4] = 0;
            write_commands[5] = 1;
            modbus.SendReturnData(function, 6, write_commands);
        }


    }
}
