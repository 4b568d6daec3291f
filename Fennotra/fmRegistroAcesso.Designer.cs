namespace Fennotra
{
    partial class fmRegistroAcesso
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
            this.tblDados = new System.Windows.Forms.TableLayoutPanel();
            this.dtgEventos = new System.Windows.Forms.DataGridView();
            this.codHistoricoAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datHoraEvento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCodUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPerfil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFormulario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtEvento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPerfilUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUnidadeAuditoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pbxEvento = new System.Windows.Forms.PictureBox();
            this.panCentral.SuspendLayout();
            this.tblDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxEvento)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.tblDados);
            this.panCentral.Size = new System.Drawing.Size(1274, 362);
            // 
            // tblDados
            // 
            this.tblDados.ColumnCount = 2;
            this.tblDados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.78807F));
            this.tblDados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.21193F));
            this.tblDados.Controls.Add(this.dtgEventos, 0, 0);
            this.tblDados.Controls.Add(this.pbxEvento, 1, 0);
            this.tblDados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDados.Location = new System.Drawing.Point(0, 0);
            this.tblDados.Name = "tblDados";
            this.tblDados.RowCount = 2;
            this.tblDados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDados.Size = new System.Drawing.Size(1274, 362);
            this.tblDados.TabIndex = 0;
            // 
            // dtgEventos
            // 
            this.dtgEventos.AllowUserToAddRows = false;
            this.dtgEventos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgEventos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codHistoricoAcesso,
            this.datHoraEvento,
            this.txtCodUsuario,
            this.txtPerfil,
            this.txtAcervo,
            this.txtFormulario,
            this.txtEvento,
            this.txtUnidade,
            this.codUsuario,
            this.codPerfilUsuario,
            this.codUnidadeAuditoria,
            this.codAcervo});
            this.dtgEventos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgEventos.Location = new System.Drawing.Point(3, 3);
            this.dtgEventos.MultiSelect = false;
            this.dtgEventos.Name = "dtgEventos";
            this.dtgEventos.ReadOnly = true;
            this.tblDados.SetRowSpan(this.dtgEventos, 2);
            this.dtgEventos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgEventos.Size = new System.Drawing.Size(692, 356);
            this.dtgEventos.TabIndex = 1;
            this.dtgEventos.TabStop = false;
            this.dtgEventos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgEventos_Scroll);
            this.dtgEventos.SelectionChanged += new System.EventHandler(this.dtgEventos_SelectionChanged);
            // 
            // codHistoricoAcesso
            // 
            this.codHistoricoAcesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codHistoricoAcesso.DataPropertyName = "codHistoricoAcesso";
            this.codHistoricoAcesso.HeaderText = "ID";
            this.codHistoricoAcesso.Name = "codHistoricoAcesso";
            this.codHistoricoAcesso.ReadOnly = true;
            this.codHistoricoAcesso.Width = 46;
            // 
            // datHoraEvento
            // 
            this.datHoraEvento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.datHoraEvento.DataPropertyName = "datHoraEvento";
            this.datHoraEvento.HeaderText = "Data Evento*";
            this.datHoraEvento.Name = "datHoraEvento";
            this.datHoraEvento.ReadOnly = true;
            this.datHoraEvento.Width = 121;
            // 
            // txtCodUsuario
            // 
            this.txtCodUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCodUsuario.DataPropertyName = "txtCodUsuario";
            this.txtCodUsuario.HeaderText = "Usuário";
            this.txtCodUsuario.Name = "txtCodUsuario";
            this.txtCodUsuario.ReadOnly = true;
            this.txtCodUsuario.Width = 79;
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
            // txtAcervo
            // 
            this.txtAcervo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtAcervo.DataPropertyName = "txtAcervo";
            this.txtAcervo.HeaderText = "Acervo";
            this.txtAcervo.Name = "txtAcervo";
            this.txtAcervo.ReadOnly = true;
            // 
            // txtFormulario
            // 
            this.txtFormulario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtFormulario.DataPropertyName = "txtFormulario";
            this.txtFormulario.HeaderText = "Formulário";
            this.txtFormulario.Name = "txtFormulario";
            this.txtFormulario.ReadOnly = true;
            this.txtFormulario.Width = 101;
            // 
            // txtEvento
            // 
            this.txtEvento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtEvento.DataPropertyName = "txtEvento";
            this.txtEvento.HeaderText = "Evento";
            this.txtEvento.Name = "txtEvento";
            this.txtEvento.ReadOnly = true;
            this.txtEvento.Width = 78;
            // 
            // txtUnidade
            // 
            this.txtUnidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtUnidade.DataPropertyName = "txtUnidade";
            this.txtUnidade.HeaderText = "Unidade";
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.ReadOnly = true;
            this.txtUnidade.Width = 87;
            // 
            // codUsuario
            // 
            this.codUsuario.DataPropertyName = "codUsuario";
            this.codUsuario.HeaderText = "codUsuario";
            this.codUsuario.Name = "codUsuario";
            this.codUsuario.ReadOnly = true;
            this.codUsuario.Visible = false;
            // 
            // codPerfilUsuario
            // 
            this.codPerfilUsuario.DataPropertyName = "codPerfilUsuario";
            this.codPerfilUsuario.HeaderText = "codPerfilUsuario";
            this.codPerfilUsuario.Name = "codPerfilUsuario";
            this.codPerfilUsuario.ReadOnly = true;
            this.codPerfilUsuario.Visible = false;
            // 
            // codUnidadeAuditoria
            // 
            this.codUnidadeAuditoria.DataPropertyName = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.HeaderText = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.Name = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.ReadOnly = true;
            this.codUnidadeAuditoria.Visible = false;
            // 
            // codAcervo
            // 
            this.codAcervo.DataPropertyName = "codAcervo";
            this.codAcervo.HeaderText = "codAcervo";
            this.codAcervo.Name = "codAcervo";
            this.codAcervo.ReadOnly = true;
            this.codAcervo.Visible = false;
            // 
            // pbxEvento
            // 
            this.pbxEvento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxEvento.Location = new System.Drawing.Point(701, 3);
            this.pbxEvento.Name = "pbxEvento";
            this.tblDados.SetRowSpan(this.pbxEvento, 2);
            this.pbxEvento.Size = new System.Drawing.Size(570, 356);
            this.pbxEvento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxEvento.TabIndex = 3;
            this.pbxEvento.TabStop = false;
            this.pbxEvento.DoubleClick += new System.EventHandler(this.pbxEvento_DoubleClick);
            // 
            // fmRegistroAcesso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 569);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmRegistroAcesso";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.Activated += new System.EventHandler(this.fmRegistroAcesso_Activated);
            this.panCentral.ResumeLayout(false);
            this.tblDados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgEventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxEvento)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tblDados;
        private System.Windows.Forms.DataGridView dtgEventos;
        private System.Windows.Forms.PictureBox pbxEvento;
        private System.Windows.Forms.DataGridViewTextBoxColumn codHistoricoAcesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn datHoraEvento;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCodUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtPerfil;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAcervo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtFormulario;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtEvento;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPerfilUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUnidadeAuditoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAcervo;
    }
}
