/*
 * Reads measurements, coil states, the type and version, and the program registers of a relay over
 * a Modbus serial link, writes program registers back, and loads or saves them as .rco files. Each
 * request method builds a six-byte frame and hands it to modbus.SendReturnData. The frame holds
 * the relay address, the function code, the start register as high and low bytes, and a count. The
 * update_ methods show a result and then start the next request, so reads run as chains. Flags set
 * by the click handlers (LendoProgEnable, write_prog1, medidas_pre_leitura_config) decide what
 * follows the type and version read that the configuration buttons begin with. The arrays
 * programacao_reg, tipo_versao and medidas_reg_6104 carry data between the link, the files and the
 * display, while rele_lido and arquivo_lido keep factory defaults from overwriting loaded data.
 */
using System;
using System.Windows.Forms;
using System.IO;



namespace Microsoft.Samples.SerialTest
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Asks for one coil, number 24, with function 0x01 (read coils). The frame is relay
        /// address, function, start coil as high 0 and low 24, then a count of 0 high and 1 low.
        /// ler_medidas_coil25, 26 and 27 send the same frame with only the coil number changed.
        /// </summary>
        private void ler_medidas_coil24()
        {
            // The "><" ending marks a read in progress; update_medidas puts "<>" back when a
            // measurement pass completes, so the button text acts as a busy sign.
            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";

            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x01;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 24;

            // Splits the register number into the two big-endian bytes the frame carries: 24 gives
            // high 24/256 = 0 and low 24%256 = 24, while a number such as 300 would give 1 and 44.
            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            // Bytes 4 and 5 are the quantity, high byte first, so 0 and 1 asks for a single coil.
            temp_data[4] = 0;
            temp_data[5] = 1;
            // The length 6 covers exactly the bytes filled above; the function code is also passed
            // separately as the first argument.
            modbus.SendReturnData(cmd1, 6, temp_data);  //send data         
        }

        /// <summary>
        /// Same single-coil read as ler_medidas_coil24, for coil 25 (high 0, low 25).
        /// </summary>
        private void ler_medidas_coil25()
        {
            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";

            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x01;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 25;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 1;
            modbus.SendReturnData(cmd1, 6, temp_data);  //send data         
        }

        /// <summary>
        /// Same single-coil read as ler_medidas_coil24, for coil 26.
        /// </summary>
        private void ler_medidas_coil26()
        {
            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";

            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x01;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 26;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 1;
            modbus.SendReturnData(cmd1, 6, temp_data);  //send data         
        }

        /// <summary>
        /// Same single-coil read as ler_medidas_coil24, for coil 27.
        /// </summary>
        private void ler_medidas_coil27()
        {
            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";

            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x01;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 27;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 1;
            modbus.SendReturnData(cmd1, 6, temp_data);  //send data         
        }




        /// <summary>
        /// Reads four holding registers starting at 128, covering registers 128 to 131 in the map
        /// below. ler_medidas covers 132 to 135 the same way, so the two requests together fetch
        /// 128 through 135.
        /// </summary>
        private void ler_medidas2()
        {
            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";

            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            // Function 0x03 reads holding registers, where the coil reads above use 0x01.
            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 128;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);


            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            // A count of 4 registers; under the Modbus convention of two bytes per register, the
            // reply carries 8 data bytes.
            temp_data[5] = 4;

            modbus.SendReturnData(cmd1, 6, temp_data);
        }
        
        /// <summary>
        /// Same frame as ler_medidas2 but starting at register 132 (high 0, low 132, since 132 is
        /// below 256), so it returns registers 132 to 135.
        /// </summary>
        private void ler_medidas()
        {
            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  ><";

            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 132;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);


            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 4;
            
            modbus.SendReturnData(cmd1, 6, temp_data);
        }
        //reg128       corrente ia maximo entre 3 fases 
        //reg129       corrente ia maximo entre 3 fases 
        //reg130       corrente ib maximo entre 3 fases 
        //reg131       corrente ib maximo entre 3 fases 
        //reg132       corrente ic maximo entre 3 fases 
        //reg133       corrente ic maximo entre 3 fases 
        //reg134       frequência f da rede registrada na Ritmo na programação
        //reg135       Status do relé , tensões rede normal, tensão reversa imposta por geradores distribuidos na barra.
        //reg136       nao aparece na janela ler medidas de 6104
        //reg137       nao aparece na janela ler medidas de 6104


        private void update_medidas_coil20()
        {   
             // Each update_medidas_coilN asks for the next coil, so coils 20 to 27 are read with
             // one request per step. After coil 27 the chain hands over to ler_medidas_click1.
             // Reordering these calls reorders the requests sent on the link.
             ler_medidas_click_coil21();
        }

        private void update_medidas_coil21()
        {
            ler_medidas_click_coil22();
        }

        private void update_medidas_coil22()
        {
            ler_medidas_click_coil23();
        }

        private void update_medidas_coil23()
        {
            ler_medidas_click_coil24();
        }


        private void update_medidas_coil24()
        {
           ler_medidas_click_coil25();
        }

        private void update_medidas_coil25()
        {
           ler_medidas_click_coil26();
        }

        private void update_medidas_coil26()
        {
           ler_medidas_click_coil27();
        }
        private void update_medidas_coil27()
        {
           // Last link of the coil chain: control leaves the coil sequence and goes to
           // ler_medidas_click1.
           ler_medidas_click1();
        }




        private void update_medidas2()
        {
            // Continues after the block at register 128 by starting ler_medidas_click2.
            ler_medidas_click2();
        }



        private void update_medidas()
        {
            // Refreshes every measurement box and coil indicator from the stored arrays before
            // deciding whether to go on, so the last values stay on screen even when the cycle
            // stops.
            medidas_view();   

            button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  <>";
            // The cycle goes on only while the cyclic box is checked and the measurements tab is
            // showing. Unchecking the box or leaving the tab ends it at the next pass through
            // here.
            if ((checkBox_ciclico_6104_7104.Checked == true) && (tabControl_URPE_6104_7104.SelectedTab == tabPage_medicoes_6104_7104))
            {
                ler_medidas_click(); //leitura do registro inicial 20
                             
            }
            else
            {
               // Stopping closes the link, clears the cyclic box and disables timerMain, so no
               // further timer tick follows from this cycle.
               desconectar();
               checkBox_ciclico_6104_7104.CheckState = CheckState.Unchecked;
               timerMain.Enabled = false;
            }
        }








        
        private void medidas_view()
        {
            //corrente ia maximo entre 3 fases 
            temp_point = 27;
            // Byte 27 of programacao_reg is placed in temp_float and rtc_float ahead of the
            // conversions below. The post-increment leaves temp_point at 28.
            this.temp_float = programacao_reg[temp_point++];
            rtc_float = temp_float;
            // The result of each ajusta_multiplicador_medida call is taken from the shared
            // tmp_string at once, before the next call replaces it. indice_do_atributo steps by 5,
            // from 0 to 35, for the text boxes of registers 128 to 135.
            indice_do_atributo = 0;
            ajusta_multiplicador_medida();
            textBox_reg128_6104.Text = tmp_string;

            indice_do_atributo = 5;
            ajusta_multiplicador_medida();
            textBox_reg129_6104.Text = tmp_string;


            indice_do_atributo = 10;
            ajusta_multiplicador_medida();
            textBox_reg130_6104.Text = tmp_string;


            indice_do_atributo = 15;
            ajusta_multiplicador_medida();
            textBox_reg131_6104.Text = tmp_string;


            indice_do_atributo = 20;
            ajusta_multiplicador_medida();
            textBox_reg132_6104.Text = tmp_string;


            indice_do_atributo = 25;
            ajusta_multiplicador_medida();
            textBox_reg133_6104.Text = tmp_string;


            indice_do_atributo = 30;
            ajusta_multiplicador_medida();
            textBox_reg134_6104.Text = tmp_string;


            indice_do_atributo = 35;
            ajusta_multiplicador_medida();
            textBox_reg135_6104.Text = tmp_string;


            //reg136       nao aparece na janela ler medidas de 6104
            //reg137       nao aparece na janela ler medidas de 6104


            //Coil20  CLA-1 operado  
            //Coil21  CLA-2 operado
            //Coil22  CLA-3 operado
            //Coil23  CLA-4 operado
            //Coil24  CLA-5 operado

            //Coil25  CTA-1 operado
            //Coil26  CTA-2 operado
            //Coil27  CTA-3 operado


            //Coil20
            if ((medidas_reg_6104[22] & 0x01) == 0x01)
                button_coil20_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil20_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil21
            if ((medidas_reg_6104[23] & 0x01) == 0x01)
                button_coil21_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil21_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil22
            if ((medidas_reg_6104[24] & 0x01) == 0x01)
                button_coil22_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil22_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil23
            if ((medidas_reg_6104[25] & 0x01) == 0x01)
                button_coil23_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil23_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil24
            if ((medidas_reg_6104[26] & 0x01) == 0x01)
                button_coil24_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil24_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil25
            if ((medidas_reg_6104[27] & 0x01) == 0x01)
                button_coil25_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil25_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil26
            if ((medidas_reg_6104[28] & 0x01) == 0x01)
                button_coil26_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil26_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            //Coil27
            if ((medidas_reg_6104[29] & 0x01) == 0x01)
                button_coil27_6104.Image = SerialURP_CP.Properties.Resources.quadrado_vermelho;
            else
                button_coil27_6104.Image = SerialURP_CP.Properties.Resources.quadrado_branco;

            // Each coil indicator above tests only bit 0 of its byte, from coil 20 at
            // medidas_reg_6104[22] to coil 27 at [29]: red when the bit is set, white when clear.
            // The status box then returns to its idle text and colour, and piscar is cleared.
            textBox_estado.Text = "Aguardando comando";
            textBox_estado.BackColor = System.Drawing.SystemColors.Window;
            piscar = false;
        }








        #region Tipo e versão

        /// <summary>
        /// Entry point for every configuration button. With the link closed it opens the port,
        /// stages a read at register 136 and enables timerMain; the flag set by the caller then
        /// decides what update_tipo_versao does next. With the link open it calls cancela_pedidos,
        /// which clears those flags, so a second press only stops.
        /// </summary>
        private void ler_tipo_versao_click()
        {
            if ((modbus == null || !modbus.IsOpen))
            {
                // If the port is closed, this opens it and queues the type and version read. If
                // the port is already open, the same action closes it instead and drops what was
                // pending.
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // timerMain is held off while the port opens, so no tick runs before the
                    // request below is fully staged.
                    timerMain.Enabled = false;
                    OpenPort();
                    this.Cursor = Cursors.Arrow;
                    // The first two receive-buffer bytes and modbus.address are staged before
                    // timerMain restarts. 0x03 matches the read function, and 136 is the register
                    // that ler_tipo_versao requests.
                    modbus.receiveBuffer[0] = 0x5A;
                    modbus.receiveBuffer[1] = 0x03;
                    modbus.address = 136;
                    numero_da_leitura = 0;
                    timerMain.Enabled = true;
                 }
                catch (System.IO.IOException)
                {
                    // Each handler restores the arrow cursor itself, because the cursor line
                    // inside the try block is skipped when OpenPort throws; it then ends the
                    // pending request through falha_na_porta.
                    this.Cursor = Cursors.Arrow;
                    falha_na_porta();
                }
                catch (System.ObjectDisposedException)
                {
                    this.Cursor = Cursors.Arrow;
                    falha_na_porta();
                }
                catch (System.TimeoutException)
                {
                    this.Cursor = Cursors.Arrow;
                    //Error communicating with the device.
                    falha_na_porta();
                }
                catch (System.UnauthorizedAccessException)
                {
                    this.Cursor = Cursors.Arrow;
                    falha_na_porta();
                }
                catch (System.ArgumentException)
                {
                    this.Cursor = Cursors.Arrow;
                    falha_na_porta();
                }
            }
            else
            {
              cancela_pedidos();
            }
        }

        /// <summary>
        /// A port that does not open ends what was waiting for it, and the status says so.
        /// </summary>
        private void falha_na_porta()
        {
            cancela_pedidos();
            // Written after cancela_pedidos, so this message is what stays in the status box
            // whatever desconectar leaves there.
            textBox_estado.Text = "Serial COM ou Endereço na rede selecionados não respondem";
        }

        /// <summary>
        /// Drops the read or write that was waiting for the link, stops the cyclic reading and
        /// closes the link, so the next button runs only its own operation.
        /// </summary>
        private void cancela_pedidos()
        {
            // Clearing all three flags makes update_tipo_versao fall through to its final branch
            // and makes update_prog skip every follow-up.
            LendoProgEnable = false;
            write_prog1 = false;
            medidas_pre_leitura_config = false;
            checkBox_ciclico_6104_7104.CheckState = CheckState.Unchecked;
            desconectar();
        }

        /// <summary>
        /// Builds the type and version request: function 0x03 from register 136 (high 0, low 136)
        /// with a count of 2, so registers 136 and 137 come back.
        /// </summary>
        private void ler_tipo_versao()
        {
            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 136;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);


            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 2;
            modbus.SendReturnData(cmd1, 6, temp_data);
        }



        private void update_tipo_versao()
        {
            // Shows the type and version first, then runs one follow-up chosen by flag. The flags
            // are tested in the order reading, writing, measurement pre-read, and only the first
            // true one acts.
            atualiza_box_tipo_versao();
          
            if (LendoProgEnable)
            {
                // Reading and writing both disable the four configuration buttons, so no second
                // file or relay operation can start meanwhile.
                ler_config_icone.Enabled = false;
                carregar_config_icone.Enabled = false;
                button_ler_arquivo_icone.Enabled = false;
                button_gravar_arquivo_icone.Enabled = false;

                ler_prog_click1();
            }
            else if (write_prog1)
            {
                ler_config_icone.Enabled = false;
                carregar_config_icone.Enabled = false;
                button_ler_arquivo_icone.Enabled = false;
                button_gravar_arquivo_icone.Enabled = false;
                // Writing starts at register 0; write_prog_6 uses modbus.address as the register
                // to write and takes the value from programacao_reg.
                modbus.address = 0;
                write_prog_6_click();

                Cursor.Current = Cursors.Arrow;
            }
            else if (medidas_pre_leitura_config)
            {
               // The measurement pre-read also loads the program first, but leaves the buttons
               // enabled; update_prog then starts the cyclic reading.
               ler_prog_click1();
            }
            else
            {
                // Reached when no read, write or measurement request is pending. timerMain is
                // stopped, the link is closed and every pre-read flag is cleared, leaving the form
                // idle with this message shown.
                timerMain.Enabled = false;

                desconectar();

                textBox_estado.Text = "Identificador não corresponde ao URPE6104/7104  ";
                lendo_perfil_oscilo_eventos = false;
               
                oscilo_pre_leitura_config = false;
                eventos_pre_leitura_config = false;
                perfil_pre_leitura_config = false;
                medidas_pre_leitura_config = false;
               
                LendoProgEnable = false;
                write_prog1 = false;
            }
        }

        private void atualiza_box_tipo_versao()
        {   //tipo
            indice_do_atributo = 3;
            // The type is two bytes, low byte first: tipo_versao[3] = 13 and [4] = 0 give 13 +
            // 0*256 = 13.
            temp_float = tipo_versao[indice_do_atributo] + (tipo_versao[indice_do_atributo + 1] * 256);
            tipo_float = temp_float;
            convert_data_to_string1(temp_float);

            //versao
            indice_do_atributo = 5;
            // The version is tipo_versao[5] as the whole part, plus tipo_versao[6] read as two
            // decimal digits (one per nibble) divided by 100. With 2 and 0x15, the digits give
            // 1*10 + 5 = 15, so versao_float = 2 + 15/100 = 2.15, given integer elements so that /
            // 0x10 truncates.
            versao_float = tipo_versao[indice_do_atributo] + (tipo_versao[indice_do_atributo + 1] / 0x10 * 10 + (tipo_versao[indice_do_atributo + 1] % 0x10)) / 100F;

            convert_data_to_string1(versao_float);

            // Only types 77 and 13 are recognised: 77 sets seleciona_1A_5A to 0 with the 1A model
            // text, and 13 sets 5 with the 5A text. Any other type leaves the combo box,
            // seleciona_1A_5A and the two S/V boxes unchanged.
            if (tipo_float == 77)
            {
                seleciona_1A_5A = 0;
                this.comboBox_modelo.Text = "URPEX104-1A";
                this.textBox_reg136_URPEX104.Text = "S" + tipo_float;
                this.textBox_reg137_URPEX104.Text = "V" + versao_float;

            }
            if (tipo_float == 13)
            {
                seleciona_1A_5A = 5;
                this.comboBox_modelo.Text = "URPEX104-5A";
                this.textBox_reg136_URPEX104.Text = "S" + tipo_float;
                this.textBox_reg137_URPEX104.Text = "V" + versao_float;
            }
        }
        #endregion



        #region ler configuração win icone

        private void ler_config_icone_click(object sender, System.EventArgs e)
        {
            // The flag is set before ler_tipo_versao_click so that update_tipo_versao sees it. If
            // the link was already open, that call clears the flag again through cancela_pedidos,
            // and the press only disconnects.
            LendoProgEnable = true;
            ler_tipo_versao_click();
        }

        private void ler_prog_click1()
        {
            // Before any link was opened there is nothing to read again.
            if (modbus == null)
                return;
            // Restages a read from register 0 for the program chain. Unlike ler_prog_click2 to 4,
            // it leaves timerMain and numero_da_leitura as they are.
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x03;
            modbus.address = 0;
        }

        private void ler_prog_click2()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x03;
            // Program blocks step by 4 registers (0, 4, 8, 12), matching the count of 4 in
            // ler_prog1 to ler_prog3.
            modbus.address = 4;
            timerMain.Enabled = true;
        }


        private void ler_prog_click3()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x03;
            modbus.address = 8;
            numero_da_leitura = 0;
            timerMain.Enabled = true;
        }

        private void ler_prog_click4()
        {
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x03;
            modbus.address = 12;
            numero_da_leitura = 0;
            timerMain.Enabled = true;
        }




        /// <summary>
        /// Reads registers 0 to 3 with function 0x03. Here the start register is fixed at 0,
        /// whereas ler_prog1 to ler_prog4 take it from modbus.address.
        /// </summary>
        private void ler_prog()
        {
            int iregister = 0;   //Localização do registro	
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            iregister = 0;

            register_high = (byte)(iregister / 256);
            register_low = (byte)(iregister % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 4;

            modbus.SendReturnData(cmd1, 6, temp_data);  //send data                  
        }







        private void ler_prog1()
        {
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            // The start register comes from modbus.address as staged by the ler_prog_click
            // methods: address 8 gives high 0 and low 8.
            register_high = (byte)(modbus.address / 256);
            register_low = (byte)(modbus.address % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 4;

            modbus.SendReturnData(cmd1, 6, temp_data);  //send data                  
        }



        private void ler_prog2()
        {
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            register_high = (byte)(modbus.address / 256);
            register_low = (byte)(modbus.address % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 4;

            modbus.SendReturnData(cmd1, 6, temp_data);  //send data                  
        }




        private void ler_prog3()
        {
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            register_high = (byte)(modbus.address / 256);
            register_low = (byte)(modbus.address % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            temp_data[5] = 4;

            modbus.SendReturnData(cmd1, 6, temp_data);  //send data                  
        }



        private void ler_prog4()
        {
            byte register_high = 0;
            byte register_low = 0;

            byte cmd1 = 0x03;
            byte[] temp_data = new byte[6]; //estrutura do comando

            register_high = (byte)(modbus.address / 256);
            register_low = (byte)(modbus.address % 256);

            temp_data[0] = rele_address;
            temp_data[1] = cmd1;
            temp_data[2] = register_high;
            temp_data[3] = register_low;
            temp_data[4] = 0;
            // Same read as ler_prog1 to ler_prog3, but with a count of 1, so a single register is
            // requested.
            temp_data[5] = 1;
            modbus.SendReturnData(cmd1, 6, temp_data);  //send data                  
        }





        private void update_prog()
        {
            // rele_lido is set before programacao_view, so the factory-default branch, which runs
            // only when nothing has been read yet, cannot overwrite the registers just received.
            timerMain.Enabled = false;
            rele_lido = true;

            prog_view_run = true;
            programacao_view();
            prog_view_run = false;

            // A plain read ends by disconnecting, except when it was a measurement pre-read, which
            // keeps the link open for the cyclic reading started below.
            if (LendoProgEnable && !medidas_pre_leitura_config)
            {
                LendoProgEnable = false;
                desconectar();
            }

            if (medidas_pre_leitura_config)   //começa o ciclico!!
            {
                medidas_pre_leitura_config = false;
                ler_medidas_click();
            }

            // After a write, the program view has already been refreshed from programacao_reg
            // above; the flag is cleared and the link closed.
            if (write_prog1)
            {
                write_prog1 = false;
                desconectar();
            }
        }

        private void update_prog2()
        {
            // update_prog2 to update_prog4 each move the program read to the next block of four
            // registers, by staging its start address and enabling timerMain again.
            ler_prog_click2();
        }

        private void update_prog3()
        {
            ler_prog_click3(); //icone
        }


        private void update_prog4()
        {
            ler_prog_click4(); //funcoes
        }

        #endregion

        #region Carregar programas win Icone

        private void carregar_config_icone_Click(object sender, System.EventArgs e)
        {
            // Same pattern as reading: the write flag is set first, and the type and version read
            // then leads into write_prog_6_click through update_tipo_versao.
            write_prog1 = true; 
            ler_tipo_versao_click();
        }

        private void write_prog_6_click()
        {
            this.Cursor = Cursors.WaitCursor;

            // Only the function byte changes, to 0x06. modbus.address was set to 0 by
            // update_tipo_versao just before this call.
            modbus.receiveBuffer[0] = 0x5A;
            modbus.receiveBuffer[1] = 0x06;
            timerMain.Enabled = true;
        }

        private void write_prog_6()
        {
            byte register_high = 0;
            byte register_low = 0;
            byte cmd1 = 0x06;

            // The buffer holds 270 bytes, but only the first 6 are sent: relay address, 0x06,
            // register high and low, and the two value bytes.
            byte[] temp_data = new byte[270]; //estrutura do comando

            // Writing proceeds only when program data came from the relay or from a file;
            // otherwise the link is simply closed.
            if (rele_lido || arquivo_lido)
            {
                // timerMain is held off while the frame is built and sent, then enabled again for
                // the next step.
                timerMain.Enabled = false;
                register_high = (byte)(modbus.address / 256);
                register_low = (byte)(modbus.address % 256);

                temp_data[0] = rele_address;
                temp_data[1] = cmd1;
                temp_data[2] = register_high;
                temp_data[3] = register_low;

                // The value is taken from programacao_reg at 2*register_low + 3 and the byte after
                // it: register 0 takes bytes 3 and 4, and register 12 takes bytes 27 and 28. Only
                // the low byte of the address enters this offset.
                Array.Copy(programacao_reg, (register_low * 2) + 3, temp_data, 4, 2);

                modbus.SendReturnData(cmd1, 6, temp_data);  //send data

                timerMain.Enabled = true;
                Cursor.Current = Cursors.Arrow;
                this.Cursor = Cursors.Arrow;
            }
            else
                desconectar();
        }


        private void programacao_view()
        {
            FileStream myFile;    //para ler o arquivo
            BinaryReader myBR; //para ler o arquivo

            // Factory defaults are loaded only when nothing has yet been read from the relay or a
            // file. The 1A or 5A file is chosen by the model text in comboBox_modelo.
            if ((!arquivo_lido) && (!rele_lido))
            {
                // The comparison is ordinal and case-sensitive, so the combo text must equal this
                // literal exactly. If neither branch matches, no file is read.
                if (comboBox_modelo.Text == "URPEx104-1A")
                {
                    //arquivo padrao de fabrica  
                    myFile = new FileStream(path_config1_URPEx104, FileMode.Open, FileAccess.ReadWrite);
                    myBR = new BinaryReader(myFile);

                    // The type and version bytes go into tipo_versao at indices 3 to 6, the slots
                    // atualiza_box_tipo_versao reads, so the file is decoded the same way as data
                    // held there from the relay.
                    indice_do_atributo = 3;
                    tipo_versao[indice_do_atributo] = myBR.ReadByte();
                    tipo_versao[indice_do_atributo + 1] = myBR.ReadByte();

                    indice_do_atributo = 5;
                    tipo_versao[indice_do_atributo] = myBR.ReadByte(); //vresão é diferente no programa e arquivo.
                    tipo_versao[indice_do_atributo + 1] = myBR.ReadByte();
                    atualiza_box_tipo_versao();




                    Arquivo_Versao_text[0] = myBR.ReadByte();
                    Arquivo_Versao_text[1] = myBR.ReadByte();
                    Arquivo_Versao_text[2] = myBR.ReadByte();
                    Arquivo_Versao_text[3] = myBR.ReadByte();
                    Arquivo_Versao_text[4] = myBR.ReadByte();
                    Arquivo_Versao_text[5] = myBR.ReadByte();
                    Arquivo_Versao_text[6] = myBR.ReadByte();
                    Arquivo_Versao_text[7] = myBR.ReadByte();
                    Arquivo_Versao_text[8] = myBR.ReadByte();

                    // The remaining 29 bytes fill programacao_reg[0] to [28]; the file is read in
                    // the layout 2 type, 2 version, 9 text, 29 program bytes.
                    for (int i = 0; i < 29; i++)
                        programacao_reg[i] = myBR.ReadByte();

                    myBR.Close();  //fecho o arquivo
                    myFile.Close();
                }
               
                if (comboBox_modelo.Text == "URPEx104-5A")
                {
                    //arquivo padrao de fabrica  
                    myFile = new FileStream(path_config2_URPEx104, FileMode.Open, FileAccess.ReadWrite);
                    myBR = new BinaryReader(myFile);

                    indice_do_atributo = 3;
                    tipo_versao[indice_do_atributo] = myBR.ReadByte();
                    tipo_versao[indice_do_atributo + 1] = myBR.ReadByte();

                    indice_do_atributo = 5;
                    tipo_versao[indice_do_atributo] = myBR.ReadByte(); //vresão é diferente no programa e arquivo.
                    tipo_versao[indice_do_atributo + 1] = myBR.ReadByte();
                    atualiza_box_tipo_versao();

                    Arquivo_Versao_text[0] = myBR.ReadByte();
                    Arquivo_Versao_text[1] = myBR.ReadByte();
                    Arquivo_Versao_text[2] = myBR.ReadByte();
                    Arquivo_Versao_text[3] = myBR.ReadByte();
                    Arquivo_Versao_text[4] = myBR.ReadByte();
                    Arquivo_Versao_text[5] = myBR.ReadByte();
                    Arquivo_Versao_text[6] = myBR.ReadByte();
                    Arquivo_Versao_text[7] = myBR.ReadByte();
                    Arquivo_Versao_text[8] = myBR.ReadByte();

                    for (int i = 0; i < 29; i++)
                        programacao_reg[i] = myBR.ReadByte();

                    myBR.Close();  //fecho o arquivo
                    myFile.Close();
                }
         
                // Set even when neither model matched and nothing was loaded, so later refreshes
                // skip this block while arquivo_lido stays true.
                arquivo_lido = true;
            }


            temp_point = 27;


            // As in medidas_view, byte 27 of programacao_reg goes into temp_float and rtc_float
            // before the field conversions, and temp_point ends at 28.
            this.temp_float = programacao_reg[temp_point++];
            rtc_float = temp_float;


            // Each field comes from ajusta_multiplicador_tipo, with indice_do_atributo stepping by
            // 7 from 7 to 91 for registers 51 to 63. Each result is taken from tmp_string, or from
            // comboBox_select for the two combo boxes, before the next call.
            indice_do_atributo = 7;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg051.Text = tmp_string;

            indice_do_atributo = 14;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg052.Text = tmp_string;


            indice_do_atributo = 21;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg053.Text = tmp_string;


            indice_do_atributo = 28;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg054.Text = tmp_string;


            indice_do_atributo = 35;
            ajusta_multiplicador_tipo();
            // SelectedIndex must lie within the combo box's item range (or be -1); any other value
            // makes the assignment throw ArgumentOutOfRangeException.
            comboBox_reg055.SelectedIndex = (int)comboBox_select;


            indice_do_atributo = 42;
            ajusta_multiplicador_tipo();
            comboBox_reg056.SelectedIndex = (int)comboBox_select;


            indice_do_atributo = 49;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg057.Text = tmp_string;

            indice_do_atributo = 56;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg058.Text = tmp_string;


            indice_do_atributo = 63;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg059.Text = tmp_string;

            indice_do_atributo = 70;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg060.Text = tmp_string;


            indice_do_atributo = 77;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg061.Text = tmp_string;


            indice_do_atributo = 84;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg062.Text = tmp_string;


            indice_do_atributo = 91;
            ajusta_multiplicador_tipo();
            maskedTextBox_reg063.Text = tmp_string;


            textBox_estado.Text = "Aguardando comando";
            textBox_estado.BackColor = System.Drawing.SystemColors.Window;
            piscar = false;
        }
        #endregion

        #region ler arquivo win icone
        private void button_ler_arquivo_config_icone_Click(object sender, System.EventArgs e)
        {
            ler_arquivo_config_void();
        }

        /// <summary>
        /// Lets the user pick an .rco file and loads it into tipo_versao, Arquivo_Versao_text and
        /// programacao_reg, then redraws the program page. A cancelled dialog only resets the
        /// status box.
        /// </summary>
        private void ler_arquivo_config_void()
        {
            int i;

            textBox_estado.Text = "Lendo Arquivo";
            OpenFileDialog OpenFileDialog1;
            FileStream myFile;    //para ler o arquivo
            BinaryReader myBR; //para ler o arquivo

            OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.InitialDirectory = path_co_RELE;
            OpenFileDialog1.ShowReadOnly = true;
            OpenFileDialog1.Filter = "rco files (*.rco)|*.rco";
            OpenFileDialog1.Title = "Ler arquivo de configuração";

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                myFile = new FileStream(OpenFileDialog1.FileName, FileMode.Open, FileAccess.ReadWrite);
                myBR = new BinaryReader(myFile);
                // The file is closed even when it is shorter than 42 bytes and a read throws.
                try
                {
                    indice_do_atributo = 3;
                    tipo_versao[indice_do_atributo] = myBR.ReadByte();
                    tipo_versao[indice_do_atributo + 1] = myBR.ReadByte();

                    indice_do_atributo = 5;

                    tipo_versao[indice_do_atributo] = myBR.ReadByte(); //versão é diferente no programa e arquivo.
                    tipo_versao[indice_do_atributo + 1] = myBR.ReadByte();

                    atualiza_box_tipo_versao();

                    Arquivo_Versao_text[0] = myBR.ReadByte();
                    Arquivo_Versao_text[1] = myBR.ReadByte();
                    Arquivo_Versao_text[2] = myBR.ReadByte();
                    Arquivo_Versao_text[3] = myBR.ReadByte();
                    Arquivo_Versao_text[4] = myBR.ReadByte();
                    Arquivo_Versao_text[5] = myBR.ReadByte();
                    Arquivo_Versao_text[6] = myBR.ReadByte();
                    Arquivo_Versao_text[7] = myBR.ReadByte();
                    Arquivo_Versao_text[8] = myBR.ReadByte();



                    // Runs after atualiza_box_tipo_versao and depends on tipo_float_6104_7104_1A
                    // and tipo_float_6104_7104_5A, which this method does not assign. When either
                    // matches, its text replaces what atualiza_box_tipo_versao put in
                    // comboBox_modelo, and the 1A test wins if both match.
                    if (tipo_float_6104_7104_1A==77)// modelo para selecão do combo box
                    {
                        seleciona_1A_5A = 0;
                        comboBox_modelo.Text = "URPX104-1A";
                    }
                    else
                        if (tipo_float_6104_7104_5A ==13)// modelo para selecão do combo box
                        {
                            seleciona_1A_5A = 5;
                            comboBox_modelo.Text = "URPX104-5A";
                        }



                    //card ou prog arq.
                    for (i = 0; i < 29; i++)
                       programacao_reg[i] = myBR.ReadByte();
                }
                finally
                {
                    myBR.Close();  //fecho o arquivo
                    myFile.Close();
                }

                // Reached only after all 42 bytes were read. If a read threw, the exception leaves
                // the method once the finally block has run, so arquivo_lido and the view stay as
                // they were.
                arquivo_lido = true;
                prog_view_run = true;
                programacao_view();
                prog_view_run = false;
            }

            textBox_estado.Text = "Aguardando comando";
            textBox_estado.BackColor = System.Drawing.SystemColors.Window;
            piscar = false;

        }
        #endregion
        

        #region gravar arquivo win icone

        private void button_gravar_arquivo_config_icone_Click(object sender, System.EventArgs e)
        {
            gravar_arquivo_config_void();
        }

        /// <summary>
        /// Saves the current type, version, version text and program bytes as a 42-byte .rco file,
        /// in the order ler_arquivo_config_void reads them, then creates an empty .hdr file beside
        /// it.
        /// </summary>
        private void gravar_arquivo_config_void()
        {
            int i;

            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            FileStream myFile;     //para gravar o arquivo  
            BinaryWriter myBW;  //para gravar o arquivo

            SaveFileDialog1.InitialDirectory = path_co_RELE;
            SaveFileDialog1.Filter = "rco files (*.rco)|*.rco";
            SaveFileDialog1.Title = "Gravar arquivo de configuração";
            // The dialog result is not checked; a cancelled dialog leaves FileName empty, and the
            // test below then skips the save.
            SaveFileDialog1.ShowDialog();

            if (SaveFileDialog1.FileName != "")
            {
                // An existing file is deleted first, because FileMode.CreateNew throws IOException
                // when the file already exists.
                if (File.Exists(SaveFileDialog1.FileName))
                {
                    File.Delete(SaveFileDialog1.FileName);
                }

                myFile = new FileStream(SaveFileDialog1.FileName, FileMode.CreateNew);
                myBW = new BinaryWriter(myFile);

                //tipo_versao
                indice_do_atributo = 3;
                myBW.Write(tipo_versao[indice_do_atributo]);
                myBW.Write(tipo_versao[indice_do_atributo + 1]);

                //versao do arquivo.
                indice_do_atributo = 5;										
                // Two version bytes follow, then Versao_text[7] to [15] (nine elements, each cast
                // to byte) as the version text, which ler_arquivo_config_void reads back into
                // Arquivo_Versao_text[0] to [8].
                myBW.Write(tipo_versao[indice_do_atributo]);
                myBW.Write(tipo_versao[indice_do_atributo+1]);

                //versao:
                myBW.Write((byte)Versao_text[7]);
                myBW.Write((byte)Versao_text[8]);
                myBW.Write((byte)Versao_text[9]);
                myBW.Write((byte)Versao_text[10]);
                myBW.Write((byte)Versao_text[11]);
                myBW.Write((byte)Versao_text[12]);
                myBW.Write((byte)Versao_text[13]);
                myBW.Write((byte)Versao_text[14]);
                myBW.Write((byte)Versao_text[15]);

                // The 29 program bytes close the file, for a total of 2 + 2 + 9 + 29 = 42 bytes.
                for (i = 0; i < 29; i++)
                    myBW.Write(programacao_reg[i]);

                myBW.Close();       //fecho o arquivo
                myFile.Close();

                //criar um arquivo .hdr

                SaveFileDialog1.FileName = SaveFileDialog1.FileName.Substring(0, (SaveFileDialog1.FileName.Length - 4)) + ".hdr";

                // The .hdr name was built by cutting the last four characters from the path and
                // appending .hdr, so a.rco becomes a.hdr. Any existing file of that name is
                // removed for the same reason as above.
                if (File.Exists(SaveFileDialog1.FileName))
                {
                    File.Delete(SaveFileDialog1.FileName);
                }
                // CreateText makes an empty text file, which is closed at once, so only its
                // presence beside the .rco matters to this code.
                StreamWriter fl = System.IO.File.CreateText(SaveFileDialog1.FileName);
                fl.Close();

            }


            textBox_estado.Text = "Aguardando comando";
            textBox_estado.BackColor = System.Drawing.SystemColors.Window;
            piscar = false;
        }
        #endregion

        private void tabControl_URPE_6104_7104_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // On the measurements tab, the four configuration buttons and four picture boxes are
            // hidden; on any other tab they are shown. Leaving this tab also lets update_medidas
            // and the watchdog stop driving the cycle.
            if (tabControl_URPE_6104_7104.SelectedTab == tabPage_medicoes_6104_7104)
            {
                ler_config_icone.Visible = false;
                carregar_config_icone.Visible = false;
                button_ler_arquivo_icone.Visible = false;
                button_gravar_arquivo_icone.Visible = false;

                pictureBox6.Visible = false;
                pictureBox7.Visible = false;
                pictureBox8.Visible = false;
                pictureBox5.Visible = false;

            }

            else
            {

                ler_config_icone.Visible = true;
                carregar_config_icone.Visible = true;
                button_ler_arquivo_icone.Visible = true;
                button_gravar_arquivo_icone.Visible = true;

                pictureBox6.Visible = true;
                pictureBox7.Visible = true;
                pictureBox8.Visible = true;
                pictureBox5.Visible = true;



            }
        }

        private void timer_watch_dog_Tick(object sender, System.EventArgs e)
        {
            // The watchdog interval is reset on every tick to twice timer_ciclico, so a value of
            // 500 gives 1000; a change to timer_ciclico takes effect from the next tick.
            timer_watch_dog.Interval = timer_ciclico * 2;
            if ((checkBox_ciclico_6104_7104.Checked == true) && (tabControl_URPE_6104_7104.SelectedTab == tabPage_medicoes_6104_7104))
            {
                // Restarts the measurement cycle only when it should be running but the link is
                // missing or closed, or timerMain is off.
                if ((modbus == null) || (!modbus.IsOpen) || (!timerMain.Enabled))
                    ler_medidas_click();
            }
        }
  
    

        /// <summary>
        /// Static tables shared by every MainForm instance; their values are used as written, and
        /// each of these tables ends with two 65535 entries.
        /// </summary>
        private static int[] SEGUNDOS_POR_ANO = new int[] {
            17280, 14445, 51328, 14927, 64512, 15408, 12160, 15890, 25344, 16371,
            59392, 16853, 7040, 17335, 20224, 17816, 33408, 18297, 1920, 18780,
            15104, 19261, 28288, 19742, 41472, 20223, 9984, 20706, 23168, 21187,
            36352, 21668, 49536, 22149, 18048, 22632, 31232, 23113, 44416, 23594,
            57600, 24075, 26112, 24558, 39296, 25039, 52480, 25520, 128, 26002,
            34176, 26484, 47360, 26965, 60544, 27446, 8192, 27928, 42240, 28410,
            55424, 28891, 3200, 29373, 16256, 29854, 50304, 30336, 63488, 30817,
            11136, 31299, 24320, 31780, 58368, 32262, 6016, 32744, 19200, 33225,
            32384, 33706, 896, 34189, 14080, 34670, 27264, 35151, 40448, 35632,
            8960, 36115, 22144, 36596, 35328, 37077, 48512, 37558, 17024, 38041,
            30208, 38522, 43392, 39003, 56576, 39484, 25088, 39967, 38272, 40448,
            51456, 40929, 64640, 41410, 33152, 41893, 46336, 42374, 59520, 42855,
            7168, 43337, 41216, 43819, 54400, 44300, 2048, 44782, 15232, 45263,
            49280, 45745, 62464, 46226, 10112, 46708, 23296, 47189, 57344, 47671,
            65535, 65535
        };

        //no biss
        private static int[] SEG_NO_ANO = new int[] { 0, 0, 56960, 40, 51328, 77, 42752, 118, 13312, 158, 4736, 199, 40832, 238, 32256, 279, 23680, 320, 59776, 359, 51200, 400, 21760, 440, 65535, 65535 };


       private static int[] SEG_NO_ANO_BIS = new int[] { 0, 0, 56960, 40, 6656, 79, 63616, 119, 34176, 159, 25600, 200, 61696, 239, 53120, 280, 44544, 321, 15104, 361, 6528, 402, 42624, 441, 65535, 65535 };




        private static int[] SEG_NO_DIA = new int[] { 0, 0, 20864, 1, 41728, 2, 62592, 3, 17920, 5, 38784, 6, 59648, 7, 14976, 9, 35840, 10, 56704, 11, 12032, 13, 32896, 14, 53760, 15, 9088, 17, 29952, 18, 50816, 19, 6144, 21, 27008, 22, 47872, 23, 3200, 25, 24064, 26, 44928, 27, 256, 29, 21120, 30, 41984, 31, 62848, 32, 18176, 34, 39040, 35, 59904, 36, 15232, 38, 36096, 39, 65535, 65535 };

        private static int[] SEG_NA_HORA = new int[] { 0, 0, 3600, 0, 7200, 0, 10800, 0, 14400, 0, 18000, 0, 21600, 0, 25200, 0, 28800, 0, 32400, 0, 36000, 0, 39600, 0, 43200, 0, 46800, 0, 50400, 0, 54000, 0, 57600, 0, 61200, 0, 64800, 0, 2864, 1, 6464, 1, 10064, 1, 13664, 1, 17264, 1, 65535, 65535 };
    }
}
