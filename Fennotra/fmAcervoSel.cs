/*
 * Lists the collections the logged-in user may work with and, on Save, makes the chosen one
 * current for the session and in the database. Load fills the drop-down from the database, and
 * Save reads its selected value and text. Save then writes that choice into the main window's
 * header label and into the shared state held by clUsoGeral, reads the collection's visibility,
 * and rewrites the user's current-collection flags with two updates run in order. Save is refused
 * while any other window besides the main one and this one is open.
 */
using Fennotra;
using FenraTec;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmAcervoSel : Form
    {

        /// <summary>
        /// The aliases codItem and txtItem match the combo's ValueMember and DisplayMember, so the
        /// list shows names and keeps codes. Only collections where both the user link and the
        /// collection are active are listed, sorted by name; {0} takes the logged-in user's code.
        /// </summary>
        private string qryListaAcervos = @"Select AC.codAcervo AS codItem, AC.txtNome AS txtItem 
                                                                         from fennotra.Acervo AC inner join fennotra.UsuarioAcervo UA
                                                                         on UA.codAcervo = AC.codAcervo
                                                                         and UA.codUsuario = {0}
                                                                         where UA.indSituacao = 1
                                                                         and AC.indSituacao = 1
                                                                         order by txtItem";
        private string qryAcervo = @"select indVisibilidade from fennotra.Acervo where codAcervo = {0} ";
        private string qryVisibilidadeUsuario = @"select indVisibilidade from fennotra.Usuario where codUsuario = @p0 ";
        /// <summary>
        /// Runs before the second update and clears the flag on every link of the user, so
        /// afterwards only rows of the newly chosen collection carry it.
        /// </summary>
        private string qryAtualizaAcervoCorrente1 = @"update fennotra.UsuarioAcervo set indAcervoCorrente = 0 where codUsuario = {0} ";
        /// <summary>
        /// {0} is the chosen collection code and {1} the user code; inactive links are not flagged.
        /// </summary>
        private string qryAtualizaAcervoCorrente2 = @"update fennotra.UsuarioAcervo set indAcervoCorrente = 1 where codAcervo = {0} and indSituacao = 1 and codUsuario = {1} ";

        public fmAcervoSel()
        {
            InitializeComponent();
        }

        private void fmAcervoSel_Load(object sender, EventArgs e)
        {
            //traduz os campos e atribui o título da funçlidade
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;

            // The query is formatted with the login user code before the combo is filled.
            clUsoGeral.fnPovoarCombo(cboAcervo, string.Format(qryListaAcervos,
                                                                                  clUsoGeral.codUsrLogin), "");

            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palSalvar;
        }

        //Botão Salvar ===============================================================================================
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            //***** Verifica se tem Fomulário de Analise aberto
            //*****
            var qryFmAnalises = Application.OpenForms
                 .Cast<Form>().Where(x => x.Name != "fmPrincipal" //ignorar janelas indesejadas.
                                       && x.Name != "fmAcervoSel")
                                       .FirstOrDefault();
            // Any open form whose Name is neither of the two excluded ones counts here. In that
            // case the user is warned and this form closes, with no label, context or database
            // change.
            if (qryFmAnalises != null)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgFecharAnalise,
                                        "FENNOTRA",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                Close();
                return;
            }

            //***** Atualiza o Label com o Acervo selecionado
            //*****
            Form frmPrincipal = new Form();
            // This form must be an MDI child of fmPrincipal: another parent type fails this cast,
            // and a missing parent fails the control lookup below.
            frmPrincipal = (fmPrincipal)MdiParent;

            Panel panSuperior = new Panel();
            // Controls are found by Name, so the main form must keep panSuperior containing
            // tblSuperior containing labAcervo.
            panSuperior = (Panel)frmPrincipal.Controls["panSuperior"];

            TableLayoutPanel tblSuperior = new TableLayoutPanel();
            tblSuperior = (TableLayoutPanel)panSuperior.Controls["tblSuperior"];
            // An empty list means the user has no authorized active collection.
            if (cboAcervo.Items.Count > 0)
            {
                tblSuperior.Controls["labAcervo"].Text = cboAcervo.Text;
                // SelectedValue holds codItem, the collection code used by the updates below.
                clUsoGeral.contexto.Acervo = cboAcervo.SelectedValue.ToString();
                clUsoGeral.contexto.AcervoNome = cboAcervo.Text;

                //***** Verifica a Visibilidade do Acervo
                //*****
                clUsoGeral.indVisibilidadeAcervo = (clUsoGeral.Visbilidade)Convert.ToInt32(clUsoGeral
                                                                .bdInterfaceExecuteScalar(string.Format(
                                                                                                    qryAcervo,
                                                                                                    cboAcervo.SelectedValue.ToString())));

                // A user visibility of zero is replaced by the collection's visibility. It is read
                // from the user's record, as an earlier selection has already replaced the zero.
                if (clUsoGeral.bdInterfaceExecuteScalar(qryVisibilidadeUsuario, new object[] { Convert.ToInt64(clUsoGeral.codUsrLogin) }) == "0")   //Há usuários sem grupo
                {
                    // From here on the user's visibility equals that of the collection just
                    // chosen.
                    clUsoGeral.indVisibilidadeUsuario = clUsoGeral.indVisibilidadeAcervo;
                }
                //***** Desfazer situações Prévias
                //*****
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string
                    .Format(qryAtualizaAcervoCorrente1, clUsoGeral.codUsrLogin)))
                    return;

                //***** Atualizar Registros
                //*****
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string
                    .Format(qryAtualizaAcervoCorrente2, clUsoGeral.contexto.Acervo, clUsoGeral.codUsrLogin)))
                    return;

                // Reached only when both updates succeed; a failed update returns with no message,
                // after the label and context have already changed.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito,
                                        "FENNOTRA",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
            }
            else
            {
                tblSuperior.Controls["labAcervo"].Text = "Não Há Acervo Autorizado";
                // "0" in the context stands for no collection selected.
                clUsoGeral.contexto.Acervo = "0";
            }
        }

        //Botão Retornar =============================================================
        private void btnRetornar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        //Título do Formulário =======================================================
        private void fmAcervoSel_Resize(object sender, EventArgs e)
        {
            // The title text is shown only in the normal window state and is blank when maximized
            // or minimized.
            if (WindowState == FormWindowState.Normal)
                Text = clUsoGeral.fennotraTituloForm;
            else
                Text = "";
        }

        //Evento de Fechamento do Formulário =======================================================
        //Guarda a posição da janela na fechamento do formulário
        private void fmAcervoSel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one forced by the open-window check in Save.
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }
    }
}
