/*
 * Shows the login and name of the user whose code is held in Tag, and saves a new password for
 * that user. Load reads the user row and fills the read-only user line. Save runs the base
 * handler, checks the two password boxes and records the access. It then stores the MD5 hash of
 * the new password with a change indicator and the server time, and closes the form. Each handler
 * calls its base version before doing its own work.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using FenraTec;

namespace Fennotra
{
    /// <summary>
    /// Troca a senha do usuário cujo codUsuario vem em Tag (texto). Quem troca a própria senha fica com
    /// indAlteracaoSenha = Usuario; a senha dada pelo supervisor fica Suporte e é trocada no próximo acesso.
    /// </summary>
    public partial class fmAlteraSenha : Modelos.fmModeloAlteracaoDetalhe
    {
        private string qryUsuario = "select codLoginAcesso, txtNome from fennotra.usuario where codUsuario = @p0 ";
        private string qryAtualizaSenha = "update fennotra.usuario set txtSenha = @p0, indAlteracaoSenha = @p1, datAlteracaoSenha = {0} where codUsuario = @p2 ";

        public fmAlteraSenha()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;
            labFuncionalidade.Text = clDicionario.fnTraduzTexto("ALTERAR SENHA DE ACESSO");

            // Tag must hold numeric text, because Convert.ToInt64 throws otherwise.
            DataTable dtUsuario = clUsoGeral.bdInterfaceDataReader(qryUsuario, new object[] { Convert.ToInt64(Tag) });
            // When no row comes back the user box stays empty, but the form stays open and can
            // still save.
            if (dtUsuario == null || dtUsuario.Rows.Count == 0) return;

            txtUsuario.Text = dtUsuario.Rows[0]["codLoginAcesso"].ToString() + " - " + dtUsuario.Rows[0]["txtNome"].ToString();
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);

            string msgErro = "";
            // The first failing check wins. For example "12a" gives the length message before the
            // digit check, and "12a4" gives the invalid message.
            if (txtNovaSenha.Text == "")
                msgErro = clUsoGeral.msgSenhaNaoInformada;
            else if (txtNovaSenha.Text.Length < 4)
                msgErro = clUsoGeral.msgSenhaComprimento;
            else if (!txtNovaSenha.Text.All(char.IsDigit))
                msgErro = clUsoGeral.msgSenhaInvalida;
            else if (txtNovaSenha.Text != txtVerificacao.Text)
                msgErro = clUsoGeral.msgSenhaDiferentes;

            if (msgErro != "")
            {
                clUsoGeral.mensagemFennotra(msgErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNovaSenha.Focus();
                return;
            }

            // registrar acesso
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // The logged-in user's code is compared as text with Tag, so a user changing their own
            // password gets Usuario.
            clUsoGeral.IndicadorAlteracaoSenha indAlteracao = Tag.ToString() == clUsoGeral.codUsrLogin ? clUsoGeral.IndicadorAlteracaoSenha.Usuario : clUsoGeral.IndicadorAlteracaoSenha.Suporte;
            string qry = string.Format(qryAtualizaSenha, clUsoGeral.fnDateTimeServidor());

            // Only the hash is stored. On a failed update the form stays open with the typed
            // values.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry, new object[] { clUsoGeral.gerarMD5(txtNovaSenha.Text), (int)indAlteracao, Convert.ToInt64(Tag) })) return;

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
