using FenraTec;

namespace Fennotra
{
    partial class fmUsuario
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.dtgUsuario = new System.Windows.Forms.DataGridView();
            this.codLoginAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datAlteracaoSenha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSigla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPerfil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtVisibilidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSuper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indVisibilidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUnidadeAuditoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPerfilUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgUsuario)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgUsuario);
            this.panCentral.Size = new System.Drawing.Size(1040, 298);
            // 
            // dtgUsuario
            // 
            this.dtgUsuario.AllowUserToAddRows = false;
            this.dtgUsuario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgUsuario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codLoginAcesso,
            this.txtNome,
            this.datAlteracaoSenha,
            this.txtSigla,
            this.txtPerfil,
            this.txtVisibilidade,
            this.txtSituacao,
            this.codUsuario,
            this.indSuper,
            this.indVisibilidade,
            this.indSituacao,
            this.codUnidadeAuditoria,
            this.codPerfilUsuario,
            this.txtDescricao});
            this.dtgUsuario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgUsuario.Location = new System.Drawing.Point(0, 0);
            this.dtgUsuario.Name = "dtgUsuario";
            this.dtgUsuario.ReadOnly = true;
            this.dtgUsuario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgUsuario.Size = new System.Drawing.Size(1040, 298);
            this.dtgUsuario.TabIndex = 0;
            this.dtgUsuario.TabStop = false;
            this.dtgUsuario.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgUsuario_Scroll);
            this.dtgUsuario.SelectionChanged += new System.EventHandler(this.dtgUsuario_SelectionChanged);
            // 
            // codLoginAcesso
            // 
            this.codLoginAcesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codLoginAcesso.DataPropertyName = "codLoginAcesso";
            this.codLoginAcesso.HeaderText = "Login Acesso*";
            this.codLoginAcesso.Name = "codLoginAcesso";
            this.codLoginAcesso.ReadOnly = true;
            this.codLoginAcesso.Width = 112;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Nome*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            // 
            // datAlteracaoSenha
            // 
            this.datAlteracaoSenha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.datAlteracaoSenha.DataPropertyName = "datAlteracaoSenha";
            this.datAlteracaoSenha.HeaderText = "Senha Alterada";
            this.datAlteracaoSenha.Name = "datAlteracaoSenha";
            this.datAlteracaoSenha.ReadOnly = true;
            this.datAlteracaoSenha.Width = 121;
            // 
            // txtSigla
            // 
            this.txtSigla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSigla.DataPropertyName = "txtSigla";
            this.txtSigla.HeaderText = "Unidade*";
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.ReadOnly = true;
            this.txtSigla.Width = 93;
            // 
            // txtPerfil
            // 
            this.txtPerfil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtPerfil.DataPropertyName = "txtPerfil";
            this.txtPerfil.HeaderText = "Perfil";
            this.txtPerfil.Name = "txtPerfil";
            this.txtPerfil.ReadOnly = true;
            this.txtPerfil.Width = 63;
            // 
            // txtVisibilidade
            // 
            this.txtVisibilidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtVisibilidade.DataPropertyName = "txtVisibilidade";
            this.txtVisibilidade.HeaderText = "Visibilidade";
            this.txtVisibilidade.Name = "txtVisibilidade";
            this.txtVisibilidade.ReadOnly = true;
            this.txtVisibilidade.Width = 106;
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
            // codUsuario
            // 
            this.codUsuario.DataPropertyName = "codUsuario";
            this.codUsuario.HeaderText = "codUsuario";
            this.codUsuario.Name = "codUsuario";
            this.codUsuario.ReadOnly = true;
            this.codUsuario.Visible = false;
            // 
            // indSuper
            // 
            this.indSuper.DataPropertyName = "indSuper";
            this.indSuper.HeaderText = "indSuper";
            this.indSuper.Name = "indSuper";
            this.indSuper.ReadOnly = true;
            this.indSuper.Visible = false;
            // 
            // indVisibilidade
            // 
            this.indVisibilidade.DataPropertyName = "indVisibilidade";
            this.indVisibilidade.HeaderText = "indVisibilidade";
            this.indVisibilidade.Name = "indVisibilidade";
            this.indVisibilidade.ReadOnly = true;
            this.indVisibilidade.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // codUnidadeAuditoria
            // 
            this.codUnidadeAuditoria.DataPropertyName = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.HeaderText = "codUnidade";
            this.codUnidadeAuditoria.Name = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.ReadOnly = true;
            this.codUnidadeAuditoria.Visible = false;
            // 
            // codPerfilUsuario
            // 
            this.codPerfilUsuario.DataPropertyName = "codPerfilUsuario";
            this.codPerfilUsuario.HeaderText = "codPerfilUsuario";
            this.codPerfilUsuario.Name = "codPerfilUsuario";
            this.codPerfilUsuario.ReadOnly = true;
            this.codPerfilUsuario.Visible = false;
            // 
            // txtDescricao
            // 
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição da Unidade*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Visible = false;
            // 
            // fmUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 505);
            this.Name = "fmUsuario";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgUsuario)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dtgUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn codLoginAcesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn datAlteracaoSenha;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSigla;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtPerfil;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtVisibilidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSuper;
        private System.Windows.Forms.DataGridViewTextBoxColumn indVisibilidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUnidadeAuditoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPerfilUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
    }
}
