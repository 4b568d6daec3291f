/*
 * Maintains one user-profile record: it loads the seven access-level combos from one query, fills
 * the form from the stored row when editing, and validates and writes the row back when saving.
 * The form's Tag carries the record key, and "0" means a new record. That choice drives both the
 * load path, which reads the row only when Tag is not "0", and the save path, which picks UPDATE
 * or INSERT. All SQL is assembled with string.Format from the query templates held in the fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using FenraTec;
using Modelos;

namespace Fennotra
{
    public partial class fmPerfilMan : fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Lookup query that returns codItem/txtItem pairs; this same query feeds all seven level
        /// combos.
        /// </summary>
        string qryNivelPerfil = "select codChave AS codItem, txtDescricao AS txtItem from fennotra.TipoConstante where codTabela = 8 order by codChave ";
        /// <summary>
        /// {0} is filled with the form's Tag, the key of the profile being edited.
        /// </summary>
        string qryPerfil = "SELECT codPerfilUsuario,txtNome,txtDescricao,frmAcesso,frmAmbiente,frmConfiguracao,frmAuditoria,frmExtracao,frmSelecao, frmRelatorios, indSituacao FROM fennotra.PerfilUsuario where codPerfilUsuario = {0} ";
        /// <summary>
        /// {2} to {8} take the combo SelectedValue strings unquoted, and {9} takes 1 for Vigente or
        /// 0 otherwise.
        /// </summary>
        string qryInsertPerfil = "INSERT INTO fennotra.PerfilUsuario(txtNome, txtDescricao, frmAcesso, frmAmbiente, frmConfiguracao, frmAuditoria, frmExtracao, frmSelecao, frmRelatorios, indSituacao) VALUES('{0}', '{1}',{2},{3},{4},{5},{6},{7},{8},{9}) ";
        /// <summary>
        /// Same placeholder order as the insert, plus {10}, the key from the form's Tag.
        /// </summary>
        string qryUpdatePerfil = "Update fennotra.PerfilUsuario set txtNome = '{0}', txtDescricao = '{1}', frmAcesso = {2}, frmAmbiente = {3}, frmConfiguracao = {4}, frmAuditoria = {5}, frmExtracao = {6}, frmSelecao = {7}, frmRelatorios = {8} , indSituacao = {9} where codPerfilUsuario = {10}  ";

        /// <summary>
        /// Holds the name as captured when Salvar is clicked, so validation, the uniqueness test
        /// and the SQL all use one value.
        /// </summary>
        private string txtSiglaText = "";
        /// <summary>
        /// Holds the description after it passes through fnAspas at capture time, unlike the name,
        /// which gets fnAspas only when the SQL is built.
        /// </summary>
        private string txtDescricaoText = "";

        public fmPerfilMan()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            // The base load runs first, so the inherited filter controls exist before they are
            // hidden below.
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            try
            {

                this.btnFiltrar.Visible = false;
                this.txtPalavra.Visible = false;
                //
                // associa o comprimento dos campos do banco de dados
                //
                this.txtSigla.Tag = clUsoGeral.obterComptoColuna("PerfilUsuario", "txtNome");
                // Each Tag now holds a column length that later code can use for these text boxes.
                this.txtDescricao.Tag = clUsoGeral.obterComptoColuna("PerfilUsuario", "txtDescricao");
                //
                // carga do combo NivelPerfil
                //
                if (!clUsoGeral.fnPovoarCombo(cboAcesso, qryNivelPerfil, ""))
                    this.Close();
                else
                    if (!clUsoGeral.fnPovoarCombo(cboAmbiente, qryNivelPerfil, ""))
                    this.Close();
                else
                        if (!clUsoGeral.fnPovoarCombo(cboAuditoria, qryNivelPerfil, ""))
                    this.Close();
                else
                            if (!clUsoGeral.fnPovoarCombo(cboConfigura, qryNivelPerfil, ""))
                    this.Close();
                else
                                if (!clUsoGeral.fnPovoarCombo(cboExtracao, qryNivelPerfil, ""))
                    this.Close();
                else
                                    if (!clUsoGeral.fnPovoarCombo(cboSelecao, qryNivelPerfil, ""))
                    this.Close();
                else
                                        if (!clUsoGeral.fnPovoarCombo(cboRelatorios, qryNivelPerfil, ""))
                    this.Close();
                else
                                            if (this.Tag.ToString() != "0")   // alteração
                {
                    // Edit mode: the record is read only after every combo has been filled, so the
                    // stored levels can be selected in them.
                    string qf = string.Format(qryPerfil, this.Tag.ToString());

                    // If the read returns null, the form stays open with empty fields; an empty
                    // table instead throws at Rows[0] and lands in the catch.
                    DataTable dr = clUsoGeral.bdInterfaceDataReader(qf);
                    if (dr == null)
                        return;

                    txtSigla.Text = dr.Rows[0]["txtNome"].ToString();
                    txtDescricao.Text = dr.Rows[0]["txtDescricao"].ToString();

                    // Each combo is positioned by the stored code for its own column.
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboAcesso, dr.Rows[0]["frmAcesso"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboAmbiente, dr.Rows[0]["frmAmbiente"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboAuditoria, dr.Rows[0]["frmAuditoria"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboConfigura, dr.Rows[0]["frmConfiguracao"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboExtracao, dr.Rows[0]["frmExtracao"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboSelecao, dr.Rows[0]["frmSelecao"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboRelatorios, dr.Rows[0]["frmRelatorios"].ToString());

                    // For example, indSituacao 1 checks Vigente and 0 checks Não Vigente; the next
                    // line keeps the pair opposite.
                    radVigente.Checked = dr.Rows[0]["indSituacao"].ToString() == "1" ? true : false;
                    radNaoVigente.Checked = !radVigente.Checked;
                }
            }
            catch (Exception x)
            {
                // Any failure while loading shows the database error text and closes the form.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, x.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }


        /// <summary>
        /// Validates the inputs, then inserts or updates the profile.
        /// </summary>
        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            // The base save handler runs before any validation here.
            base.btnSalvar_Click(sender, e);

            string msgCritica = "";

            this.txtSiglaText = txtSigla.Text;
            this.txtDescricaoText = clUsoGeral.fnAspas(txtDescricao.Text);

            // Messages from both field checks are concatenated, so the user sees every field error
            // at once.
            msgCritica = clUsoGeral.validaPadraoNome(labPerfil, txtSigla, true, true);
            msgCritica = msgCritica + clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, true, true, true);

            // The uniqueness check on txtNome runs only when both field checks passed, and it
            // passes the current key so the record being edited can keep its own name.
            if (msgCritica == "")
                msgCritica = msgCritica + clUsoGeral.testeUnicidade("PerfilUsuario", "txtNome", this.txtSiglaText, "codPerfilUsuario", this.Tag.ToString(), "1", "1");

            if (msgCritica != "")
                clUsoGeral.mensagemFennotra(msgCritica, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {

                string qc = "";

                // A Tag other than "0" means an update; "0" means an insert.
                if (this.Tag.ToString() != "0")  // se alteração
                {
                    qc = string.Format(qryUpdatePerfil,
                          clUsoGeral.fnAspas(this.txtSiglaText.Trim())
                        , this.txtDescricaoText.Trim()
                        , this.cboAcesso.SelectedValue.ToString()
                        , this.cboAmbiente.SelectedValue.ToString()
                        , this.cboConfigura.SelectedValue.ToString()
                        , this.cboAuditoria.SelectedValue.ToString()
                        , this.cboExtracao.SelectedValue.ToString()
                        , this.cboSelecao.SelectedValue.ToString()
                        , this.cboRelatorios.SelectedValue.ToString()
                        , radVigente.Checked ? 1 : 0
                        , this.Tag.ToString()
                        );
                }
                else
                { // se inclusão                     
                    qc = string.Format(qryInsertPerfil,
                          clUsoGeral.fnAspas(this.txtSiglaText.Trim())
                        , this.txtDescricaoText.Trim()
                        , this.cboAcesso.SelectedValue.ToString()
                        , this.cboAmbiente.SelectedValue.ToString()
                        , this.cboConfigura.SelectedValue.ToString()
                        , this.cboAuditoria.SelectedValue.ToString()
                        , this.cboExtracao.SelectedValue.ToString()
                        , this.cboSelecao.SelectedValue.ToString()
                        , this.cboRelatorios.SelectedValue.ToString()
                        , radVigente.Checked ? 1 : 0
                        );
                }

                // The result is shown and the form is reset only when the command reports success.
                if (clUsoGeral.bdInterfaceExecuteNonQuery(qc))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After an update the form closes; after an insert it stays open for another
                    // entry.
                    if (this.Tag.ToString() != "0")
                        this.Close();

                    // Only the text boxes and the situation radio are reset here; the combos keep
                    // their last selections.
                    txtSigla.Text = "";
                    txtDescricao.Text = "";
                    radVigente.Checked = true;
                }
            }

        }
    }
}
