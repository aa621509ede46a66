namespace Microsoft.Samples.SerialTest {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.abrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gravarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_abrir_arquivo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_gravar_arquivo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_le_configuracao = new System.Windows.Forms.ToolStripButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.ler_config_icone = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.carregar_config_icone = new System.Windows.Forms.Button();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.button_ler_arquivo_icone = new System.Windows.Forms.Button();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.button_gravar_arquivo_icone = new System.Windows.Forms.Button();
            this.label_porta = new System.Windows.Forms.Label();
            this.comboBox_seleciona_com = new System.Windows.Forms.ComboBox();
            this.label_endereco_rede = new System.Windows.Forms.Label();
            this.maskedTextBox_endereco_rede = new System.Windows.Forms.MaskedTextBox();
            this.label_tempo_retransmissao = new System.Windows.Forms.Label();
            this.maskedTextBox_tempo_retransmissao = new System.Windows.Forms.MaskedTextBox();
            this.label_tentativas = new System.Windows.Forms.Label();
            this.maskedTextBox_tentativas = new System.Windows.Forms.MaskedTextBox();
            this.tabControl_URPE_6104_7104 = new System.Windows.Forms.TabControl();
            this.tabPage_termo_6104_7104 = new System.Windows.Forms.TabPage();
            this.tabPage_configuracoes_6104_7104 = new System.Windows.Forms.TabPage();
            this.tabPage_medicoes_6104_7104 = new System.Windows.Forms.TabPage();
            this.textBox_titulo_termo = new System.Windows.Forms.TextBox();
            this.richTextBox_termo = new System.Windows.Forms.RichTextBox();
            this.textBox_produto = new System.Windows.Forms.TextBox();
            this.textBox_copyright = new System.Windows.Forms.TextBox();
            this.textBox_rele = new System.Windows.Forms.TextBox();
            this.button_aceito_6104 = new System.Windows.Forms.Button();
            this.button_nao_aceito_6104 = new System.Windows.Forms.Button();
            this.label_modelo = new System.Windows.Forms.Label();
            this.comboBox_modelo = new System.Windows.Forms.ComboBox();
            this.label_tipo = new System.Windows.Forms.Label();
            this.textBox_reg136_URPEX104 = new System.Windows.Forms.TextBox();
            this.label_versao = new System.Windows.Forms.Label();
            this.textBox_reg137_URPEX104 = new System.Windows.Forms.TextBox();
            this.label_reg051 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg051 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg052 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg052 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg053 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg053 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg054 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg054 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg055 = new System.Windows.Forms.Label();
            this.comboBox_reg055 = new System.Windows.Forms.ComboBox();
            this.label_reg056 = new System.Windows.Forms.Label();
            this.comboBox_reg056 = new System.Windows.Forms.ComboBox();
            this.label_reg057 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg057 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg058 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg058 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg059 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg059 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg060 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg060 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg061 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg061 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg062 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg062 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg063 = new System.Windows.Forms.Label();
            this.maskedTextBox_reg063 = new System.Windows.Forms.MaskedTextBox();
            this.label_reg128 = new System.Windows.Forms.Label();
            this.textBox_reg128_6104 = new System.Windows.Forms.TextBox();
            this.label_reg129 = new System.Windows.Forms.Label();
            this.textBox_reg129_6104 = new System.Windows.Forms.TextBox();
            this.label_reg130 = new System.Windows.Forms.Label();
            this.textBox_reg130_6104 = new System.Windows.Forms.TextBox();
            this.label_reg131 = new System.Windows.Forms.Label();
            this.textBox_reg131_6104 = new System.Windows.Forms.TextBox();
            this.label_reg132 = new System.Windows.Forms.Label();
            this.textBox_reg132_6104 = new System.Windows.Forms.TextBox();
            this.label_reg133 = new System.Windows.Forms.Label();
            this.textBox_reg133_6104 = new System.Windows.Forms.TextBox();
            this.label_reg134 = new System.Windows.Forms.Label();
            this.textBox_reg134_6104 = new System.Windows.Forms.TextBox();
            this.label_reg135 = new System.Windows.Forms.Label();
            this.textBox_reg135_6104 = new System.Windows.Forms.TextBox();
            this.button_coil20_6104 = new System.Windows.Forms.Button();
            this.button_coil21_6104 = new System.Windows.Forms.Button();
            this.button_coil22_6104 = new System.Windows.Forms.Button();
            this.button_coil23_6104 = new System.Windows.Forms.Button();
            this.button_coil24_6104 = new System.Windows.Forms.Button();
            this.button_coil25_6104 = new System.Windows.Forms.Button();
            this.button_coil26_6104 = new System.Windows.Forms.Button();
            this.button_coil27_6104 = new System.Windows.Forms.Button();
            this.button_ler_medidas_sinalizacoes_6104_7104 = new System.Windows.Forms.Button();
            this.checkBox_ciclico_6104_7104 = new System.Windows.Forms.CheckBox();
            this.button_tx = new System.Windows.Forms.Button();
            this.button_rx = new System.Windows.Forms.Button();
            this.textBox_estado = new System.Windows.Forms.TextBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.timer_piscar = new System.Windows.Forms.Timer(this.components);
            this.timer_watch_dog = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl_URPE_6104_7104.SuspendLayout();
            this.tabPage_termo_6104_7104.SuspendLayout();
            this.tabPage_configuracoes_6104_7104.SuspendLayout();
            this.tabPage_medicoes_6104_7104.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrirToolStripMenuItem,
            this.gravarToolStripMenuItem,
            this.leToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(644, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // abrirToolStripMenuItem
            // 
            this.abrirToolStripMenuItem.Name = "abrirToolStripMenuItem";
            this.abrirToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.abrirToolStripMenuItem.Text = "Abrir";
            this.abrirToolStripMenuItem.Click += new System.EventHandler(this.abrirToolStripMenuItem_Click);
            // 
            // gravarToolStripMenuItem
            // 
            this.gravarToolStripMenuItem.Name = "gravarToolStripMenuItem";
            this.gravarToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.gravarToolStripMenuItem.Text = "Gravar";
            this.gravarToolStripMenuItem.Click += new System.EventHandler(this.gravarToolStripMenuItem_Click);
            // 
            // leToolStripMenuItem
            // 
            this.leToolStripMenuItem.Name = "leToolStripMenuItem";
            this.leToolStripMenuItem.Size = new System.Drawing.Size(30, 20);
            this.leToolStripMenuItem.Text = "Lê";
            this.leToolStripMenuItem.Click += new System.EventHandler(this.leToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_abrir_arquivo,
            this.toolStripButton_gravar_arquivo,
            this.toolStripButton_le_configuracao});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(644, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripButton_abrir_arquivo
            // 
            this.toolStripButton_abrir_arquivo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_abrir_arquivo.Name = "toolStripButton_abrir_arquivo";
            this.toolStripButton_abrir_arquivo.Size = new System.Drawing.Size(90, 22);
            this.toolStripButton_abrir_arquivo.Text = "Abrir arquivo";
            this.toolStripButton_abrir_arquivo.Click += new System.EventHandler(this.toolStripButton_abrir_arquivo_Click);
            // 
            // toolStripButton_gravar_arquivo
            // 
            this.toolStripButton_gravar_arquivo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_gravar_arquivo.Name = "toolStripButton_gravar_arquivo";
            this.toolStripButton_gravar_arquivo.Size = new System.Drawing.Size(90, 22);
            this.toolStripButton_gravar_arquivo.Text = "Gravar arquivo";
            this.toolStripButton_gravar_arquivo.Click += new System.EventHandler(this.toolStripButton_gravar_arquivo_Click);
            // 
            // toolStripButton_le_configuracao
            // 
            this.toolStripButton_le_configuracao.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_le_configuracao.Name = "toolStripButton_le_configuracao";
            this.toolStripButton_le_configuracao.Size = new System.Drawing.Size(90, 22);
            this.toolStripButton_le_configuracao.Text = "Lê configuração";
            this.toolStripButton_le_configuracao.Click += new System.EventHandler(this.toolStripButton_le_configuracao_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(12, 60);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.TabIndex = 2;
            // 
            // ler_config_icone
            // 
            this.ler_config_icone.Location = new System.Drawing.Point(40, 60);
            this.ler_config_icone.Name = "ler_config_icone";
            this.ler_config_icone.Size = new System.Drawing.Size(115, 24);
            this.ler_config_icone.TabIndex = 3;
            this.ler_config_icone.Text = "Ler relé";
            this.ler_config_icone.UseVisualStyleBackColor = true;
            this.ler_config_icone.Click += new System.EventHandler(this.ler_config_icone_click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(12, 90);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.pictureBox6.TabIndex = 4;
            // 
            // carregar_config_icone
            // 
            this.carregar_config_icone.Location = new System.Drawing.Point(40, 90);
            this.carregar_config_icone.Name = "carregar_config_icone";
            this.carregar_config_icone.Size = new System.Drawing.Size(115, 24);
            this.carregar_config_icone.TabIndex = 5;
            this.carregar_config_icone.Text = "Gravar relé";
            this.carregar_config_icone.UseVisualStyleBackColor = true;
            this.carregar_config_icone.Click += new System.EventHandler(this.carregar_config_icone_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(12, 120);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(24, 24);
            this.pictureBox7.TabIndex = 6;
            // 
            // button_ler_arquivo_icone
            // 
            this.button_ler_arquivo_icone.Location = new System.Drawing.Point(40, 120);
            this.button_ler_arquivo_icone.Name = "button_ler_arquivo_icone";
            this.button_ler_arquivo_icone.Size = new System.Drawing.Size(115, 24);
            this.button_ler_arquivo_icone.TabIndex = 7;
            this.button_ler_arquivo_icone.Text = "Abrir arquivo";
            this.button_ler_arquivo_icone.UseVisualStyleBackColor = true;
            this.button_ler_arquivo_icone.Click += new System.EventHandler(this.button_ler_arquivo_config_icone_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(12, 150);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(24, 24);
            this.pictureBox8.TabIndex = 8;
            // 
            // button_gravar_arquivo_icone
            // 
            this.button_gravar_arquivo_icone.Location = new System.Drawing.Point(40, 150);
            this.button_gravar_arquivo_icone.Name = "button_gravar_arquivo_icone";
            this.button_gravar_arquivo_icone.Size = new System.Drawing.Size(115, 24);
            this.button_gravar_arquivo_icone.TabIndex = 9;
            this.button_gravar_arquivo_icone.Text = "Gravar arquivo";
            this.button_gravar_arquivo_icone.UseVisualStyleBackColor = true;
            this.button_gravar_arquivo_icone.Click += new System.EventHandler(this.button_gravar_arquivo_config_icone_Click);
            // 
            // label_porta
            // 
            this.label_porta.AutoSize = true;
            this.label_porta.Location = new System.Drawing.Point(12, 185);
            this.label_porta.Name = "label_porta";
            this.label_porta.Size = new System.Drawing.Size(66, 13);
            this.label_porta.TabIndex = 10;
            this.label_porta.Text = "Porta serial";
            // 
            // comboBox_seleciona_com
            // 
            this.comboBox_seleciona_com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_seleciona_com.FormattingEnabled = true;
            this.comboBox_seleciona_com.Location = new System.Drawing.Point(12, 201);
            this.comboBox_seleciona_com.Name = "comboBox_seleciona_com";
            this.comboBox_seleciona_com.Size = new System.Drawing.Size(143, 21);
            this.comboBox_seleciona_com.TabIndex = 11;
            this.comboBox_seleciona_com.SelectedIndexChanged += new System.EventHandler(this.comboBox_seleciona_com_SelectedIndexChanged);
            // 
            // label_endereco_rede
            // 
            this.label_endereco_rede.AutoSize = true;
            this.label_endereco_rede.Location = new System.Drawing.Point(12, 235);
            this.label_endereco_rede.Name = "label_endereco_rede";
            this.label_endereco_rede.Size = new System.Drawing.Size(100, 13);
            this.label_endereco_rede.TabIndex = 12;
            this.label_endereco_rede.Text = "Endereço na rede";
            // 
            // maskedTextBox_endereco_rede
            // 
            this.maskedTextBox_endereco_rede.Location = new System.Drawing.Point(12, 251);
            this.maskedTextBox_endereco_rede.Name = "maskedTextBox_endereco_rede";
            this.maskedTextBox_endereco_rede.Size = new System.Drawing.Size(143, 20);
            this.maskedTextBox_endereco_rede.TabIndex = 13;
            this.maskedTextBox_endereco_rede.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.maskedTextBox_endereco_rede_TypeValidationCompleted);
            // 
            // label_tempo_retransmissao
            // 
            this.label_tempo_retransmissao.AutoSize = true;
            this.label_tempo_retransmissao.Location = new System.Drawing.Point(12, 280);
            this.label_tempo_retransmissao.Name = "label_tempo_retransmissao";
            this.label_tempo_retransmissao.Size = new System.Drawing.Size(100, 13);
            this.label_tempo_retransmissao.TabIndex = 14;
            this.label_tempo_retransmissao.Text = "Retransmissão (ms)";
            // 
            // maskedTextBox_tempo_retransmissao
            // 
            this.maskedTextBox_tempo_retransmissao.Location = new System.Drawing.Point(12, 296);
            this.maskedTextBox_tempo_retransmissao.Name = "maskedTextBox_tempo_retransmissao";
            this.maskedTextBox_tempo_retransmissao.Size = new System.Drawing.Size(143, 20);
            this.maskedTextBox_tempo_retransmissao.TabIndex = 15;
            this.maskedTextBox_tempo_retransmissao.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.maskedTextBox_tempo_retransmissao_TypeValidationCompleted);
            // 
            // label_tentativas
            // 
            this.label_tentativas.AutoSize = true;
            this.label_tentativas.Location = new System.Drawing.Point(12, 325);
            this.label_tentativas.Name = "label_tentativas";
            this.label_tentativas.Size = new System.Drawing.Size(100, 13);
            this.label_tentativas.TabIndex = 16;
            this.label_tentativas.Text = "Tentativas";
            // 
            // maskedTextBox_tentativas
            // 
            this.maskedTextBox_tentativas.Location = new System.Drawing.Point(12, 341);
            this.maskedTextBox_tentativas.Name = "maskedTextBox_tentativas";
            this.maskedTextBox_tentativas.Size = new System.Drawing.Size(143, 20);
            this.maskedTextBox_tentativas.TabIndex = 17;
            this.maskedTextBox_tentativas.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.maskedTextBox_tentativas_TypeValidationCompleted);
            // 
            // tabControl_URPE_6104_7104
            // 
            this.tabControl_URPE_6104_7104.Controls.Add(this.tabPage_termo_6104_7104);
            this.tabControl_URPE_6104_7104.Controls.Add(this.tabPage_configuracoes_6104_7104);
            this.tabControl_URPE_6104_7104.Controls.Add(this.tabPage_medicoes_6104_7104);
            this.tabControl_URPE_6104_7104.Location = new System.Drawing.Point(170, 55);
            this.tabControl_URPE_6104_7104.Name = "tabControl_URPE_6104_7104";
            this.tabControl_URPE_6104_7104.SelectedIndex = 0;
            this.tabControl_URPE_6104_7104.Size = new System.Drawing.Size(462, 400);
            this.tabControl_URPE_6104_7104.TabIndex = 18;
            this.tabControl_URPE_6104_7104.SelectedIndexChanged += new System.EventHandler(this.tabControl_URPE_6104_7104_SelectedIndexChanged);
            // 
            // tabPage_termo_6104_7104
            // 
            this.tabPage_termo_6104_7104.Controls.Add(this.textBox_titulo_termo);
            this.tabPage_termo_6104_7104.Controls.Add(this.richTextBox_termo);
            this.tabPage_termo_6104_7104.Controls.Add(this.textBox_produto);
            this.tabPage_termo_6104_7104.Controls.Add(this.textBox_copyright);
            this.tabPage_termo_6104_7104.Controls.Add(this.textBox_rele);
            this.tabPage_termo_6104_7104.Controls.Add(this.button_aceito_6104);
            this.tabPage_termo_6104_7104.Controls.Add(this.button_nao_aceito_6104);
            this.tabPage_termo_6104_7104.Location = new System.Drawing.Point(4, 22);
            this.tabPage_termo_6104_7104.Name = "tabPage_termo_6104_7104";
            this.tabPage_termo_6104_7104.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_termo_6104_7104.Size = new System.Drawing.Size(454, 374);
            this.tabPage_termo_6104_7104.TabIndex = 19;
            this.tabPage_termo_6104_7104.Text = "Termo de responsabilidade";
            this.tabPage_termo_6104_7104.UseVisualStyleBackColor = true;
            // 
            // tabPage_configuracoes_6104_7104
            // 
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_modelo);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.comboBox_modelo);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_tipo);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.textBox_reg136_URPEX104);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_versao);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.textBox_reg137_URPEX104);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg051);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg051);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg052);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg052);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg053);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg053);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg054);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg054);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg055);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.comboBox_reg055);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg056);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.comboBox_reg056);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg057);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg057);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg058);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg058);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg059);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg059);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg060);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg060);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg061);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg061);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg062);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg062);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.label_reg063);
            this.tabPage_configuracoes_6104_7104.Controls.Add(this.maskedTextBox_reg063);
            this.tabPage_configuracoes_6104_7104.Location = new System.Drawing.Point(4, 22);
            this.tabPage_configuracoes_6104_7104.Name = "tabPage_configuracoes_6104_7104";
            this.tabPage_configuracoes_6104_7104.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_configuracoes_6104_7104.Size = new System.Drawing.Size(454, 374);
            this.tabPage_configuracoes_6104_7104.TabIndex = 20;
            this.tabPage_configuracoes_6104_7104.Text = "Configurações";
            this.tabPage_configuracoes_6104_7104.UseVisualStyleBackColor = true;
            // 
            // tabPage_medicoes_6104_7104
            // 
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg128);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg128_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg129);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg129_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg130);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg130_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg131);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg131_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg132);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg132_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg133);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg133_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg134);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg134_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.label_reg135);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.textBox_reg135_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil20_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil21_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil22_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil23_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil24_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil25_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil26_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_coil27_6104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.button_ler_medidas_sinalizacoes_6104_7104);
            this.tabPage_medicoes_6104_7104.Controls.Add(this.checkBox_ciclico_6104_7104);
            this.tabPage_medicoes_6104_7104.Location = new System.Drawing.Point(4, 22);
            this.tabPage_medicoes_6104_7104.Name = "tabPage_medicoes_6104_7104";
            this.tabPage_medicoes_6104_7104.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_medicoes_6104_7104.Size = new System.Drawing.Size(454, 374);
            this.tabPage_medicoes_6104_7104.TabIndex = 21;
            this.tabPage_medicoes_6104_7104.Text = "Medições";
            this.tabPage_medicoes_6104_7104.UseVisualStyleBackColor = true;
            // 
            // textBox_titulo_termo
            // 
            this.textBox_titulo_termo.Location = new System.Drawing.Point(6, 6);
            this.textBox_titulo_termo.Name = "textBox_titulo_termo";
            this.textBox_titulo_termo.ReadOnly = true;
            this.textBox_titulo_termo.Size = new System.Drawing.Size(440, 20);
            this.textBox_titulo_termo.TabIndex = 22;
            // 
            // richTextBox_termo
            // 
            this.richTextBox_termo.Location = new System.Drawing.Point(6, 32);
            this.richTextBox_termo.Name = "richTextBox_termo";
            this.richTextBox_termo.ReadOnly = true;
            this.richTextBox_termo.Size = new System.Drawing.Size(440, 200);
            this.richTextBox_termo.TabIndex = 23;
            this.richTextBox_termo.Text = "";
            // 
            // textBox_produto
            // 
            this.textBox_produto.Location = new System.Drawing.Point(6, 240);
            this.textBox_produto.Name = "textBox_produto";
            this.textBox_produto.ReadOnly = true;
            this.textBox_produto.Size = new System.Drawing.Size(440, 20);
            this.textBox_produto.TabIndex = 24;
            // 
            // textBox_copyright
            // 
            this.textBox_copyright.Location = new System.Drawing.Point(6, 266);
            this.textBox_copyright.Name = "textBox_copyright";
            this.textBox_copyright.ReadOnly = true;
            this.textBox_copyright.Size = new System.Drawing.Size(440, 20);
            this.textBox_copyright.TabIndex = 25;
            // 
            // textBox_rele
            // 
            this.textBox_rele.Location = new System.Drawing.Point(6, 292);
            this.textBox_rele.Name = "textBox_rele";
            this.textBox_rele.ReadOnly = true;
            this.textBox_rele.Size = new System.Drawing.Size(440, 20);
            this.textBox_rele.TabIndex = 26;
            // 
            // button_aceito_6104
            // 
            this.button_aceito_6104.Location = new System.Drawing.Point(120, 330);
            this.button_aceito_6104.Name = "button_aceito_6104";
            this.button_aceito_6104.Size = new System.Drawing.Size(100, 26);
            this.button_aceito_6104.TabIndex = 27;
            this.button_aceito_6104.Text = "Aceito";
            this.button_aceito_6104.UseVisualStyleBackColor = true;
            this.button_aceito_6104.Click += new System.EventHandler(this.button_aceito_6104_Click);
            // 
            // button_nao_aceito_6104
            // 
            this.button_nao_aceito_6104.Location = new System.Drawing.Point(236, 330);
            this.button_nao_aceito_6104.Name = "button_nao_aceito_6104";
            this.button_nao_aceito_6104.Size = new System.Drawing.Size(100, 26);
            this.button_nao_aceito_6104.TabIndex = 28;
            this.button_nao_aceito_6104.Text = "Não aceito";
            this.button_nao_aceito_6104.UseVisualStyleBackColor = true;
            this.button_nao_aceito_6104.Click += new System.EventHandler(this.button_nao_aceito_6104_Click);
            // 
            // label_modelo
            // 
            this.label_modelo.AutoSize = true;
            this.label_modelo.Location = new System.Drawing.Point(6, 12);
            this.label_modelo.Name = "label_modelo";
            this.label_modelo.Size = new System.Drawing.Size(42, 13);
            this.label_modelo.TabIndex = 29;
            this.label_modelo.Text = "Modelo";
            // 
            // comboBox_modelo
            // 
            this.comboBox_modelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_modelo.FormattingEnabled = true;
            this.comboBox_modelo.Items.AddRange(new object[] {
            "URPEx104-1A",
            "URPEx104-5A"});
            this.comboBox_modelo.Location = new System.Drawing.Point(70, 8);
            this.comboBox_modelo.Name = "comboBox_modelo";
            this.comboBox_modelo.Size = new System.Drawing.Size(120, 21);
            this.comboBox_modelo.TabIndex = 30;
            this.comboBox_modelo.SelectedIndexChanged += new System.EventHandler(this.comboBox_modelo_SelectedIndexChanged);
            // 
            // label_tipo
            // 
            this.label_tipo.AutoSize = true;
            this.label_tipo.Location = new System.Drawing.Point(230, 12);
            this.label_tipo.Name = "label_tipo";
            this.label_tipo.Size = new System.Drawing.Size(28, 13);
            this.label_tipo.TabIndex = 31;
            this.label_tipo.Text = "Tipo";
            // 
            // textBox_reg136_URPEX104
            // 
            this.textBox_reg136_URPEX104.Location = new System.Drawing.Point(270, 8);
            this.textBox_reg136_URPEX104.Name = "textBox_reg136_URPEX104";
            this.textBox_reg136_URPEX104.ReadOnly = true;
            this.textBox_reg136_URPEX104.Size = new System.Drawing.Size(50, 20);
            this.textBox_reg136_URPEX104.TabIndex = 32;
            // 
            // label_versao
            // 
            this.label_versao.AutoSize = true;
            this.label_versao.Location = new System.Drawing.Point(330, 12);
            this.label_versao.Name = "label_versao";
            this.label_versao.Size = new System.Drawing.Size(40, 13);
            this.label_versao.TabIndex = 33;
            this.label_versao.Text = "Versão";
            // 
            // textBox_reg137_URPEX104
            // 
            this.textBox_reg137_URPEX104.Location = new System.Drawing.Point(380, 8);
            this.textBox_reg137_URPEX104.Name = "textBox_reg137_URPEX104";
            this.textBox_reg137_URPEX104.ReadOnly = true;
            this.textBox_reg137_URPEX104.Size = new System.Drawing.Size(60, 20);
            this.textBox_reg137_URPEX104.TabIndex = 34;
            // 
            // label_reg051
            // 
            this.label_reg051.AutoSize = true;
            this.label_reg051.Location = new System.Drawing.Point(6, 52);
            this.label_reg051.Name = "label_reg051";
            this.label_reg051.Size = new System.Drawing.Size(44, 13);
            this.label_reg051.TabIndex = 35;
            this.label_reg051.Text = "Tag 51";
            // 
            // maskedTextBox_reg051
            // 
            this.maskedTextBox_reg051.Location = new System.Drawing.Point(76, 48);
            this.maskedTextBox_reg051.Name = "maskedTextBox_reg051";
            this.maskedTextBox_reg051.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg051.TabIndex = 36;
            this.maskedTextBox_reg051.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg051_KeyPress);
            // 
            // label_reg052
            // 
            this.label_reg052.AutoSize = true;
            this.label_reg052.Location = new System.Drawing.Point(6, 82);
            this.label_reg052.Name = "label_reg052";
            this.label_reg052.Size = new System.Drawing.Size(44, 13);
            this.label_reg052.TabIndex = 37;
            this.label_reg052.Text = "Tag 52";
            // 
            // maskedTextBox_reg052
            // 
            this.maskedTextBox_reg052.Location = new System.Drawing.Point(76, 78);
            this.maskedTextBox_reg052.Name = "maskedTextBox_reg052";
            this.maskedTextBox_reg052.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg052.TabIndex = 38;
            this.maskedTextBox_reg052.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg052_KeyPress);
            // 
            // label_reg053
            // 
            this.label_reg053.AutoSize = true;
            this.label_reg053.Location = new System.Drawing.Point(6, 112);
            this.label_reg053.Name = "label_reg053";
            this.label_reg053.Size = new System.Drawing.Size(44, 13);
            this.label_reg053.TabIndex = 39;
            this.label_reg053.Text = "Tag 53";
            // 
            // maskedTextBox_reg053
            // 
            this.maskedTextBox_reg053.Location = new System.Drawing.Point(76, 108);
            this.maskedTextBox_reg053.Name = "maskedTextBox_reg053";
            this.maskedTextBox_reg053.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg053.TabIndex = 40;
            this.maskedTextBox_reg053.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg053_KeyPress);
            // 
            // label_reg054
            // 
            this.label_reg054.AutoSize = true;
            this.label_reg054.Location = new System.Drawing.Point(6, 142);
            this.label_reg054.Name = "label_reg054";
            this.label_reg054.Size = new System.Drawing.Size(44, 13);
            this.label_reg054.TabIndex = 41;
            this.label_reg054.Text = "Tag 54";
            // 
            // maskedTextBox_reg054
            // 
            this.maskedTextBox_reg054.Location = new System.Drawing.Point(76, 138);
            this.maskedTextBox_reg054.Name = "maskedTextBox_reg054";
            this.maskedTextBox_reg054.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg054.TabIndex = 42;
            this.maskedTextBox_reg054.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg054_KeyPress);
            // 
            // label_reg055
            // 
            this.label_reg055.AutoSize = true;
            this.label_reg055.Location = new System.Drawing.Point(6, 172);
            this.label_reg055.Name = "label_reg055";
            this.label_reg055.Size = new System.Drawing.Size(44, 13);
            this.label_reg055.TabIndex = 43;
            this.label_reg055.Text = "Tag 55";
            // 
            // comboBox_reg055
            // 
            this.comboBox_reg055.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_reg055.FormattingEnabled = true;
            this.comboBox_reg055.Items.AddRange(new object[] {
            "Normal inversa",
            "Muito inversa",
            "Extremamente inversa",
            "Tempo definido"});
            this.comboBox_reg055.Location = new System.Drawing.Point(76, 168);
            this.comboBox_reg055.Name = "comboBox_reg055";
            this.comboBox_reg055.Size = new System.Drawing.Size(140, 21);
            this.comboBox_reg055.TabIndex = 44;
            this.comboBox_reg055.SelectedIndexChanged += new System.EventHandler(this.comboBox_reg055_SelectedIndexChanged);
            this.comboBox_reg055.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_reg055_KeyDown);
            this.comboBox_reg055.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_reg055_KeyPress);
            this.comboBox_reg055.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_reg055_KeyUp);
            // 
            // label_reg056
            // 
            this.label_reg056.AutoSize = true;
            this.label_reg056.Location = new System.Drawing.Point(6, 202);
            this.label_reg056.Name = "label_reg056";
            this.label_reg056.Size = new System.Drawing.Size(44, 13);
            this.label_reg056.TabIndex = 45;
            this.label_reg056.Text = "Tag 56";
            // 
            // comboBox_reg056
            // 
            this.comboBox_reg056.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_reg056.FormattingEnabled = true;
            this.comboBox_reg056.Items.AddRange(new object[] {
            "Desligado",
            "Ligado"});
            this.comboBox_reg056.Location = new System.Drawing.Point(76, 198);
            this.comboBox_reg056.Name = "comboBox_reg056";
            this.comboBox_reg056.Size = new System.Drawing.Size(140, 21);
            this.comboBox_reg056.TabIndex = 46;
            this.comboBox_reg056.SelectedIndexChanged += new System.EventHandler(this.comboBox_reg056_SelectedIndexChanged);
            this.comboBox_reg056.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_reg056_KeyDown);
            this.comboBox_reg056.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_reg056_KeyPress);
            this.comboBox_reg056.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_reg056_KeyUp);
            // 
            // label_reg057
            // 
            this.label_reg057.AutoSize = true;
            this.label_reg057.Location = new System.Drawing.Point(6, 232);
            this.label_reg057.Name = "label_reg057";
            this.label_reg057.Size = new System.Drawing.Size(44, 13);
            this.label_reg057.TabIndex = 47;
            this.label_reg057.Text = "Tag 57";
            // 
            // maskedTextBox_reg057
            // 
            this.maskedTextBox_reg057.Location = new System.Drawing.Point(76, 228);
            this.maskedTextBox_reg057.Name = "maskedTextBox_reg057";
            this.maskedTextBox_reg057.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg057.TabIndex = 48;
            this.maskedTextBox_reg057.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg057_KeyPress);
            // 
            // label_reg058
            // 
            this.label_reg058.AutoSize = true;
            this.label_reg058.Location = new System.Drawing.Point(231, 52);
            this.label_reg058.Name = "label_reg058";
            this.label_reg058.Size = new System.Drawing.Size(44, 13);
            this.label_reg058.TabIndex = 49;
            this.label_reg058.Text = "Tag 58";
            // 
            // maskedTextBox_reg058
            // 
            this.maskedTextBox_reg058.Location = new System.Drawing.Point(301, 48);
            this.maskedTextBox_reg058.Name = "maskedTextBox_reg058";
            this.maskedTextBox_reg058.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg058.TabIndex = 50;
            this.maskedTextBox_reg058.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg058_KeyPress);
            // 
            // label_reg059
            // 
            this.label_reg059.AutoSize = true;
            this.label_reg059.Location = new System.Drawing.Point(231, 82);
            this.label_reg059.Name = "label_reg059";
            this.label_reg059.Size = new System.Drawing.Size(44, 13);
            this.label_reg059.TabIndex = 51;
            this.label_reg059.Text = "Tag 59";
            // 
            // maskedTextBox_reg059
            // 
            this.maskedTextBox_reg059.Location = new System.Drawing.Point(301, 78);
            this.maskedTextBox_reg059.Name = "maskedTextBox_reg059";
            this.maskedTextBox_reg059.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg059.TabIndex = 52;
            this.maskedTextBox_reg059.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg059_KeyPress);
            // 
            // label_reg060
            // 
            this.label_reg060.AutoSize = true;
            this.label_reg060.Location = new System.Drawing.Point(231, 112);
            this.label_reg060.Name = "label_reg060";
            this.label_reg060.Size = new System.Drawing.Size(44, 13);
            this.label_reg060.TabIndex = 53;
            this.label_reg060.Text = "Tag 60";
            // 
            // maskedTextBox_reg060
            // 
            this.maskedTextBox_reg060.Location = new System.Drawing.Point(301, 108);
            this.maskedTextBox_reg060.Name = "maskedTextBox_reg060";
            this.maskedTextBox_reg060.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg060.TabIndex = 54;
            this.maskedTextBox_reg060.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg060_KeyPress);
            // 
            // label_reg061
            // 
            this.label_reg061.AutoSize = true;
            this.label_reg061.Location = new System.Drawing.Point(231, 142);
            this.label_reg061.Name = "label_reg061";
            this.label_reg061.Size = new System.Drawing.Size(44, 13);
            this.label_reg061.TabIndex = 55;
            this.label_reg061.Text = "Tag 61";
            // 
            // maskedTextBox_reg061
            // 
            this.maskedTextBox_reg061.Location = new System.Drawing.Point(301, 138);
            this.maskedTextBox_reg061.Name = "maskedTextBox_reg061";
            this.maskedTextBox_reg061.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg061.TabIndex = 56;
            this.maskedTextBox_reg061.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg061_KeyPress);
            // 
            // label_reg062
            // 
            this.label_reg062.AutoSize = true;
            this.label_reg062.Location = new System.Drawing.Point(231, 172);
            this.label_reg062.Name = "label_reg062";
            this.label_reg062.Size = new System.Drawing.Size(44, 13);
            this.label_reg062.TabIndex = 57;
            this.label_reg062.Text = "Tag 62";
            // 
            // maskedTextBox_reg062
            // 
            this.maskedTextBox_reg062.Location = new System.Drawing.Point(301, 168);
            this.maskedTextBox_reg062.Name = "maskedTextBox_reg062";
            this.maskedTextBox_reg062.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg062.TabIndex = 58;
            this.maskedTextBox_reg062.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg062_KeyPress);
            // 
            // label_reg063
            // 
            this.label_reg063.AutoSize = true;
            this.label_reg063.Location = new System.Drawing.Point(231, 202);
            this.label_reg063.Name = "label_reg063";
            this.label_reg063.Size = new System.Drawing.Size(44, 13);
            this.label_reg063.TabIndex = 59;
            this.label_reg063.Text = "Tag 63";
            // 
            // maskedTextBox_reg063
            // 
            this.maskedTextBox_reg063.Location = new System.Drawing.Point(301, 198);
            this.maskedTextBox_reg063.Name = "maskedTextBox_reg063";
            this.maskedTextBox_reg063.Size = new System.Drawing.Size(140, 20);
            this.maskedTextBox_reg063.TabIndex = 60;
            this.maskedTextBox_reg063.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_reg063_KeyPress);
            // 
            // label_reg128
            // 
            this.label_reg128.AutoSize = true;
            this.label_reg128.Location = new System.Drawing.Point(6, 14);
            this.label_reg128.Name = "label_reg128";
            this.label_reg128.Size = new System.Drawing.Size(90, 13);
            this.label_reg128.TabIndex = 61;
            this.label_reg128.Text = "Reg 128 - Corrente Ia";
            // 
            // textBox_reg128_6104
            // 
            this.textBox_reg128_6104.Location = new System.Drawing.Point(150, 10);
            this.textBox_reg128_6104.Name = "textBox_reg128_6104";
            this.textBox_reg128_6104.ReadOnly = true;
            this.textBox_reg128_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg128_6104.TabIndex = 62;
            // 
            // label_reg129
            // 
            this.label_reg129.AutoSize = true;
            this.label_reg129.Location = new System.Drawing.Point(6, 44);
            this.label_reg129.Name = "label_reg129";
            this.label_reg129.Size = new System.Drawing.Size(90, 13);
            this.label_reg129.TabIndex = 63;
            this.label_reg129.Text = "Reg 129 - Corrente Ia";
            // 
            // textBox_reg129_6104
            // 
            this.textBox_reg129_6104.Location = new System.Drawing.Point(150, 40);
            this.textBox_reg129_6104.Name = "textBox_reg129_6104";
            this.textBox_reg129_6104.ReadOnly = true;
            this.textBox_reg129_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg129_6104.TabIndex = 64;
            // 
            // label_reg130
            // 
            this.label_reg130.AutoSize = true;
            this.label_reg130.Location = new System.Drawing.Point(6, 74);
            this.label_reg130.Name = "label_reg130";
            this.label_reg130.Size = new System.Drawing.Size(90, 13);
            this.label_reg130.TabIndex = 65;
            this.label_reg130.Text = "Reg 130 - Corrente Ib";
            // 
            // textBox_reg130_6104
            // 
            this.textBox_reg130_6104.Location = new System.Drawing.Point(150, 70);
            this.textBox_reg130_6104.Name = "textBox_reg130_6104";
            this.textBox_reg130_6104.ReadOnly = true;
            this.textBox_reg130_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg130_6104.TabIndex = 66;
            // 
            // label_reg131
            // 
            this.label_reg131.AutoSize = true;
            this.label_reg131.Location = new System.Drawing.Point(6, 104);
            this.label_reg131.Name = "label_reg131";
            this.label_reg131.Size = new System.Drawing.Size(90, 13);
            this.label_reg131.TabIndex = 67;
            this.label_reg131.Text = "Reg 131 - Corrente Ib";
            // 
            // textBox_reg131_6104
            // 
            this.textBox_reg131_6104.Location = new System.Drawing.Point(150, 100);
            this.textBox_reg131_6104.Name = "textBox_reg131_6104";
            this.textBox_reg131_6104.ReadOnly = true;
            this.textBox_reg131_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg131_6104.TabIndex = 68;
            // 
            // label_reg132
            // 
            this.label_reg132.AutoSize = true;
            this.label_reg132.Location = new System.Drawing.Point(6, 134);
            this.label_reg132.Name = "label_reg132";
            this.label_reg132.Size = new System.Drawing.Size(90, 13);
            this.label_reg132.TabIndex = 69;
            this.label_reg132.Text = "Reg 132 - Corrente Ic";
            // 
            // textBox_reg132_6104
            // 
            this.textBox_reg132_6104.Location = new System.Drawing.Point(150, 130);
            this.textBox_reg132_6104.Name = "textBox_reg132_6104";
            this.textBox_reg132_6104.ReadOnly = true;
            this.textBox_reg132_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg132_6104.TabIndex = 70;
            // 
            // label_reg133
            // 
            this.label_reg133.AutoSize = true;
            this.label_reg133.Location = new System.Drawing.Point(6, 164);
            this.label_reg133.Name = "label_reg133";
            this.label_reg133.Size = new System.Drawing.Size(90, 13);
            this.label_reg133.TabIndex = 71;
            this.label_reg133.Text = "Reg 133 - Corrente Ic";
            // 
            // textBox_reg133_6104
            // 
            this.textBox_reg133_6104.Location = new System.Drawing.Point(150, 160);
            this.textBox_reg133_6104.Name = "textBox_reg133_6104";
            this.textBox_reg133_6104.ReadOnly = true;
            this.textBox_reg133_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg133_6104.TabIndex = 72;
            // 
            // label_reg134
            // 
            this.label_reg134.AutoSize = true;
            this.label_reg134.Location = new System.Drawing.Point(6, 194);
            this.label_reg134.Name = "label_reg134";
            this.label_reg134.Size = new System.Drawing.Size(90, 13);
            this.label_reg134.TabIndex = 73;
            this.label_reg134.Text = "Reg 134 - Frequência";
            // 
            // textBox_reg134_6104
            // 
            this.textBox_reg134_6104.Location = new System.Drawing.Point(150, 190);
            this.textBox_reg134_6104.Name = "textBox_reg134_6104";
            this.textBox_reg134_6104.ReadOnly = true;
            this.textBox_reg134_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg134_6104.TabIndex = 74;
            // 
            // label_reg135
            // 
            this.label_reg135.AutoSize = true;
            this.label_reg135.Location = new System.Drawing.Point(6, 224);
            this.label_reg135.Name = "label_reg135";
            this.label_reg135.Size = new System.Drawing.Size(90, 13);
            this.label_reg135.TabIndex = 75;
            this.label_reg135.Text = "Reg 135 - Status do relé";
            // 
            // textBox_reg135_6104
            // 
            this.textBox_reg135_6104.Location = new System.Drawing.Point(150, 220);
            this.textBox_reg135_6104.Name = "textBox_reg135_6104";
            this.textBox_reg135_6104.ReadOnly = true;
            this.textBox_reg135_6104.Size = new System.Drawing.Size(70, 20);
            this.textBox_reg135_6104.TabIndex = 76;
            // 
            // button_coil20_6104
            // 
            this.button_coil20_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil20_6104.Location = new System.Drawing.Point(240, 8);
            this.button_coil20_6104.Name = "button_coil20_6104";
            this.button_coil20_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil20_6104.TabIndex = 77;
            this.button_coil20_6104.Text = "Coil 20 - CLA-1 operado";
            this.button_coil20_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil21_6104
            // 
            this.button_coil21_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil21_6104.Location = new System.Drawing.Point(240, 38);
            this.button_coil21_6104.Name = "button_coil21_6104";
            this.button_coil21_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil21_6104.TabIndex = 78;
            this.button_coil21_6104.Text = "Coil 21 - CLA-2 operado";
            this.button_coil21_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil22_6104
            // 
            this.button_coil22_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil22_6104.Location = new System.Drawing.Point(240, 68);
            this.button_coil22_6104.Name = "button_coil22_6104";
            this.button_coil22_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil22_6104.TabIndex = 79;
            this.button_coil22_6104.Text = "Coil 22 - CLA-3 operado";
            this.button_coil22_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil23_6104
            // 
            this.button_coil23_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil23_6104.Location = new System.Drawing.Point(240, 98);
            this.button_coil23_6104.Name = "button_coil23_6104";
            this.button_coil23_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil23_6104.TabIndex = 80;
            this.button_coil23_6104.Text = "Coil 23 - CLA-4 operado";
            this.button_coil23_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil24_6104
            // 
            this.button_coil24_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil24_6104.Location = new System.Drawing.Point(240, 128);
            this.button_coil24_6104.Name = "button_coil24_6104";
            this.button_coil24_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil24_6104.TabIndex = 81;
            this.button_coil24_6104.Text = "Coil 24 - CLA-5 operado";
            this.button_coil24_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil25_6104
            // 
            this.button_coil25_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil25_6104.Location = new System.Drawing.Point(240, 158);
            this.button_coil25_6104.Name = "button_coil25_6104";
            this.button_coil25_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil25_6104.TabIndex = 82;
            this.button_coil25_6104.Text = "Coil 25 - CTA-1 operado";
            this.button_coil25_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil26_6104
            // 
            this.button_coil26_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil26_6104.Location = new System.Drawing.Point(240, 188);
            this.button_coil26_6104.Name = "button_coil26_6104";
            this.button_coil26_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil26_6104.TabIndex = 83;
            this.button_coil26_6104.Text = "Coil 26 - CTA-2 operado";
            this.button_coil26_6104.UseVisualStyleBackColor = true;
            // 
            // button_coil27_6104
            // 
            this.button_coil27_6104.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_coil27_6104.Location = new System.Drawing.Point(240, 218);
            this.button_coil27_6104.Name = "button_coil27_6104";
            this.button_coil27_6104.Size = new System.Drawing.Size(200, 26);
            this.button_coil27_6104.TabIndex = 84;
            this.button_coil27_6104.Text = "Coil 27 - CTA-3 operado";
            this.button_coil27_6104.UseVisualStyleBackColor = true;
            // 
            // button_ler_medidas_sinalizacoes_6104_7104
            // 
            this.button_ler_medidas_sinalizacoes_6104_7104.Location = new System.Drawing.Point(6, 262);
            this.button_ler_medidas_sinalizacoes_6104_7104.Name = "button_ler_medidas_sinalizacoes_6104_7104";
            this.button_ler_medidas_sinalizacoes_6104_7104.Size = new System.Drawing.Size(214, 26);
            this.button_ler_medidas_sinalizacoes_6104_7104.TabIndex = 85;
            this.button_ler_medidas_sinalizacoes_6104_7104.Text = "Ler medidas e sinalizações  <>";
            this.button_ler_medidas_sinalizacoes_6104_7104.UseVisualStyleBackColor = true;
            this.button_ler_medidas_sinalizacoes_6104_7104.Click += new System.EventHandler(this.button_ler_medidas_sinalizacoes_6104_7104_Click);
            // 
            // checkBox_ciclico_6104_7104
            // 
            this.checkBox_ciclico_6104_7104.AutoSize = true;
            this.checkBox_ciclico_6104_7104.Location = new System.Drawing.Point(6, 298);
            this.checkBox_ciclico_6104_7104.Name = "checkBox_ciclico_6104_7104";
            this.checkBox_ciclico_6104_7104.Size = new System.Drawing.Size(100, 17);
            this.checkBox_ciclico_6104_7104.TabIndex = 86;
            this.checkBox_ciclico_6104_7104.Text = "Leitura cíclica";
            this.checkBox_ciclico_6104_7104.UseVisualStyleBackColor = true;
            this.checkBox_ciclico_6104_7104.Click += new System.EventHandler(this.checkBox_ciclico_6104_7104_Click);
            // 
            // button_tx
            // 
            this.button_tx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tx.Location = new System.Drawing.Point(12, 464);
            this.button_tx.Name = "button_tx";
            this.button_tx.Size = new System.Drawing.Size(60, 26);
            this.button_tx.TabIndex = 87;
            this.button_tx.Text = "TX";
            this.button_tx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tx.UseVisualStyleBackColor = true;
            // 
            // button_rx
            // 
            this.button_rx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_rx.Location = new System.Drawing.Point(78, 464);
            this.button_rx.Name = "button_rx";
            this.button_rx.Size = new System.Drawing.Size(60, 26);
            this.button_rx.TabIndex = 88;
            this.button_rx.Text = "RX";
            this.button_rx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_rx.UseVisualStyleBackColor = true;
            // 
            // textBox_estado
            // 
            this.textBox_estado.Location = new System.Drawing.Point(150, 467);
            this.textBox_estado.Name = "textBox_estado";
            this.textBox_estado.ReadOnly = true;
            this.textBox_estado.Size = new System.Drawing.Size(380, 20);
            this.textBox_estado.TabIndex = 89;
            this.textBox_estado.Text = "AGUARDANDO TERMO DE RESPONSABILIDADE";
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(542, 464);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(90, 26);
            this.buttonExit.TabIndex = 90;
            this.buttonExit.Text = "Sair";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // timerMain
            // 
            this.timerMain.Interval = 250;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // timer_piscar
            // 
            this.timer_piscar.Enabled = true;
            this.timer_piscar.Interval = 500;
            this.timer_piscar.Tick += new System.EventHandler(this.timer_piscar_Tick);
            // 
            // timer_watch_dog
            // 
            this.timer_watch_dog.Enabled = true;
            this.timer_watch_dog.Interval = 1000;
            this.timer_watch_dog.Tick += new System.EventHandler(this.timer_watch_dog_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 500);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.textBox_estado);
            this.Controls.Add(this.button_rx);
            this.Controls.Add(this.button_tx);
            this.Controls.Add(this.tabControl_URPE_6104_7104);
            this.Controls.Add(this.maskedTextBox_tentativas);
            this.Controls.Add(this.label_tentativas);
            this.Controls.Add(this.maskedTextBox_tempo_retransmissao);
            this.Controls.Add(this.label_tempo_retransmissao);
            this.Controls.Add(this.maskedTextBox_endereco_rede);
            this.Controls.Add(this.label_endereco_rede);
            this.Controls.Add(this.comboBox_seleciona_com);
            this.Controls.Add(this.label_porta);
            this.Controls.Add(this.button_gravar_arquivo_icone);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.button_ler_arquivo_icone);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.carregar_config_icone);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.ler_config_icone);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "URPE6104/7104";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl_URPE_6104_7104.ResumeLayout(false);
            this.tabPage_termo_6104_7104.ResumeLayout(false);
            this.tabPage_termo_6104_7104.PerformLayout();
            this.tabPage_configuracoes_6104_7104.ResumeLayout(false);
            this.tabPage_configuracoes_6104_7104.PerformLayout();
            this.tabPage_medicoes_6104_7104.ResumeLayout(false);
            this.tabPage_medicoes_6104_7104.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem abrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gravarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_abrir_arquivo;
        private System.Windows.Forms.ToolStripButton toolStripButton_gravar_arquivo;
        private System.Windows.Forms.ToolStripButton toolStripButton_le_configuracao;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Button ler_config_icone;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button carregar_config_icone;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Button button_ler_arquivo_icone;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Button button_gravar_arquivo_icone;
        private System.Windows.Forms.Label label_porta;
        private System.Windows.Forms.ComboBox comboBox_seleciona_com;
        private System.Windows.Forms.Label label_endereco_rede;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_endereco_rede;
        private System.Windows.Forms.Label label_tempo_retransmissao;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_tempo_retransmissao;
        private System.Windows.Forms.Label label_tentativas;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_tentativas;
        private System.Windows.Forms.TabControl tabControl_URPE_6104_7104;
        private System.Windows.Forms.TabPage tabPage_termo_6104_7104;
        private System.Windows.Forms.TabPage tabPage_configuracoes_6104_7104;
        private System.Windows.Forms.TabPage tabPage_medicoes_6104_7104;
        private System.Windows.Forms.TextBox textBox_titulo_termo;
        private System.Windows.Forms.RichTextBox richTextBox_termo;
        private System.Windows.Forms.TextBox textBox_produto;
        private System.Windows.Forms.TextBox textBox_copyright;
        private System.Windows.Forms.TextBox textBox_rele;
        private System.Windows.Forms.Button button_aceito_6104;
        private System.Windows.Forms.Button button_nao_aceito_6104;
        private System.Windows.Forms.Label label_modelo;
        private System.Windows.Forms.ComboBox comboBox_modelo;
        private System.Windows.Forms.Label label_tipo;
        private System.Windows.Forms.TextBox textBox_reg136_URPEX104;
        private System.Windows.Forms.Label label_versao;
        private System.Windows.Forms.TextBox textBox_reg137_URPEX104;
        private System.Windows.Forms.Label label_reg051;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg051;
        private System.Windows.Forms.Label label_reg052;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg052;
        private System.Windows.Forms.Label label_reg053;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg053;
        private System.Windows.Forms.Label label_reg054;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg054;
        private System.Windows.Forms.Label label_reg055;
        private System.Windows.Forms.ComboBox comboBox_reg055;
        private System.Windows.Forms.Label label_reg056;
        private System.Windows.Forms.ComboBox comboBox_reg056;
        private System.Windows.Forms.Label label_reg057;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg057;
        private System.Windows.Forms.Label label_reg058;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg058;
        private System.Windows.Forms.Label label_reg059;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg059;
        private System.Windows.Forms.Label label_reg060;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg060;
        private System.Windows.Forms.Label label_reg061;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg061;
        private System.Windows.Forms.Label label_reg062;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg062;
        private System.Windows.Forms.Label label_reg063;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_reg063;
        private System.Windows.Forms.Label label_reg128;
        private System.Windows.Forms.TextBox textBox_reg128_6104;
        private System.Windows.Forms.Label label_reg129;
        private System.Windows.Forms.TextBox textBox_reg129_6104;
        private System.Windows.Forms.Label label_reg130;
        private System.Windows.Forms.TextBox textBox_reg130_6104;
        private System.Windows.Forms.Label label_reg131;
        private System.Windows.Forms.TextBox textBox_reg131_6104;
        private System.Windows.Forms.Label label_reg132;
        private System.Windows.Forms.TextBox textBox_reg132_6104;
        private System.Windows.Forms.Label label_reg133;
        private System.Windows.Forms.TextBox textBox_reg133_6104;
        private System.Windows.Forms.Label label_reg134;
        private System.Windows.Forms.TextBox textBox_reg134_6104;
        private System.Windows.Forms.Label label_reg135;
        private System.Windows.Forms.TextBox textBox_reg135_6104;
        private System.Windows.Forms.Button button_coil20_6104;
        private System.Windows.Forms.Button button_coil21_6104;
        private System.Windows.Forms.Button button_coil22_6104;
        private System.Windows.Forms.Button button_coil23_6104;
        private System.Windows.Forms.Button button_coil24_6104;
        private System.Windows.Forms.Button button_coil25_6104;
        private System.Windows.Forms.Button button_coil26_6104;
        private System.Windows.Forms.Button button_coil27_6104;
        private System.Windows.Forms.Button button_ler_medidas_sinalizacoes_6104_7104;
        private System.Windows.Forms.CheckBox checkBox_ciclico_6104_7104;
        private System.Windows.Forms.Button button_tx;
        private System.Windows.Forms.Button button_rx;
        private System.Windows.Forms.TextBox textBox_estado;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.Timer timer_piscar;
        private System.Windows.Forms.Timer timer_watch_dog;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
