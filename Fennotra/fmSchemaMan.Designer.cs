namespace Fennotra
{
    partial class fmSchemaMan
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
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.labAlias = new System.Windows.Forms.Label();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labBD = new System.Windows.Forms.Label();
            this.txtBD = new System.Windows.Forms.TextBox();
            this.labNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.tblCentral.SuspendLayout();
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
            this.tblCentral.Controls.Add(this.txtDescricao, 2, 4);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.txtAlias, 2, 3);
            this.tblCentral.Controls.Add(this.labAlias, 1, 3);
            this.tblCentral.Controls.Add(this.labDescricao, 1, 4);
            this.tblCentral.Controls.Add(this.labBD, 1, 1);
            this.tblCentral.Controls.Add(this.txtBD, 2, 1);
            this.tblCentral.Controls.Add(this.labNome, 1, 2);
            this.tblCentral.Controls.Add(this.txtNome, 2, 2);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 8;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCentral.Size = new System.Drawing.Size(846, 249);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtDescricao.Location = new System.Drawing.Point(341, 127);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(332, 56);
            this.txtDescricao.TabIndex = 6;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labSituacao.Location = new System.Drawing.Point(172, 224);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(163, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.radVigente.Location = new System.Drawing.Point(341, 222);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(163, 21);
            this.radVigente.TabIndex = 7;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.radNaoVigente.Location = new System.Drawing.Point(510, 222);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(163, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // txtAlias
            // 
            this.txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAlias, 2);
            this.txtAlias.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtAlias.Location = new System.Drawing.Point(341, 97);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(332, 23);
            this.txtAlias.TabIndex = 5;
            // 
            // labAlias
            // 
            this.labAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAlias.AutoSize = true;
            this.labAlias.Location = new System.Drawing.Point(172, 100);
            this.labAlias.Margin = new System.Windows.Forms.Padding(3);
            this.labAlias.Name = "labAlias";
            this.labAlias.Size = new System.Drawing.Size(163, 17);
            this.labAlias.TabIndex = 12;
            this.labAlias.Text = "Alias:";
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labDescricao.Location = new System.Drawing.Point(172, 131);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(163, 17);
            this.labDescricao.TabIndex = 13;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBD
            // 
            this.labBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labBD.AutoSize = true;
            this.labBD.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labBD.Location = new System.Drawing.Point(172, 38);
            this.labBD.Margin = new System.Windows.Forms.Padding(3);
            this.labBD.Name = "labBD";
            this.labBD.Size = new System.Drawing.Size(163, 17);
            this.labBD.TabIndex = 8;
            this.labBD.Text = "Banco de Dados:";
            this.labBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBD
            // 
            this.txtBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtBD, 2);
            this.txtBD.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtBD.Location = new System.Drawing.Point(341, 35);
            this.txtBD.Name = "txtBD";
            this.txtBD.ReadOnly = true;
            this.txtBD.Size = new System.Drawing.Size(332, 23);
            this.txtBD.TabIndex = 9;
            this.txtBD.TabStop = false;
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Location = new System.Drawing.Point(172, 69);
            this.labNome.Margin = new System.Windows.Forms.Padding(3);
            this.labNome.Name = "labNome";
            this.labNome.Size = new System.Drawing.Size(163, 17);
            this.labNome.TabIndex = 16;
            this.labNome.Text = "Schema:";
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNome, 2);
            this.txtNome.Location = new System.Drawing.Point(341, 66);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(332, 23);
            this.txtNome.TabIndex = 4;
            this.txtNome.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNome_KeyDown);
            // 
            // fmSchemaMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 366);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmSchemaMan";
            this.Text = "Form2";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.TextBox txtDescricao;
        public System.Windows.Forms.Label labSituacao;
        public System.Windows.Forms.RadioButton radVigente;
        public System.Windows.Forms.RadioButton radNaoVigente;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Label labAlias;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.Label labBD;
        private System.Windows.Forms.TextBox txtBD;
        private System.Windows.Forms.Label labNome;
        private System.Windows.Forms.TextBox txtNome;
    }
}
