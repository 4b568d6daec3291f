namespace Fennotra
{
    partial class fmAlteraSenha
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
            this.labUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.labNovaSenha = new System.Windows.Forms.Label();
            this.txtNovaSenha = new System.Windows.Forms.TextBox();
            this.labVerificacao = new System.Windows.Forms.Label();
            this.txtVerificacao = new System.Windows.Forms.TextBox();
            this.labObservacao = new System.Windows.Forms.Label();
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
            this.tblCentral.Controls.Add(this.labUsuario, 1, 1);
            this.tblCentral.Controls.Add(this.txtUsuario, 2, 1);
            this.tblCentral.Controls.Add(this.labNovaSenha, 1, 2);
            this.tblCentral.Controls.Add(this.txtNovaSenha, 2, 2);
            this.tblCentral.Controls.Add(this.labVerificacao, 1, 3);
            this.tblCentral.Controls.Add(this.txtVerificacao, 2, 3);
            this.tblCentral.Controls.Add(this.labObservacao, 1, 4);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 6;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
            this.tblCentral.Size = new System.Drawing.Size(600, 213);
            this.tblCentral.TabIndex = 0;
            // 
            // labUsuario
            // 
            this.labUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labUsuario.AutoSize = true;
            this.labUsuario.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labUsuario.Margin = new System.Windows.Forms.Padding(3);
            this.labUsuario.Name = "labUsuario";
            this.labUsuario.TabIndex = 1;
            this.labUsuario.Text = "Usuário:";
            this.labUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtUsuario, 2);
            this.txtUsuario.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.ReadOnly = true;
            this.txtUsuario.TabStop = false;
            this.txtUsuario.TabIndex = 2;
            // 
            // labNovaSenha
            // 
            this.labNovaSenha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNovaSenha.AutoSize = true;
            this.labNovaSenha.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labNovaSenha.Margin = new System.Windows.Forms.Padding(3);
            this.labNovaSenha.Name = "labNovaSenha";
            this.labNovaSenha.TabIndex = 3;
            this.labNovaSenha.Text = "Nova Senha:";
            this.labNovaSenha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNovaSenha
            // 
            this.txtNovaSenha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNovaSenha.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtNovaSenha.Name = "txtNovaSenha";
            this.txtNovaSenha.PasswordChar = '*';
            this.txtNovaSenha.TabIndex = 4;
            // 
            // labVerificacao
            // 
            this.labVerificacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labVerificacao.AutoSize = true;
            this.labVerificacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labVerificacao.Margin = new System.Windows.Forms.Padding(3);
            this.labVerificacao.Name = "labVerificacao";
            this.labVerificacao.TabIndex = 5;
            this.labVerificacao.Text = "Verificação:";
            this.labVerificacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVerificacao
            // 
            this.txtVerificacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVerificacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtVerificacao.Name = "txtVerificacao";
            this.txtVerificacao.PasswordChar = '*';
            this.txtVerificacao.TabIndex = 6;
            // 
            // labObservacao
            // 
            this.tblCentral.SetColumnSpan(this.labObservacao, 3);
            this.labObservacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObservacao.AutoSize = true;
            this.labObservacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labObservacao.Margin = new System.Windows.Forms.Padding(3);
            this.labObservacao.Name = "labObservacao";
            this.labObservacao.TabIndex = 7;
            this.labObservacao.Text = "Senha com um mínimo de 4 dígitos numéricos.";
            // 
            // fmAlteraSenha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 330);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmAlteraSenha";
            this.Text = "fmAlteraSenha";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.Label labUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label labNovaSenha;
        private System.Windows.Forms.TextBox txtNovaSenha;
        private System.Windows.Forms.Label labVerificacao;
        private System.Windows.Forms.TextBox txtVerificacao;
        private System.Windows.Forms.Label labObservacao;
    }
}
