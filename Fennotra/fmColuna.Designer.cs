namespace Fennotra
{
    partial class fmColuna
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
            this.dtgColuna = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tamMaximo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codColunaTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgColuna)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgColuna);
            this.panCentral.Size = new System.Drawing.Size(1151, 383);
            // 
            // dtgColuna
            // 
            this.dtgColuna.AllowUserToAddRows = false;
            this.dtgColuna.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgColuna.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtAlias,
            this.txtTipo,
            this.tamMaximo,
            this.txtDescricao,
            this.Local,
            this.txtSituacao,
            this.codColunaTabela,
            this.indTipo,
            this.codTabelaBD,
            this.indSituacao});
            this.dtgColuna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgColuna.Location = new System.Drawing.Point(0, 0);
            this.dtgColuna.MultiSelect = false;
            this.dtgColuna.Name = "dtgColuna";
            this.dtgColuna.ReadOnly = true;
            this.dtgColuna.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgColuna.Size = new System.Drawing.Size(1151, 383);
            this.dtgColuna.TabIndex = 1;
            this.dtgColuna.TabStop = false;
            this.dtgColuna.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgColuna_Scroll);
            this.dtgColuna.SelectionChanged += new System.EventHandler(this.dtgColuna_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Coluna*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 87;
            // 
            // txtAlias
            // 
            this.txtAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAlias.DataPropertyName = "txtAlias";
            this.txtAlias.HeaderText = "Alias*";
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.ReadOnly = true;
            this.txtAlias.Width = 68;
            // 
            // txtTipo
            // 
            this.txtTipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtTipo.DataPropertyName = "txtTipo";
            this.txtTipo.HeaderText = "Tipo";
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.ReadOnly = true;
            this.txtTipo.Width = 59;
            // 
            // tamMaximo
            // 
            this.tamMaximo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.tamMaximo.DataPropertyName = "tamMaximo";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tamMaximo.DefaultCellStyle = dataGridViewCellStyle1;
            this.tamMaximo.HeaderText = "Tamanho";
            this.tamMaximo.Name = "tamMaximo";
            this.tamMaximo.ReadOnly = true;
            this.tamMaximo.Width = 94;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // Local
            // 
            this.Local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Local.DataPropertyName = "Local";
            this.Local.HeaderText = "Tabela";
            this.Local.Name = "Local";
            this.Local.ReadOnly = true;
            this.Local.Width = 76;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            // 
            // codColunaTabela
            // 
            this.codColunaTabela.DataPropertyName = "codColunaTabela";
            this.codColunaTabela.HeaderText = "codColunaTabela";
            this.codColunaTabela.Name = "codColunaTabela";
            this.codColunaTabela.ReadOnly = true;
            this.codColunaTabela.Visible = false;
            // 
            // indTipo
            // 
            this.indTipo.DataPropertyName = "indTipo";
            this.indTipo.HeaderText = "indTipo";
            this.indTipo.Name = "indTipo";
            this.indTipo.ReadOnly = true;
            this.indTipo.Visible = false;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.ReadOnly = true;
            this.codTabelaBD.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // fmColuna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 590);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmColuna";
            this.Text = "fmColuna";
            this.Activated += new System.EventHandler(this.fmColuna_Activated);
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgColuna)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dtgColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn tamMaximo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Local;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codColunaTabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTabelaBD;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacao;
    }
}
