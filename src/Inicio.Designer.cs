namespace GestaoMesas
{
    partial class Inicio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inicio));
            this.label14 = new System.Windows.Forms.Label();
            this.TB_ATENCAO = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt_inserir_membros = new System.Windows.Forms.PictureBox();
            this.bt_apagar_membros = new System.Windows.Forms.PictureBox();
            this.bt_editar_membros = new System.Windows.Forms.PictureBox();
            this.bt_inserir_mesa = new System.Windows.Forms.PictureBox();
            this.bt_apagar_mesa = new System.Windows.Forms.PictureBox();
            this.bt_editar_mesa = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_inicio = new System.Windows.Forms.TabPage();
            this.cmbDistrito = new System.Windows.Forms.ComboBox();
            this.lbDistrito = new System.Windows.Forms.Label();
            this.lb_alertas_cargos = new System.Windows.Forms.Label();
            this.lb_alertas_mesas = new System.Windows.Forms.Label();
            this.pb_xml_gravar = new System.Windows.Forms.PictureBox();
            this.lv_membros = new System.Windows.Forms.ListView();
            this.membroId = new System.Windows.Forms.ColumnHeader();
            this.membroCargo = new System.Windows.Forms.ColumnHeader();
            this.membroNome = new System.Windows.Forms.ColumnHeader();
            this.btnSaveXml = new System.Windows.Forms.Button();
            this.lv_mesas = new System.Windows.Forms.ListView();
            this.mesaN = new System.Windows.Forms.ColumnHeader();
            this.mesaFreg0 = new System.Windows.Forms.ColumnHeader();
            this.mesaLocal = new System.Windows.Forms.ColumnHeader();
            this.mesaInscr = new System.Windows.Forms.ColumnHeader();
            this.mesaNotas = new System.Windows.Forms.ColumnHeader();
            this.mesaEleitores = new System.Windows.Forms.ColumnHeader();
            this.mesaId = new System.Windows.Forms.ColumnHeader();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbFreguesia = new System.Windows.Forms.ComboBox();
            this.cmbConcelho = new System.Windows.Forms.ComboBox();
            this.tab_edit_mesa = new System.Windows.Forms.TabPage();
            this.cb_freg_antiga = new System.Windows.Forms.ComboBox();
            this.lb_freg_antiga = new System.Windows.Forms.Label();
            this.tb_mesa_id = new System.Windows.Forms.TextBox();
            this.bt_sair_ed_mesa = new System.Windows.Forms.Button();
            this.bt_gravar_ed_mesa = new System.Windows.Forms.Button();
            this.lb_eleitores_fim = new System.Windows.Forms.Label();
            this.lb_eleitores_inicio = new System.Windows.Forms.Label();
            this.tb_eleitores_fim = new System.Windows.Forms.TextBox();
            this.tb_eleitores_inicio = new System.Windows.Forms.TextBox();
            this.lb_eleitores = new System.Windows.Forms.Label();
            this.tb_notas = new System.Windows.Forms.TextBox();
            this.lb_notas = new System.Windows.Forms.Label();
            this.tb_inscritos = new System.Windows.Forms.TextBox();
            this.lb_inscritos = new System.Windows.Forms.Label();
            this.tb_localizacao = new System.Windows.Forms.TextBox();
            this.lb_localizacao = new System.Windows.Forms.Label();
            this.tb_mesa_n = new System.Windows.Forms.TextBox();
            this.lb_n = new System.Windows.Forms.Label();
            this.lb_mesa_txt = new System.Windows.Forms.Label();
            this.lb_mesa = new System.Windows.Forms.Label();
            this.lb_freg_txt = new System.Windows.Forms.Label();
            this.lb_conc_txt = new System.Windows.Forms.Label();
            this.lb_freg = new System.Windows.Forms.Label();
            this.lb_conc = new System.Windows.Forms.Label();
            this.bt_mais = new System.Windows.Forms.PictureBox();
            this.bt_menos = new System.Windows.Forms.PictureBox();
            this.tab_edit_membros = new System.Windows.Forms.TabPage();
            this.bt_procurar_eleitorN = new System.Windows.Forms.PictureBox();
            this.clb_nomes = new System.Windows.Forms.ListView();
            this.nome = new System.Windows.Forms.ColumnHeader();
            this.eleitorN = new System.Windows.Forms.ColumnHeader();
            this.tb_membro_id = new System.Windows.Forms.TextBox();
            this.bt_sair_ed_membro = new System.Windows.Forms.Button();
            this.bt_gravar_ed_membro = new System.Windows.Forms.Button();
            this.tb_nib = new System.Windows.Forms.TextBox();
            this.lb_nib = new System.Windows.Forms.Label();
            this.tb_contribN = new System.Windows.Forms.TextBox();
            this.lb_contrib_n = new System.Windows.Forms.Label();
            this.tb_telefone = new System.Windows.Forms.TextBox();
            this.lb_telefone = new System.Windows.Forms.Label();
            this.tb_localidade_membro = new System.Windows.Forms.TextBox();
            this.lb_local_membro = new System.Windows.Forms.Label();
            this.tb_cpostal = new System.Windows.Forms.TextBox();
            this.lb_cp = new System.Windows.Forms.Label();
            this.tb_morada = new System.Windows.Forms.TextBox();
            this.lb_morada = new System.Windows.Forms.Label();
            this.tb_eleitorN = new System.Windows.Forms.TextBox();
            this.lb_eleitor_n = new System.Windows.Forms.Label();
            this.tb_nome_membro = new System.Windows.Forms.TextBox();
            this.lb_nome_m = new System.Windows.Forms.Label();
            this.cb_cargos = new System.Windows.Forms.ComboBox();
            this.lb_cargo = new System.Windows.Forms.Label();
            this.lb_mesaM_txt = new System.Windows.Forms.Label();
            this.lb_mesa2 = new System.Windows.Forms.Label();
            this.lb_fregM_txt = new System.Windows.Forms.Label();
            this.lb_concM_txt = new System.Windows.Forms.Label();
            this.lb_freg2 = new System.Windows.Forms.Label();
            this.lb_conc2 = new System.Windows.Forms.Label();
            this.bt_procurar = new System.Windows.Forms.PictureBox();
            this.pb_xml_dados = new System.Windows.Forms.PictureBox();
            this.btnOpenXml = new System.Windows.Forms.Button();
            this.pb_xml_nomes = new System.Windows.Forms.PictureBox();
            this.btnOpenXmlNomes = new System.Windows.Forms.Button();
            this.lb_esconde_tabs = new System.Windows.Forms.Label();
            this.bt_cria_edital = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_lista_membros = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bt_inserir_membros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apagar_membros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_editar_membros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_inserir_mesa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apagar_mesa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_editar_mesa)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tab_inicio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_xml_gravar)).BeginInit();
            this.tab_edit_mesa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_mais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_menos)).BeginInit();
            this.tab_edit_membros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_procurar_eleitorN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_procurar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_xml_dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_xml_nomes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label14.Location = new System.Drawing.Point(746, 596);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Desenvolvimento";
            // 
            // TB_ATENCAO
            // 
            this.TB_ATENCAO.BackColor = System.Drawing.SystemColors.Info;
            this.TB_ATENCAO.ForeColor = System.Drawing.SystemColors.InfoText;
            this.TB_ATENCAO.Location = new System.Drawing.Point(132, 628);
            this.TB_ATENCAO.Name = "TB_ATENCAO";
            this.TB_ATENCAO.ReadOnly = true;
            this.TB_ATENCAO.Size = new System.Drawing.Size(562, 20);
            this.TB_ATENCAO.TabIndex = 11;
            this.TB_ATENCAO.Text = "ATENÇÃO: setas, «Enter» ou «Return» não funcionam – depois de introduzir um número, faça clique noutra célula";
            this.TB_ATENCAO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB_ATENCAO.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label15.Location = new System.Drawing.Point(12, 647);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "versão 2017";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bt_inserir_membros
            // 
            this.bt_inserir_membros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_inserir_membros.Image = global::GestaoMesas.Properties.Resources.bt_new;
            this.bt_inserir_membros.Location = new System.Drawing.Point(754, 417);
            this.bt_inserir_membros.Name = "bt_inserir_membros";
            this.bt_inserir_membros.Size = new System.Drawing.Size(22, 17);
            this.bt_inserir_membros.TabIndex = 45;
            this.bt_inserir_membros.TabStop = false;
            this.toolTip1.SetToolTip(this.bt_inserir_membros, "Inserir Novo Membro");
            this.bt_inserir_membros.Click += new System.EventHandler(this.bt_inserir_membros_Click);
            // 
            // bt_apagar_membros
            // 
            this.bt_apagar_membros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_apagar_membros.Image = ((System.Drawing.Image)(resources.GetObject("bt_apagar_membros.Image")));
            this.bt_apagar_membros.Location = new System.Drawing.Point(802, 417);
            this.bt_apagar_membros.Name = "bt_apagar_membros";
            this.bt_apagar_membros.Size = new System.Drawing.Size(22, 17);
            this.bt_apagar_membros.TabIndex = 44;
            this.bt_apagar_membros.TabStop = false;
            this.toolTip1.SetToolTip(this.bt_apagar_membros, "Apagar Membro");
            this.bt_apagar_membros.Click += new System.EventHandler(this.bt_apagar_membros_Click);
            // 
            // bt_editar_membros
            // 
            this.bt_editar_membros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_editar_membros.Image = ((System.Drawing.Image)(resources.GetObject("bt_editar_membros.Image")));
            this.bt_editar_membros.Location = new System.Drawing.Point(778, 417);
            this.bt_editar_membros.Name = "bt_editar_membros";
            this.bt_editar_membros.Size = new System.Drawing.Size(22, 17);
            this.bt_editar_membros.TabIndex = 43;
            this.bt_editar_membros.TabStop = false;
            this.toolTip1.SetToolTip(this.bt_editar_membros, "Editar Membro");
            this.bt_editar_membros.Click += new System.EventHandler(this.bt_editar_membros_Click);
            // 
            // bt_inserir_mesa
            // 
            this.bt_inserir_mesa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_inserir_mesa.Image = global::GestaoMesas.Properties.Resources.bt_new;
            this.bt_inserir_mesa.Location = new System.Drawing.Point(754, 51);
            this.bt_inserir_mesa.Name = "bt_inserir_mesa";
            this.bt_inserir_mesa.Size = new System.Drawing.Size(22, 17);
            this.bt_inserir_mesa.TabIndex = 39;
            this.bt_inserir_mesa.TabStop = false;
            this.toolTip1.SetToolTip(this.bt_inserir_mesa, "Inserir Mesa Nova");
            this.bt_inserir_mesa.Click += new System.EventHandler(this.bt_inserir_mesa_Click);
            // 
            // bt_apagar_mesa
            // 
            this.bt_apagar_mesa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_apagar_mesa.Image = ((System.Drawing.Image)(resources.GetObject("bt_apagar_mesa.Image")));
            this.bt_apagar_mesa.Location = new System.Drawing.Point(802, 51);
            this.bt_apagar_mesa.Name = "bt_apagar_mesa";
            this.bt_apagar_mesa.Size = new System.Drawing.Size(22, 17);
            this.bt_apagar_mesa.TabIndex = 38;
            this.bt_apagar_mesa.TabStop = false;
            this.toolTip1.SetToolTip(this.bt_apagar_mesa, "Apagar a Mesa");
            this.bt_apagar_mesa.Click += new System.EventHandler(this.bt_apagar_Click);
            // 
            // bt_editar_mesa
            // 
            this.bt_editar_mesa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_editar_mesa.Image = ((System.Drawing.Image)(resources.GetObject("bt_editar_mesa.Image")));
            this.bt_editar_mesa.Location = new System.Drawing.Point(778, 51);
            this.bt_editar_mesa.Name = "bt_editar_mesa";
            this.bt_editar_mesa.Size = new System.Drawing.Size(22, 17);
            this.bt_editar_mesa.TabIndex = 37;
            this.bt_editar_mesa.TabStop = false;
            this.toolTip1.SetToolTip(this.bt_editar_mesa, "Editar a Mesa");
            this.bt_editar_mesa.Click += new System.EventHandler(this.bt_editar_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_inicio);
            this.tabControl1.Controls.Add(this.tab_edit_mesa);
            this.tabControl1.Controls.Add(this.tab_edit_membros);
            this.tabControl1.Location = new System.Drawing.Point(15, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(873, 591);
            this.tabControl1.TabIndex = 21;
            // 
            // tab_inicio
            // 
            this.tab_inicio.Controls.Add(this.cmbDistrito);
            this.tab_inicio.Controls.Add(this.lbDistrito);
            this.tab_inicio.Controls.Add(this.lb_alertas_cargos);
            this.tab_inicio.Controls.Add(this.lb_alertas_mesas);
            this.tab_inicio.Controls.Add(this.pb_xml_gravar);
            this.tab_inicio.Controls.Add(this.bt_inserir_membros);
            this.tab_inicio.Controls.Add(this.bt_apagar_membros);
            this.tab_inicio.Controls.Add(this.bt_editar_membros);
            this.tab_inicio.Controls.Add(this.lv_membros);
            this.tab_inicio.Controls.Add(this.btnSaveXml);
            this.tab_inicio.Controls.Add(this.bt_inserir_mesa);
            this.tab_inicio.Controls.Add(this.bt_apagar_mesa);
            this.tab_inicio.Controls.Add(this.bt_editar_mesa);
            this.tab_inicio.Controls.Add(this.lv_mesas);
            this.tab_inicio.Controls.Add(this.label12);
            this.tab_inicio.Controls.Add(this.label11);
            this.tab_inicio.Controls.Add(this.cmbFreguesia);
            this.tab_inicio.Controls.Add(this.cmbConcelho);
            this.tab_inicio.Location = new System.Drawing.Point(4, 22);
            this.tab_inicio.Name = "tab_inicio";
            this.tab_inicio.Padding = new System.Windows.Forms.Padding(3);
            this.tab_inicio.Size = new System.Drawing.Size(865, 565);
            this.tab_inicio.TabIndex = 0;
            this.tab_inicio.Text = "Inicio";
            this.tab_inicio.UseVisualStyleBackColor = true;
            // 
            // cmbDistrito
            // 
            this.cmbDistrito.FormattingEnabled = true;
            this.cmbDistrito.Location = new System.Drawing.Point(6, 19);
            this.cmbDistrito.Name = "cmbDistrito";
            this.cmbDistrito.Size = new System.Drawing.Size(233, 21);
            this.cmbDistrito.TabIndex = 51;
            this.cmbDistrito.SelectedIndexChanged += new System.EventHandler(this.cmbDistrito_SelectedIndexChanged);
            // 
            // lbDistrito
            // 
            this.lbDistrito.AutoSize = true;
            this.lbDistrito.Location = new System.Drawing.Point(3, 3);
            this.lbDistrito.Name = "lbDistrito";
            this.lbDistrito.Size = new System.Drawing.Size(39, 13);
            this.lbDistrito.TabIndex = 50;
            this.lbDistrito.Text = "Distrito";
            // 
            // lb_alertas_cargos
            // 
            this.lb_alertas_cargos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_alertas_cargos.ForeColor = System.Drawing.Color.Red;
            this.lb_alertas_cargos.Location = new System.Drawing.Point(188, 547);
            this.lb_alertas_cargos.Name = "lb_alertas_cargos";
            this.lb_alertas_cargos.Size = new System.Drawing.Size(157, 18);
            this.lb_alertas_cargos.TabIndex = 49;
            this.lb_alertas_cargos.Visible = false;
            // 
            // lb_alertas_mesas
            // 
            this.lb_alertas_mesas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_alertas_mesas.ForeColor = System.Drawing.Color.Red;
            this.lb_alertas_mesas.Location = new System.Drawing.Point(7, 547);
            this.lb_alertas_mesas.Name = "lb_alertas_mesas";
            this.lb_alertas_mesas.Size = new System.Drawing.Size(175, 18);
            this.lb_alertas_mesas.TabIndex = 48;
            this.lb_alertas_mesas.Visible = false;
            // 
            // pb_xml_gravar
            // 
            this.pb_xml_gravar.BackColor = System.Drawing.Color.LimeGreen;
            this.pb_xml_gravar.Location = new System.Drawing.Point(746, 34);
            this.pb_xml_gravar.Name = "pb_xml_gravar";
            this.pb_xml_gravar.Size = new System.Drawing.Size(111, 6);
            this.pb_xml_gravar.TabIndex = 47;
            this.pb_xml_gravar.TabStop = false;
            // 
            // lv_membros
            // 
            this.lv_membros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.membroId,
            this.membroCargo,
            this.membroNome});
            this.lv_membros.FullRowSelect = true;
            this.lv_membros.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_membros.HideSelection = false;
            this.lv_membros.Location = new System.Drawing.Point(7, 412);
            this.lv_membros.MultiSelect = false;
            this.lv_membros.Name = "lv_membros";
            this.lv_membros.Size = new System.Drawing.Size(852, 132);
            this.lv_membros.TabIndex = 42;
            this.lv_membros.UseCompatibleStateImageBehavior = false;
            this.lv_membros.View = System.Windows.Forms.View.Details;
            // 
            // membroId
            // 
            this.membroId.Text = "Id";
            this.membroId.Width = 0;
            // 
            // membroCargo
            // 
            this.membroCargo.Text = "Cargo";
            this.membroCargo.Width = 218;
            // 
            // membroNome
            // 
            this.membroNome.Text = "Nome";
            this.membroNome.Width = 367;
            // 
            // btnSaveXml
            // 
            this.btnSaveXml.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveXml.Location = new System.Drawing.Point(747, 9);
            this.btnSaveXml.Name = "btnSaveXml";
            this.btnSaveXml.Size = new System.Drawing.Size(112, 23);
            this.btnSaveXml.TabIndex = 41;
            this.btnSaveXml.Text = "Gravar Ficheiro XML";
            this.btnSaveXml.UseVisualStyleBackColor = true;
            this.btnSaveXml.Click += new System.EventHandler(this.btnSaveXml_Click);
            // 
            // lv_mesas
            // 
            this.lv_mesas.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lv_mesas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mesaN,
            this.mesaFreg0,
            this.mesaLocal,
            this.mesaInscr,
            this.mesaNotas,
            this.mesaEleitores,
            this.mesaId});
            this.lv_mesas.FullRowSelect = true;
            this.lv_mesas.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_mesas.HideSelection = false;
            this.lv_mesas.Location = new System.Drawing.Point(6, 46);
            this.lv_mesas.MultiSelect = false;
            this.lv_mesas.Name = "lv_mesas";
            this.lv_mesas.Size = new System.Drawing.Size(853, 359);
            this.lv_mesas.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_mesas.TabIndex = 36;
            this.lv_mesas.UseCompatibleStateImageBehavior = false;
            this.lv_mesas.View = System.Windows.Forms.View.Details;
            this.lv_mesas.ItemActivate += new System.EventHandler(this.lv_mesas_ItemActivate);
            // 
            // mesaN
            // 
            this.mesaN.Text = "Nº";
            // 
            // mesaFreg0
            // 
            this.mesaFreg0.Text = "Freg. Antiga";
            this.mesaFreg0.Width = 80;
            // 
            // mesaLocal
            // 
            this.mesaLocal.Text = "Localização";
            this.mesaLocal.Width = 200;
            // 
            // mesaInscr
            // 
            this.mesaInscr.Text = "Inscritos";
            this.mesaInscr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mesaInscr.Width = 80;
            // 
            // mesaNotas
            // 
            this.mesaNotas.Text = "Notas";
            this.mesaNotas.Width = 180;
            // 
            // mesaEleitores
            // 
            this.mesaEleitores.Text = "Eleitores";
            this.mesaEleitores.Width = 240;
            // 
            // mesaId
            // 
            this.mesaId.Text = "Id";
            this.mesaId.Width = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(498, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Freguesia";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(251, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "Concelho";
            // 
            // cmbFreguesia
            // 
            this.cmbFreguesia.FormattingEnabled = true;
            this.cmbFreguesia.Location = new System.Drawing.Point(501, 19);
            this.cmbFreguesia.Name = "cmbFreguesia";
            this.cmbFreguesia.Size = new System.Drawing.Size(233, 21);
            this.cmbFreguesia.TabIndex = 32;
            this.cmbFreguesia.SelectedIndexChanged += new System.EventHandler(this.cmbFreguesia_SelectedIndexChanged);
            // 
            // cmbConcelho
            // 
            this.cmbConcelho.FormattingEnabled = true;
            this.cmbConcelho.Location = new System.Drawing.Point(254, 19);
            this.cmbConcelho.Name = "cmbConcelho";
            this.cmbConcelho.Size = new System.Drawing.Size(233, 21);
            this.cmbConcelho.TabIndex = 31;
            this.cmbConcelho.SelectedIndexChanged += new System.EventHandler(this.cmbConcelho_SelectedIndexChanged);
            // 
            // tab_edit_mesa
            // 
            this.tab_edit_mesa.Controls.Add(this.cb_freg_antiga);
            this.tab_edit_mesa.Controls.Add(this.lb_freg_antiga);
            this.tab_edit_mesa.Controls.Add(this.tb_mesa_id);
            this.tab_edit_mesa.Controls.Add(this.bt_sair_ed_mesa);
            this.tab_edit_mesa.Controls.Add(this.bt_gravar_ed_mesa);
            this.tab_edit_mesa.Controls.Add(this.lb_eleitores_fim);
            this.tab_edit_mesa.Controls.Add(this.lb_eleitores_inicio);
            this.tab_edit_mesa.Controls.Add(this.tb_eleitores_fim);
            this.tab_edit_mesa.Controls.Add(this.tb_eleitores_inicio);
            this.tab_edit_mesa.Controls.Add(this.lb_eleitores);
            this.tab_edit_mesa.Controls.Add(this.tb_notas);
            this.tab_edit_mesa.Controls.Add(this.lb_notas);
            this.tab_edit_mesa.Controls.Add(this.tb_inscritos);
            this.tab_edit_mesa.Controls.Add(this.lb_inscritos);
            this.tab_edit_mesa.Controls.Add(this.tb_localizacao);
            this.tab_edit_mesa.Controls.Add(this.lb_localizacao);
            this.tab_edit_mesa.Controls.Add(this.tb_mesa_n);
            this.tab_edit_mesa.Controls.Add(this.lb_n);
            this.tab_edit_mesa.Controls.Add(this.lb_mesa_txt);
            this.tab_edit_mesa.Controls.Add(this.lb_mesa);
            this.tab_edit_mesa.Controls.Add(this.lb_freg_txt);
            this.tab_edit_mesa.Controls.Add(this.lb_conc_txt);
            this.tab_edit_mesa.Controls.Add(this.lb_freg);
            this.tab_edit_mesa.Controls.Add(this.lb_conc);
            this.tab_edit_mesa.Controls.Add(this.bt_mais);
            this.tab_edit_mesa.Controls.Add(this.bt_menos);
            this.tab_edit_mesa.Location = new System.Drawing.Point(4, 22);
            this.tab_edit_mesa.Name = "tab_edit_mesa";
            this.tab_edit_mesa.Padding = new System.Windows.Forms.Padding(3);
            this.tab_edit_mesa.Size = new System.Drawing.Size(865, 565);
            this.tab_edit_mesa.TabIndex = 1;
            this.tab_edit_mesa.Text = "Editar Mesa";
            this.tab_edit_mesa.UseVisualStyleBackColor = true;
            // 
            // cb_freg_antiga
            // 
            this.cb_freg_antiga.FormattingEnabled = true;
            this.cb_freg_antiga.Location = new System.Drawing.Point(120, 121);
            this.cb_freg_antiga.Name = "cb_freg_antiga";
            this.cb_freg_antiga.Size = new System.Drawing.Size(276, 21);
            this.cb_freg_antiga.TabIndex = 61;
            // 
            // lb_freg_antiga
            // 
            this.lb_freg_antiga.AutoSize = true;
            this.lb_freg_antiga.Location = new System.Drawing.Point(43, 124);
            this.lb_freg_antiga.Name = "lb_freg_antiga";
            this.lb_freg_antiga.Size = new System.Drawing.Size(64, 13);
            this.lb_freg_antiga.TabIndex = 60;
            this.lb_freg_antiga.Text = "Freg. Antiga";
            // 
            // tb_mesa_id
            // 
            this.tb_mesa_id.Location = new System.Drawing.Point(253, 47);
            this.tb_mesa_id.Name = "tb_mesa_id";
            this.tb_mesa_id.Size = new System.Drawing.Size(143, 20);
            this.tb_mesa_id.TabIndex = 59;
            this.tb_mesa_id.Visible = false;
            // 
            // bt_sair_ed_mesa
            // 
            this.bt_sair_ed_mesa.Location = new System.Drawing.Point(440, 516);
            this.bt_sair_ed_mesa.Name = "bt_sair_ed_mesa";
            this.bt_sair_ed_mesa.Size = new System.Drawing.Size(75, 23);
            this.bt_sair_ed_mesa.TabIndex = 58;
            this.bt_sair_ed_mesa.Text = "Sair";
            this.bt_sair_ed_mesa.UseVisualStyleBackColor = true;
            this.bt_sair_ed_mesa.Click += new System.EventHandler(this.bt_sair_ed_mesa_Click);
            // 
            // bt_gravar_ed_mesa
            // 
            this.bt_gravar_ed_mesa.Location = new System.Drawing.Point(356, 516);
            this.bt_gravar_ed_mesa.Name = "bt_gravar_ed_mesa";
            this.bt_gravar_ed_mesa.Size = new System.Drawing.Size(75, 23);
            this.bt_gravar_ed_mesa.TabIndex = 57;
            this.bt_gravar_ed_mesa.Text = "Gravar";
            this.bt_gravar_ed_mesa.UseVisualStyleBackColor = true;
            this.bt_gravar_ed_mesa.Click += new System.EventHandler(this.bt_gravar_ed_mesa_Click);
            // 
            // lb_eleitores_fim
            // 
            this.lb_eleitores_fim.AutoSize = true;
            this.lb_eleitores_fim.Location = new System.Drawing.Point(275, 272);
            this.lb_eleitores_fim.Name = "lb_eleitores_fim";
            this.lb_eleitores_fim.Size = new System.Drawing.Size(23, 13);
            this.lb_eleitores_fim.TabIndex = 54;
            this.lb_eleitores_fim.Text = "Fim";
            // 
            // lb_eleitores_inicio
            // 
            this.lb_eleitores_inicio.AutoSize = true;
            this.lb_eleitores_inicio.Location = new System.Drawing.Point(120, 273);
            this.lb_eleitores_inicio.Name = "lb_eleitores_inicio";
            this.lb_eleitores_inicio.Size = new System.Drawing.Size(32, 13);
            this.lb_eleitores_inicio.TabIndex = 53;
            this.lb_eleitores_inicio.Text = "Inicio";
            // 
            // tb_eleitores_fim
            // 
            this.tb_eleitores_fim.Location = new System.Drawing.Point(275, 292);
            this.tb_eleitores_fim.Name = "tb_eleitores_fim";
            this.tb_eleitores_fim.Size = new System.Drawing.Size(127, 20);
            this.tb_eleitores_fim.TabIndex = 52;
            this.tb_eleitores_fim.Visible = false;
            // 
            // tb_eleitores_inicio
            // 
            this.tb_eleitores_inicio.Location = new System.Drawing.Point(120, 292);
            this.tb_eleitores_inicio.Name = "tb_eleitores_inicio";
            this.tb_eleitores_inicio.Size = new System.Drawing.Size(127, 20);
            this.tb_eleitores_inicio.TabIndex = 51;
            this.tb_eleitores_inicio.Visible = false;
            // 
            // lb_eleitores
            // 
            this.lb_eleitores.AutoSize = true;
            this.lb_eleitores.Location = new System.Drawing.Point(43, 295);
            this.lb_eleitores.Name = "lb_eleitores";
            this.lb_eleitores.Size = new System.Drawing.Size(47, 13);
            this.lb_eleitores.TabIndex = 50;
            this.lb_eleitores.Text = "Eleitores";
            // 
            // tb_notas
            // 
            this.tb_notas.Location = new System.Drawing.Point(120, 158);
            this.tb_notas.Multiline = true;
            this.tb_notas.Name = "tb_notas";
            this.tb_notas.Size = new System.Drawing.Size(689, 101);
            this.tb_notas.TabIndex = 49;
            // 
            // lb_notas
            // 
            this.lb_notas.AutoSize = true;
            this.lb_notas.Location = new System.Drawing.Point(43, 161);
            this.lb_notas.Name = "lb_notas";
            this.lb_notas.Size = new System.Drawing.Size(35, 13);
            this.lb_notas.TabIndex = 48;
            this.lb_notas.Text = "Notas";
            // 
            // tb_inscritos
            // 
            this.tb_inscritos.Location = new System.Drawing.Point(676, 84);
            this.tb_inscritos.Name = "tb_inscritos";
            this.tb_inscritos.Size = new System.Drawing.Size(133, 20);
            this.tb_inscritos.TabIndex = 47;
            // 
            // lb_inscritos
            // 
            this.lb_inscritos.AutoSize = true;
            this.lb_inscritos.Location = new System.Drawing.Point(582, 87);
            this.lb_inscritos.Name = "lb_inscritos";
            this.lb_inscritos.Size = new System.Drawing.Size(88, 13);
            this.lb_inscritos.TabIndex = 46;
            this.lb_inscritos.Text = "Total de Inscritos";
            // 
            // tb_localizacao
            // 
            this.tb_localizacao.Location = new System.Drawing.Point(120, 84);
            this.tb_localizacao.Name = "tb_localizacao";
            this.tb_localizacao.Size = new System.Drawing.Size(276, 20);
            this.tb_localizacao.TabIndex = 45;
            // 
            // lb_localizacao
            // 
            this.lb_localizacao.AutoSize = true;
            this.lb_localizacao.Location = new System.Drawing.Point(43, 87);
            this.lb_localizacao.Name = "lb_localizacao";
            this.lb_localizacao.Size = new System.Drawing.Size(64, 13);
            this.lb_localizacao.TabIndex = 44;
            this.lb_localizacao.Text = "Localização";
            // 
            // tb_mesa_n
            // 
            this.tb_mesa_n.Location = new System.Drawing.Point(120, 47);
            this.tb_mesa_n.Name = "tb_mesa_n";
            this.tb_mesa_n.Size = new System.Drawing.Size(127, 20);
            this.tb_mesa_n.TabIndex = 43;
            // 
            // lb_n
            // 
            this.lb_n.AutoSize = true;
            this.lb_n.Location = new System.Drawing.Point(43, 50);
            this.lb_n.Name = "lb_n";
            this.lb_n.Size = new System.Drawing.Size(19, 13);
            this.lb_n.TabIndex = 42;
            this.lb_n.Text = "Nº";
            // 
            // lb_mesa_txt
            // 
            this.lb_mesa_txt.Location = new System.Drawing.Point(730, 13);
            this.lb_mesa_txt.Name = "lb_mesa_txt";
            this.lb_mesa_txt.Size = new System.Drawing.Size(129, 13);
            this.lb_mesa_txt.TabIndex = 41;
            // 
            // lb_mesa
            // 
            this.lb_mesa.AutoSize = true;
            this.lb_mesa.Location = new System.Drawing.Point(691, 14);
            this.lb_mesa.Name = "lb_mesa";
            this.lb_mesa.Size = new System.Drawing.Size(33, 13);
            this.lb_mesa.TabIndex = 40;
            this.lb_mesa.Text = "Mesa";
            // 
            // lb_freg_txt
            // 
            this.lb_freg_txt.Location = new System.Drawing.Point(331, 14);
            this.lb_freg_txt.Name = "lb_freg_txt";
            this.lb_freg_txt.Size = new System.Drawing.Size(354, 13);
            this.lb_freg_txt.TabIndex = 39;
            // 
            // lb_conc_txt
            // 
            this.lb_conc_txt.Location = new System.Drawing.Point(65, 13);
            this.lb_conc_txt.Name = "lb_conc_txt";
            this.lb_conc_txt.Size = new System.Drawing.Size(200, 13);
            this.lb_conc_txt.TabIndex = 38;
            // 
            // lb_freg
            // 
            this.lb_freg.AutoSize = true;
            this.lb_freg.Location = new System.Drawing.Point(272, 14);
            this.lb_freg.Name = "lb_freg";
            this.lb_freg.Size = new System.Drawing.Size(53, 13);
            this.lb_freg.TabIndex = 37;
            this.lb_freg.Text = "Freguesia";
            // 
            // lb_conc
            // 
            this.lb_conc.AutoSize = true;
            this.lb_conc.Location = new System.Drawing.Point(7, 13);
            this.lb_conc.Name = "lb_conc";
            this.lb_conc.Size = new System.Drawing.Size(52, 13);
            this.lb_conc.TabIndex = 36;
            this.lb_conc.Text = "Concelho";
            // 
            // bt_mais
            // 
            this.bt_mais.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_mais.Image = global::GestaoMesas.Properties.Resources.bt_mais;
            this.bt_mais.Location = new System.Drawing.Point(432, 292);
            this.bt_mais.Name = "bt_mais";
            this.bt_mais.Size = new System.Drawing.Size(17, 19);
            this.bt_mais.TabIndex = 56;
            this.bt_mais.TabStop = false;
            this.bt_mais.Visible = false;
            // 
            // bt_menos
            // 
            this.bt_menos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_menos.Image = global::GestaoMesas.Properties.Resources.bt_menos;
            this.bt_menos.Location = new System.Drawing.Point(409, 292);
            this.bt_menos.Name = "bt_menos";
            this.bt_menos.Size = new System.Drawing.Size(17, 19);
            this.bt_menos.TabIndex = 55;
            this.bt_menos.TabStop = false;
            this.bt_menos.Visible = false;
            // 
            // tab_edit_membros
            // 
            this.tab_edit_membros.Controls.Add(this.bt_procurar_eleitorN);
            this.tab_edit_membros.Controls.Add(this.clb_nomes);
            this.tab_edit_membros.Controls.Add(this.tb_membro_id);
            this.tab_edit_membros.Controls.Add(this.bt_sair_ed_membro);
            this.tab_edit_membros.Controls.Add(this.bt_gravar_ed_membro);
            this.tab_edit_membros.Controls.Add(this.tb_nib);
            this.tab_edit_membros.Controls.Add(this.lb_nib);
            this.tab_edit_membros.Controls.Add(this.tb_contribN);
            this.tab_edit_membros.Controls.Add(this.lb_contrib_n);
            this.tab_edit_membros.Controls.Add(this.tb_telefone);
            this.tab_edit_membros.Controls.Add(this.lb_telefone);
            this.tab_edit_membros.Controls.Add(this.tb_localidade_membro);
            this.tab_edit_membros.Controls.Add(this.lb_local_membro);
            this.tab_edit_membros.Controls.Add(this.tb_cpostal);
            this.tab_edit_membros.Controls.Add(this.lb_cp);
            this.tab_edit_membros.Controls.Add(this.tb_morada);
            this.tab_edit_membros.Controls.Add(this.lb_morada);
            this.tab_edit_membros.Controls.Add(this.tb_eleitorN);
            this.tab_edit_membros.Controls.Add(this.lb_eleitor_n);
            this.tab_edit_membros.Controls.Add(this.tb_nome_membro);
            this.tab_edit_membros.Controls.Add(this.lb_nome_m);
            this.tab_edit_membros.Controls.Add(this.cb_cargos);
            this.tab_edit_membros.Controls.Add(this.lb_cargo);
            this.tab_edit_membros.Controls.Add(this.lb_mesaM_txt);
            this.tab_edit_membros.Controls.Add(this.lb_mesa2);
            this.tab_edit_membros.Controls.Add(this.lb_fregM_txt);
            this.tab_edit_membros.Controls.Add(this.lb_concM_txt);
            this.tab_edit_membros.Controls.Add(this.lb_freg2);
            this.tab_edit_membros.Controls.Add(this.lb_conc2);
            this.tab_edit_membros.Controls.Add(this.bt_procurar);
            this.tab_edit_membros.Location = new System.Drawing.Point(4, 22);
            this.tab_edit_membros.Name = "tab_edit_membros";
            this.tab_edit_membros.Padding = new System.Windows.Forms.Padding(3);
            this.tab_edit_membros.Size = new System.Drawing.Size(865, 565);
            this.tab_edit_membros.TabIndex = 2;
            this.tab_edit_membros.Text = "Editar Membros";
            this.tab_edit_membros.UseVisualStyleBackColor = true;
            // 
            // bt_procurar_eleitorN
            // 
            this.bt_procurar_eleitorN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_procurar_eleitorN.Image = global::GestaoMesas.Properties.Resources.bt_procurar;
            this.bt_procurar_eleitorN.Location = new System.Drawing.Point(810, 71);
            this.bt_procurar_eleitorN.Name = "bt_procurar_eleitorN";
            this.bt_procurar_eleitorN.Size = new System.Drawing.Size(19, 20);
            this.bt_procurar_eleitorN.TabIndex = 71;
            this.bt_procurar_eleitorN.TabStop = false;
            this.bt_procurar_eleitorN.Visible = false;
            this.bt_procurar_eleitorN.Click += new System.EventHandler(this.bt_procurar_eleitorN_Click);
            // 
            // clb_nomes
            // 
            this.clb_nomes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nome,
            this.eleitorN});
            this.clb_nomes.FullRowSelect = true;
            this.clb_nomes.Location = new System.Drawing.Point(30, 220);
            this.clb_nomes.Name = "clb_nomes";
            this.clb_nomes.Size = new System.Drawing.Size(774, 266);
            this.clb_nomes.TabIndex = 70;
            this.clb_nomes.UseCompatibleStateImageBehavior = false;
            this.clb_nomes.View = System.Windows.Forms.View.Details;
            this.clb_nomes.Visible = false;
            this.clb_nomes.ItemActivate += new System.EventHandler(this.clb_nomes_ItemActivate);
            // 
            // nome
            // 
            this.nome.Text = "Nome";
            this.nome.Width = 284;
            // 
            // eleitorN
            // 
            this.eleitorN.Text = "Nº Identificação";
            this.eleitorN.Width = 90;
            // 
            // tb_membro_id
            // 
            this.tb_membro_id.Location = new System.Drawing.Point(672, 40);
            this.tb_membro_id.Name = "tb_membro_id";
            this.tb_membro_id.Size = new System.Drawing.Size(132, 20);
            this.tb_membro_id.TabIndex = 68;
            this.tb_membro_id.Visible = false;
            // 
            // bt_sair_ed_membro
            // 
            this.bt_sair_ed_membro.Location = new System.Drawing.Point(440, 516);
            this.bt_sair_ed_membro.Name = "bt_sair_ed_membro";
            this.bt_sair_ed_membro.Size = new System.Drawing.Size(75, 23);
            this.bt_sair_ed_membro.TabIndex = 67;
            this.bt_sair_ed_membro.Text = "Sair";
            this.bt_sair_ed_membro.UseVisualStyleBackColor = true;
            this.bt_sair_ed_membro.Click += new System.EventHandler(this.bt_sair_ed_membro_Click);
            // 
            // bt_gravar_ed_membro
            // 
            this.bt_gravar_ed_membro.Location = new System.Drawing.Point(356, 516);
            this.bt_gravar_ed_membro.Name = "bt_gravar_ed_membro";
            this.bt_gravar_ed_membro.Size = new System.Drawing.Size(75, 23);
            this.bt_gravar_ed_membro.TabIndex = 66;
            this.bt_gravar_ed_membro.Text = "Gravar";
            this.bt_gravar_ed_membro.UseVisualStyleBackColor = true;
            this.bt_gravar_ed_membro.Click += new System.EventHandler(this.bt_gravar_ed_membro_Click);
            // 
            // tb_nib
            // 
            this.tb_nib.Location = new System.Drawing.Point(672, 143);
            this.tb_nib.Name = "tb_nib";
            this.tb_nib.Size = new System.Drawing.Size(132, 20);
            this.tb_nib.TabIndex = 65;
            // 
            // lb_nib
            // 
            this.lb_nib.AutoSize = true;
            this.lb_nib.Location = new System.Drawing.Point(641, 146);
            this.lb_nib.Name = "lb_nib";
            this.lb_nib.Size = new System.Drawing.Size(25, 13);
            this.lb_nib.TabIndex = 64;
            this.lb_nib.Text = "NIB";
            // 
            // tb_contribN
            // 
            this.tb_contribN.Location = new System.Drawing.Point(504, 143);
            this.tb_contribN.Name = "tb_contribN";
            this.tb_contribN.Size = new System.Drawing.Size(66, 20);
            this.tb_contribN.TabIndex = 63;
            // 
            // lb_contrib_n
            // 
            this.lb_contrib_n.AutoSize = true;
            this.lb_contrib_n.Location = new System.Drawing.Point(420, 146);
            this.lb_contrib_n.Name = "lb_contrib_n";
            this.lb_contrib_n.Size = new System.Drawing.Size(78, 13);
            this.lb_contrib_n.TabIndex = 62;
            this.lb_contrib_n.Text = "Nº Contribuinte";
            // 
            // tb_telefone
            // 
            this.tb_telefone.Location = new System.Drawing.Point(331, 143);
            this.tb_telefone.Name = "tb_telefone";
            this.tb_telefone.Size = new System.Drawing.Size(71, 20);
            this.tb_telefone.TabIndex = 61;
            // 
            // lb_telefone
            // 
            this.lb_telefone.AutoSize = true;
            this.lb_telefone.Location = new System.Drawing.Point(276, 146);
            this.lb_telefone.Name = "lb_telefone";
            this.lb_telefone.Size = new System.Drawing.Size(49, 13);
            this.lb_telefone.TabIndex = 60;
            this.lb_telefone.Text = "Telefone";
            // 
            // tb_localidade_membro
            // 
            this.tb_localidade_membro.Location = new System.Drawing.Point(87, 143);
            this.tb_localidade_membro.Name = "tb_localidade_membro";
            this.tb_localidade_membro.Size = new System.Drawing.Size(178, 20);
            this.tb_localidade_membro.TabIndex = 59;
            // 
            // lb_local_membro
            // 
            this.lb_local_membro.AutoSize = true;
            this.lb_local_membro.Location = new System.Drawing.Point(27, 146);
            this.lb_local_membro.Name = "lb_local_membro";
            this.lb_local_membro.Size = new System.Drawing.Size(59, 13);
            this.lb_local_membro.TabIndex = 58;
            this.lb_local_membro.Text = "Localidade";
            // 
            // tb_cpostal
            // 
            this.tb_cpostal.Location = new System.Drawing.Point(672, 107);
            this.tb_cpostal.Name = "tb_cpostal";
            this.tb_cpostal.Size = new System.Drawing.Size(132, 20);
            this.tb_cpostal.TabIndex = 57;
            // 
            // lb_cp
            // 
            this.lb_cp.AutoSize = true;
            this.lb_cp.Location = new System.Drawing.Point(618, 110);
            this.lb_cp.Name = "lb_cp";
            this.lb_cp.Size = new System.Drawing.Size(49, 13);
            this.lb_cp.TabIndex = 56;
            this.lb_cp.Text = "C. Postal";
            // 
            // tb_morada
            // 
            this.tb_morada.Location = new System.Drawing.Point(87, 107);
            this.tb_morada.Name = "tb_morada";
            this.tb_morada.Size = new System.Drawing.Size(483, 20);
            this.tb_morada.TabIndex = 55;
            // 
            // lb_morada
            // 
            this.lb_morada.AutoSize = true;
            this.lb_morada.Location = new System.Drawing.Point(43, 110);
            this.lb_morada.Name = "lb_morada";
            this.lb_morada.Size = new System.Drawing.Size(43, 13);
            this.lb_morada.TabIndex = 54;
            this.lb_morada.Text = "Morada";
            // 
            // tb_eleitorN
            // 
            this.tb_eleitorN.Location = new System.Drawing.Point(672, 71);
            this.tb_eleitorN.Name = "tb_eleitorN";
            this.tb_eleitorN.Size = new System.Drawing.Size(132, 20);
            this.tb_eleitorN.TabIndex = 53;
            // 
            // lb_eleitor_n
            // 
            this.lb_eleitor_n.AutoSize = true;
            this.lb_eleitor_n.Location = new System.Drawing.Point(615, 73);
            this.lb_eleitor_n.Name = "lb_eleitor_n";
            this.lb_eleitor_n.Size = new System.Drawing.Size(54, 13);
            this.lb_eleitor_n.TabIndex = 52;
            this.lb_eleitor_n.Text = "Nº Identif.";
            // 
            // tb_nome_membro
            // 
            this.tb_nome_membro.Location = new System.Drawing.Point(271, 70);
            this.tb_nome_membro.Name = "tb_nome_membro";
            this.tb_nome_membro.Size = new System.Drawing.Size(299, 20);
            this.tb_nome_membro.TabIndex = 51;
            // 
            // lb_nome_m
            // 
            this.lb_nome_m.AutoSize = true;
            this.lb_nome_m.Location = new System.Drawing.Point(230, 73);
            this.lb_nome_m.Name = "lb_nome_m";
            this.lb_nome_m.Size = new System.Drawing.Size(35, 13);
            this.lb_nome_m.TabIndex = 50;
            this.lb_nome_m.Text = "Nome";
            // 
            // cb_cargos
            // 
            this.cb_cargos.FormattingEnabled = true;
            this.cb_cargos.Location = new System.Drawing.Point(87, 70);
            this.cb_cargos.Name = "cb_cargos";
            this.cb_cargos.Size = new System.Drawing.Size(133, 21);
            this.cb_cargos.TabIndex = 49;
            // 
            // lb_cargo
            // 
            this.lb_cargo.AutoSize = true;
            this.lb_cargo.Location = new System.Drawing.Point(51, 73);
            this.lb_cargo.Name = "lb_cargo";
            this.lb_cargo.Size = new System.Drawing.Size(35, 13);
            this.lb_cargo.TabIndex = 48;
            this.lb_cargo.Text = "Cargo";
            // 
            // lb_mesaM_txt
            // 
            this.lb_mesaM_txt.Location = new System.Drawing.Point(730, 13);
            this.lb_mesaM_txt.Name = "lb_mesaM_txt";
            this.lb_mesaM_txt.Size = new System.Drawing.Size(127, 13);
            this.lb_mesaM_txt.TabIndex = 47;
            // 
            // lb_mesa2
            // 
            this.lb_mesa2.AutoSize = true;
            this.lb_mesa2.Location = new System.Drawing.Point(691, 14);
            this.lb_mesa2.Name = "lb_mesa2";
            this.lb_mesa2.Size = new System.Drawing.Size(33, 13);
            this.lb_mesa2.TabIndex = 46;
            this.lb_mesa2.Text = "Mesa";
            // 
            // lb_fregM_txt
            // 
            this.lb_fregM_txt.Location = new System.Drawing.Point(331, 14);
            this.lb_fregM_txt.Name = "lb_fregM_txt";
            this.lb_fregM_txt.Size = new System.Drawing.Size(354, 13);
            this.lb_fregM_txt.TabIndex = 45;
            // 
            // lb_concM_txt
            // 
            this.lb_concM_txt.Location = new System.Drawing.Point(65, 13);
            this.lb_concM_txt.Name = "lb_concM_txt";
            this.lb_concM_txt.Size = new System.Drawing.Size(200, 13);
            this.lb_concM_txt.TabIndex = 44;
            // 
            // lb_freg2
            // 
            this.lb_freg2.AutoSize = true;
            this.lb_freg2.Location = new System.Drawing.Point(272, 14);
            this.lb_freg2.Name = "lb_freg2";
            this.lb_freg2.Size = new System.Drawing.Size(53, 13);
            this.lb_freg2.TabIndex = 43;
            this.lb_freg2.Text = "Freguesia";
            // 
            // lb_conc2
            // 
            this.lb_conc2.AutoSize = true;
            this.lb_conc2.Location = new System.Drawing.Point(7, 13);
            this.lb_conc2.Name = "lb_conc2";
            this.lb_conc2.Size = new System.Drawing.Size(52, 13);
            this.lb_conc2.TabIndex = 42;
            this.lb_conc2.Text = "Concelho";
            // 
            // bt_procurar
            // 
            this.bt_procurar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_procurar.Image = global::GestaoMesas.Properties.Resources.bt_procurar;
            this.bt_procurar.Location = new System.Drawing.Point(577, 70);
            this.bt_procurar.Name = "bt_procurar";
            this.bt_procurar.Size = new System.Drawing.Size(19, 20);
            this.bt_procurar.TabIndex = 69;
            this.bt_procurar.TabStop = false;
            this.bt_procurar.Visible = false;
            this.bt_procurar.Click += new System.EventHandler(this.bt_procurar_Click);
            // 
            // pb_xml_dados
            // 
            this.pb_xml_dados.BackColor = System.Drawing.Color.Maroon;
            this.pb_xml_dados.Location = new System.Drawing.Point(224, 654);
            this.pb_xml_dados.Name = "pb_xml_dados";
            this.pb_xml_dados.Size = new System.Drawing.Size(111, 6);
            this.pb_xml_dados.TabIndex = 23;
            this.pb_xml_dados.TabStop = false;
            this.pb_xml_dados.Visible = false;
            // 
            // btnOpenXml
            // 
            this.btnOpenXml.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenXml.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenXml.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnOpenXml.Location = new System.Drawing.Point(106, 647);
            this.btnOpenXml.Name = "btnOpenXml";
            this.btnOpenXml.Size = new System.Drawing.Size(112, 23);
            this.btnOpenXml.TabIndex = 33;
            this.btnOpenXml.Text = "Abrir XML Dados";
            this.btnOpenXml.UseVisualStyleBackColor = false;
            this.btnOpenXml.Visible = false;
            this.btnOpenXml.Click += new System.EventHandler(this.btnOpenXml_Click);
            // 
            // pb_xml_nomes
            // 
            this.pb_xml_nomes.BackColor = System.Drawing.Color.Maroon;
            this.pb_xml_nomes.Location = new System.Drawing.Point(556, 654);
            this.pb_xml_nomes.Name = "pb_xml_nomes";
            this.pb_xml_nomes.Size = new System.Drawing.Size(111, 6);
            this.pb_xml_nomes.TabIndex = 24;
            this.pb_xml_nomes.TabStop = false;
            this.pb_xml_nomes.Visible = false;
            // 
            // btnOpenXmlNomes
            // 
            this.btnOpenXmlNomes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenXmlNomes.Location = new System.Drawing.Point(438, 647);
            this.btnOpenXmlNomes.Name = "btnOpenXmlNomes";
            this.btnOpenXmlNomes.Size = new System.Drawing.Size(112, 23);
            this.btnOpenXmlNomes.TabIndex = 46;
            this.btnOpenXmlNomes.Text = "Abrir XML Nomes";
            this.btnOpenXmlNomes.UseVisualStyleBackColor = true;
            this.btnOpenXmlNomes.Visible = false;
            this.btnOpenXmlNomes.Click += new System.EventHandler(this.btnOpenXmlNomes_Click);
            // 
            // lb_esconde_tabs
            // 
            this.lb_esconde_tabs.Location = new System.Drawing.Point(12, 2);
            this.lb_esconde_tabs.Name = "lb_esconde_tabs";
            this.lb_esconde_tabs.Size = new System.Drawing.Size(876, 21);
            this.lb_esconde_tabs.TabIndex = 22;
            this.lb_esconde_tabs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_cria_edital
            // 
            this.bt_cria_edital.Location = new System.Drawing.Point(15, 599);
            this.bt_cria_edital.Name = "bt_cria_edital";
            this.bt_cria_edital.Size = new System.Drawing.Size(145, 23);
            this.bt_cria_edital.TabIndex = 23;
            this.bt_cria_edital.Text = "Criar Ata";
            this.bt_cria_edital.UseVisualStyleBackColor = true;
            this.bt_cria_edital.Click += new System.EventHandler(this.bt_cria_edital_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GestaoMesas.Properties.Resources.logo_ralrivan;
            this.pictureBox1.Location = new System.Drawing.Point(749, 612);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(139, 48);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // bt_lista_membros
            // 
            this.bt_lista_membros.Location = new System.Drawing.Point(166, 599);
            this.bt_lista_membros.Name = "bt_lista_membros";
            this.bt_lista_membros.Size = new System.Drawing.Size(145, 23);
            this.bt_lista_membros.TabIndex = 47;
            this.bt_lista_membros.Text = "Lista de Membros de Mesa";
            this.bt_lista_membros.UseVisualStyleBackColor = true;
            this.bt_lista_membros.Click += new System.EventHandler(this.bt_lista_membros_Click);
            // 
            // Inicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 672);
            this.Controls.Add(this.bt_lista_membros);
            this.Controls.Add(this.bt_cria_edital);
            this.Controls.Add(this.lb_esconde_tabs);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.TB_ATENCAO);
            this.Controls.Add(this.pb_xml_nomes);
            this.Controls.Add(this.pb_xml_dados);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnOpenXmlNomes);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOpenXml);
            this.Name = "Inicio";
            this.Text = "Gestão de Mesas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bt_inserir_membros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apagar_membros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_editar_membros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_inserir_mesa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_apagar_mesa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_editar_mesa)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tab_inicio.ResumeLayout(false);
            this.tab_inicio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_xml_gravar)).EndInit();
            this.tab_edit_mesa.ResumeLayout(false);
            this.tab_edit_mesa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_mais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_menos)).EndInit();
            this.tab_edit_membros.ResumeLayout(false);
            this.tab_edit_membros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bt_procurar_eleitorN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_procurar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_xml_dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_xml_nomes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox TB_ATENCAO;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_inicio;
        private System.Windows.Forms.PictureBox bt_apagar_mesa;
        private System.Windows.Forms.PictureBox bt_editar_mesa;
        private System.Windows.Forms.ListView lv_mesas;
        private System.Windows.Forms.ColumnHeader mesaN;
        private System.Windows.Forms.ColumnHeader mesaLocal;
        private System.Windows.Forms.ColumnHeader mesaInscr;
        private System.Windows.Forms.ColumnHeader mesaNotas;
        private System.Windows.Forms.ColumnHeader mesaEleitores;
        private System.Windows.Forms.Button btnOpenXml;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbFreguesia;
        private System.Windows.Forms.ComboBox cmbConcelho;
        private System.Windows.Forms.TabPage tab_edit_mesa;
        private System.Windows.Forms.ColumnHeader mesaId;
        private System.Windows.Forms.TextBox tb_notas;
        private System.Windows.Forms.Label lb_notas;
        private System.Windows.Forms.TextBox tb_inscritos;
        private System.Windows.Forms.Label lb_inscritos;
        private System.Windows.Forms.TextBox tb_localizacao;
        private System.Windows.Forms.Label lb_localizacao;
        private System.Windows.Forms.TextBox tb_mesa_n;
        private System.Windows.Forms.Label lb_n;
        private System.Windows.Forms.Label lb_mesa_txt;
        private System.Windows.Forms.Label lb_mesa;
        private System.Windows.Forms.Label lb_freg_txt;
        private System.Windows.Forms.Label lb_conc_txt;
        private System.Windows.Forms.Label lb_freg;
        private System.Windows.Forms.Label lb_conc;
        private System.Windows.Forms.Label lb_eleitores_fim;
        private System.Windows.Forms.Label lb_eleitores_inicio;
        private System.Windows.Forms.TextBox tb_eleitores_fim;
        private System.Windows.Forms.TextBox tb_eleitores_inicio;
        private System.Windows.Forms.Label lb_eleitores;
        private System.Windows.Forms.PictureBox bt_mais;
        private System.Windows.Forms.PictureBox bt_menos;
        private System.Windows.Forms.Button bt_gravar_ed_mesa;
        private System.Windows.Forms.Button bt_sair_ed_mesa;
        private System.Windows.Forms.PictureBox bt_inserir_mesa;
        private System.Windows.Forms.TextBox tb_mesa_id;
        private System.Windows.Forms.Button btnSaveXml;
        private System.Windows.Forms.PictureBox bt_inserir_membros;
        private System.Windows.Forms.PictureBox bt_apagar_membros;
        private System.Windows.Forms.PictureBox bt_editar_membros;
        private System.Windows.Forms.ListView lv_membros;
        private System.Windows.Forms.ColumnHeader membroId;
        private System.Windows.Forms.ColumnHeader membroCargo;
        private System.Windows.Forms.ColumnHeader membroNome;
        private System.Windows.Forms.TabPage tab_edit_membros;
        private System.Windows.Forms.Label lb_mesaM_txt;
        private System.Windows.Forms.Label lb_mesa2;
        private System.Windows.Forms.Label lb_fregM_txt;
        private System.Windows.Forms.Label lb_concM_txt;
        private System.Windows.Forms.Label lb_freg2;
        private System.Windows.Forms.Label lb_conc2;
        private System.Windows.Forms.Button bt_sair_ed_membro;
        private System.Windows.Forms.Button bt_gravar_ed_membro;
        private System.Windows.Forms.TextBox tb_nib;
        private System.Windows.Forms.Label lb_nib;
        private System.Windows.Forms.TextBox tb_contribN;
        private System.Windows.Forms.Label lb_contrib_n;
        private System.Windows.Forms.TextBox tb_telefone;
        private System.Windows.Forms.Label lb_telefone;
        private System.Windows.Forms.TextBox tb_localidade_membro;
        private System.Windows.Forms.Label lb_local_membro;
        private System.Windows.Forms.TextBox tb_cpostal;
        private System.Windows.Forms.Label lb_cp;
        private System.Windows.Forms.TextBox tb_morada;
        private System.Windows.Forms.Label lb_morada;
        private System.Windows.Forms.TextBox tb_eleitorN;
        private System.Windows.Forms.Label lb_eleitor_n;
        private System.Windows.Forms.TextBox tb_nome_membro;
        private System.Windows.Forms.Label lb_nome_m;
        private System.Windows.Forms.ComboBox cb_cargos;
        private System.Windows.Forms.Label lb_cargo;
        private System.Windows.Forms.TextBox tb_membro_id;
        private System.Windows.Forms.PictureBox bt_procurar;
        private System.Windows.Forms.Button btnOpenXmlNomes;
        private System.Windows.Forms.ListView clb_nomes;
        private System.Windows.Forms.ColumnHeader nome;
        private System.Windows.Forms.ColumnHeader eleitorN;
        private System.Windows.Forms.Label lb_esconde_tabs;
        private System.Windows.Forms.PictureBox pb_xml_dados;
        private System.Windows.Forms.PictureBox pb_xml_gravar;
        private System.Windows.Forms.PictureBox pb_xml_nomes;
        private System.Windows.Forms.Label lb_alertas_mesas;
        private System.Windows.Forms.PictureBox bt_procurar_eleitorN;
        private System.Windows.Forms.Label lb_alertas_cargos;
        private System.Windows.Forms.Button bt_cria_edital;
        private System.Windows.Forms.ComboBox cb_freg_antiga;
        private System.Windows.Forms.Label lb_freg_antiga;
        private System.Windows.Forms.ColumnHeader mesaFreg0;
        private System.Windows.Forms.ComboBox cmbDistrito;
        private System.Windows.Forms.Label lbDistrito;
        private System.Windows.Forms.Button bt_lista_membros;
    }
}
