namespace Fennotra
{
    partial class fmBancoDados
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
            this.dtgBancoDados = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtProdutoBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtServidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codBancoDados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codServidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indProdutoBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBancoDados)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgBancoDados);
            this.panCentral.Size = new System.Drawing.Size(971, 342);
            // 
            // dtgBancoDados
            // 
            this.dtgBancoDados.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgBancoDados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgBancoDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgBancoDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtAlias,
            this.txtDescricao,
            this.txtProdutoBD,
            this.txtServidor,
            this.txtSituacao,
            this.codBancoDados,
            this.codServidor,
            this.indSituacao,
            this.indProdutoBD});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgBancoDados.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgBancoDados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgBancoDados.Location = new System.Drawing.Point(0, 0);
            this.dtgBancoDados.MultiSelect = false;
            this.dtgBancoDados.Name = "dtgBancoDados";
            this.dtgBancoDados.ReadOnly = true;
            this.dtgBancoDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgBancoDados.Size = new System.Drawing.Size(971, 342);
            this.dtgBancoDados.TabIndex = 1;
            this.dtgBancoDados.TabStop = false;
            this.dtgBancoDados.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgBancoDados_Scroll);
            this.dtgBancoDados.SelectionChanged += new System.EventHandler(this.dtgBancoDados_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Banco de Dados*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 134;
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
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // txtProdutoBD
            // 
            this.txtProdutoBD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtProdutoBD.DataPropertyName = "txtProdutoBD";
            this.txtProdutoBD.HeaderText = "Produto BD";
            this.txtProdutoBD.Name = "txtProdutoBD";
            this.txtProdutoBD.ReadOnly = true;
            this.txtProdutoBD.Width = 97;
            // 
            // txtServidor
            // 
            this.txtServidor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtServidor.DataPropertyName = "txtServidor";
            this.txtServidor.HeaderText = "Servidor";
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.ReadOnly = true;
            this.txtServidor.Width = 84;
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
            // codBancoDados
            // 
            this.codBancoDados.DataPropertyName = "codBancoDados";
            this.codBancoDados.HeaderText = "ID";
            this.codBancoDados.Name = "codBancoDados";
            this.codBancoDados.ReadOnly = true;
            this.codBancoDados.Visible = false;
            this.codBancoDados.Width = 30;
            // 
            // codServidor
            // 
            this.codServidor.DataPropertyName = "codServidor";
            this.codServidor.HeaderText = "codServidor";
            this.codServidor.Name = "codServidor";
            this.codServidor.ReadOnly = true;
            this.codServidor.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // indProdutoBD
            // 
            this.indProdutoBD.DataPropertyName = "indProdutoBD";
            this.indProdutoBD.HeaderText = "indProdutoBD";
            this.indProdutoBD.Name = "indProdutoBD";
            this.indProdutoBD.ReadOnly = true;
            this.indProdutoBD.Visible = false;
            this.indProdutoBD.Width = 85;
            // 
            // fmBancoDados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 549);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmBancoDados";
            this.Text = "fmBancoDados";
            this.Activated += new System.EventHandler(this.fmBancoDados_Activated);
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBancoDados)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dtgBancoDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtProdutoBD;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtServidor;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codBancoDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn codServidor;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn indProdutoBD;
    }
}
