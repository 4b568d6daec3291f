/*
 * Lists users in a read-only grid and lets the operator add, edit, view or delete users and change
 * a user's password, reloading the grid after each action. The load handler computes a visibility
 * clause once and stores it in qryVisibilidadeUsuario, and every grid reload formats that clause
 * into its query. The value "Erro" blocks loading and filtering with a message. In the button
 * handlers, a failed reload closes the form. Insert and edit open fmUsuarioMan, with Tag "0" for a
 * new user or the selected codUsuario, and the password button opens fmAlteraSenha.
 */
using System;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmUsuario : Modelos.fmModeloAlteracao
    {
        //SQL
        private string qryVisbilidade        // Acerto de visibilidade para cada usuario
        {
            // Returns an empty clause outside Demo mode, or for USRPAD in Demo mode. Otherwise it
            // narrows US.codUsuario by the logged user's visibility setting: that user only, users
            // in the current Acervo, or users in both that Acervo and the logged user's audit
            // unit. Any other setting yields "Erro", which callers treat as a marker rather than
            // SQL.
            get {
                if (clUsoGeral.executavel != clUsoGeral.modoOperacao.Demo || (clUsoGeral.codUsrLogin == clUsoGeral.USRPAD && clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)) return "";
                switch (clUsoGeral.indVisibilidadeUsuario)
                {
                    case clUsoGeral.Visbilidade.Usuario:
                        // Example: codUsrLogin 7 gives " and US.codUsuario = 7 ".
                        return string.Format(" and US.codUsuario = {0} ", clUsoGeral.codUsrLogin);
                    case clUsoGeral.Visbilidade.MesmoAcervo:
                        return string.Format(" and US.codUsuario in (select codUsuario from fennotra.usuarioAcervo where codAcervo = {0}) ", clUsoGeral.contexto.Acervo);
                    case clUsoGeral.Visbilidade.MesmaUnidadeAcervo:
                        // Placeholder {1} takes the Acervo and {0} the unit code, so the arguments
                        // are not in the order they appear in the text.
                        return string.Format(" and US.codUsuario in (select codUsuario from fennotra.UsuarioAcervo where codAcervo = {1} ) and codUsuario in (select codUsuario from fennotra.Usuario where codUnidadeAuditoria = {0}) ", clUsoGeral.usrCodigoUnidade, clUsoGeral.contexto.Acervo);
                    default:
                        return "Erro";
                }
            }
            // Assignments are discarded, so the value is always recomputed from clUsoGeral.
            set
            {
            }
        }

        /// <summary>
        /// There is no where clause, so the visibility clause in {0}, which begins with "and",
        /// extends the on condition of the last inner join and still filters rows. Users whose
        /// indSituacao or indVisibilidade has no TipoConstante row in table 0 or 3 are dropped.
        /// </summary>
        private string qryLoadUsuario =
            "select US.codLoginAcesso, US.txtNome, UA.txtSigla, US.datAlteracaoSenha, VI.txtDescricao txtVisibilidade, PU.txtNome txtPerfil, SI.txtDescricao txtSituacao, UA.txtDescricao,  US.indSituacao, US.codUsuario, US.codUnidadeAuditoria, US.indSuper, US.indVisibilidade, US.codPerfilUsuario " +
            "  from fennotra.Usuario US" +
            " left outer join fennotra.UnidadeAuditoria UA on US.codUnidadeAuditoria = UA.codUnidadeAuditoria" +
            " left outer join fennotra.PerfilUsuario PU on PU.codPerfilUsuario = US.codPerfilUsuario" +
            " inner join fennotra.TipoConstante SI on SI.codChave = US.indSituacao and SI.codTabela = 0" +
            " inner join fennotra.TipoConstante VI on VI.codChave = US.indVisibilidade and VI.codTabela = 3" +
            " {0}" +
            " order by US.txtNome"
            ;
        /// <summary>
        /// {0} is the upper-cased search word, matched as a substring of the login, the name or the
        /// unit acronym. {1} is the visibility clause, and both attach to the last inner join's
        /// condition.
        /// </summary>
        private string qryLoadUsuarioFiltro =
            "select US.codLoginAcesso, US.txtNome, UA.txtSigla, US.datAlteracaoSenha, VI.txtDescricao txtVisibilidade, PU.txtNome txtPerfil, SI.txtDescricao txtSituacao, UA.txtDescricao,  US.indSituacao, US.codUsuario, US.codUnidadeAuditoria, US.indSuper, US.indVisibilidade, US.codPerfilUsuario " +
            "  from fennotra.Usuario US" +
            " left outer join fennotra.UnidadeAuditoria UA on US.codUnidadeAuditoria = UA.codUnidadeAuditoria" +
            " left outer join fennotra.PerfilUsuario PU on PU.codPerfilUsuario = US.codPerfilUsuario" +
            " inner join fennotra.TipoConstante SI on SI.codChave = US.indSituacao and SI.codTabela = 0" +
            " inner join fennotra.TipoConstante VI on VI.codChave = US.indVisibilidade and VI.codTabela = 3" +
            " and (upper(US.codLoginAcesso) like '%{0}%' or upper(US.txtNome) like '%{0}%' or upper(UA.txtSigla) like '%{0}%')" +
            " {1}" +
            " order by US.txtNome " 
            ;

        private string qrySuperUser = "select indSuper from fennotra.usuario where codUsuario = {0}";

        /// <summary>
        /// {0} receives the codUsuario of the grid's current row.
        /// </summary>
        private string qryDeleteUsuario = "delete from fennotra.Usuario where codUsuario = {0} ";

        /// <summary>
        /// Counts every user, whatever their situation or visibility, for comparison with
        /// maxUsuariosAtivos.
        /// </summary>
        private string qryContaUsuarios = "select count(*) from fennotra.Usuario ";
        private string qryIndSuper = "select indSuper from fennotra.Usuario where codUsuario = {0} ";

        private short indSuperUser = 0;
        private string qryVisibilidadeUsuario = "";
        //Inicialização

        public fmUsuario()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);

            labCombo.Visible = false;
            cboPesquisa.Visible = false;
            // The second function button becomes the password button and is shown only when
            // editing is allowed; the delete and insert handlers reapply this after they run.
            btnFuncao2.Text = clDicionario.palSenha;
            btnFuncao2.Visible = btnAlterar.Visible;

            // Complete mode and the Demo default user see all users; otherwise the property
            // decides.
            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Completo || (clUsoGeral.codUsrLogin == clUsoGeral.USRPAD && clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo))
                qryVisibilidadeUsuario = "";
            else
                qryVisibilidadeUsuario = qryVisbilidade;
            if (qryVisibilidadeUsuario == "Erro")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgAcervoIndefinido, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The load result is ignored here, whereas the button handlers close the form when
                // a reload fails.
                if (clUsoGeral.fnCarregaGrid(dtgUsuario, string.Format(qryLoadUsuario, qryVisibilidadeUsuario), labCombo)) { }

                cboPesquisa_SelectedIndexChanged(sender, e);
            }
        }

        //dtgDataGrid

        private void dtgUsuario_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the hidden txtDescricao value of the selected row in the description label.
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgUsuario, "txtDescricao");
        }

        private void dtgUsuario_Scroll(object sender, ScrollEventArgs e)
        {
            // Every scroll passes this form to fnRegistrarDadosAcesso.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        //Botoes

        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);
            // The base handler runs first. The grid reloads only if the deletion reports success,
            // and a failed reload closes the form.
            if (clUsoGeral.fnExcluirTabela(qryDeleteUsuario, dtgUsuario.CurrentRow.Cells["codUsuario"].Value.ToString()))
                if (!clUsoGeral.fnCarregaGrid(dtgUsuario, string.Format(qryLoadUsuario, qryVisibilidadeUsuario), labCombo))
                    base.Close();
            btnFuncao2.Visible = btnAlterar.Visible;
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            if (qryVisibilidadeUsuario == "Erro") {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgAcervoIndefinido, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                // fnAspas is applied before trimming and upper-casing. The search box is cleared
                // after the load and before the base handler runs.
                if (!clUsoGeral.fnCarregaGrid(dtgUsuario, string.Format(qryLoadUsuarioFiltro, clUsoGeral.fnAspas(txtPalavra.Text).Trim().ToUpper(), qryVisibilidadeUsuario), labCombo))
                    base.Close();
                txtPalavra.Text = "";
                base.btnFiltrar_Click(sender, e);
            }
        }

        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);

            // A null count returns without opening the dialog.
            string resultado = clUsoGeral.bdInterfaceExecuteScalar(qryContaUsuarios);
            if (resultado == null) return;

	        // Example: with a maximum of 5, a count of 4 allows one insert and a count of 5 blocks
	        // it, except for USRPAD in Demo mode.
	        if (Convert.ToInt16(resultado) < clUsoGeral.maxUsuariosAtivos ||
                (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo && clUsoGeral.codUsrLogin == clUsoGeral.USRPAD ))
            {
                var f1 = new fmUsuarioMan() { Owner = this };
                // Tag "0" makes fmUsuarioMan insert; elsewhere Tag carries the codUsuario to edit.
                f1.Tag = "0"; // Inclusão
                f1.ShowDialog();

                if (!clUsoGeral.fnCarregaGrid(dtgUsuario, string.Format(qryLoadUsuario, qryVisibilidadeUsuario), labCombo))
                    base.Close();

                resultado = clUsoGeral.bdInterfaceExecuteScalar(qryContaUsuarios);
                // Uses ">", so after an insert the message appears only when the count exceeds the
                // limit, for instance after the Demo default user adds past it.
                if (Convert.ToInt16(resultado) > clUsoGeral.maxUsuariosAtivos)
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgMaxUsuarios, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else 
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgMaxUsuarios, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            btnFuncao2.Visible = btnAlterar.Visible;

        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            // Returning before the base handler avoids reading CurrentRow on an empty grid.
            if (dtgUsuario.RowCount == 0) return;

            base.btnAlterar_Click(sender, e);
            var f1 = new fmUsuarioMan() { Owner = this };
            f1.Tag = dtgUsuario.CurrentRow.Cells["codUsuario"].Value.ToString();
            // The key is kept before the dialog because the reload replaces every row, and it is
            // used to reselect that user afterwards.
            string chave = Convert.ToString(dtgUsuario.CurrentRow.Cells["codUsuario"].Value);
            f1.ShowDialog();

            if (!clUsoGeral.fnCarregaGrid(dtgUsuario, string.Format(qryLoadUsuario, qryVisibilidadeUsuario), labCombo))
                    base.Close();

            // Mantem a linha de foco
            clUsoGeral.fnSelecionarLinha(dtgUsuario, "codUsuario", chave, 1);
        }

        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            if (dtgUsuario.RowCount == 0) return;

            base.btnConsultar_Click(sender, e);
            // Viewing reuses the edit dialog, so the base consult handler runs and then the base
            // alter handler runs inside btnAlterar_Click.
            btnAlterar_Click(sender, e);
        }

        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            if (dtgUsuario.RowCount == 0) return;

            base.btnFuncao2_Click(sender, e);

            // The selected codUsuario reaches the password dialog through Tag, and no Owner is
            // set.
            var f1 = new fmAlteraSenha();
            f1.Tag = dtgUsuario.CurrentRow.Cells["codUsuario"].Value.ToString();
            f1.ShowDialog();

            if (!clUsoGeral.fnCarregaGrid(dtgUsuario, string.Format(qryLoadUsuario, qryVisibilidadeUsuario), labCombo))
                    base.Close();
        }
    }
}
