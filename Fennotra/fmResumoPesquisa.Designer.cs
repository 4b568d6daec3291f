namespace Fennotra
{
    partial class fmResumoPesquisa
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.btnExportar = new System.Windows.Forms.Button();
            this.labElemento = new System.Windows.Forms.Label();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.labDataExtracao = new System.Windows.Forms.Label();
            this.cboPesquisa = new System.Windows.Forms.ComboBox();
            this.tblResumoPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.labObserva = new System.Windows.Forms.TextBox();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.cboAtributo = new System.Windows.Forms.ComboBox();
            this.dtgExtracaoPesquisa = new System.Windows.Forms.DataGridView();
            this.labAtributo = new System.Windows.Forms.Label();
            this.cboLinhas = new System.Windows.Forms.ComboBox();
            this.labLinha = new System.Windows.Forms.Label();
            this.cboColunas = new System.Windows.Forms.ComboBox();
            this.labColuna = new System.Windows.Forms.Label();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnVerElementos = new System.Windows.Forms.Button();
            this.btnDrillDown = new System.Windows.Forms.Button();
            this.labCamada = new System.Windows.Forms.Label();
            this.labNumCamada = new System.Windows.Forms.Label();
            this.btnExtrair = new System.Windows.Forms.Button();
            this.btnGrafico = new System.Windows.Forms.Button();
            this.txtDataExtracao = new System.Windows.Forms.TextBox();
            this.cboOperacao = new System.Windows.Forms.ComboBox();
            this.labCelula = new System.Windows.Forms.Label();
            this.chbPercent = new System.Windows.Forms.CheckBox();
            this.labTotais = new System.Windows.Forms.Label();
            this.btnNovo = new System.Windows.Forms.Button();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.cboTipoDataAtributo = new System.Windows.Forms.ComboBox();
            this.cboTipoDataLinha = new System.Windows.Forms.ComboBox();
            this.cboTipoDataColuna = new System.Windows.Forms.ComboBox();
            this.labQtdElementos = new System.Windows.Forms.Label();
            this.btnDistribuicao = new System.Windows.Forms.Button();
            this.chbSlice = new System.Windows.Forms.CheckBox();
            this.dtgMultiSelecao = new System.Windows.Forms.DataGridView();
            this.codCboAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codItemAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtItemAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codCboLinha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCboLinha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codCboColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCboColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indNivelMapa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posLinhaColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPesquisaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datSelecaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSQLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuarioDesignadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElementoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codOperacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tool = new System.Windows.Forms.ToolTip(this.components);
            this.tblSuperior.SuspendLayout();
            this.tblResumoPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExtracaoPesquisa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMultiSelecao)).BeginInit();
            this.SuspendLayout();
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 2;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(4);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1493, 62);
            this.tblSuperior.TabIndex = 0;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.tblSuperior.SetColumnSpan(this.labFuncionalidade, 2);
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.ForeColor = System.Drawing.Color.Navy;
            this.labFuncionalidade.Location = new System.Drawing.Point(4, 23);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1485, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Análise do J-Cubo";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExportar
            // 
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportar.Enabled = false;
            this.btnExportar.Location = new System.Drawing.Point(1027, 519);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(112, 49);
            this.btnExportar.TabIndex = 54;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // labElemento
            // 
            this.labElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElemento.AutoSize = true;
            this.labElemento.Location = new System.Drawing.Point(3, 5);
            this.labElemento.Margin = new System.Windows.Forms.Padding(3);
            this.labElemento.Name = "labElemento";
            this.labElemento.Size = new System.Drawing.Size(108, 17);
            this.labElemento.TabIndex = 1;
            this.labElemento.Text = "Sigla Elemento:";
            this.labElemento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblResumoPesquisa.SetColumnSpan(this.cboTipoElemento, 2);
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.FormattingEnabled = true;
            this.cboTipoElemento.Location = new System.Drawing.Point(117, 3);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(222, 25);
            this.cboTipoElemento.TabIndex = 2;
            this.cboTipoElemento.SelectedIndexChanged += new System.EventHandler(this.cboTipoElemento_SelectedIndexChanged);
            // 
            // labDataExtracao
            // 
            this.labDataExtracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDataExtracao.AutoSize = true;
            this.labDataExtracao.Location = new System.Drawing.Point(3, 33);
            this.labDataExtracao.Margin = new System.Windows.Forms.Padding(3);
            this.labDataExtracao.Name = "labDataExtracao";
            this.labDataExtracao.Size = new System.Drawing.Size(108, 17);
            this.labDataExtracao.TabIndex = 18;
            this.labDataExtracao.Text = "Extraído em:";
            this.labDataExtracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPesquisa
            // 
            this.cboPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblResumoPesquisa.SetColumnSpan(this.cboPesquisa, 8);
            this.cboPesquisa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesquisa.FormattingEnabled = true;
            this.cboPesquisa.Location = new System.Drawing.Point(459, 3);
            this.cboPesquisa.Name = "cboPesquisa";
            this.cboPesquisa.Size = new System.Drawing.Size(906, 25);
            this.cboPesquisa.TabIndex = 10;
            this.cboPesquisa.SelectedIndexChanged += new System.EventHandler(this.cboPesquisa_SelectedIndexChanged);
            // 
            // tblResumoPesquisa
            // 
            this.tblResumoPesquisa.ColumnCount = 13;
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.68999F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.694048F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.69195F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692444F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692444F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.69195F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.69195F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.69195F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.694409F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.694409F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692539F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692511F));
            this.tblResumoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.6894F));
            this.tblResumoPesquisa.Controls.Add(this.labElemento, 0, 0);
            this.tblResumoPesquisa.Controls.Add(this.cboTipoElemento, 1, 0);
            this.tblResumoPesquisa.Controls.Add(this.labObserva, 0, 9);
            this.tblResumoPesquisa.Controls.Add(this.labPesquisa, 3, 0);
            this.tblResumoPesquisa.Controls.Add(this.cboPesquisa, 4, 0);
            this.tblResumoPesquisa.Controls.Add(this.cboAtributo, 4, 1);
            this.tblResumoPesquisa.Controls.Add(this.dtgExtracaoPesquisa, 0, 4);
            this.tblResumoPesquisa.Controls.Add(this.labAtributo, 3, 1);
            this.tblResumoPesquisa.Controls.Add(this.cboLinhas, 4, 2);
            this.tblResumoPesquisa.Controls.Add(this.labLinha, 3, 2);
            this.tblResumoPesquisa.Controls.Add(this.cboColunas, 4, 3);
            this.tblResumoPesquisa.Controls.Add(this.labColuna, 3, 3);
            this.tblResumoPesquisa.Controls.Add(this.btnRetornar, 12, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnImprimir, 11, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnExcel, 10, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnExportar, 9, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnVerElementos, 8, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnDrillDown, 6, 11);
            this.tblResumoPesquisa.Controls.Add(this.labCamada, 0, 3);
            this.tblResumoPesquisa.Controls.Add(this.labNumCamada, 1, 3);
            this.tblResumoPesquisa.Controls.Add(this.btnExtrair, 3, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnGrafico, 4, 11);
            this.tblResumoPesquisa.Controls.Add(this.labDataExtracao, 0, 1);
            this.tblResumoPesquisa.Controls.Add(this.txtDataExtracao, 1, 1);
            this.tblResumoPesquisa.Controls.Add(this.cboOperacao, 1, 2);
            this.tblResumoPesquisa.Controls.Add(this.labCelula, 0, 2);
            this.tblResumoPesquisa.Controls.Add(this.chbPercent, 2, 2);
            this.tblResumoPesquisa.Controls.Add(this.labTotais, 2, 3);
            this.tblResumoPesquisa.Controls.Add(this.btnNovo, 2, 11);
            this.tblResumoPesquisa.Controls.Add(this.btnFiltrar, 1, 11);
            this.tblResumoPesquisa.Controls.Add(this.txtPalavra, 0, 11);
            this.tblResumoPesquisa.Controls.Add(this.cboTipoDataAtributo, 12, 1);
            this.tblResumoPesquisa.Controls.Add(this.cboTipoDataLinha, 12, 2);
            this.tblResumoPesquisa.Controls.Add(this.cboTipoDataColuna, 12, 3);
            this.tblResumoPesquisa.Controls.Add(this.labQtdElementos, 12, 0);
            this.tblResumoPesquisa.Controls.Add(this.btnDistribuicao, 5, 11);
            this.tblResumoPesquisa.Controls.Add(this.chbSlice, 7, 11);
            this.tblResumoPesquisa.Controls.Add(this.dtgMultiSelecao, 5, 10);
            this.tblResumoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblResumoPesquisa.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblResumoPesquisa.ForeColor = System.Drawing.Color.Navy;
            this.tblResumoPesquisa.Location = new System.Drawing.Point(0, 62);
            this.tblResumoPesquisa.Margin = new System.Windows.Forms.Padding(4);
            this.tblResumoPesquisa.Name = "tblResumoPesquisa";
            this.tblResumoPesquisa.RowCount = 11;
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.037868F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.037868F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.037868F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.037868F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.23727F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.23727F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.23727F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.23727F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.23727F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.23386F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.2363F));
            this.tblResumoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.192032F));
            this.tblResumoPesquisa.Size = new System.Drawing.Size(1493, 569);
            this.tblResumoPesquisa.TabIndex = 38;
            // 
            // labObserva
            // 
            this.tblResumoPesquisa.SetColumnSpan(this.labObserva, 5);
            this.labObserva.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObserva.Location = new System.Drawing.Point(3, 463);
            this.labObserva.Multiline = true;
            this.labObserva.Name = "labObserva";
            this.labObserva.ReadOnly = true;
            this.labObserva.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labObserva.Size = new System.Drawing.Size(564, 52);
            this.labObserva.TabIndex = 22;
            this.labObserva.TabStop = false;
            this.labObserva.DoubleClick += new System.EventHandler(this.labObserva_DoubleClick);
            // 
            // labPesquisa
            // 
            this.labPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(345, 5);
            this.labPesquisa.Margin = new System.Windows.Forms.Padding(3);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(108, 17);
            this.labPesquisa.TabIndex = 8;
            this.labPesquisa.Text = "Pesquisa:*";
            this.labPesquisa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAtributo
            // 
            this.cboAtributo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblResumoPesquisa.SetColumnSpan(this.cboAtributo, 8);
            this.cboAtributo.DisplayMember = "txtItem";
            this.cboAtributo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtributo.FormattingEnabled = true;
            this.cboAtributo.Location = new System.Drawing.Point(459, 31);
            this.cboAtributo.Name = "cboAtributo";
            this.cboAtributo.Size = new System.Drawing.Size(906, 25);
            this.cboAtributo.TabIndex = 59;
            this.cboAtributo.ValueMember = "codItem";
            this.cboAtributo.SelectedIndexChanged += new System.EventHandler(this.cboAtributo_SelectedIndexChanged);
            // 
            // dtgExtracaoPesquisa
            // 
            this.dtgExtracaoPesquisa.AllowUserToAddRows = false;
            this.dtgExtracaoPesquisa.AllowUserToOrderColumns = true;
            this.dtgExtracaoPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblResumoPesquisa.SetColumnSpan(this.dtgExtracaoPesquisa, 13);
            this.dtgExtracaoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgExtracaoPesquisa.Location = new System.Drawing.Point(4, 116);
            this.dtgExtracaoPesquisa.Margin = new System.Windows.Forms.Padding(4);
            this.dtgExtracaoPesquisa.Name = "dtgExtracaoPesquisa";
            this.dtgExtracaoPesquisa.ReadOnly = true;
            this.tblResumoPesquisa.SetRowSpan(this.dtgExtracaoPesquisa, 6);
            this.dtgExtracaoPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dtgExtracaoPesquisa.Size = new System.Drawing.Size(1485, 340);
            this.dtgExtracaoPesquisa.TabIndex = 60;
            this.dtgExtracaoPesquisa.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgExtracaoPesquisa_CellClick);
            this.dtgExtracaoPesquisa.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgExtracaoPesquisa_Scroll);
            this.dtgExtracaoPesquisa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtgExtracaoPesquisa_KeyPress);
            // 
            // labAtributo
            // 
            this.labAtributo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAtributo.AutoSize = true;
            this.labAtributo.Location = new System.Drawing.Point(345, 33);
            this.labAtributo.Margin = new System.Windows.Forms.Padding(3);
            this.labAtributo.Name = "labAtributo";
            this.labAtributo.Size = new System.Drawing.Size(108, 17);
            this.labAtributo.TabIndex = 68;
            this.labAtributo.Text = "Atributo:";
            // 
            // cboLinhas
            // 
            this.cboLinhas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblResumoPesquisa.SetColumnSpan(this.cboLinhas, 8);
            this.cboLinhas.DisplayMember = "txtItem";
            this.cboLinhas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinhas.FormattingEnabled = true;
            this.cboLinhas.Location = new System.Drawing.Point(459, 59);
            this.cboLinhas.Name = "cboLinhas";
            this.cboLinhas.Size = new System.Drawing.Size(906, 25);
            this.cboLinhas.TabIndex = 63;
            this.cboLinhas.ValueMember = "codItem";
            this.cboLinhas.SelectedIndexChanged += new System.EventHandler(this.cboLinhas_SelectedIndexChanged);
            // 
            // labLinha
            // 
            this.labLinha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labLinha.AutoSize = true;
            this.labLinha.Location = new System.Drawing.Point(345, 61);
            this.labLinha.Margin = new System.Windows.Forms.Padding(3);
            this.labLinha.Name = "labLinha";
            this.labLinha.Size = new System.Drawing.Size(108, 17);
            this.labLinha.TabIndex = 70;
            this.labLinha.Text = "Linhas:";
            this.labLinha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboColunas
            // 
            this.cboColunas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblResumoPesquisa.SetColumnSpan(this.cboColunas, 8);
            this.cboColunas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColunas.FormattingEnabled = true;
            this.cboColunas.Location = new System.Drawing.Point(459, 87);
            this.cboColunas.Name = "cboColunas";
            this.cboColunas.Size = new System.Drawing.Size(906, 25);
            this.cboColunas.TabIndex = 77;
            this.cboColunas.SelectedIndexChanged += new System.EventHandler(this.cboColunas_SelectedIndexChanged);
            // 
            // labColuna
            // 
            this.labColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labColuna.AutoSize = true;
            this.labColuna.Location = new System.Drawing.Point(345, 89);
            this.labColuna.Name = "labColuna";
            this.labColuna.Size = new System.Drawing.Size(108, 17);
            this.labColuna.TabIndex = 76;
            this.labColuna.Text = "Colunas:";
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(1369, 519);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(123, 49);
            this.btnRetornar.TabIndex = 57;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Location = new System.Drawing.Point(1255, 519);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(112, 49);
            this.btnImprimir.TabIndex = 56;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.Enabled = false;
            this.btnExcel.Location = new System.Drawing.Point(1141, 519);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(112, 49);
            this.btnExcel.TabIndex = 55;
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnVerElementos
            // 
            this.btnVerElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerElementos.Enabled = false;
            this.btnVerElementos.Location = new System.Drawing.Point(913, 519);
            this.btnVerElementos.Margin = new System.Windows.Forms.Padding(1);
            this.btnVerElementos.Name = "btnVerElementos";
            this.btnVerElementos.Size = new System.Drawing.Size(112, 49);
            this.btnVerElementos.TabIndex = 74;
            this.btnVerElementos.Text = "Ver Elementos";
            this.btnVerElementos.UseVisualStyleBackColor = true;
            this.btnVerElementos.Click += new System.EventHandler(this.btnVerElementos_Click);
            // 
            // btnDrillDown
            // 
            this.btnDrillDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDrillDown.Enabled = false;
            this.btnDrillDown.Location = new System.Drawing.Point(685, 519);
            this.btnDrillDown.Margin = new System.Windows.Forms.Padding(1);
            this.btnDrillDown.Name = "btnDrillDown";
            this.btnDrillDown.Size = new System.Drawing.Size(112, 49);
            this.btnDrillDown.TabIndex = 80;
            this.btnDrillDown.Text = "Análise do J-Cubo";
            this.btnDrillDown.UseVisualStyleBackColor = true;
            this.btnDrillDown.Click += new System.EventHandler(this.btnDrillDown_Click);
            // 
            // labCamada
            // 
            this.labCamada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labCamada.AutoSize = true;
            this.labCamada.Location = new System.Drawing.Point(3, 89);
            this.labCamada.Name = "labCamada";
            this.labCamada.Size = new System.Drawing.Size(108, 17);
            this.labCamada.TabIndex = 81;
            this.labCamada.Text = "Nível:";
            // 
            // labNumCamada
            // 
            this.labNumCamada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNumCamada.AutoSize = true;
            this.labNumCamada.Location = new System.Drawing.Point(117, 89);
            this.labNumCamada.Name = "labNumCamada";
            this.labNumCamada.Size = new System.Drawing.Size(108, 17);
            this.labNumCamada.TabIndex = 83;
            this.labNumCamada.Text = "Térreo";
            // 
            // btnExtrair
            // 
            this.btnExtrair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExtrair.Enabled = false;
            this.btnExtrair.Location = new System.Drawing.Point(343, 519);
            this.btnExtrair.Margin = new System.Windows.Forms.Padding(1);
            this.btnExtrair.Name = "btnExtrair";
            this.btnExtrair.Size = new System.Drawing.Size(112, 49);
            this.btnExtrair.TabIndex = 53;
            this.btnExtrair.Text = "Extrair";
            this.btnExtrair.UseVisualStyleBackColor = true;
            this.btnExtrair.Click += new System.EventHandler(this.btnExtrair_Click);
            // 
            // btnGrafico
            // 
            this.btnGrafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrafico.Location = new System.Drawing.Point(457, 519);
            this.btnGrafico.Margin = new System.Windows.Forms.Padding(1);
            this.btnGrafico.Name = "btnGrafico";
            this.btnGrafico.Size = new System.Drawing.Size(112, 49);
            this.btnGrafico.TabIndex = 73;
            this.btnGrafico.Text = "Gráfico";
            this.btnGrafico.UseVisualStyleBackColor = true;
            this.btnGrafico.Click += new System.EventHandler(this.btnGrafico_Click);
            // 
            // txtDataExtracao
            // 
            this.txtDataExtracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblResumoPesquisa.SetColumnSpan(this.txtDataExtracao, 2);
            this.txtDataExtracao.Location = new System.Drawing.Point(117, 31);
            this.txtDataExtracao.Name = "txtDataExtracao";
            this.txtDataExtracao.ReadOnly = true;
            this.txtDataExtracao.Size = new System.Drawing.Size(222, 23);
            this.txtDataExtracao.TabIndex = 8;
            this.txtDataExtracao.TabStop = false;
            // 
            // cboOperacao
            // 
            this.cboOperacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperacao.ForeColor = System.Drawing.Color.Navy;
            this.cboOperacao.FormattingEnabled = true;
            this.cboOperacao.Location = new System.Drawing.Point(117, 59);
            this.cboOperacao.Name = "cboOperacao";
            this.cboOperacao.Size = new System.Drawing.Size(108, 25);
            this.cboOperacao.TabIndex = 65;
            this.cboOperacao.SelectedIndexChanged += new System.EventHandler(this.cboOperacao_SelectedIndexChanged);
            // 
            // labCelula
            // 
            this.labCelula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labCelula.AutoSize = true;
            this.labCelula.Location = new System.Drawing.Point(3, 61);
            this.labCelula.Name = "labCelula";
            this.labCelula.Size = new System.Drawing.Size(108, 17);
            this.labCelula.TabIndex = 79;
            this.labCelula.Text = "J-Cubo por:";
            // 
            // chbPercent
            // 
            this.chbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbPercent.AutoSize = true;
            this.chbPercent.Location = new System.Drawing.Point(231, 59);
            this.chbPercent.Name = "chbPercent";
            this.chbPercent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPercent.Size = new System.Drawing.Size(108, 21);
            this.chbPercent.TabIndex = 72;
            this.chbPercent.Text = " %";
            this.chbPercent.UseVisualStyleBackColor = true;
            this.chbPercent.CheckedChanged += new System.EventHandler(this.chbPercent_CheckedChanged);
            // 
            // labTotais
            // 
            this.labTotais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTotais.AutoSize = true;
            this.labTotais.Location = new System.Drawing.Point(231, 89);
            this.labTotais.Margin = new System.Windows.Forms.Padding(3);
            this.labTotais.Name = "labTotais";
            this.labTotais.Size = new System.Drawing.Size(108, 17);
            this.labTotais.TabIndex = 71;
            this.labTotais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTotais.Visible = false;
            // 
            // btnNovo
            // 
            this.btnNovo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNovo.Enabled = false;
            this.btnNovo.Location = new System.Drawing.Point(229, 519);
            this.btnNovo.Margin = new System.Windows.Forms.Padding(1);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(112, 49);
            this.btnNovo.TabIndex = 69;
            this.btnNovo.Text = "Novo";
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(115, 519);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(112, 49);
            this.btnFiltrar.TabIndex = 52;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(4, 532);
            this.txtPalavra.Margin = new System.Windows.Forms.Padding(4);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(106, 23);
            this.txtPalavra.TabIndex = 51;
            // 
            // cboTipoDataAtributo
            // 
            this.cboTipoDataAtributo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoDataAtributo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDataAtributo.FormattingEnabled = true;
            this.cboTipoDataAtributo.Location = new System.Drawing.Point(1371, 31);
            this.cboTipoDataAtributo.Name = "cboTipoDataAtributo";
            this.cboTipoDataAtributo.Size = new System.Drawing.Size(119, 25);
            this.cboTipoDataAtributo.TabIndex = 84;
            this.cboTipoDataAtributo.Visible = false;
            this.cboTipoDataAtributo.SelectedIndexChanged += new System.EventHandler(this.cboTipoDataAtributo_SelectedIndexChanged);
            // 
            // cboTipoDataLinha
            // 
            this.cboTipoDataLinha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoDataLinha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDataLinha.FormattingEnabled = true;
            this.cboTipoDataLinha.Location = new System.Drawing.Point(1371, 59);
            this.cboTipoDataLinha.Name = "cboTipoDataLinha";
            this.cboTipoDataLinha.Size = new System.Drawing.Size(119, 25);
            this.cboTipoDataLinha.TabIndex = 75;
            this.cboTipoDataLinha.Visible = false;
            this.cboTipoDataLinha.SelectedIndexChanged += new System.EventHandler(this.cboTipoDataLinha_SelectedIndexChanged);
            // 
            // cboTipoDataColuna
            // 
            this.cboTipoDataColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoDataColuna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDataColuna.FormattingEnabled = true;
            this.cboTipoDataColuna.Location = new System.Drawing.Point(1371, 87);
            this.cboTipoDataColuna.Name = "cboTipoDataColuna";
            this.cboTipoDataColuna.Size = new System.Drawing.Size(119, 25);
            this.cboTipoDataColuna.TabIndex = 78;
            this.cboTipoDataColuna.Visible = false;
            this.cboTipoDataColuna.SelectedIndexChanged += new System.EventHandler(this.cboTipoDataColuna_SelectedIndexChanged);
            // 
            // labQtdElementos
            // 
            this.labQtdElementos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labQtdElementos.AutoSize = true;
            this.labQtdElementos.Location = new System.Drawing.Point(1371, 5);
            this.labQtdElementos.Margin = new System.Windows.Forms.Padding(3);
            this.labQtdElementos.Name = "labQtdElementos";
            this.labQtdElementos.Size = new System.Drawing.Size(119, 17);
            this.labQtdElementos.TabIndex = 21;
            this.labQtdElementos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDistribuicao
            // 
            this.btnDistribuicao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDistribuicao.Location = new System.Drawing.Point(571, 519);
            this.btnDistribuicao.Margin = new System.Windows.Forms.Padding(1);
            this.btnDistribuicao.Name = "btnDistribuicao";
            this.btnDistribuicao.Size = new System.Drawing.Size(112, 49);
            this.btnDistribuicao.TabIndex = 86;
            this.btnDistribuicao.Text = "Distribuição";
            this.btnDistribuicao.UseVisualStyleBackColor = true;
            this.btnDistribuicao.Click += new System.EventHandler(this.btnDistribuicao_Click);
            // 
            // chbSlice
            // 
            this.chbSlice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSlice.AutoSize = true;
            this.chbSlice.Enabled = false;
            this.chbSlice.Location = new System.Drawing.Point(801, 533);
            this.chbSlice.Name = "chbSlice";
            this.chbSlice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbSlice.Size = new System.Drawing.Size(108, 21);
            this.chbSlice.TabIndex = 87;
            this.chbSlice.Text = "Transversal";
            this.chbSlice.UseVisualStyleBackColor = true;
            this.chbSlice.Click += new System.EventHandler(this.chbSlice_Click);
            // 
            // dtgMultiSelecao
            // 
            this.dtgMultiSelecao.AllowUserToAddRows = false;
            this.dtgMultiSelecao.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dtgMultiSelecao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgMultiSelecao.ColumnHeadersVisible = false;
            this.dtgMultiSelecao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codCboAtributo,
            this.codItemAtributo,
            this.txtAtributo,
            this.txtItemAtributo,
            this.codCboLinha,
            this.txtCboLinha,
            this.codCboColuna,
            this.txtCboColuna,
            this.indNivelMapa,
            this.posLinhaColuna});
            this.tblResumoPesquisa.SetColumnSpan(this.dtgMultiSelecao, 8);
            this.dtgMultiSelecao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgMultiSelecao.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dtgMultiSelecao.Location = new System.Drawing.Point(573, 463);
            this.dtgMultiSelecao.Name = "dtgMultiSelecao";
            this.dtgMultiSelecao.ReadOnly = true;
            this.dtgMultiSelecao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgMultiSelecao.Size = new System.Drawing.Size(917, 52);
            this.dtgMultiSelecao.TabIndex = 88;
            this.dtgMultiSelecao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtgMultiSelecao_KeyPress);
            // 
            // codCboAtributo
            // 
            this.codCboAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codCboAtributo.DataPropertyName = "codCboAtributo";
            this.codCboAtributo.HeaderText = "codCboAtributo";
            this.codCboAtributo.MinimumWidth = 20;
            this.codCboAtributo.Name = "codCboAtributo";
            this.codCboAtributo.ReadOnly = true;
            this.codCboAtributo.Visible = false;
            // 
            // codItemAtributo
            // 
            this.codItemAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.codItemAtributo.DataPropertyName = "codItemAtributo";
            this.codItemAtributo.HeaderText = "codItemAtributo";
            this.codItemAtributo.Name = "codItemAtributo";
            this.codItemAtributo.ReadOnly = true;
            this.codItemAtributo.Visible = false;
            // 
            // txtAtributo
            // 
            this.txtAtributo.DataPropertyName = "txtAtributo";
            this.txtAtributo.HeaderText = "txtAtributo";
            this.txtAtributo.Name = "txtAtributo";
            this.txtAtributo.ReadOnly = true;
            // 
            // txtItemAtributo
            // 
            this.txtItemAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtItemAtributo.DataPropertyName = "txtItemAtributo";
            this.txtItemAtributo.HeaderText = "txtItemAtributo";
            this.txtItemAtributo.Name = "txtItemAtributo";
            this.txtItemAtributo.ReadOnly = true;
            // 
            // codCboLinha
            // 
            this.codCboLinha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codCboLinha.DataPropertyName = "codCboLinha";
            this.codCboLinha.HeaderText = "codCboLinha";
            this.codCboLinha.Name = "codCboLinha";
            this.codCboLinha.ReadOnly = true;
            this.codCboLinha.Visible = false;
            // 
            // txtCboLinha
            // 
            this.txtCboLinha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCboLinha.DataPropertyName = "txtCboLinha";
            this.txtCboLinha.HeaderText = "txtCboLinha";
            this.txtCboLinha.MinimumWidth = 150;
            this.txtCboLinha.Name = "txtCboLinha";
            this.txtCboLinha.ReadOnly = true;
            this.txtCboLinha.Width = 150;
            // 
            // codCboColuna
            // 
            this.codCboColuna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codCboColuna.DataPropertyName = "codCboColuna";
            this.codCboColuna.HeaderText = "codCboColuna";
            this.codCboColuna.MinimumWidth = 150;
            this.codCboColuna.Name = "codCboColuna";
            this.codCboColuna.ReadOnly = true;
            this.codCboColuna.Visible = false;
            // 
            // txtCboColuna
            // 
            this.txtCboColuna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCboColuna.DataPropertyName = "txtCboColuna";
            this.txtCboColuna.HeaderText = "txtCboColuna";
            this.txtCboColuna.Name = "txtCboColuna";
            this.txtCboColuna.ReadOnly = true;
            this.txtCboColuna.Width = 5;
            // 
            // indNivelMapa
            // 
            this.indNivelMapa.DataPropertyName = "indNivelMapa";
            this.indNivelMapa.HeaderText = "indNivelMapa";
            this.indNivelMapa.Name = "indNivelMapa";
            this.indNivelMapa.ReadOnly = true;
            this.indNivelMapa.Visible = false;
            // 
            // posLinhaColuna
            // 
            this.posLinhaColuna.DataPropertyName = "posLinhaColuna";
            this.posLinhaColuna.HeaderText = "posLinhaColuna";
            this.posLinhaColuna.Name = "posLinhaColuna";
            this.posLinhaColuna.ReadOnly = true;
            this.posLinhaColuna.Visible = false;
            // 
            // codPesquisaDataGridViewTextBoxColumn1
            // 
            this.codPesquisaDataGridViewTextBoxColumn1.DataPropertyName = "codPesquisa";
            this.codPesquisaDataGridViewTextBoxColumn1.HeaderText = "codPesquisa";
            this.codPesquisaDataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.codPesquisaDataGridViewTextBoxColumn1.Name = "codPesquisaDataGridViewTextBoxColumn1";
            this.codPesquisaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.codPesquisaDataGridViewTextBoxColumn1.Width = 125;
            // 
            // datSelecaoDataGridViewTextBoxColumn
            // 
            this.datSelecaoDataGridViewTextBoxColumn.DataPropertyName = "datSelecao";
            this.datSelecaoDataGridViewTextBoxColumn.HeaderText = "datSelecao";
            this.datSelecaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.datSelecaoDataGridViewTextBoxColumn.Name = "datSelecaoDataGridViewTextBoxColumn";
            this.datSelecaoDataGridViewTextBoxColumn.Width = 125;
            // 
            // txtSQLDataGridViewTextBoxColumn
            // 
            this.txtSQLDataGridViewTextBoxColumn.DataPropertyName = "txtSQL";
            this.txtSQLDataGridViewTextBoxColumn.HeaderText = "txtSQL";
            this.txtSQLDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.txtSQLDataGridViewTextBoxColumn.Name = "txtSQLDataGridViewTextBoxColumn";
            this.txtSQLDataGridViewTextBoxColumn.Width = 125;
            // 
            // indSituacaoDataGridViewTextBoxColumn
            // 
            this.indSituacaoDataGridViewTextBoxColumn.DataPropertyName = "indSituacao";
            this.indSituacaoDataGridViewTextBoxColumn.HeaderText = "indSituacao";
            this.indSituacaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.indSituacaoDataGridViewTextBoxColumn.Name = "indSituacaoDataGridViewTextBoxColumn";
            this.indSituacaoDataGridViewTextBoxColumn.Width = 125;
            // 
            // codUsuarioDesignadoDataGridViewTextBoxColumn
            // 
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.DataPropertyName = "codUsuarioDesignado";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.HeaderText = "codUsuarioDesignado";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.Name = "codUsuarioDesignadoDataGridViewTextBoxColumn";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.Width = 125;
            // 
            // codTipoElementoDataGridViewTextBoxColumn
            // 
            this.codTipoElementoDataGridViewTextBoxColumn.DataPropertyName = "codTipoElemento";
            this.codTipoElementoDataGridViewTextBoxColumn.HeaderText = "codTipoElemento";
            this.codTipoElementoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codTipoElementoDataGridViewTextBoxColumn.Name = "codTipoElementoDataGridViewTextBoxColumn";
            this.codTipoElementoDataGridViewTextBoxColumn.Width = 125;
            // 
            // txtDescricaoDataGridViewTextBoxColumn1
            // 
            this.txtDescricaoDataGridViewTextBoxColumn1.DataPropertyName = "txtDescricao";
            this.txtDescricaoDataGridViewTextBoxColumn1.HeaderText = "txtDescricao";
            this.txtDescricaoDataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.txtDescricaoDataGridViewTextBoxColumn1.Name = "txtDescricaoDataGridViewTextBoxColumn1";
            this.txtDescricaoDataGridViewTextBoxColumn1.Width = 125;
            // 
            // codOperacaoDataGridViewTextBoxColumn
            // 
            this.codOperacaoDataGridViewTextBoxColumn.DataPropertyName = "codOperacao";
            this.codOperacaoDataGridViewTextBoxColumn.HeaderText = "codOperacao";
            this.codOperacaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codOperacaoDataGridViewTextBoxColumn.Name = "codOperacaoDataGridViewTextBoxColumn";
            this.codOperacaoDataGridViewTextBoxColumn.Width = 125;
            // 
            // fmResumoPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1493, 631);
            this.Controls.Add(this.tblResumoPesquisa);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmResumoPesquisa";
            this.Text = "fmResumoPesquisa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmResumoPesquisa_FormClosing);
            this.Load += new System.EventHandler(this.fmResumoPesquisa_Load);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblResumoPesquisa.ResumeLayout(false);
            this.tblResumoPesquisa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExtracaoPesquisa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMultiSelecao)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
