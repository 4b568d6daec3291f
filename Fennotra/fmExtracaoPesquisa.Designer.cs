namespace Fennotra
{
    partial class fmExtracaoPesquisa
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.cboPesquisa = new System.Windows.Forms.ComboBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnExtrair = new System.Windows.Forms.Button();
            this.labElemento = new System.Windows.Forms.Label();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.labDataExtracao = new System.Windows.Forms.Label();
            this.tblHistoricoPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.txtDataExtracao = new System.Windows.Forms.TextBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.labObserva = new System.Windows.Forms.TextBox();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.labQtdElementos = new System.Windows.Forms.Label();
            this.labAtributo = new System.Windows.Forms.Label();
            this.cboAtributo = new System.Windows.Forms.ComboBox();
            this.dtgExtracaoPesquisa = new System.Windows.Forms.DataGridView();
            this.Ordem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomeElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnResumo = new System.Windows.Forms.Button();
            this.codOperacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElementoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuarioDesignadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSQLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datSelecaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPesquisaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.tblHistoricoPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExtracaoPesquisa)).BeginInit();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
            // btnRetornar
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(1036, 398);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(116, 39);
            this.btnRetornar.TabIndex = 57;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // btnFiltrar
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(116, 398);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(113, 39);
            this.btnFiltrar.TabIndex = 52;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // cboPesquisa
            this.cboPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.cboPesquisa, 5);
            this.cboPesquisa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesquisa.FormattingEnabled = true;
            this.cboPesquisa.Location = new System.Drawing.Point(463, 3);
            this.cboPesquisa.Name = "cboPesquisa";
            this.cboPesquisa.Size = new System.Drawing.Size(569, 25);
            this.cboPesquisa.TabIndex = 10;
            this.cboPesquisa.SelectedIndexChanged += new System.EventHandler(this.cboPesquisa_SelectedIndexChanged);
            // btnExportar
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportar.Enabled = false;
            this.btnExportar.Location = new System.Drawing.Point(691, 398);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(113, 39);
            this.btnExportar.TabIndex = 54;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // btnExtrair
            this.btnExtrair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExtrair.Location = new System.Drawing.Point(576, 398);
            this.btnExtrair.Margin = new System.Windows.Forms.Padding(1);
            this.btnExtrair.Name = "btnExtrair";
            this.btnExtrair.Size = new System.Drawing.Size(113, 39);
            this.btnExtrair.TabIndex = 53;
            this.btnExtrair.Text = "Extrair";
            this.btnExtrair.UseVisualStyleBackColor = true;
            this.btnExtrair.Click += new System.EventHandler(this.btnExtrair_Click);
            // labElemento
            this.labElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElemento.AutoSize = true;
            this.labElemento.Location = new System.Drawing.Point(3, 5);
            this.labElemento.Margin = new System.Windows.Forms.Padding(3);
            this.labElemento.Name = "labElemento";
            this.labElemento.Size = new System.Drawing.Size(109, 17);
            this.labElemento.TabIndex = 1;
            this.labElemento.Text = "Sigla Elemento:";
            this.labElemento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cboTipoElemento
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.cboTipoElemento, 2);
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.FormattingEnabled = true;
            this.cboTipoElemento.Location = new System.Drawing.Point(118, 3);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(224, 25);
            this.cboTipoElemento.TabIndex = 2;
            this.cboTipoElemento.SelectedIndexChanged += new System.EventHandler(this.cboTipoElemento_SelectedIndexChanged);
            // labDataExtracao
            this.labDataExtracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDataExtracao.AutoSize = true;
            this.labDataExtracao.Location = new System.Drawing.Point(3, 32);
            this.labDataExtracao.Margin = new System.Windows.Forms.Padding(3);
            this.labDataExtracao.Name = "labDataExtracao";
            this.labDataExtracao.Size = new System.Drawing.Size(109, 17);
            this.labDataExtracao.TabIndex = 18;
            this.labDataExtracao.Text = "Extraído em:";
            this.labDataExtracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tblHistoricoPesquisa
            this.tblHistoricoPesquisa.ColumnCount = 10;
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.999363F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00256F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00256F));
            this.tblHistoricoPesquisa.Controls.Add(this.btnRetornar, 9, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnFiltrar, 1, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExportar, 6, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExtrair, 5, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.labElemento, 0, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.cboTipoElemento, 1, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labDataExtracao, 0, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.txtDataExtracao, 1, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.btnImprimir, 8, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.txtPalavra, 0, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExcel, 7, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.labObserva, 0, 9);
            this.tblHistoricoPesquisa.Controls.Add(this.labPesquisa, 3, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.cboPesquisa, 4, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labQtdElementos, 9, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labAtributo, 3, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.cboAtributo, 4, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.dtgExtracaoPesquisa, 0, 2);
            this.tblHistoricoPesquisa.Controls.Add(this.btnResumo, 3, 10);
            this.tblHistoricoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHistoricoPesquisa.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblHistoricoPesquisa.ForeColor = System.Drawing.Color.Navy;
            this.tblHistoricoPesquisa.Location = new System.Drawing.Point(0, 56);
            this.tblHistoricoPesquisa.Name = "tblHistoricoPesquisa";
            this.tblHistoricoPesquisa.RowCount = 11;
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.216974F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.216975F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.146873F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.146873F));
            this.tblHistoricoPesquisa.Size = new System.Drawing.Size(1153, 438);
            this.tblHistoricoPesquisa.TabIndex = 35;
            // txtDataExtracao
            this.txtDataExtracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.txtDataExtracao, 2);
            this.txtDataExtracao.Location = new System.Drawing.Point(118, 30);
            this.txtDataExtracao.Name = "txtDataExtracao";
            this.txtDataExtracao.ReadOnly = true;
            this.txtDataExtracao.Size = new System.Drawing.Size(224, 23);
            this.txtDataExtracao.TabIndex = 8;
            this.txtDataExtracao.TabStop = false;
            // btnImprimir
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Location = new System.Drawing.Point(921, 398);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(113, 39);
            this.btnImprimir.TabIndex = 56;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // txtPalavra
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(3, 406);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(109, 23);
            this.txtPalavra.TabIndex = 51;
            // btnExcel
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.Enabled = false;
            this.btnExcel.Location = new System.Drawing.Point(806, 398);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(113, 39);
            this.btnExcel.TabIndex = 55;
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // labObserva
            this.tblHistoricoPesquisa.SetColumnSpan(this.labObserva, 10);
            this.labObserva.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObserva.Location = new System.Drawing.Point(3, 365);
            this.labObserva.Multiline = true;
            this.labObserva.Name = "labObserva";
            this.labObserva.ReadOnly = true;
            this.labObserva.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labObserva.Size = new System.Drawing.Size(1147, 29);
            this.labObserva.TabIndex = 22;
            this.labObserva.TabStop = false;
            this.labObserva.DoubleClick += new System.EventHandler(this.labObserva_DoubleClick);
            // labPesquisa
            this.labPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(348, 5);
            this.labPesquisa.Margin = new System.Windows.Forms.Padding(3);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(109, 17);
            this.labPesquisa.TabIndex = 8;
            this.labPesquisa.Text = "Pesquisa:*";
            this.labPesquisa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labQtdElementos
            this.labQtdElementos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labQtdElementos.AutoSize = true;
            this.labQtdElementos.Location = new System.Drawing.Point(1038, 5);
            this.labQtdElementos.Name = "labQtdElementos";
            this.labQtdElementos.Size = new System.Drawing.Size(112, 17);
            this.labQtdElementos.TabIndex = 21;
            this.labQtdElementos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labAtributo
            this.labAtributo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labAtributo.AutoSize = true;
            this.labAtributo.Location = new System.Drawing.Point(348, 30);
            this.labAtributo.Margin = new System.Windows.Forms.Padding(3);
            this.labAtributo.Name = "labAtributo";
            this.labAtributo.Size = new System.Drawing.Size(109, 21);
            this.labAtributo.TabIndex = 58;
            this.labAtributo.Text = "Atributo:";
            this.labAtributo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // cboAtributo
            this.cboAtributo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.cboAtributo, 5);
            this.cboAtributo.DisplayMember = "txtItem";
            this.cboAtributo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtributo.FormattingEnabled = true;
            this.cboAtributo.Location = new System.Drawing.Point(463, 30);
            this.cboAtributo.Name = "cboAtributo";
            this.cboAtributo.Size = new System.Drawing.Size(569, 25);
            this.cboAtributo.TabIndex = 59;
            this.cboAtributo.ValueMember = "codItem";
            this.cboAtributo.SelectedIndexChanged += new System.EventHandler(this.cboAtributo_SelectedIndexChanged);
            // dtgExtracaoPesquisa
            this.dtgExtracaoPesquisa.AllowUserToAddRows = false;
            this.dtgExtracaoPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgExtracaoPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ordem,
            this.codElemento,
            this.nomeElemento,
            this.nomAtributo,
            this.codCodigo,
            this.txtDescricao,
            this.valAtributo,
            this.codAtributo});
            this.tblHistoricoPesquisa.SetColumnSpan(this.dtgExtracaoPesquisa, 10);
            this.dtgExtracaoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgExtracaoPesquisa.Location = new System.Drawing.Point(3, 57);
            this.dtgExtracaoPesquisa.Name = "dtgExtracaoPesquisa";
            this.dtgExtracaoPesquisa.ReadOnly = true;
            this.tblHistoricoPesquisa.SetRowSpan(this.dtgExtracaoPesquisa, 7);
            this.dtgExtracaoPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgExtracaoPesquisa.Size = new System.Drawing.Size(1147, 302);
            this.dtgExtracaoPesquisa.TabIndex = 60;
            this.dtgExtracaoPesquisa.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgExtracaoPesquisa_Scroll);
            // Ordem
            this.Ordem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Ordem.DataPropertyName = "Ordem";
            dataGridViewCellStyle1.Format = "000000";
            this.Ordem.DefaultCellStyle = dataGridViewCellStyle1;
            this.Ordem.HeaderText = "Ordem";
            this.Ordem.Name = "Ordem";
            this.Ordem.ReadOnly = true;
            this.Ordem.Width = 78;
            // codElemento
            this.codElemento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codElemento.DataPropertyName = "codElemento";
            this.codElemento.HeaderText = "Elemento*";
            this.codElemento.Name = "codElemento";
            this.codElemento.ReadOnly = true;
            // nomeElemento
            this.nomeElemento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nomeElemento.DataPropertyName = "nomeElemento";
            this.nomeElemento.HeaderText = "Nome*";
            this.nomeElemento.Name = "nomeElemento";
            this.nomeElemento.ReadOnly = true;
            // nomAtributo
            this.nomAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.nomAtributo.DataPropertyName = "nomAtributo";
            this.nomAtributo.HeaderText = "Atributo";
            this.nomAtributo.Name = "nomAtributo";
            this.nomAtributo.ReadOnly = true;
            this.nomAtributo.Width = 85;
            // codCodigo
            this.codCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codCodigo.DataPropertyName = "codCodigo";
            this.codCodigo.HeaderText = "Código";
            this.codCodigo.Name = "codCodigo";
            this.codCodigo.ReadOnly = true;
            this.codCodigo.Width = 83;
            // txtDescricao
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Width = 97;
            // valAtributo
            this.valAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.valAtributo.DataPropertyName = "valAtributo";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.valAtributo.DefaultCellStyle = dataGridViewCellStyle2;
            this.valAtributo.HeaderText = "Valor";
            this.valAtributo.Name = "valAtributo";
            this.valAtributo.ReadOnly = true;
            this.valAtributo.Width = 67;
            // codAtributo
            this.codAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codAtributo.DataPropertyName = "codAtributo";
            this.codAtributo.HeaderText = "ID";
            this.codAtributo.Name = "codAtributo";
            this.codAtributo.ReadOnly = true;
            this.codAtributo.Visible = false;
            // btnResumo
            this.btnResumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnResumo.Location = new System.Drawing.Point(346, 398);
            this.btnResumo.Margin = new System.Windows.Forms.Padding(1);
            this.btnResumo.Name = "btnResumo";
            this.btnResumo.Size = new System.Drawing.Size(113, 39);
            this.btnResumo.TabIndex = 61;
            this.btnResumo.Text = "Resumo";
            this.btnResumo.UseVisualStyleBackColor = true;
            this.btnResumo.Visible = false;
            this.btnResumo.Click += new System.EventHandler(this.btnResumo_Click);
            // codOperacaoDataGridViewTextBoxColumn
            this.codOperacaoDataGridViewTextBoxColumn.DataPropertyName = "codOperacao";
            this.codOperacaoDataGridViewTextBoxColumn.HeaderText = "codOperacao";
            this.codOperacaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codOperacaoDataGridViewTextBoxColumn.Name = "codOperacaoDataGridViewTextBoxColumn";
            this.codOperacaoDataGridViewTextBoxColumn.Width = 125;
            // txtDescricaoDataGridViewTextBoxColumn1
            this.txtDescricaoDataGridViewTextBoxColumn1.DataPropertyName = "txtDescricao";
            this.txtDescricaoDataGridViewTextBoxColumn1.HeaderText = "txtDescricao";
            this.txtDescricaoDataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.txtDescricaoDataGridViewTextBoxColumn1.Name = "txtDescricaoDataGridViewTextBoxColumn1";
            this.txtDescricaoDataGridViewTextBoxColumn1.Width = 125;
            // codTipoElementoDataGridViewTextBoxColumn
            this.codTipoElementoDataGridViewTextBoxColumn.DataPropertyName = "codTipoElemento";
            this.codTipoElementoDataGridViewTextBoxColumn.HeaderText = "codTipoElemento";
            this.codTipoElementoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codTipoElementoDataGridViewTextBoxColumn.Name = "codTipoElementoDataGridViewTextBoxColumn";
            this.codTipoElementoDataGridViewTextBoxColumn.Width = 125;
            // codUsuarioDesignadoDataGridViewTextBoxColumn
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.DataPropertyName = "codUsuarioDesignado";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.HeaderText = "codUsuarioDesignado";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.Name = "codUsuarioDesignadoDataGridViewTextBoxColumn";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.Width = 125;
            // indSituacaoDataGridViewTextBoxColumn
            this.indSituacaoDataGridViewTextBoxColumn.DataPropertyName = "indSituacao";
            this.indSituacaoDataGridViewTextBoxColumn.HeaderText = "indSituacao";
            this.indSituacaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.indSituacaoDataGridViewTextBoxColumn.Name = "indSituacaoDataGridViewTextBoxColumn";
            this.indSituacaoDataGridViewTextBoxColumn.Width = 125;
            // txtSQLDataGridViewTextBoxColumn
            this.txtSQLDataGridViewTextBoxColumn.DataPropertyName = "txtSQL";
            this.txtSQLDataGridViewTextBoxColumn.HeaderText = "txtSQL";
            this.txtSQLDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.txtSQLDataGridViewTextBoxColumn.Name = "txtSQLDataGridViewTextBoxColumn";
            this.txtSQLDataGridViewTextBoxColumn.Width = 125;
            // datSelecaoDataGridViewTextBoxColumn
            this.datSelecaoDataGridViewTextBoxColumn.DataPropertyName = "datSelecao";
            this.datSelecaoDataGridViewTextBoxColumn.HeaderText = "datSelecao";
            this.datSelecaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.datSelecaoDataGridViewTextBoxColumn.Name = "datSelecaoDataGridViewTextBoxColumn";
            this.datSelecaoDataGridViewTextBoxColumn.Width = 125;
            // codPesquisaDataGridViewTextBoxColumn1
            this.codPesquisaDataGridViewTextBoxColumn1.DataPropertyName = "codPesquisa";
            this.codPesquisaDataGridViewTextBoxColumn1.HeaderText = "codPesquisa";
            this.codPesquisaDataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.codPesquisaDataGridViewTextBoxColumn1.Name = "codPesquisaDataGridViewTextBoxColumn1";
            this.codPesquisaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.codPesquisaDataGridViewTextBoxColumn1.Width = 125;
            // labFuncionalidade
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(12, 20);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1129, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "EXTRAÇÃO DA PESQUISA";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tblSuperior
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.442724F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblSuperior.ForeColor = System.Drawing.Color.Navy;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(12);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1153, 56);
            this.tblSuperior.TabIndex = 36;
            // fmExtracaoPesquisa
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1153, 494);
            this.Controls.Add(this.tblHistoricoPesquisa);
            this.Controls.Add(this.tblSuperior);
            this.Name = "fmExtracaoPesquisa";
            this.Text = "fmExtracaoPesquisa";
            this.Load += new System.EventHandler(this.fmExtracaoPesquisa_Load);
            this.tblHistoricoPesquisa.ResumeLayout(false);
            this.tblHistoricoPesquisa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExtracaoPesquisa)).EndInit();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.TableLayoutPanel tblHistoricoPesquisa;
        private System.Windows.Forms.ComboBox cboPesquisa;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnExtrair;
        private System.Windows.Forms.Label labElemento;
        private System.Windows.Forms.ComboBox cboTipoElemento;
        private System.Windows.Forms.Label labDataExtracao;
        private System.Windows.Forms.TextBox txtDataExtracao;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TextBox txtPalavra;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Label labPesquisa;
        private System.Windows.Forms.Label labQtdElementos;
        private System.Windows.Forms.TextBox labObserva;
        private System.Windows.Forms.DataGridViewTextBoxColumn codOperacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTipoElementoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUsuarioDesignadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSQLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn datSelecaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPesquisaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Label labAtributo;
        private System.Windows.Forms.ComboBox cboAtributo;
        private System.Windows.Forms.DataGridView dtgExtracaoPesquisa;
        private System.Windows.Forms.Button btnResumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ordem;
        private System.Windows.Forms.DataGridViewTextBoxColumn codElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomeElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn valAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAtributo;
    }
}
