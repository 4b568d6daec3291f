/*
 * A supervisor form that looks up a user by login and fills the read-only name and unit boxes from
 * the first matching row. It opens fmAlteraSenha for that user only when their authentication mode
 * is Fennotra and the supervisor confirms. The Load handler translates the screen and shows the
 * accept button only when the authorization level string equals "3". The field codUsuario carries
 * the found user's key from the lookup into the dialog's Tag. clUsoGeral.fnRegistrarDadosAcesso
 * logs access after a lookup that finds a row, and again on closing.
 */
using System;
using System.Windows.Forms;
using FenraTec;
using System.Data;
using Microsoft.Win32;

namespace Fennotra
{
    /// <summary>
    /// Supervisor screen that finds a user by login, shows name and unit, and opens the password
    /// dialog only for users who authenticate through FENNOTRA.
    /// </summary>
    public class fmSupervisorAltSenha : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.TextBox txtNomeUnidade;
        private System.Windows.Forms.TextBox txtNomeUsuario;
        private System.Windows.Forms.Label labUnidade;
        private System.Windows.Forms.TextBox txtSiglaUnidade;
        private System.Windows.Forms.TextBox txtLoginUsuario;
        private System.Windows.Forms.Label labLoginUsuario;
        /// <summary>
        /// The lookup query takes the login as {0}, which btnSalvar_Click fills through
        /// string.Format after doubling single quotes. The two subselects fetch the description and
        /// acronym of the user's unit.
        /// </summary>
        private string qryUsuario =

                    "select US.codUsuario, US.txtNome, US.codUnidadeAuditoria, US.indModoAutenticacao, " +
                    "(select txtDescricao from fennotra.UnidadeAuditoria UA where UA.codUnidadeAuditoria = US.codUnidadeAuditoria) AS txtUnidade, " +
                    "(select txtSigla from fennotra.UnidadeAuditoria UA where UA.codUnidadeAuditoria = US.codUnidadeAuditoria) AS txtSigla " +

                    " from fennotra.usuario US " +
                    "where US.codLoginAcesso = '{0}' ";


        /// <summary>
        /// Key of the last user found. It is set on each lookup that finds a row and passed to the
        /// password dialog through its Tag; a failed lookup leaves it unchanged.
        /// </summary>
        private string codUsuario = "";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fmSupervisorAltSenha()
        {
            InitializeComponent();
        }

        #region Botões

        private void btnSalvar_Click(object sender, EventArgs e)
        {

            // A blank or whitespace-only login stops here, before any query runs.
            if (txtLoginUsuario.Text.Trim() == "")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLoginUsuario.Focus();
                return;
            }


            // Doubling each quote keeps the login inside the SQL string literal, so O'Brien
            // becomes O''Brien.
            DataTable tbl = clUsoGeral.bdInterfaceDataReader(string.Format(qryUsuario, txtLoginUsuario.Text.Replace("'", "''")));

            if (tbl == null) return;

            // If several rows share the login, only the first one is used.
            if (tbl.Rows.Count > 0)
            {

                codUsuario = tbl.Rows[0]["codUsuario"].ToString();

                txtSiglaUnidade.Text = tbl.Rows[0]["txtSigla"].ToString();
                txtNomeUnidade.Text = tbl.Rows[0]["txtUnidade"].ToString();
                txtNomeUsuario.Text = tbl.Rows[0]["txtNome"].ToString();
                // Logs the pressed button before the mode check, so users who are refused next are
                // logged too.
                clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

                //----extrair modo de autenticação
                clUsoGeral.modoAutenticacao codModoAutenticacao = (clUsoGeral.modoAutenticacao)Convert.ToInt16(tbl.Rows[0]["indModoAutenticacao"].ToString());

                // The name and unit filled in above stay on screen when the user is refused here.
                if (codModoAutenticacao != clUsoGeral.modoAutenticacao.Fennotra)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioNaoFENNOTRA, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtLoginUsuario.Focus();
                    return;
                }

                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaOperacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    fmAlteraSenha f = new fmAlteraSenha();

                    // Tag must be set before ShowDialog so the dialog receives the user key.
                    f.Tag = codUsuario;

