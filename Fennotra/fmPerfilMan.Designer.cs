namespace Fennotra
{
    partial class fmPerfilMan
    {
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        public System.Windows.Forms.Label labSituacao;
        public System.Windows.Forms.RadioButton radVigente;
        public System.Windows.Forms.RadioButton radNaoVigente;
        private System.Windows.Forms.Label labPerfil;
        private System.Windows.Forms.TextBox txtSigla;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label labAmbiente;
        private System.Windows.Forms.Label labAuditoria;
        private System.Windows.Forms.Label labExtracao;
        private System.Windows.Forms.ComboBox cboAmbiente;
        private System.Windows.Forms.ComboBox cboAuditoria;
        private System.Windows.Forms.ComboBox cboExtracao;
        private System.Windows.Forms.Label labAcesso;
        private System.Windows.Forms.Label labConfigura;
        private System.Windows.Forms.Label labSelecao;
        private System.Windows.Forms.ComboBox cboAcesso;
        private System.Windows.Forms.ComboBox cboConfigura;
        private System.Windows.Forms.ComboBox cboSelecao;
        private System.Windows.Forms.Label lavExplica;
        private System.Windows.Forms.Label labRelatorios;
        private System.Windows.Forms.ComboBox cboRelatorios;

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labPerfil = new System.Windows.Forms.Label();
            this.txtSigla = new System.Windows.Forms.TextBox();
            this.labDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lavExplica = new System.Windows.Forms.Label();
            this.labAcesso = new System.Windows.Forms.Label();
            this.cboAcesso = new System.Windows.Forms.ComboBox();
            this.labAmbiente = new System.Windows.Forms.Label();
            this.cboAmbiente = new System.Windows.Forms.ComboBox();
            this.labConfigura = new System.Windows.Forms.Label();
            this.cboConfigura = new System.Windows.Forms.ComboBox();
            this.labRelatorios = new System.Windows.Forms.Label();
            this.cboRelatorios = new System.Windows.Forms.ComboBox();
            this.cboExtracao = new System.Windows.Forms.ComboBox();
            this.labExtracao = new System.Windows.Forms.Label();
            this.labSelecao = new System.Windows.Forms.Label();
            this.cboSelecao = new System.Windows.Forms.ComboBox();
            this.labAuditoria = new System.Windows.Forms.Label();
            this.cboAuditoria = new System.Windows.Forms.ComboBox();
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
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.labPerfil, 0, 0);
            this.tblCentral.Controls.Add(this.txtSigla, 1, 0);
            this.tblCentral.Controls.Add(this.labDescricao, 0, 1);
            this.tblCentral.Controls.Add(this.txtDescricao, 1, 1);
            this.tblCentral.Controls.Add(this.lavExplica, 1, 2);
            this.tblCentral.Controls.Add(this.labAcesso, 0, 3);
            this.tblCentral.Controls.Add(this.cboAcesso, 1, 3);
            this.tblCentral.Controls.Add(this.labAmbiente, 3, 3);
            this.tblCentral.Controls.Add(this.cboAmbiente, 4, 3);
            this.tblCentral.Controls.Add(this.labConfigura, 0, 4);
            this.tblCentral.Controls.Add(this.cboConfigura, 1, 4);
            this.tblCentral.Controls.Add(this.labRelatorios, 0, 6);
            this.tblCentral.Controls.Add(this.cboRelatorios, 1, 6);
            this.tblCentral.Controls.Add(this.cboExtracao, 4, 5);
            this.tblCentral.Controls.Add(this.labExtracao, 3, 5);
            this.tblCentral.Controls.Add(this.labSelecao, 0, 5);
            this.tblCentral.Controls.Add(this.cboSelecao, 1, 5);
            this.tblCentral.Controls.Add(this.labAuditoria, 3, 4);
            this.tblCentral.Controls.Add(this.cboAuditoria, 4, 4);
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
            this.tblCentral.Size = new System.Drawing.Size(796, 349);
            this.tblCentral.TabIndex = 30;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(164, 316);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(5);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(149, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(323, 314);
            this.radVigente.Margin = new System.Windows.Forms.Padding(5);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(149, 21);
            this.radVigente.TabIndex = 31;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(482, 314);
            this.radNaoVigente.Margin = new System.Windows.Forms.Padding(5);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(149, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labPerfil
            // 
            this.labPerfil.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labPerfil.AutoSize = true;
            this.labPerfil.Location = new System.Drawing.Point(3, 13);
            this.labPerfil.Name = "labPerfil";
            this.labPerfil.Size = new System.Drawing.Size(153, 17);
            this.labPerfil.TabIndex = 11;
            this.labPerfil.Text = "Perfil:";
            // 
            // txtSigla
            // 
            this.txtSigla.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSigla.Location = new System.Drawing.Point(162, 10);
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.Size = new System.Drawing.Size(153, 23);
            this.txtSigla.TabIndex = 12;
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(4, 56);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(151, 17);
            this.labDescricao.TabIndex = 13;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tblCentral.SetColumnSpan(this.txtDescricao, 4);
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(162, 52);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(631, 24);
            this.txtDescricao.TabIndex = 14;
            // 
            // lavExplica
            // 
            this.lavExplica.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lavExplica.AutoSize = true;
            this.tblCentral.SetColumnSpan(this.lavExplica, 3);
            this.lavExplica.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lavExplica.Location = new System.Drawing.Point(162, 99);
            this.lavExplica.Name = "lavExplica";
            this.lavExplica.Size = new System.Drawing.Size(471, 16);
            this.lavExplica.TabIndex = 27;
            this.lavExplica.Text = "NÍVEL DE AUTORIZAÇÃO DE ACESSO PARA OS MENUS E SEUS ITENS";
            this.lavExplica.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAcesso
            // 
            this.labAcesso.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labAcesso.AutoSize = true;
            this.labAcesso.Location = new System.Drawing.Point(3, 142);
            this.labAcesso.Name = "labAcesso";
            this.labAcesso.Size = new System.Drawing.Size(153, 17);
            this.labAcesso.TabIndex = 15;
            this.labAcesso.Text = "Acesso:";
            // 
            // cboAcesso
            // 
            this.cboAcesso.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboAcesso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcesso.FormattingEnabled = true;
            this.cboAcesso.Location = new System.Drawing.Point(162, 138);
            this.cboAcesso.Name = "cboAcesso";
            this.cboAcesso.Size = new System.Drawing.Size(153, 25);
            this.cboAcesso.TabIndex = 21;
            // 
            // labAmbiente
            // 
            this.labAmbiente.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labAmbiente.AutoSize = true;
            this.labAmbiente.Location = new System.Drawing.Point(480, 142);
            this.labAmbiente.Name = "labAmbiente";
            this.labAmbiente.Size = new System.Drawing.Size(153, 17);
            this.labAmbiente.TabIndex = 16;
            this.labAmbiente.Text = "Ambiente:";
            // 
            // cboAmbiente
            // 
            this.cboAmbiente.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAmbiente.FormattingEnabled = true;
            this.cboAmbiente.Location = new System.Drawing.Point(639, 140);
            this.cboAmbiente.Name = "cboAmbiente";
            this.cboAmbiente.Size = new System.Drawing.Size(154, 25);
            this.cboAmbiente.TabIndex = 22;
            // 
            // labConfigura
            // 
            this.labConfigura.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labConfigura.AutoSize = true;
            this.labConfigura.Location = new System.Drawing.Point(3, 185);
            this.labConfigura.Name = "labConfigura";
            this.labConfigura.Size = new System.Drawing.Size(153, 17);
            this.labConfigura.TabIndex = 17;
            this.labConfigura.Text = "Configuração:";
            // 
            // cboConfigura
            // 
            this.cboConfigura.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboConfigura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfigura.FormattingEnabled = true;
            this.cboConfigura.Location = new System.Drawing.Point(162, 183);
            this.cboConfigura.Name = "cboConfigura";
            this.cboConfigura.Size = new System.Drawing.Size(153, 25);
            this.cboConfigura.TabIndex = 23;
            // 
            // labRelatorios
            // 
            this.labRelatorios.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labRelatorios.AutoSize = true;
            this.labRelatorios.Location = new System.Drawing.Point(3, 271);
            this.labRelatorios.Name = "labRelatorios";
            this.labRelatorios.Size = new System.Drawing.Size(153, 17);
            this.labRelatorios.TabIndex = 28;
            this.labRelatorios.Text = "Relatórios:";
            // 
            // cboRelatorios
            // 
            this.cboRelatorios.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboRelatorios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelatorios.FormattingEnabled = true;
            this.cboRelatorios.Location = new System.Drawing.Point(162, 267);
            this.cboRelatorios.Name = "cboRelatorios";
            this.cboRelatorios.Size = new System.Drawing.Size(153, 25);
            this.cboRelatorios.TabIndex = 29;
            // 
            // cboExtracao
            // 
            this.cboExtracao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboExtracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExtracao.FormattingEnabled = true;
            this.cboExtracao.Location = new System.Drawing.Point(639, 226);
            this.cboExtracao.Name = "cboExtracao";
            this.cboExtracao.Size = new System.Drawing.Size(154, 25);
            this.cboExtracao.TabIndex = 27;
            // 
            // labExtracao
            // 
            this.labExtracao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labExtracao.AutoSize = true;
            this.labExtracao.Location = new System.Drawing.Point(480, 228);
            this.labExtracao.Name = "labExtracao";
            this.labExtracao.Size = new System.Drawing.Size(153, 17);
            this.labExtracao.TabIndex = 20;
            this.labExtracao.Text = "Extração:";
            // 
            // labSelecao
            // 
            this.labSelecao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labSelecao.AutoSize = true;
            this.labSelecao.Location = new System.Drawing.Point(3, 228);
            this.labSelecao.Name = "labSelecao";
            this.labSelecao.Size = new System.Drawing.Size(153, 17);
            this.labSelecao.TabIndex = 19;
            this.labSelecao.Text = "Seleção:";
            // 
            // cboSelecao
            // 
            this.cboSelecao.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboSelecao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelecao.FormattingEnabled = true;
            this.cboSelecao.Location = new System.Drawing.Point(162, 226);
            this.cboSelecao.Name = "cboSelecao";
            this.cboSelecao.Size = new System.Drawing.Size(153, 25);
            this.cboSelecao.TabIndex = 26;
            // 
            // labAuditoria
            // 
            this.labAuditoria.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labAuditoria.AutoSize = true;
            this.labAuditoria.Location = new System.Drawing.Point(480, 185);
            this.labAuditoria.Name = "labAuditoria";
            this.labAuditoria.Size = new System.Drawing.Size(153, 17);
            this.labAuditoria.TabIndex = 18;
            this.labAuditoria.Text = "Navegação:";
            // 
            // cboAuditoria
            // 
            this.cboAuditoria.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboAuditoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAuditoria.FormattingEnabled = true;
            this.cboAuditoria.Location = new System.Drawing.Point(639, 183);
            this.cboAuditoria.Name = "cboAuditoria";
            this.cboAuditoria.Size = new System.Drawing.Size(154, 25);
            this.cboAuditoria.TabIndex = 25;
            // 
            // fmPerfilMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 466);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmPerfilMan";
            this.Text = "fmPerfilMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
