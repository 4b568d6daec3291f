namespace Fennotra
{
    partial class fmHistoricoPesquisa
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
            this.codPesquisaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datSelecaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSQLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgHistoricoPesquisa = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codPesquisa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSigla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdElementos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPesquisaBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codLoginAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOperacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codOperacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuarioDesignadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElementoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codOperacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.dtgDetalhePesquisa = new System.Windows.Forms.DataGridView();
            this.numElementos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoCod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPesquisaSel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indPerEle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblHistoricoPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.btnExecutar = new System.Windows.Forms.Button();
            this.btnVerElementos = new System.Windows.Forms.Button();
            this.btnInformacao = new System.Windows.Forms.Button();
            this.btnGrafico = new System.Windows.Forms.Button();
            this.btnSelecaoInformacao = new System.Windows.Forms.Button();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.chbDetalhe = new System.Windows.Forms.CheckBox();
            this.labParametros = new System.Windows.Forms.Label();
            this.labHistorico = new System.Windows.Forms.Label();
            this.labDetalhe = new System.Windows.Forms.Label();
            this.btnReprocessar = new System.Windows.Forms.Button();
            this.cboCombinacao = new System.Windows.Forms.ComboBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnDerivar = new System.Windows.Forms.Button();
            this.btnResumo = new System.Windows.Forms.Button();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHistoricoPesquisa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDetalhePesquisa)).BeginInit();
            this.tblHistoricoPesquisa.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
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
            // dtgHistoricoPesquisa
            // 
            this.dtgHistoricoPesquisa.AllowUserToAddRows = false;
            this.dtgHistoricoPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgHistoricoPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.codPesquisa,
            this.txtSigla,
            this.qtdElementos,
            this.txtDescricao,
            this.codPesquisaBase,
            this.codLoginAcesso,
            this.txtUnidade,
            this.datSelecao,
            this.txtOperacao,
            this.codTipoElemento,
            this.codOperacao});
            this.tblHistoricoPesquisa.SetColumnSpan(this.dtgHistoricoPesquisa, 8);
            this.dtgHistoricoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgHistoricoPesquisa.Location = new System.Drawing.Point(3, 46);
            this.dtgHistoricoPesquisa.MultiSelect = false;
            this.dtgHistoricoPesquisa.Name = "dtgHistoricoPesquisa";
            this.dtgHistoricoPesquisa.ReadOnly = true;
            this.dtgHistoricoPesquisa.RowHeadersWidth = 51;
            this.tblHistoricoPesquisa.SetRowSpan(this.dtgHistoricoPesquisa, 10);
            this.dtgHistoricoPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgHistoricoPesquisa.Size = new System.Drawing.Size(818, 424);
            this.dtgHistoricoPesquisa.TabIndex = 0;
            this.dtgHistoricoPesquisa.TabStop = false;
            this.dtgHistoricoPesquisa.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgHistoricoPesquisa_CellContentClick);
            this.dtgHistoricoPesquisa.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgHistoricoPesquisa_Scroll);
            this.dtgHistoricoPesquisa.SelectionChanged += new System.EventHandler(this.dtgHistoricoPesquisa_SelectionChanged);
            this.dtgHistoricoPesquisa.DoubleClick += new System.EventHandler(this.dtgHistoricoPesquisa_DoubleClick);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.MinimumWidth = 6;
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.ToolTipText = "Clique em SEL para Desmarcar as Seleções";
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 33;
            // 
            // codPesquisa
            // 
            this.codPesquisa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codPesquisa.DataPropertyName = "codPesquisa";
            this.codPesquisa.HeaderText = "Número*";
            this.codPesquisa.MinimumWidth = 6;
            this.codPesquisa.Name = "codPesquisa";
            this.codPesquisa.ReadOnly = true;
            this.codPesquisa.Width = 91;
            // 
            // txtSigla
            // 
            this.txtSigla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSigla.DataPropertyName = "txtSigla";
            this.txtSigla.HeaderText = "Sigla";
            this.txtSigla.MinimumWidth = 6;
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.ReadOnly = true;
            this.txtSigla.Width = 63;
            // 
            // qtdElementos
            // 
            this.qtdElementos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.qtdElementos.DataPropertyName = "qtdElementos";
            this.qtdElementos.HeaderText = "Elementos";
            this.qtdElementos.MinimumWidth = 6;
            this.qtdElementos.Name = "qtdElementos";
            this.qtdElementos.ReadOnly = true;
            this.qtdElementos.Width = 99;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.MinimumWidth = 6;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // codPesquisaBase
            // 
            this.codPesquisaBase.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codPesquisaBase.DataPropertyName = "codPesquisaBase";
            this.codPesquisaBase.HeaderText = "Base";
            this.codPesquisaBase.MinimumWidth = 6;
            this.codPesquisaBase.Name = "codPesquisaBase";
            this.codPesquisaBase.ReadOnly = true;
            this.codPesquisaBase.Width = 62;
            // 
            // codLoginAcesso
            // 
            this.codLoginAcesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codLoginAcesso.DataPropertyName = "codLoginAcesso";
            this.codLoginAcesso.HeaderText = "Usuário";
            this.codLoginAcesso.MinimumWidth = 6;
            this.codLoginAcesso.Name = "codLoginAcesso";
            this.codLoginAcesso.ReadOnly = true;
            this.codLoginAcesso.Width = 79;
            // 
            // txtUnidade
            // 
            this.txtUnidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtUnidade.DataPropertyName = "txtUnidade";
            this.txtUnidade.HeaderText = "Unidade";
            this.txtUnidade.MinimumWidth = 6;
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.ReadOnly = true;
            this.txtUnidade.Width = 87;
            // 
            // datSelecao
            // 
            this.datSelecao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.datSelecao.DataPropertyName = "datSelecao";
            this.datSelecao.HeaderText = "Data";
            this.datSelecao.MinimumWidth = 6;
            this.datSelecao.Name = "datSelecao";
            this.datSelecao.ReadOnly = true;
            this.datSelecao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.datSelecao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datSelecao.Width = 47;
            // 
            // txtOperacao
            // 
            this.txtOperacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtOperacao.DataPropertyName = "txtOperacao";
            this.txtOperacao.HeaderText = "OP";
            this.txtOperacao.MinimumWidth = 6;
            this.txtOperacao.Name = "txtOperacao";
            this.txtOperacao.ReadOnly = true;
            this.txtOperacao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txtOperacao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.txtOperacao.Width = 33;
            // 
            // codTipoElemento
            // 
            this.codTipoElemento.DataPropertyName = "codTipoElemento";
            this.codTipoElemento.HeaderText = "codTipoElemento";
            this.codTipoElemento.MinimumWidth = 6;
            this.codTipoElemento.Name = "codTipoElemento";
            this.codTipoElemento.ReadOnly = true;
            this.codTipoElemento.Visible = false;
            this.codTipoElemento.Width = 125;
            // 
            // codOperacao
            // 
            this.codOperacao.DataPropertyName = "codOperacao";
            this.codOperacao.HeaderText = "codOperacao";
            this.codOperacao.MinimumWidth = 6;
            this.codOperacao.Name = "codOperacao";
            this.codOperacao.ReadOnly = true;
            this.codOperacao.Visible = false;
            this.codOperacao.Width = 125;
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
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(1237, 524);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(103, 51);
            this.btnRetornar.TabIndex = 65;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click_1);
            // 
            // dtgDetalhePesquisa
            // 
            this.dtgDetalhePesquisa.AllowUserToAddRows = false;
            this.dtgDetalhePesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDetalhePesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numElementos,
            this.txtCodigo,
            this.txtDescricaoCod,
            this.codSelecao,
            this.indTipo,
            this.codPesquisaSel,
            this.codAtributo,
            this.indPerEle});
            this.tblHistoricoPesquisa.SetColumnSpan(this.dtgDetalhePesquisa, 5);
            this.dtgDetalhePesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgDetalhePesquisa.Location = new System.Drawing.Point(827, 46);
            this.dtgDetalhePesquisa.MultiSelect = false;
            this.dtgDetalhePesquisa.Name = "dtgDetalhePesquisa";
            this.dtgDetalhePesquisa.ReadOnly = true;
            this.dtgDetalhePesquisa.RowHeadersWidth = 51;
            this.tblHistoricoPesquisa.SetRowSpan(this.dtgDetalhePesquisa, 10);
            this.dtgDetalhePesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDetalhePesquisa.Size = new System.Drawing.Size(511, 424);
            this.dtgDetalhePesquisa.TabIndex = 1;
            this.dtgDetalhePesquisa.TabStop = false;
            this.dtgDetalhePesquisa.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgDetalhePesquisa_Scroll);
            this.dtgDetalhePesquisa.SelectionChanged += new System.EventHandler(this.dtgDetalhePesquisa_SelectionChanged);
            // 
            // numElementos
            // 
            this.numElementos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numElementos.DataPropertyName = "numElementos";
            this.numElementos.HeaderText = "Elementos";
            this.numElementos.MinimumWidth = 6;
            this.numElementos.Name = "numElementos";
            this.numElementos.ReadOnly = true;
            this.numElementos.Width = 99;
            // 
            // txtCodigo
            // 
            this.txtCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Código";
            this.txtCodigo.MinimumWidth = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Width = 83;
            // 
            // txtDescricaoCod
            // 
            this.txtDescricaoCod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricaoCod.DataPropertyName = "txtDescricaoCod";
            this.txtDescricaoCod.HeaderText = "Descrição";
            this.txtDescricaoCod.MinimumWidth = 6;
            this.txtDescricaoCod.Name = "txtDescricaoCod";
            this.txtDescricaoCod.ReadOnly = true;
            // 
            // codSelecao
            // 
            this.codSelecao.DataPropertyName = "codSelecao";
            this.codSelecao.HeaderText = "codSelecao";
            this.codSelecao.MinimumWidth = 6;
            this.codSelecao.Name = "codSelecao";
            this.codSelecao.ReadOnly = true;
            this.codSelecao.Visible = false;
            this.codSelecao.Width = 125;
            // 
            // indTipo
            // 
            this.indTipo.DataPropertyName = "indTipo";
            this.indTipo.HeaderText = "indTipo";
            this.indTipo.MinimumWidth = 6;
            this.indTipo.Name = "indTipo";
            this.indTipo.ReadOnly = true;
            this.indTipo.Visible = false;
            this.indTipo.Width = 125;
            // 
            // codPesquisaSel
            // 
            this.codPesquisaSel.DataPropertyName = "codPesquisaSel";
            this.codPesquisaSel.HeaderText = "codPesquisaSel";
            this.codPesquisaSel.MinimumWidth = 6;
            this.codPesquisaSel.Name = "codPesquisaSel";
            this.codPesquisaSel.ReadOnly = true;
            this.codPesquisaSel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.codPesquisaSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.codPesquisaSel.Visible = false;
            this.codPesquisaSel.Width = 125;
            // 
            // codAtributo
            // 
            this.codAtributo.DataPropertyName = "codAtributo";
            this.codAtributo.HeaderText = "codAtributo";
            this.codAtributo.MinimumWidth = 6;
            this.codAtributo.Name = "codAtributo";
            this.codAtributo.ReadOnly = true;
            this.codAtributo.Visible = false;
            this.codAtributo.Width = 125;
            // 
            // indPerEle
            // 
            this.indPerEle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.indPerEle.DataPropertyName = "indPerEle";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.indPerEle.DefaultCellStyle = dataGridViewCellStyle1;
            this.indPerEle.HeaderText = "% E";
            this.indPerEle.MinimumWidth = 6;
            this.indPerEle.Name = "indPerEle";
            this.indPerEle.ReadOnly = true;
            this.indPerEle.Width = 54;
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(1, 538);
            this.txtPalavra.Margin = new System.Windows.Forms.Padding(1);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(101, 23);
            this.txtPalavra.TabIndex = 51;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(12, 14);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1317, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Histórico de Pesquisas";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblHistoricoPesquisa
            // 
            this.tblHistoricoPesquisa.ColumnCount = 13;
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693702F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693702F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693702F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.693485F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.677536F));
            this.tblHistoricoPesquisa.Controls.Add(this.dtgHistoricoPesquisa, 0, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.dtgDetalhePesquisa, 8, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.btnRetornar, 12, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.txtPalavra, 0, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnFiltrar, 1, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExecutar, 3, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnVerElementos, 6, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnInformacao, 9, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnGrafico, 4, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnSelecaoInformacao, 7, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.labPesquisa, 0, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.chbDetalhe, 11, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labParametros, 8, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labHistorico, 0, 11);
            this.tblHistoricoPesquisa.Controls.Add(this.labDetalhe, 8, 11);
            this.tblHistoricoPesquisa.Controls.Add(this.btnReprocessar, 5, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.cboCombinacao, 2, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnImprimir, 10, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExportar, 11, 12);
            this.tblHistoricoPesquisa.Controls.Add(this.btnDerivar, 10, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.btnResumo, 8, 12);
            this.tblHistoricoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHistoricoPesquisa.Location = new System.Drawing.Point(0, 44);
            this.tblHistoricoPesquisa.Name = "tblHistoricoPesquisa";
            this.tblHistoricoPesquisa.RowCount = 13;
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.50336F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.50336F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.498697F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.752506F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.752506F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblHistoricoPesquisa.Size = new System.Drawing.Size(1341, 576);
            this.tblHistoricoPesquisa.TabIndex = 0;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(104, 524);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(101, 51);
            this.btnFiltrar.TabIndex = 52;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // btnExecutar
            // 
            this.btnExecutar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExecutar.Location = new System.Drawing.Point(310, 524);
            this.btnExecutar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExecutar.Name = "btnExecutar";
            this.btnExecutar.Size = new System.Drawing.Size(101, 51);
            this.btnExecutar.TabIndex = 54;
            this.btnExecutar.Text = "Combinar Pesquisas";
            this.btnExecutar.UseVisualStyleBackColor = true;
            this.btnExecutar.Click += new System.EventHandler(this.btnExecutar_Click);
            // 
            // btnVerElementos
            // 
            this.btnVerElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerElementos.Location = new System.Drawing.Point(619, 524);
            this.btnVerElementos.Margin = new System.Windows.Forms.Padding(1);
            this.btnVerElementos.Name = "btnVerElementos";
            this.btnVerElementos.Size = new System.Drawing.Size(101, 51);
            this.btnVerElementos.TabIndex = 57;
            this.btnVerElementos.Text = "Exibir Elementos";
            this.btnVerElementos.UseVisualStyleBackColor = true;
            this.btnVerElementos.Click += new System.EventHandler(this.btnVerElementos_Click);
            // 
            // btnInformacao
            // 
            this.btnInformacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInformacao.Location = new System.Drawing.Point(928, 524);
            this.btnInformacao.Margin = new System.Windows.Forms.Padding(1);
            this.btnInformacao.Name = "btnInformacao";
            this.btnInformacao.Size = new System.Drawing.Size(101, 51);
            this.btnInformacao.TabIndex = 60;
            this.btnInformacao.Text = "Extração de Informação";
            this.btnInformacao.UseVisualStyleBackColor = true;
            this.btnInformacao.Click += new System.EventHandler(this.btnInformacao_Click);
            // 
            // btnGrafico
            // 
            this.btnGrafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGrafico.Location = new System.Drawing.Point(413, 524);
            this.btnGrafico.Margin = new System.Windows.Forms.Padding(1);
            this.btnGrafico.Name = "btnGrafico";
            this.btnGrafico.Size = new System.Drawing.Size(101, 51);
            this.btnGrafico.TabIndex = 55;
            this.btnGrafico.Text = "Gráfico";
            this.btnGrafico.UseVisualStyleBackColor = true;
            this.btnGrafico.Click += new System.EventHandler(this.btnGrafico_Click);
            // 
            // btnSelecaoInformacao
            // 
            this.btnSelecaoInformacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelecaoInformacao.Location = new System.Drawing.Point(722, 524);
            this.btnSelecaoInformacao.Margin = new System.Windows.Forms.Padding(1);
            this.btnSelecaoInformacao.Name = "btnSelecaoInformacao";
            this.btnSelecaoInformacao.Size = new System.Drawing.Size(101, 51);
            this.btnSelecaoInformacao.TabIndex = 58;
            this.btnSelecaoInformacao.Text = "Análise de Informação";
            this.btnSelecaoInformacao.UseVisualStyleBackColor = true;
            this.btnSelecaoInformacao.Click += new System.EventHandler(this.btnSelecaoInformacao_Click);
            // 
            // labPesquisa
            // 
            this.labPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(3, 13);
            this.labPesquisa.Margin = new System.Windows.Forms.Padding(3);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(97, 17);
            this.labPesquisa.TabIndex = 0;
            this.labPesquisa.Text = "Pesquisa:";
            // 
            // chbDetalhe
            // 
            this.chbDetalhe.AutoSize = true;
            this.tblHistoricoPesquisa.SetColumnSpan(this.chbDetalhe, 2);
            this.chbDetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbDetalhe.Location = new System.Drawing.Point(1136, 3);
            this.chbDetalhe.Name = "chbDetalhe";
            this.chbDetalhe.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbDetalhe.Size = new System.Drawing.Size(202, 37);
            this.chbDetalhe.TabIndex = 2;
            this.chbDetalhe.Text = "Detalhado";
            this.chbDetalhe.UseVisualStyleBackColor = true;
            this.chbDetalhe.CheckedChanged += new System.EventHandler(this.chbDetalhe_CheckedChanged);
            // 
            // labParametros
            // 
            this.labParametros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labParametros.AutoSize = true;
            this.tblHistoricoPesquisa.SetColumnSpan(this.labParametros, 2);
            this.labParametros.Location = new System.Drawing.Point(827, 13);
            this.labParametros.Margin = new System.Windows.Forms.Padding(3);
            this.labParametros.Name = "labParametros";
            this.labParametros.Size = new System.Drawing.Size(200, 17);
            this.labParametros.TabIndex = 1;
            this.labParametros.Text = "Parâmetros de Pesquisa:";
            // 
            // labHistorico
            // 
            this.labHistorico.AutoSize = true;
            this.labHistorico.BackColor = System.Drawing.SystemColors.Control;
            this.labHistorico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblHistoricoPesquisa.SetColumnSpan(this.labHistorico, 8);
            this.labHistorico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labHistorico.Location = new System.Drawing.Point(3, 476);
            this.labHistorico.Margin = new System.Windows.Forms.Padding(3);
            this.labHistorico.Name = "labHistorico";
            this.labHistorico.Size = new System.Drawing.Size(818, 44);
            this.labHistorico.TabIndex = 43;
            this.labHistorico.DoubleClick += new System.EventHandler(this.labHistorico_DoubleClick);
            // 
            // labDetalhe
            // 
            this.labDetalhe.AutoSize = true;
            this.labDetalhe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblHistoricoPesquisa.SetColumnSpan(this.labDetalhe, 5);
            this.labDetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labDetalhe.Location = new System.Drawing.Point(827, 476);
            this.labDetalhe.Margin = new System.Windows.Forms.Padding(3);
            this.labDetalhe.Name = "labDetalhe";
            this.labDetalhe.Size = new System.Drawing.Size(511, 44);
            this.labDetalhe.TabIndex = 44;
            this.labDetalhe.DoubleClick += new System.EventHandler(this.labDetalhe_DoubleClick);
            // 
            // btnReprocessar
            // 
            this.btnReprocessar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReprocessar.Location = new System.Drawing.Point(516, 524);
            this.btnReprocessar.Margin = new System.Windows.Forms.Padding(1);
            this.btnReprocessar.Name = "btnReprocessar";
            this.btnReprocessar.Size = new System.Drawing.Size(101, 51);
            this.btnReprocessar.TabIndex = 56;
            this.btnReprocessar.Text = "Reprocessar Pesquisa";
            this.btnReprocessar.UseVisualStyleBackColor = true;
            this.btnReprocessar.Click += new System.EventHandler(this.btnReprocessar_Click);
            // 
            // cboCombinacao
            // 
            this.cboCombinacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCombinacao.BackColor = System.Drawing.SystemColors.Window;
            this.cboCombinacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCombinacao.ForeColor = System.Drawing.Color.Navy;
            this.cboCombinacao.FormattingEnabled = true;
            this.cboCombinacao.Location = new System.Drawing.Point(207, 539);
            this.cboCombinacao.Margin = new System.Windows.Forms.Padding(1);
            this.cboCombinacao.Name = "cboCombinacao";
            this.cboCombinacao.Size = new System.Drawing.Size(101, 25);
            this.cboCombinacao.TabIndex = 53;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Location = new System.Drawing.Point(1031, 524);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(101, 51);
            this.btnImprimir.TabIndex = 61;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportar.Location = new System.Drawing.Point(1134, 524);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(101, 51);
            this.btnExportar.TabIndex = 63;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnDerivar
            // 
            this.btnDerivar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDerivar.Location = new System.Drawing.Point(1031, 1);
            this.btnDerivar.Margin = new System.Windows.Forms.Padding(1);
            this.btnDerivar.Name = "btnDerivar";
            this.btnDerivar.Size = new System.Drawing.Size(101, 41);
            this.btnDerivar.TabIndex = 59;
            this.btnDerivar.Text = "Derivar Pesquisa";
            this.btnDerivar.UseVisualStyleBackColor = true;
            this.btnDerivar.Visible = false;
            this.btnDerivar.Click += new System.EventHandler(this.btnDerivar_Click);
            // 
            // btnResumo
            // 
            this.btnResumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnResumo.Location = new System.Drawing.Point(825, 524);
            this.btnResumo.Margin = new System.Windows.Forms.Padding(1);
            this.btnResumo.Name = "btnResumo";
            this.btnResumo.Size = new System.Drawing.Size(101, 51);
            this.btnResumo.TabIndex = 66;
            this.btnResumo.Text = "Análise do J-Cubo";
            this.btnResumo.UseVisualStyleBackColor = true;
            this.btnResumo.Click += new System.EventHandler(this.btnResumo_Click);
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
            this.tblSuperior.Size = new System.Drawing.Size(1341, 44);
            this.tblSuperior.TabIndex = 2;
            // 
            // fmHistoricoPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1341, 620);
            this.Controls.Add(this.tblHistoricoPesquisa);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmHistoricoPesquisa";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.Activated += new System.EventHandler(this.fmHistoricoPesquisa_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmHistoricoPesquisa_FormClosing);
            this.Load += new System.EventHandler(this.fmHistoricoPesquisa_Load);
            this.Resize += new System.EventHandler(this.fmHistoricoPesquisa_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dtgHistoricoPesquisa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDetalhePesquisa)).EndInit();
            this.tblHistoricoPesquisa.ResumeLayout(false);
            this.tblHistoricoPesquisa.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dtgHistoricoPesquisa;
        private System.Windows.Forms.TableLayoutPanel tblHistoricoPesquisa;
        private System.Windows.Forms.DataGridView dtgDetalhePesquisa;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.TextBox txtPalavra;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.Button btnExecutar;
        private System.Windows.Forms.Button btnVerElementos;
        private System.Windows.Forms.Button btnInformacao;
        private System.Windows.Forms.Button btnGrafico;
        private System.Windows.Forms.Button btnSelecaoInformacao;
        private System.Windows.Forms.Label labPesquisa;
        private System.Windows.Forms.CheckBox chbDetalhe;
        private System.Windows.Forms.Label labParametros;
        private System.Windows.Forms.Label labHistorico;
        private System.Windows.Forms.Label labDetalhe;
        private System.Windows.Forms.Button btnReprocessar;
        private System.Windows.Forms.Button btnDerivar;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUsuarioDesignadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTipoElementoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codOperacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.ComboBox cboCombinacao;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chbSelecionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSigla;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtdElementos;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPesquisaBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn codLoginAcesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn datSelecao;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtOperacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTipoElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn codOperacao;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.DataGridViewTextBoxColumn numElementos;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoCod;
        private System.Windows.Forms.DataGridViewTextBoxColumn codSelecao;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPesquisaSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indPerEle;
        private System.Windows.Forms.Button btnResumo;
    }
}
