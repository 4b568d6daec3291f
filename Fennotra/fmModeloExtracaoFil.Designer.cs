namespace Fennotra
{
    partial class fmModeloExtracaoFil
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboTipoData = new System.Windows.Forms.ComboBox();
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.dtgFiltro = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indDetalhe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            this.tblCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgFiltro)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.tblCentral);
            this.panCentral.Size = new System.Drawing.Size(906, 176);
            // 
            // cboTipoData
            // 
            this.cboTipoData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoData.FormattingEnabled = true;
            this.cboTipoData.Location = new System.Drawing.Point(743, 3);
            this.cboTipoData.Name = "cboTipoData";
            this.cboTipoData.Size = new System.Drawing.Size(160, 25);
            this.cboTipoData.TabIndex = 5;
            this.cboTipoData.Visible = false;
            this.cboTipoData.SelectedIndexChanged += new System.EventHandler(this.cboTipoData_SelectedIndexChanged);
            this.cboTipoData.Click += new System.EventHandler(this.cboTipoData_Click);
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 2;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.78808F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.21192F));
            this.tblCentral.Controls.Add(this.dtgFiltro, 0, 0);
            this.tblCentral.Controls.Add(this.cboTipoData, 1, 0);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 0);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 2;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.Size = new System.Drawing.Size(906, 176);
            this.tblCentral.TabIndex = 0;
            // 
            // dtgFiltro
            // 
            this.dtgFiltro.AllowUserToAddRows = false;
            this.dtgFiltro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgFiltro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtCodigo,
            this.txtDescricao,
            this.indDetalhe,
            this.indSelecao});
            this.dtgFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgFiltro.Location = new System.Drawing.Point(3, 3);
            this.dtgFiltro.MultiSelect = false;
            this.dtgFiltro.Name = "dtgFiltro";
            this.dtgFiltro.ReadOnly = true;
            this.tblCentral.SetRowSpan(this.dtgFiltro, 2);
            this.dtgFiltro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgFiltro.Size = new System.Drawing.Size(734, 170);
            this.dtgFiltro.TabIndex = 4;
            this.dtgFiltro.TabStop = false;
            this.dtgFiltro.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgFiltro_CellContentClick);
            this.dtgFiltro.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgFiltro_Scroll);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 33;
            // 
            // txtCodigo
            // 
            this.txtCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Código";
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txtDescricao
            // 
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição da Dimensão";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txtDescricao.Visible = false;
            this.txtDescricao.Width = 700;
            // 
            // indDetalhe
            // 
            this.indDetalhe.DataPropertyName = "indDetalhe";
            this.indDetalhe.HeaderText = "indDetalhe";
            this.indDetalhe.Name = "indDetalhe";
            this.indDetalhe.ReadOnly = true;
            this.indDetalhe.Visible = false;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // fmModeloExtracaoFil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 383);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmModeloExtracaoFil";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.panCentral.ResumeLayout(false);
            this.tblCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgFiltro)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.DataGridView dtgFiltro;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chbSelecionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn indDetalhe;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSelecao;
        private System.Windows.Forms.ComboBox cboTipoData;
    }
}
