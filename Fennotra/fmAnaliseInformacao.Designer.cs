namespace Fennotra
{
    partial class fmAnaliseInformacao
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
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.tblAnaliseInformacao = new System.Windows.Forms.TableLayoutPanel();
            this.txtPesquisaBase = new System.Windows.Forms.TextBox();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.cboTema = new System.Windows.Forms.ComboBox();
            this.dtgSelecao = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDimensao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgdetalhe = new System.Windows.Forms.DataGridView();
            this.colRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indPerReg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indPerEle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNomePesquisa = new System.Windows.Forms.TextBox();
            this.cboPesquisaBase = new System.Windows.Forms.ComboBox();
            this.cboHiperTema = new System.Windows.Forms.ComboBox();
            this.btnExibirQuem = new System.Windows.Forms.Button();
            this.chbDetalhe = new System.Windows.Forms.CheckBox();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.btnGrafico = new System.Windows.Forms.Button();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.btnPesquisaBase = new System.Windows.Forms.Button();
            this.labObservacao = new System.Windows.Forms.TextBox();
            this.labObservacaoDetalhe = new System.Windows.Forms.TextBox();
            this.labQtdAtual = new System.Windows.Forms.Label();
            this.labQtdBase = new System.Windows.Forms.Label();
            this.chbPesquisaBase = new System.Windows.Forms.CheckBox();
            this.chbTema = new System.Windows.Forms.CheckBox();
            this.chbHiperTema = new System.Windows.Forms.CheckBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.labTipoElemento = new System.Windows.Forms.Label();
            this.btnAlterar = new System.Windows.Forms.Button();
            this.tblSuperior.SuspendLayout();
            this.tblAnaliseInformacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSelecao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgdetalhe)).BeginInit();
            this.SuspendLayout();
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(12, 14);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1379, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Análise de Informação";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.442724F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(12);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1403, 45);
            this.tblSuperior.TabIndex = 0;
            // 
            // tblAnaliseInformacao
            // 
            this.tblAnaliseInformacao.ColumnCount = 10;
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tblAnaliseInformacao.Controls.Add(this.txtPesquisaBase, 5, 2);
            this.tblAnaliseInformacao.Controls.Add(this.cboTipoElemento, 1, 0);
            this.tblAnaliseInformacao.Controls.Add(this.cboTema, 1, 2);
            this.tblAnaliseInformacao.Controls.Add(this.dtgSelecao, 0, 4);
            this.tblAnaliseInformacao.Controls.Add(this.dtgdetalhe, 5, 4);
            this.tblAnaliseInformacao.Controls.Add(this.txtNomePesquisa, 5, 0);
            this.tblAnaliseInformacao.Controls.Add(this.cboPesquisaBase, 1, 1);
            this.tblAnaliseInformacao.Controls.Add(this.cboHiperTema, 1, 3);
            this.tblAnaliseInformacao.Controls.Add(this.btnExibirQuem, 10, 0);
            this.tblAnaliseInformacao.Controls.Add(this.chbDetalhe, 10, 17);
            this.tblAnaliseInformacao.Controls.Add(this.btnRetornar, 10, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnSalvar, 7, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnLimpar, 5, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnExcluir, 4, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnImprimir, 8, 18);
            this.tblAnaliseInformacao.Controls.Add(this.txtPalavra, 0, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnFiltrar, 1, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnGrafico, 3, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnSelecionar, 2, 18);
            this.tblAnaliseInformacao.Controls.Add(this.btnPesquisaBase, 10, 2);
            this.tblAnaliseInformacao.Controls.Add(this.labObservacao, 0, 17);
            this.tblAnaliseInformacao.Controls.Add(this.labObservacaoDetalhe, 5, 17);
            this.tblAnaliseInformacao.Controls.Add(this.labQtdAtual, 10, 1);
            this.tblAnaliseInformacao.Controls.Add(this.labQtdBase, 10, 3);
            this.tblAnaliseInformacao.Controls.Add(this.chbPesquisaBase, 0, 1);
            this.tblAnaliseInformacao.Controls.Add(this.chbTema, 0, 2);
            this.tblAnaliseInformacao.Controls.Add(this.chbHiperTema, 0, 3);
            this.tblAnaliseInformacao.Controls.Add(this.btnExportar, 9, 18);
            this.tblAnaliseInformacao.Controls.Add(this.labTipoElemento, 0, 0);
            this.tblAnaliseInformacao.Controls.Add(this.btnAlterar, 6, 18);
            this.tblAnaliseInformacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAnaliseInformacao.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tblAnaliseInformacao.Location = new System.Drawing.Point(0, 45);
            this.tblAnaliseInformacao.Margin = new System.Windows.Forms.Padding(4);
            this.tblAnaliseInformacao.Name = "tblAnaliseInformacao";
            this.tblAnaliseInformacao.RowCount = 19;
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.990019F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.584831F));
            this.tblAnaliseInformacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.584831F));
            this.tblAnaliseInformacao.Size = new System.Drawing.Size(1403, 631);
            this.tblAnaliseInformacao.TabIndex = 0;
            // 
            // txtPesquisaBase
            // 
            this.tblAnaliseInformacao.SetColumnSpan(this.txtPesquisaBase, 5);
            this.txtPesquisaBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPesquisaBase.Location = new System.Drawing.Point(638, 65);
            this.txtPesquisaBase.Multiline = true;
            this.txtPesquisaBase.Name = "txtPesquisaBase";
            this.txtPesquisaBase.ReadOnly = true;
            this.tblAnaliseInformacao.SetRowSpan(this.txtPesquisaBase, 2);
            this.txtPesquisaBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPesquisaBase.Size = new System.Drawing.Size(629, 56);
            this.txtPesquisaBase.TabIndex = 3;
            this.txtPesquisaBase.TabStop = false;
            this.txtPesquisaBase.DoubleClick += new System.EventHandler(this.txtPesquisaBase_DoubleClick);
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAnaliseInformacao.SetColumnSpan(this.cboTipoElemento, 4);
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.FormattingEnabled = true;
            this.cboTipoElemento.Location = new System.Drawing.Point(130, 5);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(502, 25);
            this.cboTipoElemento.TabIndex = 1;
            this.cboTipoElemento.SelectedIndexChanged += new System.EventHandler(this.cboTipoElemento_SelectedIndexChanged);
            this.cboTipoElemento.Click += new System.EventHandler(this.cboTipoElemento_Click);
            // 
            // cboTema
            // 
            this.cboTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAnaliseInformacao.SetColumnSpan(this.cboTema, 4);
            this.cboTema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTema.FormattingEnabled = true;
            this.cboTema.Location = new System.Drawing.Point(130, 67);
            this.cboTema.Name = "cboTema";
            this.cboTema.Size = new System.Drawing.Size(502, 25);
            this.cboTema.TabIndex = 5;
            this.cboTema.SelectedIndexChanged += new System.EventHandler(this.cboTema_SelectedIndexChanged);
            this.cboTema.Click += new System.EventHandler(this.cboTema_Click);
            // 
            // dtgSelecao
            // 
            this.dtgSelecao.AllowUserToAddRows = false;
            this.dtgSelecao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgSelecao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.operacao,
            this.codAtributo,
            this.indClasse,
            this.codDimensao});
            this.tblAnaliseInformacao.SetColumnSpan(this.dtgSelecao, 5);
            this.dtgSelecao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgSelecao.Location = new System.Drawing.Point(3, 127);
            this.dtgSelecao.MultiSelect = false;
            this.dtgSelecao.Name = "dtgSelecao";
            this.dtgSelecao.ReadOnly = true;
            this.tblAnaliseInformacao.SetRowSpan(this.dtgSelecao, 13);
            this.dtgSelecao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgSelecao.Size = new System.Drawing.Size(629, 397);
            this.dtgSelecao.TabIndex = 14;
            this.dtgSelecao.TabStop = false;
            this.dtgSelecao.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgSelecionar_CellContentClick);
            this.dtgSelecao.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgSelecao_Scroll);
            this.dtgSelecao.SelectionChanged += new System.EventHandler(this.dtgDimensao_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Selecione:";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // operacao
            // 
            this.operacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.operacao.DataPropertyName = "operacao";
            this.operacao.HeaderText = "OP";
            this.operacao.Name = "operacao";
            this.operacao.ReadOnly = true;
            this.operacao.Visible = false;
            // 
            // codAtributo
            // 
            this.codAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.codAtributo.DataPropertyName = "codAtributo";
            this.codAtributo.HeaderText = "codAtributo";
            this.codAtributo.Name = "codAtributo";
            this.codAtributo.ReadOnly = true;
            this.codAtributo.Visible = false;
            // 
            // indClasse
            // 
            this.indClasse.DataPropertyName = "indClasse";
            this.indClasse.HeaderText = "indClasse";
            this.indClasse.Name = "indClasse";
            this.indClasse.ReadOnly = true;
            this.indClasse.Visible = false;
            // 
            // codDimensao
            // 
            this.codDimensao.DataPropertyName = "codDimensao";
            this.codDimensao.HeaderText = "codDimensao";
            this.codDimensao.Name = "codDimensao";
            this.codDimensao.ReadOnly = true;
            this.codDimensao.Visible = false;
            // 
            // dtgdetalhe
            // 
            this.dtgdetalhe.AllowUserToAddRows = false;
            this.dtgdetalhe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgdetalhe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRegistro,
            this.colElemento,
            this.colCodigo,
            this.colDescricao,
            this.colAtributo,
            this.indTipo,
            this.indPerReg,
            this.indPerEle});
            this.tblAnaliseInformacao.SetColumnSpan(this.dtgdetalhe, 6);
            this.dtgdetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgdetalhe.Location = new System.Drawing.Point(638, 127);
            this.dtgdetalhe.MultiSelect = false;
            this.dtgdetalhe.Name = "dtgdetalhe";
            this.dtgdetalhe.ReadOnly = true;
            this.tblAnaliseInformacao.SetRowSpan(this.dtgdetalhe, 13);
            this.dtgdetalhe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgdetalhe.Size = new System.Drawing.Size(762, 397);
            this.dtgdetalhe.TabIndex = 15;
            this.dtgdetalhe.TabStop = false;
            this.dtgdetalhe.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgdetalhe_CellContentClick);
            this.dtgdetalhe.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgdetalhe_Scroll);
            this.dtgdetalhe.SelectionChanged += new System.EventHandler(this.dtgdetalhe_SelectionChanged);
            // 
            // colRegistro
            // 
            this.colRegistro.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colRegistro.DataPropertyName = "colRegistro";
            this.colRegistro.HeaderText = "Registros";
            this.colRegistro.Name = "colRegistro";
            this.colRegistro.ReadOnly = true;
            this.colRegistro.Width = 89;
            // 
            // colElemento
            // 
            this.colElemento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colElemento.DataPropertyName = "colElemento";
            this.colElemento.HeaderText = "Elementos";
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            this.colElemento.Width = 99;
            // 
            // colCodigo
            // 
            this.colCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCodigo.DataPropertyName = "colCodigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 83;
            // 
            // colDescricao
            // 
            this.colDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescricao.DataPropertyName = "colDescricao";
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            // 
            // colAtributo
            // 
            this.colAtributo.DataPropertyName = "colAtributo";
            this.colAtributo.HeaderText = "Atributo";
            this.colAtributo.Name = "colAtributo";
            this.colAtributo.ReadOnly = true;
            this.colAtributo.Visible = false;
            // 
            // indTipo
            // 
            this.indTipo.DataPropertyName = "indTipo";
            this.indTipo.HeaderText = "indTipo";
            this.indTipo.Name = "indTipo";
            this.indTipo.ReadOnly = true;
            this.indTipo.Visible = false;
            // 
            // indPerReg
            // 
            this.indPerReg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.indPerReg.DataPropertyName = "indPerReg";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.indPerReg.DefaultCellStyle = dataGridViewCellStyle1;
            this.indPerReg.HeaderText = "% R";
            this.indPerReg.Name = "indPerReg";
            this.indPerReg.ReadOnly = true;
            this.indPerReg.Width = 55;
            // 
            // indPerEle
            // 
            this.indPerEle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.indPerEle.DataPropertyName = "indPerEle";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.indPerEle.DefaultCellStyle = dataGridViewCellStyle2;
            this.indPerEle.HeaderText = "% E";
            this.indPerEle.Name = "indPerEle";
            this.indPerEle.ReadOnly = true;
            this.indPerEle.Width = 54;
            // 
            // txtNomePesquisa
            // 
            this.tblAnaliseInformacao.SetColumnSpan(this.txtNomePesquisa, 5);
            this.txtNomePesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNomePesquisa.Location = new System.Drawing.Point(638, 3);
            this.txtNomePesquisa.Multiline = true;
            this.txtNomePesquisa.Name = "txtNomePesquisa";
            this.tblAnaliseInformacao.SetRowSpan(this.txtNomePesquisa, 2);
            this.txtNomePesquisa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNomePesquisa.Size = new System.Drawing.Size(629, 56);
            this.txtNomePesquisa.TabIndex = 8;
            // 
            // cboPesquisaBase
            // 
            this.tblAnaliseInformacao.SetColumnSpan(this.cboPesquisaBase, 4);
            this.cboPesquisaBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPesquisaBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesquisaBase.FormattingEnabled = true;
            this.cboPesquisaBase.Location = new System.Drawing.Point(130, 34);
            this.cboPesquisaBase.Name = "cboPesquisaBase";
            this.cboPesquisaBase.Size = new System.Drawing.Size(502, 25);
            this.cboPesquisaBase.TabIndex = 3;
            this.cboPesquisaBase.SelectedIndexChanged += new System.EventHandler(this.cboPesquisaBase_SelectedIndexChanged);
            this.cboPesquisaBase.Click += new System.EventHandler(this.cboPesquisaBase_Click);
            // 
            // cboHiperTema
            // 
            this.tblAnaliseInformacao.SetColumnSpan(this.cboHiperTema, 4);
            this.cboHiperTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboHiperTema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHiperTema.FormattingEnabled = true;
            this.cboHiperTema.Location = new System.Drawing.Point(130, 96);
            this.cboHiperTema.Name = "cboHiperTema";
            this.cboHiperTema.Size = new System.Drawing.Size(502, 25);
            this.cboHiperTema.TabIndex = 7;
            this.cboHiperTema.SelectedIndexChanged += new System.EventHandler(this.cboHiperTema_SelectedIndexChanged);
            this.cboHiperTema.Click += new System.EventHandler(this.cboHiperTema_Click);
            // 
            // btnExibirQuem
            // 
            this.btnExibirQuem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExibirQuem.Enabled = false;
            this.btnExibirQuem.Location = new System.Drawing.Point(1271, 1);
            this.btnExibirQuem.Margin = new System.Windows.Forms.Padding(1);
            this.btnExibirQuem.Name = "btnExibirQuem";
            this.btnExibirQuem.Size = new System.Drawing.Size(131, 29);
            this.btnExibirQuem.TabIndex = 40;
            this.btnExibirQuem.Text = "Pesquisa Atual";
            this.btnExibirQuem.UseVisualStyleBackColor = true;
            this.btnExibirQuem.Click += new System.EventHandler(this.btnExibirQuem_Click);
            // 
            // chbDetalhe
            // 
            this.chbDetalhe.AutoSize = true;
            this.chbDetalhe.Checked = true;
            this.chbDetalhe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbDetalhe.Location = new System.Drawing.Point(1271, 528);
            this.chbDetalhe.Margin = new System.Windows.Forms.Padding(1);
            this.chbDetalhe.Name = "chbDetalhe";
            this.chbDetalhe.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbDetalhe.Size = new System.Drawing.Size(131, 45);
            this.chbDetalhe.TabIndex = 18;
            this.chbDetalhe.Text = "Detalhado";
            this.chbDetalhe.UseVisualStyleBackColor = true;
            this.chbDetalhe.CheckedChanged += new System.EventHandler(this.chbDetalhe_CheckedChanged);
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(1271, 575);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(131, 55);
            this.btnRetornar.TabIndex = 38;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(890, 575);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(125, 55);
            this.btnSalvar.TabIndex = 35;
            this.btnSalvar.Text = "Salvar Pesquisa";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLimpar.Location = new System.Drawing.Point(636, 575);
            this.btnLimpar.Margin = new System.Windows.Forms.Padding(1);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(125, 55);
            this.btnLimpar.TabIndex = 34;
            this.btnLimpar.Text = "Nova Pesquisa";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcluir.Enabled = false;
            this.btnExcluir.Location = new System.Drawing.Point(509, 575);
            this.btnExcluir.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(125, 55);
            this.btnExcluir.TabIndex = 33;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Location = new System.Drawing.Point(1017, 575);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(125, 55);
            this.btnImprimir.TabIndex = 36;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(1, 591);
            this.txtPalavra.Margin = new System.Windows.Forms.Padding(1);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(125, 23);
            this.txtPalavra.TabIndex = 29;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(128, 575);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(125, 55);
            this.btnFiltrar.TabIndex = 30;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // btnGrafico
            // 
            this.btnGrafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrafico.Location = new System.Drawing.Point(382, 575);
            this.btnGrafico.Margin = new System.Windows.Forms.Padding(1);
            this.btnGrafico.Name = "btnGrafico";
            this.btnGrafico.Size = new System.Drawing.Size(125, 55);
            this.btnGrafico.TabIndex = 32;
            this.btnGrafico.Text = "Gráfico";
            this.btnGrafico.UseVisualStyleBackColor = true;
            this.btnGrafico.Click += new System.EventHandler(this.btnGrafico_Click);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(255, 575);
            this.btnSelecionar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(125, 55);
            this.btnSelecionar.TabIndex = 31;
            this.btnSelecionar.Text = "Selecionar";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // btnPesquisaBase
            // 
            this.btnPesquisaBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPesquisaBase.Enabled = false;
            this.btnPesquisaBase.Location = new System.Drawing.Point(1271, 63);
            this.btnPesquisaBase.Margin = new System.Windows.Forms.Padding(1);
            this.btnPesquisaBase.Name = "btnPesquisaBase";
            this.btnPesquisaBase.Size = new System.Drawing.Size(131, 29);
            this.btnPesquisaBase.TabIndex = 41;
            this.btnPesquisaBase.Text = "Pesquisa Base";
            this.btnPesquisaBase.UseVisualStyleBackColor = true;
            this.btnPesquisaBase.Click += new System.EventHandler(this.btnPesquisaBase_Click);
            // 
            // labObservacao
            // 
            this.tblAnaliseInformacao.SetColumnSpan(this.labObservacao, 5);
            this.labObservacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObservacao.Location = new System.Drawing.Point(3, 530);
            this.labObservacao.Multiline = true;
            this.labObservacao.Name = "labObservacao";
            this.labObservacao.ReadOnly = true;
            this.labObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labObservacao.Size = new System.Drawing.Size(629, 41);
            this.labObservacao.TabIndex = 32;
            this.labObservacao.TabStop = false;
            this.labObservacao.DoubleClick += new System.EventHandler(this.labObservacao_DoubleClick);
            // 
            // labObservacaoDetalhe
            // 
            this.tblAnaliseInformacao.SetColumnSpan(this.labObservacaoDetalhe, 5);
            this.labObservacaoDetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObservacaoDetalhe.Location = new System.Drawing.Point(638, 530);
            this.labObservacaoDetalhe.Multiline = true;
            this.labObservacaoDetalhe.Name = "labObservacaoDetalhe";
            this.labObservacaoDetalhe.ReadOnly = true;
            this.labObservacaoDetalhe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labObservacaoDetalhe.Size = new System.Drawing.Size(629, 41);
            this.labObservacaoDetalhe.TabIndex = 33;
            this.labObservacaoDetalhe.TabStop = false;
            this.labObservacaoDetalhe.DoubleClick += new System.EventHandler(this.labObservacaoDetalhe_DoubleClick);
            // 
            // labQtdAtual
            // 
            this.labQtdAtual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labQtdAtual.AutoSize = true;
            this.labQtdAtual.Location = new System.Drawing.Point(1273, 38);
            this.labQtdAtual.Name = "labQtdAtual";
            this.labQtdAtual.Size = new System.Drawing.Size(127, 17);
            this.labQtdAtual.TabIndex = 35;
            this.labQtdAtual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labQtdBase
            // 
            this.labQtdBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labQtdBase.AutoSize = true;
            this.labQtdBase.Location = new System.Drawing.Point(1273, 100);
            this.labQtdBase.Name = "labQtdBase";
            this.labQtdBase.Size = new System.Drawing.Size(127, 17);
            this.labQtdBase.TabIndex = 36;
            this.labQtdBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbPesquisaBase
            // 
            this.chbPesquisaBase.AutoSize = true;
            this.chbPesquisaBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbPesquisaBase.Location = new System.Drawing.Point(3, 34);
            this.chbPesquisaBase.Name = "chbPesquisaBase";
            this.chbPesquisaBase.Size = new System.Drawing.Size(121, 25);
            this.chbPesquisaBase.TabIndex = 41;
            this.chbPesquisaBase.Text = "Pesquisa Base*:";
            this.chbPesquisaBase.UseVisualStyleBackColor = true;
            // 
            // chbTema
            // 
            this.chbTema.AutoSize = true;
            this.chbTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbTema.Location = new System.Drawing.Point(3, 65);
            this.chbTema.Name = "chbTema";
            this.chbTema.Size = new System.Drawing.Size(121, 25);
            this.chbTema.TabIndex = 42;
            this.chbTema.Text = "Tema*:";
            this.chbTema.UseVisualStyleBackColor = true;
            // 
            // chbHiperTema
            // 
            this.chbHiperTema.AutoSize = true;
            this.chbHiperTema.Location = new System.Drawing.Point(3, 96);
            this.chbHiperTema.Name = "chbHiperTema";
            this.chbHiperTema.Size = new System.Drawing.Size(109, 21);
            this.chbHiperTema.TabIndex = 43;
            this.chbHiperTema.Text = "Hiper Tema*:";
            this.chbHiperTema.UseVisualStyleBackColor = true;
            // 
            // btnExportar
            // 
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportar.Location = new System.Drawing.Point(1144, 575);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(125, 55);
            this.btnExportar.TabIndex = 37;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // labTipoElemento
            // 
            this.labTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElemento.AutoSize = true;
            this.labTipoElemento.Location = new System.Drawing.Point(5, 7);
            this.labTipoElemento.Margin = new System.Windows.Forms.Padding(5);
            this.labTipoElemento.Name = "labTipoElemento";
            this.labTipoElemento.Size = new System.Drawing.Size(117, 17);
            this.labTipoElemento.TabIndex = 0;
            this.labTipoElemento.Text = "Sigla Elemento:";
            this.labTipoElemento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAlterar
            // 
            this.btnAlterar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAlterar.Location = new System.Drawing.Point(763, 575);
            this.btnAlterar.Margin = new System.Windows.Forms.Padding(1);
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(125, 55);
            this.btnAlterar.TabIndex = 44;
            this.btnAlterar.Text = "Alterar";
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // fmAnaliseInformacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1403, 676);
            this.Controls.Add(this.tblAnaliseInformacao);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmAnaliseInformacao";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmAnaliseInformacao_FormClosing);
            this.Load += new System.EventHandler(this.fmAnaliseInformacao_Load);
            this.Resize += new System.EventHandler(this.fmAnaliseInformacao_Resize);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblAnaliseInformacao.ResumeLayout(false);
            this.tblAnaliseInformacao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSelecao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgdetalhe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.TableLayoutPanel tblAnaliseInformacao;
        private System.Windows.Forms.Label labTipoElemento;
        private System.Windows.Forms.ComboBox cboTipoElemento;
        private System.Windows.Forms.TextBox txtPesquisaBase;
        private System.Windows.Forms.ComboBox cboTema;
        private System.Windows.Forms.DataGridView dtgSelecao;
        private System.Windows.Forms.DataGridView dtgdetalhe;
        private System.Windows.Forms.Button btnGrafico;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.TextBox txtNomePesquisa;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.ComboBox cboPesquisaBase;
        private System.Windows.Forms.ComboBox cboHiperTema;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn indRadicalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tamMinimoRadicalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn posInicialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn posFinalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn indListaFiltroDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn indReferenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codColunaTabelaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPivotDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTipoElementoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn operacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indClasse;
        private System.Windows.Forms.DataGridViewTextBoxColumn codDimensao;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TextBox txtPalavra;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.TextBox labObservacao;
        private System.Windows.Forms.TextBox labObservacaoDetalhe;
        private System.Windows.Forms.Button btnExibirQuem;
        private System.Windows.Forms.CheckBox chbDetalhe;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnPesquisaBase;
        private System.Windows.Forms.Label labQtdAtual;
        private System.Windows.Forms.Label labQtdBase;
        private System.Windows.Forms.CheckBox chbPesquisaBase;
        private System.Windows.Forms.CheckBox chbTema;
        private System.Windows.Forms.CheckBox chbHiperTema;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegistro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indPerReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn indPerEle;
        private System.Windows.Forms.Button btnAlterar;
    }
}
