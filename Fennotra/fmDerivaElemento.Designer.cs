namespace Fennotra
{
    partial class fmDerivaElemento
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPesquisaPara = new System.Windows.Forms.TextBox();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblDerivacao = new System.Windows.Forms.TableLayoutPanel();
            this.cboPesquisa = new System.Windows.Forms.ComboBox();
            this.labTipoElementoDe = new System.Windows.Forms.Label();
            this.txtPesquisaDe = new System.Windows.Forms.TextBox();
            this.labTipoElementoPara = new System.Windows.Forms.Label();
            this.cboTipoElementoPara = new System.Windows.Forms.ComboBox();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnDerivar = new System.Windows.Forms.Button();
            this.btnExibirDe = new System.Windows.Forms.Button();
            this.btnExibirPara = new System.Windows.Forms.Button();
            this.labReferencia = new System.Windows.Forms.Label();
            this.cboReferencia = new System.Windows.Forms.ComboBox();
            this.labElementosPara = new System.Windows.Forms.Label();
            this.txtElementosPara = new System.Windows.Forms.TextBox();
            this.labElementosDe = new System.Windows.Forms.Label();
            this.txtElementosDe = new System.Windows.Forms.TextBox();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.cboTipoElementoDe = new System.Windows.Forms.ComboBox();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.tblDerivacao.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPesquisaPara
            // 
            this.tblDerivacao.SetColumnSpan(this.txtPesquisaPara, 5);
            this.txtPesquisaPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPesquisaPara.Location = new System.Drawing.Point(487, 103);
            this.txtPesquisaPara.Multiline = true;
            this.txtPesquisaPara.Name = "txtPesquisaPara";
            this.txtPesquisaPara.ReadOnly = true;
            this.tblDerivacao.SetRowSpan(this.txtPesquisaPara, 2);
            this.txtPesquisaPara.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPesquisaPara.Size = new System.Drawing.Size(607, 94);
            this.txtPesquisaPara.TabIndex = 27;
            this.txtPesquisaPara.TabStop = false;
            this.txtPesquisaPara.DoubleClick += new System.EventHandler(this.txtPesquisaPara_DoubleClick);
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(12, 14);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1073, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Derivação de Elemento";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblDerivacao
            // 
            this.tblDerivacao.ColumnCount = 9;
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tblDerivacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDerivacao.Controls.Add(this.cboPesquisa, 1, 1);
            this.tblDerivacao.Controls.Add(this.labTipoElementoDe, 0, 0);
            this.tblDerivacao.Controls.Add(this.txtPesquisaDe, 4, 0);
            this.tblDerivacao.Controls.Add(this.labTipoElementoPara, 0, 2);
            this.tblDerivacao.Controls.Add(this.cboTipoElementoPara, 1, 2);
            this.tblDerivacao.Controls.Add(this.txtPesquisaPara, 4, 2);
            this.tblDerivacao.Controls.Add(this.btnRetornar, 8, 8);
            this.tblDerivacao.Controls.Add(this.btnSalvar, 7, 8);
            this.tblDerivacao.Controls.Add(this.btnDerivar, 4, 8);
            this.tblDerivacao.Controls.Add(this.btnExibirDe, 5, 8);
            this.tblDerivacao.Controls.Add(this.btnExibirPara, 6, 8);
            this.tblDerivacao.Controls.Add(this.labReferencia, 0, 4);
            this.tblDerivacao.Controls.Add(this.cboReferencia, 1, 4);
            this.tblDerivacao.Controls.Add(this.labElementosPara, 2, 5);
            this.tblDerivacao.Controls.Add(this.txtElementosPara, 3, 5);
            this.tblDerivacao.Controls.Add(this.labElementosDe, 0, 5);
            this.tblDerivacao.Controls.Add(this.txtElementosDe, 1, 5);
            this.tblDerivacao.Controls.Add(this.labPesquisa, 0, 1);
            this.tblDerivacao.Controls.Add(this.cboTipoElementoDe, 1, 0);
            this.tblDerivacao.Controls.Add(this.txtPalavra, 0, 8);
            this.tblDerivacao.Controls.Add(this.btnFiltrar, 1, 8);
            this.tblDerivacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDerivacao.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblDerivacao.Location = new System.Drawing.Point(0, 45);
            this.tblDerivacao.Margin = new System.Windows.Forms.Padding(4);
            this.tblDerivacao.Name = "tblDerivacao";
            this.tblDerivacao.RowCount = 9;
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.22222F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.111111F));
            this.tblDerivacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.33333F));
            this.tblDerivacao.Size = new System.Drawing.Size(1097, 412);
            this.tblDerivacao.TabIndex = 0;
            // 
            // cboPesquisa
            // 
            this.cboPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblDerivacao.SetColumnSpan(this.cboPesquisa, 3);
            this.cboPesquisa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesquisa.FormattingEnabled = true;
            this.cboPesquisa.Location = new System.Drawing.Point(124, 64);
            this.cboPesquisa.Name = "cboPesquisa";
            this.cboPesquisa.Size = new System.Drawing.Size(357, 25);
            this.cboPesquisa.TabIndex = 3;
            this.cboPesquisa.SelectedIndexChanged += new System.EventHandler(this.cboPesquisa_SelectedIndexChanged);
            // 
            // labTipoElementoDe
            // 
            this.labTipoElementoDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElementoDe.AutoSize = true;
            this.labTipoElementoDe.Location = new System.Drawing.Point(5, 16);
            this.labTipoElementoDe.Margin = new System.Windows.Forms.Padding(5);
            this.labTipoElementoDe.Name = "labTipoElementoDe";
            this.labTipoElementoDe.Size = new System.Drawing.Size(111, 17);
            this.labTipoElementoDe.TabIndex = 0;
            this.labTipoElementoDe.Text = "Elemento De:";
            // 
            // txtPesquisaDe
            // 
            this.tblDerivacao.SetColumnSpan(this.txtPesquisaDe, 5);
            this.txtPesquisaDe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPesquisaDe.Location = new System.Drawing.Point(487, 3);
            this.txtPesquisaDe.Multiline = true;
            this.txtPesquisaDe.Name = "txtPesquisaDe";
            this.txtPesquisaDe.ReadOnly = true;
            this.tblDerivacao.SetRowSpan(this.txtPesquisaDe, 2);
            this.txtPesquisaDe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPesquisaDe.Size = new System.Drawing.Size(607, 94);
            this.txtPesquisaDe.TabIndex = 3;
            this.txtPesquisaDe.TabStop = false;
            this.txtPesquisaDe.DoubleClick += new System.EventHandler(this.txtPesquisaDe_DoubleClick);
            // 
            // labTipoElementoPara
            // 
            this.labTipoElementoPara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElementoPara.AutoSize = true;
            this.labTipoElementoPara.Location = new System.Drawing.Point(5, 116);
            this.labTipoElementoPara.Margin = new System.Windows.Forms.Padding(5);
            this.labTipoElementoPara.Name = "labTipoElementoPara";
            this.labTipoElementoPara.Size = new System.Drawing.Size(111, 17);
            this.labTipoElementoPara.TabIndex = 6;
            this.labTipoElementoPara.Text = "Elemento Para:";
            // 
            // cboTipoElementoPara
            // 
            this.cboTipoElementoPara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblDerivacao.SetColumnSpan(this.cboTipoElementoPara, 3);
            this.cboTipoElementoPara.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElementoPara.FormattingEnabled = true;
            this.cboTipoElementoPara.Location = new System.Drawing.Point(124, 114);
            this.cboTipoElementoPara.Name = "cboTipoElementoPara";
            this.cboTipoElementoPara.Size = new System.Drawing.Size(357, 25);
            this.cboTipoElementoPara.TabIndex = 4;
            this.cboTipoElementoPara.SelectedIndexChanged += new System.EventHandler(this.cboTipoElementoPara_SelectedIndexChanged);
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(969, 355);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(127, 56);
            this.btnRetornar.TabIndex = 57;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(848, 355);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(119, 56);
            this.btnSalvar.TabIndex = 56;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnDerivar
            // 
            this.btnDerivar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDerivar.Location = new System.Drawing.Point(485, 355);
            this.btnDerivar.Margin = new System.Windows.Forms.Padding(1);
            this.btnDerivar.Name = "btnDerivar";
            this.btnDerivar.Size = new System.Drawing.Size(119, 56);
            this.btnDerivar.TabIndex = 53;
            this.btnDerivar.Text = "Derivar";
            this.btnDerivar.UseVisualStyleBackColor = true;
            this.btnDerivar.Click += new System.EventHandler(this.btnDerivar_Click);
            // 
            // btnExibirDe
            // 
            this.btnExibirDe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExibirDe.Location = new System.Drawing.Point(606, 355);
            this.btnExibirDe.Margin = new System.Windows.Forms.Padding(1);
            this.btnExibirDe.Name = "btnExibirDe";
            this.btnExibirDe.Size = new System.Drawing.Size(119, 56);
            this.btnExibirDe.TabIndex = 54;
            this.btnExibirDe.Text = "Exibir \'De\'";
            this.btnExibirDe.UseVisualStyleBackColor = true;
            this.btnExibirDe.Click += new System.EventHandler(this.btnExibirDe_Click);
            // 
            // btnExibirPara
            // 
            this.btnExibirPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExibirPara.Location = new System.Drawing.Point(727, 355);
            this.btnExibirPara.Margin = new System.Windows.Forms.Padding(1);
            this.btnExibirPara.Name = "btnExibirPara";
            this.btnExibirPara.Size = new System.Drawing.Size(119, 56);
            this.btnExibirPara.TabIndex = 55;
            this.btnExibirPara.Text = "Exibir \'Para\'";
            this.btnExibirPara.UseVisualStyleBackColor = true;
            this.btnExibirPara.Click += new System.EventHandler(this.btnExibirPara_Click);
            // 
            // labReferencia
            // 
            this.labReferencia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labReferencia.AutoSize = true;
            this.labReferencia.Location = new System.Drawing.Point(3, 216);
            this.labReferencia.Name = "labReferencia";
            this.labReferencia.Size = new System.Drawing.Size(115, 17);
            this.labReferencia.TabIndex = 37;
            this.labReferencia.Text = "Referência:";
            // 
            // cboReferencia
            // 
            this.cboReferencia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblDerivacao.SetColumnSpan(this.cboReferencia, 3);
            this.cboReferencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReferencia.FormattingEnabled = true;
            this.cboReferencia.Location = new System.Drawing.Point(124, 214);
            this.cboReferencia.Name = "cboReferencia";
            this.cboReferencia.Size = new System.Drawing.Size(357, 25);
            this.cboReferencia.TabIndex = 5;
            this.cboReferencia.SelectedIndexChanged += new System.EventHandler(this.cboReferencia_SelectedIndexChanged);
            // 
            // labElementosPara
            // 
            this.labElementosPara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElementosPara.AutoSize = true;
            this.labElementosPara.Location = new System.Drawing.Point(245, 266);
            this.labElementosPara.Name = "labElementosPara";
            this.labElementosPara.Size = new System.Drawing.Size(115, 17);
            this.labElementosPara.TabIndex = 34;
            this.labElementosPara.Text = "Elementos Para:";
            // 
            // txtElementosPara
            // 
            this.txtElementosPara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtElementosPara.Location = new System.Drawing.Point(366, 263);
            this.txtElementosPara.Name = "txtElementosPara";
            this.txtElementosPara.ReadOnly = true;
            this.txtElementosPara.Size = new System.Drawing.Size(115, 23);
            this.txtElementosPara.TabIndex = 7;
            this.txtElementosPara.TabStop = false;
            // 
            // labElementosDe
            // 
            this.labElementosDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElementosDe.AutoSize = true;
            this.labElementosDe.Location = new System.Drawing.Point(3, 266);
            this.labElementosDe.Name = "labElementosDe";
            this.labElementosDe.Size = new System.Drawing.Size(115, 17);
            this.labElementosDe.TabIndex = 33;
            this.labElementosDe.Text = "Elementos De:";
            // 
            // txtElementosDe
            // 
            this.txtElementosDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtElementosDe.Location = new System.Drawing.Point(124, 263);
            this.txtElementosDe.Name = "txtElementosDe";
            this.txtElementosDe.ReadOnly = true;
            this.txtElementosDe.Size = new System.Drawing.Size(115, 23);
            this.txtElementosDe.TabIndex = 6;
            this.txtElementosDe.TabStop = false;
            // 
            // labPesquisa
            // 
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(3, 50);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(73, 17);
            this.labPesquisa.TabIndex = 39;
            this.labPesquisa.Text = "Pesquisa:*";
            // 
            // cboTipoElementoDe
            // 
            this.cboTipoElementoDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblDerivacao.SetColumnSpan(this.cboTipoElementoDe, 3);
            this.cboTipoElementoDe.DisplayMember = "txtItem";
            this.cboTipoElementoDe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElementoDe.FormattingEnabled = true;
            this.cboTipoElementoDe.Location = new System.Drawing.Point(124, 14);
            this.cboTipoElementoDe.Name = "cboTipoElementoDe";
            this.cboTipoElementoDe.Size = new System.Drawing.Size(357, 25);
            this.cboTipoElementoDe.TabIndex = 1;
            this.cboTipoElementoDe.ValueMember = "codItem";
            this.cboTipoElementoDe.SelectedIndexChanged += new System.EventHandler(this.cboTipoElementoDe_SelectedIndexChanged);
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(3, 371);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(115, 23);
            this.txtPalavra.TabIndex = 51;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(122, 355);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(119, 56);
            this.btnFiltrar.TabIndex = 52;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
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
            this.tblSuperior.Size = new System.Drawing.Size(1097, 45);
            this.tblSuperior.TabIndex = 32;
            // 
            // fmDerivaElemento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1097, 457);
            this.Controls.Add(this.tblDerivacao);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmDerivaElemento";
            this.Text = "FENNOTRA - Just Online Navigation Analisis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmDerivaElemento_FormClosing);
            this.Load += new System.EventHandler(this.fmDerivaElemento_Load);
            this.Resize += new System.EventHandler(this.fmDerivaElemento_Resize);
            this.tblDerivacao.ResumeLayout(false);
            this.tblDerivacao.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtPesquisaPara;
        private System.Windows.Forms.TableLayoutPanel tblDerivacao;
        private System.Windows.Forms.Label labTipoElementoDe;
        private System.Windows.Forms.TextBox txtPesquisaDe;
        private System.Windows.Forms.Label labTipoElementoPara;
        private System.Windows.Forms.ComboBox cboTipoElementoPara;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Button btnDerivar;
        private System.Windows.Forms.Button btnExibirDe;
        private System.Windows.Forms.Button btnExibirPara;
        private System.Windows.Forms.Label labElementosDe;
        private System.Windows.Forms.Label labElementosPara;
        private System.Windows.Forms.TextBox txtElementosDe;
        private System.Windows.Forms.TextBox txtElementosPara;
        private System.Windows.Forms.Label labReferencia;
        private System.Windows.Forms.ComboBox cboReferencia;
        private System.Windows.Forms.ComboBox cboPesquisa;
        private System.Windows.Forms.Label labPesquisa;
        private System.Windows.Forms.ComboBox cboTipoElementoDe;
        private System.Windows.Forms.TextBox txtPalavra;
        private System.Windows.Forms.Button btnFiltrar;
    }
}
