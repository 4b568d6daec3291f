namespace Fennotra
{
    partial class fmConfigura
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
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.labIdFennotra = new System.Windows.Forms.Label();
            this.txtIdFennotra = new System.Windows.Forms.TextBox();
            this.labPastaPublica = new System.Windows.Forms.Label();
            this.txtPastaPublica = new System.Windows.Forms.TextBox();
            this.labIdioma = new System.Windows.Forms.Label();
            this.cboIdioma = new System.Windows.Forms.ComboBox();
            this.labProdutoBD = new System.Windows.Forms.Label();
            this.cboProdutoBD = new System.Windows.Forms.ComboBox();
            this.labConexao = new System.Windows.Forms.Label();
            this.txtStringConexao = new System.Windows.Forms.TextBox();
            this.labObservacao = new System.Windows.Forms.Label();
            this.dtgParametros = new System.Windows.Forms.DataGridView();
            this.txtParametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgParametros)).BeginInit();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.labIdFennotra, 1, 0);
            this.tblCentral.Controls.Add(this.txtIdFennotra, 2, 0);
            this.tblCentral.Controls.Add(this.labPastaPublica, 1, 1);
            this.tblCentral.Controls.Add(this.txtPastaPublica, 2, 1);
            this.tblCentral.Controls.Add(this.labIdioma, 1, 2);
            this.tblCentral.Controls.Add(this.cboIdioma, 2, 2);
            this.tblCentral.Controls.Add(this.labProdutoBD, 1, 3);
            this.tblCentral.Controls.Add(this.cboProdutoBD, 2, 3);
            this.tblCentral.Controls.Add(this.labConexao, 1, 4);
            this.tblCentral.Controls.Add(this.txtStringConexao, 2, 4);
            this.tblCentral.Controls.Add(this.labObservacao, 1, 5);
            this.tblCentral.Controls.Add(this.dtgParametros, 1, 6);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 10;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.Size = new System.Drawing.Size(920, 436);
            this.tblCentral.TabIndex = 0;
            // 
            // labIdFennotra
            // 
            this.labIdFennotra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labIdFennotra.AutoSize = true;
            this.labIdFennotra.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labIdFennotra.Margin = new System.Windows.Forms.Padding(3);
            this.labIdFennotra.Name = "labIdFennotra";
            this.labIdFennotra.TabIndex = 1;
            this.labIdFennotra.Text = "Nome do Ambiente FENNOTRA:";
            this.labIdFennotra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIdFennotra
            // 
            this.txtIdFennotra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtIdFennotra, 3);
            this.txtIdFennotra.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtIdFennotra.Name = "txtIdFennotra";
            this.txtIdFennotra.TabIndex = 2;
            // 
            // labPastaPublica
            // 
            this.labPastaPublica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPastaPublica.AutoSize = true;
            this.labPastaPublica.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labPastaPublica.Margin = new System.Windows.Forms.Padding(3);
            this.labPastaPublica.Name = "labPastaPublica";
            this.labPastaPublica.TabIndex = 3;
            this.labPastaPublica.Text = "Pasta Pública:";
            this.labPastaPublica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPastaPublica
            // 
            this.txtPastaPublica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtPastaPublica, 3);
            this.txtPastaPublica.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtPastaPublica.Name = "txtPastaPublica";
            this.txtPastaPublica.TabIndex = 4;
            // 
            // labIdioma
            // 
            this.labIdioma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labIdioma.AutoSize = true;
            this.labIdioma.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labIdioma.Margin = new System.Windows.Forms.Padding(3);
            this.labIdioma.Name = "labIdioma";
            this.labIdioma.TabIndex = 5;
            this.labIdioma.Text = "Idioma:";
            this.labIdioma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboIdioma
            // 
            this.cboIdioma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboIdioma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIdioma.FormattingEnabled = true;
            this.cboIdioma.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboIdioma.Name = "cboIdioma";
            this.cboIdioma.TabIndex = 6;
            // 
            // labProdutoBD
            // 
            this.labProdutoBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labProdutoBD.AutoSize = true;
            this.labProdutoBD.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labProdutoBD.Margin = new System.Windows.Forms.Padding(3);
            this.labProdutoBD.Name = "labProdutoBD";
            this.labProdutoBD.TabIndex = 7;
            this.labProdutoBD.Text = "Produto de Banco de Dados:";
            this.labProdutoBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboProdutoBD
            // 
            this.cboProdutoBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboProdutoBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProdutoBD.FormattingEnabled = true;
            this.cboProdutoBD.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboProdutoBD.Name = "cboProdutoBD";
            this.cboProdutoBD.SelectedIndexChanged += new System.EventHandler(this.cboProdutoBD_SelectedIndexChanged);
            this.cboProdutoBD.TabIndex = 8;
            // 
            // labConexao
            // 
            this.labConexao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labConexao.AutoSize = true;
            this.labConexao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labConexao.Margin = new System.Windows.Forms.Padding(3);
            this.labConexao.Name = "labConexao";
            this.labConexao.TabIndex = 9;
            this.labConexao.Text = "String Conexão:";
            this.labConexao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStringConexao
            // 
            this.txtStringConexao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtStringConexao, 3);
            this.txtStringConexao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtStringConexao.Name = "txtStringConexao";
            this.txtStringConexao.TabIndex = 10;
            // 
            // labObservacao
            // 
            this.tblCentral.SetColumnSpan(this.labObservacao, 4);
            this.labObservacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObservacao.AutoSize = true;
            this.labObservacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labObservacao.Margin = new System.Windows.Forms.Padding(3);
            this.labObservacao.Name = "labObservacao";
            this.labObservacao.TabIndex = 11;
            this.labObservacao.Text = "Reiniciar o FENNOTRA para assumir os valores alterados";
            // 
            // dtgParametros
            // 
            this.dtgParametros.AllowUserToAddRows = false;
            this.dtgParametros.AllowUserToDeleteRows = false;
            this.dtgParametros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgParametros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgParametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtParametro,
            this.txtValor});
            this.tblCentral.SetColumnSpan(this.dtgParametros, 4);
            this.dtgParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgParametros.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.dtgParametros.Name = "dtgParametros";
            this.dtgParametros.ReadOnly = true;
            this.dtgParametros.RowHeadersVisible = false;
            this.tblCentral.SetRowSpan(this.dtgParametros, 4);
            this.dtgParametros.TabIndex = 12;
            this.dtgParametros.TabStop = false;
            // 
            // txtParametro
            // 
            this.txtParametro.HeaderText = "Parâmetro";
            this.txtParametro.Name = "txtParametro";
            this.txtParametro.ReadOnly = true;
            // 
            // txtValor
            // 
            this.txtValor.HeaderText = "Valor";
            this.txtValor.Name = "txtValor";
            this.txtValor.ReadOnly = true;
            // 
            // fmConfigura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 553);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmConfigura";
            this.Text = "fmConfigura";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgParametros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.Label labIdFennotra;
        private System.Windows.Forms.TextBox txtIdFennotra;
        private System.Windows.Forms.Label labPastaPublica;
        private System.Windows.Forms.TextBox txtPastaPublica;
        private System.Windows.Forms.Label labIdioma;
        private System.Windows.Forms.ComboBox cboIdioma;
        private System.Windows.Forms.Label labProdutoBD;
        private System.Windows.Forms.ComboBox cboProdutoBD;
        private System.Windows.Forms.Label labConexao;
        private System.Windows.Forms.TextBox txtStringConexao;
        private System.Windows.Forms.Label labObservacao;
        private System.Windows.Forms.DataGridView dtgParametros;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtParametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtValor;
    }
}
