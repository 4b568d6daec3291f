namespace Fennotra
{
    partial class fmCombinaPesquisa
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
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnAcima = new System.Windows.Forms.Button();
            this.btnAbaixo = new System.Windows.Forms.Button();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.panCentral = new System.Windows.Forms.Panel();
            this.dtgCombinacao = new System.Windows.Forms.DataGridView();
            this.codPesquisa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdElementos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblControles.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCombinacao)).BeginInit();
            this.SuspendLayout();
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 5;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tblControles.Controls.Add(this.btnRetornar, 4, 0);
            this.tblControles.Controls.Add(this.btnSalvar, 3, 0);
            this.tblControles.Controls.Add(this.btnAcima, 1, 0);
            this.tblControles.Controls.Add(this.btnAbaixo, 2, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 343);
            this.tblControles.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 1;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControles.Size = new System.Drawing.Size(833, 64);
            this.tblControles.TabIndex = 28;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(706, 1);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(126, 62);
            this.btnRetornar.TabIndex = 3;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.Location = new System.Drawing.Point(582, 1);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(122, 62);
            this.btnSalvar.TabIndex = 2;
            this.btnSalvar.Text = "Combinar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnAcima
            // 
            this.btnAcima.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAcima.Enabled = false;
            this.btnAcima.Location = new System.Drawing.Point(334, 1);
            this.btnAcima.Margin = new System.Windows.Forms.Padding(1);
            this.btnAcima.Name = "btnAcima";
            this.btnAcima.Size = new System.Drawing.Size(122, 62);
            this.btnAcima.TabIndex = 0;
            this.btnAcima.Text = "Acima";
            this.btnAcima.UseVisualStyleBackColor = true;
            this.btnAcima.Visible = false;
            this.btnAcima.Click += new System.EventHandler(this.btnAcima_Click);
            // 
            // btnAbaixo
            // 
            this.btnAbaixo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAbaixo.Location = new System.Drawing.Point(458, 1);
            this.btnAbaixo.Margin = new System.Windows.Forms.Padding(1);
            this.btnAbaixo.Name = "btnAbaixo";
            this.btnAbaixo.Size = new System.Drawing.Size(122, 62);
            this.btnAbaixo.TabIndex = 1;
            this.btnAbaixo.Text = "Abaixo";
            this.btnAbaixo.UseVisualStyleBackColor = true;
            this.btnAbaixo.Visible = false;
            this.btnAbaixo.Click += new System.EventHandler(this.btnAbaixo_Click);
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(833, 61);
            this.tblSuperior.TabIndex = 29;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(5, 22);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(823, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Funcionalidade";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgCombinacao);
            this.panCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCentral.Location = new System.Drawing.Point(0, 61);
            this.panCentral.Margin = new System.Windows.Forms.Padding(4);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new System.Drawing.Size(833, 282);
            this.panCentral.TabIndex = 30;
            // 
            // dtgCombinacao
            // 
            this.dtgCombinacao.AllowUserToAddRows = false;
            this.dtgCombinacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgCombinacao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codPesquisa,
            this.qtdElementos,
            this.txtDescricao,
            this.numOrdem});
            this.dtgCombinacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgCombinacao.Location = new System.Drawing.Point(0, 0);
            this.dtgCombinacao.MultiSelect = false;
            this.dtgCombinacao.Name = "dtgCombinacao";
            this.dtgCombinacao.ReadOnly = true;
            this.dtgCombinacao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgCombinacao.Size = new System.Drawing.Size(833, 282);
            this.dtgCombinacao.TabIndex = 0;
            this.dtgCombinacao.TabStop = false;
            this.dtgCombinacao.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgCombinacao_Scroll);
            // 
            // codPesquisa
            // 
            this.codPesquisa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codPesquisa.DataPropertyName = "codPesquisa";
            this.codPesquisa.HeaderText = "Pesquisa";
            this.codPesquisa.Name = "codPesquisa";
            this.codPesquisa.ReadOnly = true;
            this.codPesquisa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.codPesquisa.Width = 69;
            // 
            // qtdElementos
            // 
            this.qtdElementos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.qtdElementos.DataPropertyName = "qtdElementos";
            this.qtdElementos.HeaderText = "Elementos";
            this.qtdElementos.Name = "qtdElementos";
            this.qtdElementos.ReadOnly = true;
            this.qtdElementos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.qtdElementos.Width = 80;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numOrdem
            // 
            this.numOrdem.DataPropertyName = "numOrdem";
            this.numOrdem.HeaderText = "numOrdem";
            this.numOrdem.Name = "numOrdem";
            this.numOrdem.ReadOnly = true;
            this.numOrdem.Visible = false;
            // 
            // fmCombinaPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 407);
            this.Controls.Add(this.panCentral);
            this.Controls.Add(this.tblSuperior);
            this.Controls.Add(this.tblControles);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmCombinaPesquisa";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmCombinaPesquisa_FormClosing);
            this.Load += new System.EventHandler(this.fmCombinaPesquisa_Load);
            this.Resize += new System.EventHandler(this.fmCombinaPesquisa_Resize);
            this.tblControles.ResumeLayout(false);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgCombinacao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Button btnAcima;
        private System.Windows.Forms.Button btnAbaixo;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.Panel panCentral;
        private System.Windows.Forms.DataGridView dtgCombinacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtdElementos;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn numOrdem;
    }
}
