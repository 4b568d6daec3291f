namespace Fennotra
{
    partial class fmImportarPesquisa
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnImportar = new System.Windows.Forms.Button();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.txtMaximoErros = new System.Windows.Forms.TextBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.radSeparador = new System.Windows.Forms.RadioButton();
            this.labAceitos = new System.Windows.Forms.Label();
            this.labRejeitados = new System.Windows.Forms.Label();
            this.txtLidos = new System.Windows.Forms.TextBox();
            this.txtAceitos = new System.Windows.Forms.TextBox();
            this.txtRejeitados = new System.Windows.Forms.TextBox();
            this.btnExibir = new System.Windows.Forms.Button();
            this.radPosicao = new System.Windows.Forms.RadioButton();
            this.labInicio = new System.Windows.Forms.Label();
            this.txtPosicao = new System.Windows.Forms.TextBox();
            this.labLidos = new System.Windows.Forms.Label();
            this.labColuna = new System.Windows.Forms.Label();
            this.txtColuna = new System.Windows.Forms.TextBox();
            this.labSeparador = new System.Windows.Forms.Label();
            this.cboSeparador = new System.Windows.Forms.ComboBox();
            this.labErros = new System.Windows.Forms.Label();
            this.panCentral = new System.Windows.Forms.Panel();
            this.dtgElementos = new System.Windows.Forms.DataGridView();
            this.numOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codElementoGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtObservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.labTipoElemento = new System.Windows.Forms.Label();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.txtNomePesquisa = new System.Windows.Forms.TextBox();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblControles.SuspendLayout();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgElementos)).BeginInit();
            this.tblPesquisa.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRetornar
            // 
            this.tblControles.SetColumnSpan(this.btnRetornar, 2);
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(1087, 48);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(180, 46);
            this.btnRetornar.TabIndex = 19;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnImportar
            // 
            this.tblControles.SetColumnSpan(this.btnImportar, 2);
            this.btnImportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImportar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportar.Location = new System.Drawing.Point(547, 48);
            this.btnImportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(178, 46);
            this.btnImportar.TabIndex = 16;
            this.btnImportar.Text = "Importar Elementos";
            this.btnImportar.UseVisualStyleBackColor = true;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 14;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.604832F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.10732F));
            this.tblControles.Controls.Add(this.txtMaximoErros, 7, 0);
            this.tblControles.Controls.Add(this.btnRetornar, 12, 1);
            this.tblControles.Controls.Add(this.btnImportar, 6, 1);
            this.tblControles.Controls.Add(this.btnSalvar, 10, 1);
            this.tblControles.Controls.Add(this.radSeparador, 0, 0);
            this.tblControles.Controls.Add(this.labAceitos, 10, 0);
            this.tblControles.Controls.Add(this.labRejeitados, 12, 0);
            this.tblControles.Controls.Add(this.txtLidos, 9, 0);
            this.tblControles.Controls.Add(this.txtAceitos, 11, 0);
            this.tblControles.Controls.Add(this.txtRejeitados, 13, 0);
            this.tblControles.Controls.Add(this.btnExibir, 8, 1);
            this.tblControles.Controls.Add(this.radPosicao, 0, 1);
            this.tblControles.Controls.Add(this.labInicio, 1, 1);
            this.tblControles.Controls.Add(this.txtPosicao, 2, 1);
            this.tblControles.Controls.Add(this.labLidos, 8, 0);
            this.tblControles.Controls.Add(this.labColuna, 1, 0);
            this.tblControles.Controls.Add(this.txtColuna, 2, 0);
            this.tblControles.Controls.Add(this.labSeparador, 3, 0);
            this.tblControles.Controls.Add(this.cboSeparador, 4, 0);
            this.tblControles.Controls.Add(this.labErros, 5, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 463);
            this.tblControles.Margin = new System.Windows.Forms.Padding(4);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 2;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControles.Size = new System.Drawing.Size(1268, 95);
            this.tblControles.TabIndex = 0;
            // 
            // txtMaximoErros
            // 
            this.txtMaximoErros.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMaximoErros.Location = new System.Drawing.Point(637, 12);
            this.txtMaximoErros.Margin = new System.Windows.Forms.Padding(1);
            this.txtMaximoErros.Name = "txtMaximoErros";
            this.txtMaximoErros.Size = new System.Drawing.Size(46, 23);
            this.txtMaximoErros.TabIndex = 6;
            this.txtMaximoErros.Text = "10";
            // 
            // btnSalvar
            // 
            this.tblControles.SetColumnSpan(this.btnSalvar, 2);
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(907, 48);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(178, 46);
            this.btnSalvar.TabIndex = 18;
            this.btnSalvar.Text = "Salvar Pesquisa";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // radSeparador
            // 
            this.radSeparador.AutoSize = true;
            this.radSeparador.Checked = true;
            this.radSeparador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSeparador.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSeparador.Location = new System.Drawing.Point(1, 1);
            this.radSeparador.Margin = new System.Windows.Forms.Padding(1);
            this.radSeparador.Name = "radSeparador";
            this.radSeparador.Size = new System.Drawing.Size(94, 45);
            this.radSeparador.TabIndex = 0;
            this.radSeparador.TabStop = true;
            this.radSeparador.Text = "Variável";
            this.radSeparador.UseVisualStyleBackColor = true;
            // 
            // labAceitos
            // 
            this.labAceitos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAceitos.AutoSize = true;
            this.labAceitos.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labAceitos.Location = new System.Drawing.Point(907, 15);
            this.labAceitos.Margin = new System.Windows.Forms.Padding(1);
            this.labAceitos.Name = "labAceitos";
            this.labAceitos.Size = new System.Drawing.Size(88, 17);
            this.labAceitos.TabIndex = 9;
            this.labAceitos.Text = "Aceitos:";
            // 
            // labRejeitados
            // 
            this.labRejeitados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labRejeitados.AutoSize = true;
            this.labRejeitados.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labRejeitados.Location = new System.Drawing.Point(1087, 15);
            this.labRejeitados.Margin = new System.Windows.Forms.Padding(1);
            this.labRejeitados.Name = "labRejeitados";
            this.labRejeitados.Size = new System.Drawing.Size(88, 17);
            this.labRejeitados.TabIndex = 11;
            this.labRejeitados.Text = "Rejeitados:";
            // 
            // txtLidos
            // 
            this.txtLidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLidos.Location = new System.Drawing.Point(817, 12);
            this.txtLidos.Margin = new System.Windows.Forms.Padding(1);
            this.txtLidos.Name = "txtLidos";
            this.txtLidos.ReadOnly = true;
            this.txtLidos.Size = new System.Drawing.Size(88, 23);
            this.txtLidos.TabIndex = 8;
            // 
            // txtAceitos
            // 
            this.txtAceitos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAceitos.Location = new System.Drawing.Point(997, 12);
            this.txtAceitos.Margin = new System.Windows.Forms.Padding(1);
            this.txtAceitos.Name = "txtAceitos";
            this.txtAceitos.ReadOnly = true;
            this.txtAceitos.Size = new System.Drawing.Size(88, 23);
            this.txtAceitos.TabIndex = 10;
            // 
            // txtRejeitados
            // 
            this.txtRejeitados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRejeitados.Location = new System.Drawing.Point(1177, 12);
            this.txtRejeitados.Margin = new System.Windows.Forms.Padding(1);
            this.txtRejeitados.Name = "txtRejeitados";
            this.txtRejeitados.ReadOnly = true;
            this.txtRejeitados.Size = new System.Drawing.Size(90, 23);
            this.txtRejeitados.TabIndex = 12;
            // 
            // btnExibir
            // 
            this.tblControles.SetColumnSpan(this.btnExibir, 2);
            this.btnExibir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExibir.Enabled = false;
            this.btnExibir.Location = new System.Drawing.Point(727, 48);
            this.btnExibir.Margin = new System.Windows.Forms.Padding(1);
            this.btnExibir.Name = "btnExibir";
            this.btnExibir.Size = new System.Drawing.Size(178, 46);
            this.btnExibir.TabIndex = 17;
            this.btnExibir.Text = "Exibir Elementos";
            this.btnExibir.UseVisualStyleBackColor = true;
            this.btnExibir.Click += new System.EventHandler(this.btnExibir_Click);
            // 
            // radPosicao
            // 
            this.radPosicao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radPosicao.AutoSize = true;
            this.radPosicao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPosicao.Location = new System.Drawing.Point(1, 60);
            this.radPosicao.Margin = new System.Windows.Forms.Padding(1);
            this.radPosicao.Name = "radPosicao";
            this.radPosicao.Size = new System.Drawing.Size(94, 21);
            this.radPosicao.TabIndex = 13;
            this.radPosicao.Text = "Fixo";
            this.radPosicao.UseVisualStyleBackColor = true;
            // 
            // labInicio
            // 
            this.labInicio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labInicio.AutoSize = true;
            this.labInicio.Location = new System.Drawing.Point(97, 62);
            this.labInicio.Margin = new System.Windows.Forms.Padding(1);
            this.labInicio.Name = "labInicio";
            this.labInicio.Size = new System.Drawing.Size(88, 17);
            this.labInicio.TabIndex = 14;
            this.labInicio.Text = "Início:";
            // 
            // txtPosicao
            // 
            this.txtPosicao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPosicao.Location = new System.Drawing.Point(187, 59);
            this.txtPosicao.Margin = new System.Windows.Forms.Padding(1);
            this.txtPosicao.Name = "txtPosicao";
            this.txtPosicao.Size = new System.Drawing.Size(50, 23);
            this.txtPosicao.TabIndex = 15;
            // 
            // labLidos
            // 
            this.labLidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labLidos.AutoSize = true;
            this.labLidos.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labLidos.Location = new System.Drawing.Point(727, 15);
            this.labLidos.Margin = new System.Windows.Forms.Padding(1);
            this.labLidos.Name = "labLidos";
            this.labLidos.Size = new System.Drawing.Size(88, 17);
            this.labLidos.TabIndex = 7;
            this.labLidos.Text = "Lidos:";
            // 
            // labColuna
            // 
            this.labColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labColuna.AutoSize = true;
            this.labColuna.Location = new System.Drawing.Point(97, 15);
            this.labColuna.Margin = new System.Windows.Forms.Padding(1);
            this.labColuna.Name = "labColuna";
            this.labColuna.Size = new System.Drawing.Size(88, 17);
            this.labColuna.TabIndex = 1;
            this.labColuna.Text = "Coluna:";
            // 
            // txtColuna
            // 
            this.txtColuna.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtColuna.Location = new System.Drawing.Point(187, 12);
            this.txtColuna.Margin = new System.Windows.Forms.Padding(1);
            this.txtColuna.Name = "txtColuna";
            this.txtColuna.Size = new System.Drawing.Size(46, 23);
            this.txtColuna.TabIndex = 2;
            this.txtColuna.Text = "1";
            // 
            // labSeparador
            // 
            this.labSeparador.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSeparador.AutoSize = true;
            this.labSeparador.Location = new System.Drawing.Point(277, 15);
            this.labSeparador.Margin = new System.Windows.Forms.Padding(1);
            this.labSeparador.Name = "labSeparador";
            this.labSeparador.Size = new System.Drawing.Size(88, 17);
            this.labSeparador.TabIndex = 3;
            this.labSeparador.Text = "Separador:";
            // 
            // cboSeparador
            // 
            this.cboSeparador.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSeparador.CausesValidation = false;
            this.cboSeparador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparador.FormattingEnabled = true;
            this.cboSeparador.Items.AddRange(new object[] {
            "|",
            ";",
            ":",
            ",",
            ".",
            "@",
            "#",
            "$",
            "%",
            "&",
            "!",
            "-",
            "\\",
            "/"});
            this.cboSeparador.Location = new System.Drawing.Point(367, 13);
            this.cboSeparador.Margin = new System.Windows.Forms.Padding(1);
            this.cboSeparador.Name = "cboSeparador";
            this.cboSeparador.Size = new System.Drawing.Size(60, 25);
            this.cboSeparador.TabIndex = 4;
            // 
            // labErros
            // 
            this.labErros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labErros.AutoSize = true;
            this.tblControles.SetColumnSpan(this.labErros, 2);
            this.labErros.Location = new System.Drawing.Point(457, 15);
            this.labErros.Margin = new System.Windows.Forms.Padding(1);
            this.labErros.Name = "labErros";
            this.labErros.Size = new System.Drawing.Size(178, 17);
            this.labErros.TabIndex = 5;
            this.labErros.Text = "Número Máximo de Erros:";
            this.labErros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgElementos);
            this.panCentral.Controls.Add(this.tblPesquisa);
            this.panCentral.Controls.Add(this.tblSuperior);
            this.panCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCentral.Location = new System.Drawing.Point(0, 0);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new System.Drawing.Size(1268, 558);
            this.panCentral.TabIndex = 0;
            // 
            // dtgElementos
            // 
            this.dtgElementos.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgElementos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgElementos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgElementos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numOrdem,
            this.codElementoGrid,
            this.txtObservacao});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgElementos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgElementos.Location = new System.Drawing.Point(0, 94);
            this.dtgElementos.MultiSelect = false;
            this.dtgElementos.Name = "dtgElementos";
            this.dtgElementos.ReadOnly = true;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgElementos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgElementos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgElementos.Size = new System.Drawing.Size(1268, 464);
            this.dtgElementos.TabIndex = 0;
            this.dtgElementos.TabStop = false;
            this.dtgElementos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgElementos_Scroll);
            // 
            // numOrdem
            // 
            this.numOrdem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numOrdem.DataPropertyName = "numOrdem";
            this.numOrdem.HeaderText = "Ordem";
            this.numOrdem.Name = "numOrdem";
            this.numOrdem.ReadOnly = true;
            this.numOrdem.Width = 78;
            // 
            // codElementoGrid
            // 
            this.codElementoGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codElementoGrid.DataPropertyName = "codElementoGrid";
            this.codElementoGrid.HeaderText = "Elemento";
            this.codElementoGrid.Name = "codElementoGrid";
            this.codElementoGrid.ReadOnly = true;
            this.codElementoGrid.Width = 94;
            // 
            // txtObservacao
            // 
            this.txtObservacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtObservacao.DataPropertyName = "txtObservacao";
            this.txtObservacao.HeaderText = "Observação";
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.ReadOnly = true;
            // 
            // tblPesquisa
            // 
            this.tblPesquisa.ColumnCount = 10;
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.271376F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.6171F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.995918F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.08178F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.713755F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00175F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00175F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00175F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00175F));
            this.tblPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00175F));
            this.tblPesquisa.Controls.Add(this.cboTipoElemento, 1, 0);
            this.tblPesquisa.Controls.Add(this.labTipoElemento, 0, 0);
            this.tblPesquisa.Controls.Add(this.labPesquisa, 3, 0);
            this.tblPesquisa.Controls.Add(this.txtNomePesquisa, 4, 0);
            this.tblPesquisa.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPesquisa.Location = new System.Drawing.Point(0, 44);
            this.tblPesquisa.Margin = new System.Windows.Forms.Padding(4);
            this.tblPesquisa.Name = "tblPesquisa";
            this.tblPesquisa.RowCount = 1;
            this.tblPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblPesquisa.Size = new System.Drawing.Size(1268, 50);
            this.tblPesquisa.TabIndex = 0;
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPesquisa.SetColumnSpan(this.cboTipoElemento, 2);
            this.cboTipoElemento.DisplayMember = "txtItem";
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.ForeColor = System.Drawing.Color.Navy;
            this.cboTipoElemento.Location = new System.Drawing.Point(109, 14);
            this.cboTipoElemento.Margin = new System.Windows.Forms.Padding(4);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(266, 25);
            this.cboTipoElemento.TabIndex = 1;
            this.cboTipoElemento.ValueMember = "codItem";
            this.cboTipoElemento.SelectedIndexChanged += new System.EventHandler(this.cboTipoElemento_SelectedIndexChanged);
            // 
            // labTipoElemento
            // 
            this.labTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElemento.AutoSize = true;
            this.labTipoElemento.Location = new System.Drawing.Point(3, 16);
            this.labTipoElemento.Name = "labTipoElemento";
            this.labTipoElemento.Size = new System.Drawing.Size(99, 17);
            this.labTipoElemento.TabIndex = 2;
            this.labTipoElemento.Text = "Elemento:";
            // 
            // labPesquisa
            // 
            this.labPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(382, 16);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(147, 17);
            this.labPesquisa.TabIndex = 3;
            this.labPesquisa.Text = "Nome Pesquisa:";
            // 
            // txtNomePesquisa
            // 
            this.tblPesquisa.SetColumnSpan(this.txtNomePesquisa, 6);
            this.txtNomePesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNomePesquisa.Location = new System.Drawing.Point(535, 3);
            this.txtNomePesquisa.Multiline = true;
            this.txtNomePesquisa.Name = "txtNomePesquisa";
            this.txtNomePesquisa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNomePesquisa.Size = new System.Drawing.Size(730, 44);
            this.txtNomePesquisa.TabIndex = 2;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.442724F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(4);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1268, 44);
            this.tblSuperior.TabIndex = 32;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(4, 0);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1260, 44);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "IMPORTAR PESQUISA";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fmImportarPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 558);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.panCentral);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmImportarPesquisa";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmImportarPesquisa_FormClosing);
            this.Load += new System.EventHandler(this.fmImportarPesquisa_Load);
            this.Resize += new System.EventHandler(this.fmImportarPesquisa_Resize);
            this.tblControles.ResumeLayout(false);
            this.tblControles.PerformLayout();
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgElementos)).EndInit();
            this.tblPesquisa.ResumeLayout(false);
            this.tblPesquisa.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnImportar;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Panel panCentral;
        private System.Windows.Forms.DataGridView dtgElementos;
        private System.Windows.Forms.TableLayoutPanel tblPesquisa;
        private System.Windows.Forms.ComboBox cboTipoElemento;
        private System.Windows.Forms.Label labTipoElemento;
        private System.Windows.Forms.Label labPesquisa;
        private System.Windows.Forms.TextBox txtNomePesquisa;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.RadioButton radSeparador;
        private System.Windows.Forms.RadioButton radPosicao;
        private System.Windows.Forms.TextBox txtColuna;
        private System.Windows.Forms.Label labColuna;
        private System.Windows.Forms.TextBox txtPosicao;
        private System.Windows.Forms.Label labInicio;
        private System.Windows.Forms.Label labSeparador;
        private System.Windows.Forms.ComboBox cboSeparador;
        private System.Windows.Forms.DataGridViewTextBoxColumn numOrdem;
        private System.Windows.Forms.DataGridViewTextBoxColumn codElementoGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtObservacao;
        private System.Windows.Forms.Label labLidos;
        private System.Windows.Forms.Label labAceitos;
        private System.Windows.Forms.Label labRejeitados;
        private System.Windows.Forms.TextBox txtLidos;
        private System.Windows.Forms.TextBox txtAceitos;
        private System.Windows.Forms.TextBox txtRejeitados;
        private System.Windows.Forms.Button btnExibir;
        private System.Windows.Forms.TextBox txtMaximoErros;
        private System.Windows.Forms.Label labErros;
    }
}
