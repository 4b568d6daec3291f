/*
 * Asks the logged-in user to retype the current password before opening the password-change form.
 * Load and the Aceitar click run the same lookup of the login held in clUsoGeral. Load only warns
 * when the lookup fails. The click checks the typed text against the stored MD5 value and, on a
 * match, logs the access, opens fmAlteraSenha modally and closes this form. Every close records
 * access against the Retornar button.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;


namespace Fennotra
{
    public partial class fmUsuarioAltSenha : Form
    {
        /// <summary>
        /// Template with one {0} slot for the login; only active rows (indSituacao = 1) match.
        /// </summary>
        private string qryUsuario = "select * from fennotra.usuario US where US.codLoginAcesso = '{0}' and indSituacao = 1 ";

        public fmUsuarioAltSenha()
        {
            InitializeComponent();
        }

        #region tratamento de eventos

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // A null login becomes empty, and doubling single quotes keeps the login inside the
            // SQL literal, e.g. O'Neil becomes O''Neil.
            string qry = string.Format(this.qryUsuario, (clUsoGeral.usrLogin ?? "").Replace("'", "''"));

            DataTable dtUsuario = clUsoGeral.bdInterfaceDataReader(qry);
            // A null table ends the handler with no message and leaves the form open.
            if (dtUsuario == null) return;

            string SenhaGravada = "";

            // Zero or several matching rows both count as an invalid user and close the form.
            if (dtUsuario.Rows.Count == 1)
            {
                // The stored mode is parsed as Int16 and cast to the enum; users of any other mode
                // cannot change the password here.
                if ((clUsoGeral.modoAutenticacao)Convert.ToInt16(dtUsuario.Rows[0]["indModoAutenticacao"].ToString()) != clUsoGeral.modoAutenticacao.Fennotra)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioNaoFENNOTRA, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.Close();
                    return;
                }
                else
                {
                    SenhaGravada = dtUsuario.Rows[0]["txtSenha"].ToString();
                }
            }
            else
            {
                MessageBox.Show(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
                return;
            }

            // criptografar senha para troca
            if (SenhaGravada.ToUpper() != clUsoGeral.gerarMD5(txtSenhaAtual.Text))
            {
                // On a mismatch the form stays open and the box is refocused for another try; only
                // the stored value was upper-cased before comparing.
                MessageBox.Show(clUsoGeral.msgLoginInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtSenhaAtual.Focus();
                return;
            }
            else
            {
                // registrar acesso
                clUsoGeral.fnRegistrarDadosAcesso((Form)this, (Button)sender);

                fmAlteraSenha novoForm = new fmAlteraSenha();
                // The user code reaches the change form through Tag.
                novoForm.Tag = clUsoGeral.codUsrLogin;
                // ShowDialog blocks, so this form closes only after the change form does.
                novoForm.ShowDialog();
                this.Close();
            }

        }

        #endregion

        #region eventos do formulario

        private void fmUsuarioAltSenha_Resize(object sender, EventArgs e)
        {
            // The title shows only in the Normal state; minimized or maximized clears it.
            if (this.WindowState == FormWindowState.Normal)
                this.Text = clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";
        }

        private void fmUsuarioAltSenha_Load(object sender, EventArgs e)
        {
            this.Text = clUsoGeral.fennotraTituloForm;

            clDicionario.fnTraduzir(this);

            // Set after fnTraduzir, so these captions override whatever it assigned.
            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palAceitar;

            string qry = string.Format(this.qryUsuario, (clUsoGeral.usrLogin ?? "").Replace("'", "''"));

            DataTable dtUsuario = clUsoGeral.bdInterfaceDataReader(qry);
            // Load repeats the click's checks but only warns: it never closes the form, and
            // SenhaGravada is not used afterwards.
            if (dtUsuario == null) return;

            string SenhaGravada = "";

            if (dtUsuario.Rows.Count == 1)
            {
                if ((clUsoGeral.modoAutenticacao)Convert.ToInt16(dtUsuario.Rows[0]["indModoAutenticacao"].ToString()) != clUsoGeral.modoAutenticacao.Fennotra)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioNaoFENNOTRA, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                } else
                    SenhaGravada = dtUsuario.Rows[0]["txtSenha"].ToString();
            }
            else
            {
                MessageBox.Show(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }


        }

        private void fmUsuarioAltSenha_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes after Aceitar are also recorded against btnRetornar.
            clUsoGeral.fnRegistrarDadosAcesso((Form)this, btnRetornar);

        }

        #endregion


    }
}
