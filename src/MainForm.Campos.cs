using Serial_com;

namespace Microsoft.Samples.SerialTest {
    public partial class MainForm : System.Windows.Forms.Form {

        public MainForm() {
            InitializeComponent();
        }

        // Link with the relay, created by OpenPort.
        private Serial_modbus modbus;

        // Settings: bytes 0-2 are the reply header, register n of 0-12 sits at bytes 3+2n and 4+2n.
        private byte[] programacao_reg = new byte[29];
        // Measurements: registers 128-135 at bytes 3+2(n-128), coils 20-27 at bytes 22-29. Each
        // coil reply copies 11 bytes, so the last one reaches byte 39.
        private byte[] medidas_reg_6104 = new byte[40];
        private byte[] tipo_versao = new byte[7];
        private byte[] Arquivo_Versao_text = new byte[9];
        private byte[] work_buffer = new byte[42];
        private byte[] buffer_rel = new byte[9];
        private long time_tic_dnp;

        private double temp_double;
        private float temp_float;
        private float rtc_float;
        private float tipo_float;
        private float versao_float;
        private float temp_multiplicador;
        private float tipo_float_6104_7104_1A;
        private float tipo_float_6104_7104_5A;
        private float comboBox_select;
        private int indice_do_atributo;
        private int temp_point;
        private byte ptr_buffer;
        private int seleciona_1A_5A;
        private int seleciona_127_220;
        private byte rele_address;
        private int timer_ciclico;
        private int tentativas;
        private int read_timeout;
        private int numero_da_leitura;
        private int tempo_termo_de_responsabilidade;

        private bool piscar;
        private bool blink;
        private bool aceito;
        private bool prog_view_run;
        private bool rele_lido;
        private bool arquivo_lido;
        private bool LendoProgEnable;
        private bool write_prog1;
        private bool medidas_pre_leitura_config;
        private bool oscilo_pre_leitura_config;
        private bool eventos_pre_leitura_config;
        private bool perfil_pre_leitura_config;
        private bool lendo_perfil_oscilo_eventos;

        private string tmp_string;
        private string portname_string;
        private string SelecaoProduto = "6104";
        private string path_RELE = "c:\\Calvano\\URPE_6104_7104";
        private string path_co_RELE = "c:\\Calvano\\URPE_6104_7104\\Config";
        private string path_config1_URPEx104 = "c:\\Calvano\\URPE_6104_7104\\Config\\padrao_fabrica_1A.rco";
        private string path_config2_URPEx104 = "c:\\Calvano\\URPE_6104_7104\\Config\\padrao_fabrica_5A.rco";

        private string termoRele = "Este programa lê e altera os ajustes de um relé de proteção. Um ajuste errado pode deixar " +
                                   "o circuito sem proteção ou desligá-lo sem necessidade.\r\n\r\n" +
                                   "O usuário é responsável por conferir cada ajuste antes de gravá-lo no relé e por testar " +
                                   "o relé depois da gravação.\r\n\r\n" +
                                   "Clique em \"Aceito\" para usar o programa ou em \"Não aceito\" para fechá-lo.";
        private string textoTermo = "TERMO DE RESPONSABILIDADE";
        private string Produto_text = "Configurador URPEx104 - ";
        // A saved file takes characters 7 to 15: "V07.18.24".
        private string Versao_text = "Versão V07.18.24";
        private string Copyright_text = "Todos os direitos reservados";
        private string textorele = "Relé de proteção URPE6104/7104, modelos 1A e 5A";

        // Range texts of Tag 51 to Tag 63, one a setting, as the limits in registro_atributo.
        private string[] texto_faixa_6104_7104_1A = new string[] {
            "Faixa: 1 a 16", "Faixa: 1 a 10", "Faixa: 1 a 100 (100 = off)", "Faixa: 0 a 200",
            "0 a 3: curva", "0 a 1: desligado ou ligado", "Faixa: 0 a 60000", "Faixa: 0 a 1000 (1000 = off)",
            "Faixa: 0 a 4", "Faixa: 1 a 10", "Faixa: 1 a 50 (50 = off)", "Faixa: 0 a 200", "Faixa: 1 a 250"
        };
        private string[] texto_faixa_6104_7104_5A = new string[] {
            "Faixa: 5 a 80", "Faixa: 1 a 10", "Faixa: 5 a 100 (100 = off)", "Faixa: 0 a 200",
            "0 a 3: curva", "0 a 1: desligado ou ligado", "Faixa: 0 a 60000", "Faixa: 0 a 1000 (1000 = off)",
            "Faixa: 0 a 20", "Faixa: 1 a 10", "Faixa: 5 a 50 (50 = off)", "Faixa: 0 a 200", "Faixa: 1 a 250"
        };

        private const int NO_MULT = 0;
        private const int RTC_INDICE_6104 = 1;

        // One block of 7 a setting, Tag 51 at 7 up to Tag 63 at 91: 1A minimum, 1A maximum (also the
        // "off" value of formats 2 and 4), byte in programacao_reg, format, multiplier, 5A minimum,
        // 5A maximum. Tag 63, the high byte of register 12, is the CT ratio (rtc_float).
        private int[] registro_atributo = new int[] {
            0, 0, 0, 0, 0, 0, 0,
            1, 16, 3, 3, NO_MULT, 5, 80,            // Tag 51
            1, 10, 5, 18, NO_MULT, 1, 10,           // Tag 52
            1, 100, 7, 4, NO_MULT, 5, 100,          // Tag 53
            0, 200, 9, 15, NO_MULT, 0, 200,         // Tag 54
            0, 3, 12, 0, NO_MULT, 0, 3,             // Tag 55
            0, 1, 14, 0, NO_MULT, 0, 1,             // Tag 56
            0, 60000, 15, 1, NO_MULT, 0, 60000,     // Tag 57
            0, 1000, 17, 2, NO_MULT, 0, 1000,       // Tag 58
            0, 4, 19, 19, NO_MULT, 0, 20,           // Tag 59
            1, 10, 21, 3, NO_MULT, 1, 10,           // Tag 60
            1, 50, 23, 4, NO_MULT, 5, 50,           // Tag 61
            0, 200, 25, 15, NO_MULT, 0, 200,        // Tag 62
            1, 250, 27, 8, NO_MULT, 1, 250          // Tag 63
        };

        // One block of 5 a measurement box, reg128 at 0 up to reg135 at 35: +2 the byte in
        // medidas_reg_6104, +3 the format, +4 the multiplier.
        private int[] medidas_atributo_6104 = new int[] {
            0, 0, 3, 3, RTC_INDICE_6104,            // reg128 corrente Ia
            0, 0, 5, 15, RTC_INDICE_6104,           // reg129 corrente Ia
            0, 0, 7, 3, RTC_INDICE_6104,            // reg130 corrente Ib
            0, 0, 9, 15, RTC_INDICE_6104,           // reg131 corrente Ib
            0, 0, 11, 3, RTC_INDICE_6104,           // reg132 corrente Ic
            0, 0, 13, 15, RTC_INDICE_6104,          // reg133 corrente Ic
            0, 0, 15, 1, NO_MULT,                   // reg134 frequência
            0, 0, 17, 1, NO_MULT                    // reg135 status do relé
        };
    }
}