                    f.ShowDialog();

                }

            }
            else
            {

                // Clears the displayed fields but keeps the previous codUsuario.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNomeUsuario.Text = "";
                txtSiglaUnidade.Text = "";
                txtNomeUnidade.Text = "";

            }

        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {

            this.Close();

        }

        #endregion

        #region Form

        private void fmSupervisorAltSenha_Load(object sender, EventArgs e)
        {
            clDicionario.fnTraduzir(this);

            btnSalvar.Text = clDicionario.palSalvar;
            btnRetornar.Text = clDicionario.palRetornar;

            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;

            // Compares strings, so the level must be exactly "3". Otherwise the accept button
            // stays hidden and no lookup can be started.
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == 3.ToString();



        }

        private void fmSupervisorAltSenha_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Logs with btnRetornar as the action whichever way the form is closed.
            clUsoGeral.fnRegistrarDadosAcesso(this, this.btnRetornar);

        }
        #endregion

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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.labUnidade = new System.Windows.Forms.Label();
            this.txtSiglaUnidade = new System.Windows.Forms.TextBox();
            this.txtLoginUsuario = new System.Windows.Forms.TextBox();
            this.labLoginUsuario = new System.Windows.Forms.Label();
            this.txtNomeUsuario = new System.Windows.Forms.TextBox();
            this.txtNomeUnidade = new System.Windows.Forms.TextBox();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.tblCentral.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 6;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.74026F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.66883F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.20779F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.01299F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.14286F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.87662F));
            this.tblCentral.Controls.Add(this.labUnidade, 1, 2);
            this.tblCentral.Controls.Add(this.txtSiglaUnidade, 2, 2);
            this.tblCentral.Controls.Add(this.txtLoginUsuario, 2, 1);
            this.tblCentral.Controls.Add(this.labLoginUsuario, 1, 1);
            this.tblCentral.Controls.Add(this.txtNomeUsuario, 3, 1);
            this.tblCentral.Controls.Add(this.txtNomeUnidade, 3, 2);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 71);
            this.tblCentral.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 4;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Size = new System.Drawing.Size(681, 228);
            this.tblCentral.TabIndex = 0;
            // 
            // labUnidade
            // 
            this.labUnidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labUnidade.AutoSize = true;
            this.labUnidade.Location = new System.Drawing.Point(68, 134);
            this.labUnidade.Margin = new System.Windows.Forms.Padding(3);
            this.labUnidade.Name = "labUnidade";
            this.labUnidade.Size = new System.Drawing.Size(120, 17);
            this.labUnidade.TabIndex = 9;
            this.labUnidade.Text = "Unidade:";
            // 
            // txtSiglaUnidade
            // 
            this.txtSiglaUnidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSiglaUnidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSiglaUnidade.Location = new System.Drawing.Point(194, 131);
            this.txtSiglaUnidade.Name = "txtSiglaUnidade";
            this.txtSiglaUnidade.ReadOnly = true;
            this.txtSiglaUnidade.Size = new System.Drawing.Size(110, 23);
            this.txtSiglaUnidade.TabIndex = 10;
            this.txtSiglaUnidade.TabStop = false;
            // 
            // txtLoginUsuario
            // 
            this.txtLoginUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginUsuario.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginUsuario.Location = new System.Drawing.Point(194, 74);
            this.txtLoginUsuario.Name = "txtLoginUsuario";
            this.txtLoginUsuario.Size = new System.Drawing.Size(110, 23);
            this.txtLoginUsuario.TabIndex = 7;
            // 
            // labLoginUsuario
            // 
            this.labLoginUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labLoginUsuario.AutoSize = true;
            this.labLoginUsuario.Location = new System.Drawing.Point(68, 77);
            this.labLoginUsuario.Margin = new System.Windows.Forms.Padding(3);
            this.labLoginUsuario.Name = "labLoginUsuario";
            this.labLoginUsuario.Size = new System.Drawing.Size(120, 17);
            this.labLoginUsuario.TabIndex = 6;
            this.labLoginUsuario.Text = "Login Usuário:";
            // 
            // txtNomeUsuario
            // 
            this.txtNomeUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNomeUsuario, 2);
            this.txtNomeUsuario.Location = new System.Drawing.Point(310, 74);
            this.txtNomeUsuario.Name = "txtNomeUsuario";
            this.txtNomeUsuario.ReadOnly = true;
            this.txtNomeUsuario.Size = new System.Drawing.Size(292, 23);
            this.txtNomeUsuario.TabIndex = 8;
            this.txtNomeUsuario.TabStop = false;
            // 
            // txtNomeUnidade
            // 
            this.txtNomeUnidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNomeUnidade, 2);
            this.txtNomeUnidade.Location = new System.Drawing.Point(310, 131);
            this.txtNomeUnidade.Name = "txtNomeUnidade";
            this.txtNomeUnidade.ReadOnly = true;
            this.txtNomeUnidade.Size = new System.Drawing.Size(292, 23);
            this.txtNomeUnidade.TabIndex = 11;
            this.txtNomeUnidade.TabStop = false;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(4, 27);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(673, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "ALTERAÇÃO DE SENHA DE ACESSO";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(681, 71);
            this.tblSuperior.TabIndex = 32;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(494, 1);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(186, 52);
            this.btnRetornar.TabIndex = 52;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 3;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.5F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.5F));
            this.tblControles.Controls.Add(this.btnRetornar, 2, 0);
            this.tblControles.Controls.Add(this.btnSalvar, 1, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 299);
            this.tblControles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 1;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControles.Size = new System.Drawing.Size(681, 54);
            this.tblControles.TabIndex = 31;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.Location = new System.Drawing.Point(307, 1);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(185, 52);
            this.btnSalvar.TabIndex = 51;
            this.btnSalvar.Text = "Aceitar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // fmSupervisorAltSenha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 353);
            this.Controls.Add(this.tblCentral);
            this.Controls.Add(this.tblSuperior);
            this.Controls.Add(this.tblControles);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmSupervisorAltSenha";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmSupervisorAltSenha_FormClosing);
            this.Load += new System.EventHandler(this.fmSupervisorAltSenha_Load);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
