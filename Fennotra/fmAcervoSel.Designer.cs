namespace Fennotra
{
    partial class fmAcervoSel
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

        private void InitializeComponent()
        {
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.labAcervo = new System.Windows.Forms.Label();
            this.cboAcervo = new System.Windows.Forms.ComboBox();
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(3, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(553, 54);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "SELEÇÃO DE ACERVO";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(559, 54);
            this.tblSuperior.TabIndex = 29;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(477, 5);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(5);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(77, 42);
            this.btnRetornar.TabIndex = 3;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click_1);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 5;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblControles.Controls.Add(this.btnRetornar, 4, 0);
            this.tblControles.Controls.Add(this.btnSalvar, 3, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 129);
            this.tblControles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 1;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControles.Size = new System.Drawing.Size(559, 52);
            this.tblControles.TabIndex = 2;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.Location = new System.Drawing.Point(394, 5);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(5);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 42);
            this.btnSalvar.TabIndex = 2;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // labAcervo
            // 
            this.labAcervo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAcervo.AutoSize = true;
            this.labAcervo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labAcervo.Location = new System.Drawing.Point(55, 10);
            this.labAcervo.Margin = new System.Windows.Forms.Padding(5);
            this.labAcervo.Name = "labAcervo";
            this.labAcervo.Size = new System.Drawing.Size(66, 17);
            this.labAcervo.TabIndex = 0;
            this.labAcervo.Text = "Acervo:";
            this.labAcervo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAcervo
            // 
            this.cboAcervo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboAcervo, 2);
            this.cboAcervo.DisplayMember = "txtItem";
            this.cboAcervo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcervo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAcervo.FormattingEnabled = true;
            this.cboAcervo.Location = new System.Drawing.Point(129, 6);
            this.cboAcervo.Name = "cboAcervo";
            this.cboAcervo.Size = new System.Drawing.Size(374, 25);
            this.cboAcervo.TabIndex = 1;
            this.cboAcervo.ValueMember = "codItem";
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.084397F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.62659F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.24559F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.95902F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.084397F));
            this.tblCentral.Controls.Add(this.cboAcervo, 2, 0);
            this.tblCentral.Controls.Add(this.labAcervo, 1, 0);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 2;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCentral.Size = new System.Drawing.Size(559, 75);
            this.tblCentral.TabIndex = 1;
            // 
            // fmAcervoSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 181);
            this.Controls.Add(this.tblCentral);
            this.Controls.Add(this.tblSuperior);
            this.Controls.Add(this.tblControles);
            this.Name = "fmAcervoSel";
            this.Text = "FENNOTRA - Just Online Navigation Analisis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmAcervoSel_FormClosing);
            this.Load += new System.EventHandler(this.fmAcervoSel_Load);
            this.Resize += new System.EventHandler(this.fmAcervoSel_Resize);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Label labAcervo;
        private System.Windows.Forms.ComboBox cboAcervo;
        private System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.Button btnSalvar;
    }
}
