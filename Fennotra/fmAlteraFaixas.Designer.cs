namespace Fennotra
{
    partial class fmAlteraFaixas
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.dtgFaixas = new System.Windows.Forms.DataGridView();
            this.txtFaixa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.op1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.op2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtObservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgFaixas)).BeginInit();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 2;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.Controls.Add(this.dtgFaixas, 0, 0);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 2;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.Size = new System.Drawing.Size(1061, 304);
            this.tblCentral.TabIndex = 51;
            // 
            // dtgFaixas
            // 
            this.dtgFaixas.AllowUserToAddRows = false;
            this.dtgFaixas.AllowUserToDeleteRows = false;
            this.dtgFaixas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgFaixas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtFaixa,
            this.op1,
            this.valor1,
            this.op2,
            this.valor2,
            this.txtObservacao});
            this.tblCentral.SetColumnSpan(this.dtgFaixas, 2);
            this.dtgFaixas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgFaixas.Location = new System.Drawing.Point(3, 3);
            this.dtgFaixas.Name = "dtgFaixas";
            this.tblCentral.SetRowSpan(this.dtgFaixas, 2);
            this.dtgFaixas.Size = new System.Drawing.Size(1055, 298);
            this.dtgFaixas.TabIndex = 52;
            this.dtgFaixas.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgFaixas_CellValueChanged);
            // 
            // txtFaixa
            // 
            this.txtFaixa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.txtFaixa.DataPropertyName = "txtFaixa";
            this.txtFaixa.HeaderText = "Faixa";
            this.txtFaixa.MinimumWidth = 30;
            this.txtFaixa.Name = "txtFaixa";
            this.txtFaixa.ReadOnly = true;
            this.txtFaixa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.txtFaixa.Width = 47;
            // 
            // op1
            // 
            this.op1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.op1.DataPropertyName = "op1";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.op1.DefaultCellStyle = dataGridViewCellStyle1;
            this.op1.HeaderText = "OP";
            this.op1.MinimumWidth = 60;
            this.op1.Name = "op1";
            this.op1.ReadOnly = true;
            this.op1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.op1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.op1.Width = 60;
            // 
            // valor1
            // 
            this.valor1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.valor1.DataPropertyName = "valor1";
            this.valor1.HeaderText = "Mínimo";
            this.valor1.MinimumWidth = 150;
            this.valor1.Name = "valor1";
            this.valor1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valor1.Width = 150;
            // 
            // op2
            // 
            this.op2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.op2.DataPropertyName = "op2";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.op2.DefaultCellStyle = dataGridViewCellStyle2;
            this.op2.HeaderText = "OP";
            this.op2.MinimumWidth = 60;
            this.op2.Name = "op2";
            this.op2.ReadOnly = true;
            this.op2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.op2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.op2.Width = 60;
            // 
            // valor2
            // 
            this.valor2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.valor2.DataPropertyName = "valor2";
            this.valor2.HeaderText = "Máximo";
            this.valor2.MinimumWidth = 150;
            this.valor2.Name = "valor2";
            this.valor2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valor2.Width = 150;
            // 
            // txtObservacao
            // 
            this.txtObservacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtObservacao.DataPropertyName = "txtObservacao";
            this.txtObservacao.HeaderText = "Observação";
            this.txtObservacao.Name = "txtObservacao";
            // 
            // fmAlteraFaixas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1061, 421);
            this.Controls.Add(this.tblCentral);
            this.Name = "fmAlteraFaixas";
            this.Text = "fmalteraFaixas";
            this.Load += new System.EventHandler(this.fmalteraFaixas_Load);
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgFaixas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.DataGridView dtgFaixas;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtFaixa;
        private System.Windows.Forms.DataGridViewTextBoxColumn op1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor1;
        private System.Windows.Forms.DataGridViewTextBoxColumn op2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor2;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtObservacao;
    }
}
