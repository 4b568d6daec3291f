namespace Fennotra
{
    public partial class fmCriarPesquisa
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtgElementos = new System.Windows.Forms.DataGridView();
            this.numOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codElementoGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescElementoGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.panCentral = new System.Windows.Forms.Panel();
            this.labTipoElemento = new System.Windows.Forms.Label();
            this.tblPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.txtNomePesquisa = new System.Windows.Forms.TextBox();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.btnIncluir = new System.Windows.Forms.Button();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dtgElementos)).BeginInit();
            this.panCentral.SuspendLayout();
            this.tblPesquisa.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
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
            this.txtDescElementoGrid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgElementos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgElementos.Location = new System.Drawing.Point(0, 0);
            this.dtgElementos.Margin = new System.Windows.Forms.Padding(4);
            this.dtgElementos.MultiSelect = false;
            this.dtgElementos.Name = "dtgElementos";
            this.dtgElementos.ReadOnly = true;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgElementos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgElementos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgElementos.Size = new System.Drawing.Size(1116, 341);
            this.dtgElementos.TabIndex = 17;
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
            // txtDescElementoGrid
            // 
            this.txtDescElementoGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescElementoGrid.DataPropertyName = "txtDescElementoGrid";
            this.txtDescElementoGrid.HeaderText = "Descrição";
            this.txtDescElementoGrid.Name = "txtDescElementoGrid";
            this.txtDescElementoGrid.ReadOnly = true;
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPesquisa.SetColumnSpan(this.cboTipoElemento, 2);
            this.cboTipoElemento.DisplayMember = "txtItem";
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.ForeColor = System.Drawing.Color.Navy;
            this.cboTipoElemento.Location = new System.Drawing.Point(96, 14);
            this.cboTipoElemento.Margin = new System.Windows.Forms.Padding(4);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(233, 25);
            this.cboTipoElemento.TabIndex = 0;
            this.cboTipoElemento.ValueMember = "codItem";
            this.cboTipoElemento.SelectedIndexChanged += new System.EventHandler(this.cboTipoElemento_SelectedIndexChanged);
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgElementos);
            this.panCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCentral.Location = new System.Drawing.Point(0, 94);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new System.Drawing.Size(1116, 341);
            this.panCentral.TabIndex = 26;
            //
            // labTipoElemento
            // 
            this.labTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElemento.AutoSize = true;
            this.labTipoElemento.Location = new System.Drawing.Point(3, 16);
            this.labTipoElemento.Name = "labTipoElemento";
            this.labTipoElemento.Size = new System.Drawing.Size(86, 17);
            this.labTipoElemento.TabIndex = 2;
            this.labTipoElemento.Text = "Elemento:";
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
            this.tblPesquisa.Size = new System.Drawing.Size(1116, 50);
            this.tblPesquisa.TabIndex = 0;
            // 
            // labPesquisa
            // 
            this.labPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(336, 16);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(129, 17);
            this.labPesquisa.TabIndex = 3;
            this.labPesquisa.Text = "Nome Pesquisa:";
            // 
            // txtNomePesquisa
            // 
            this.tblPesquisa.SetColumnSpan(this.txtNomePesquisa, 6);
            this.txtNomePesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNomePesquisa.Location = new System.Drawing.Point(471, 3);
            this.txtNomePesquisa.Multiline = true;
            this.txtNomePesquisa.Name = "txtNomePesquisa";
            this.txtNomePesquisa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNomePesquisa.Size = new System.Drawing.Size(642, 44);
            this.txtNomePesquisa.TabIndex = 1;
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(4, 17);
            this.txtPalavra.Margin = new System.Windows.Forms.Padding(4);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(170, 23);
            this.txtPalavra.TabIndex = 51;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(803, 1);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(154, 55);
            this.btnSalvar.TabIndex = 53;
            this.btnSalvar.Text = "Salvar Pesquisa";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 7;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tblControles.Controls.Add(this.btnRetornar, 6, 0);
            this.tblControles.Controls.Add(this.btnExcluir, 2, 0);
            this.tblControles.Controls.Add(this.btnIncluir, 1, 0);
            this.tblControles.Controls.Add(this.txtPalavra, 0, 0);
            this.tblControles.Controls.Add(this.btnSalvar, 5, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 435);
            this.tblControles.Margin = new System.Windows.Forms.Padding(4);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 1;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControles.Size = new System.Drawing.Size(1116, 57);
            this.tblControles.TabIndex = 1;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(959, 1);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(156, 55);
            this.btnRetornar.TabIndex = 54;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcluir.Enabled = false;
            this.btnExcluir.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluir.Location = new System.Drawing.Point(335, 1);
            this.btnExcluir.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(154, 55);
            this.btnExcluir.TabIndex = 2;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnIncluir
            // 
            this.btnIncluir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIncluir.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncluir.Location = new System.Drawing.Point(179, 1);
            this.btnIncluir.Margin = new System.Windows.Forms.Padding(1);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(154, 55);
            this.btnIncluir.TabIndex = 52;
            this.btnIncluir.Text = "Incluir";
            this.btnIncluir.UseVisualStyleBackColor = true;
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(4, 0);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1108, 44);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "CRIAR PESQUISA";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.tblSuperior.Size = new System.Drawing.Size(1116, 44);
            this.tblSuperior.TabIndex = 24;
            // 
            // fmCriarPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 492);
            this.Controls.Add(this.panCentral);
            this.Controls.Add(this.tblPesquisa);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmCriarPesquisa";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmCriarPesquisa_FormClosing);
            this.Load += new System.EventHandler(this.fmCriarPesquisa_Load);
            this.Resize += new System.EventHandler(this.fmCriarPesquisa_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dtgElementos)).EndInit();
            this.panCentral.ResumeLayout(false);
            this.tblPesquisa.ResumeLayout(false);
            this.tblPesquisa.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.tblControles.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
