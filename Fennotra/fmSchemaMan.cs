/*
 * Edits one row of fennotra.EsquemaBD. The form's Tag holds the row key, and "0" means a new row.
 * On load, the read-only database field and its Tag come from the shared context, and an existing
 * row is read into the inputs. On save, the inputs are validated, a name and alias uniqueness
 * check within that database is run, and then either an update or an insert is formatted and
 * executed.
 */
namespace Fennotra {
    using System;
    using System.Windows.Forms;
    using System.Data;

    using FenraTec;
    using UserClasses;
    using Modelos;

    public partial class fmSchemaMan : fmModeloAlteracaoDetalhe {

        /// <summary>
        /// Each query is a composite format string filled by string.Format. {0} takes the key.
        /// </summary>
        string qrySchema = @"select SC.* from fennotra.EsquemaBD SC where SC.codEsquemaBD = {0} ";
        string qryBancoDados = @"Select txtAlias from fennotra.BancoDados where codBancoDados = {0} ";

        /// <summary>
        /// Placeholder order differs between update and insert. Update takes name, description,
        /// flag, alias and key, while insert puts codBancoDados at {3} and alias at {4}.
        /// </summary>
        string qryUpdateSchema = @"Update fennotra.EsquemaBD set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, txtAlias = '{3}' Where codEsquemaBD = {4} ";
        string qryInsertSchema = @"Insert into fennotra.EsquemaBD (txtNome, txtDescricao, indSituacao, codBancoDados, txtAlias) values ('{0}','{1}', {2}, {3}, '{4}' )";

        /// <summary>
        /// These hold the input text captured at the start of btnSalvar_Click, for use after
        /// validation.
        /// </summary>
        string txtNomeText = "";
        string txtDescricaoText = "";
        string txtAliasText = "";
        public fmSchemaMan() {
            InitializeComponent();
        }

        /// <summary>
        /// The base handler runs first, and then the filter controls it provides are hidden because
        /// this form only edits.
        /// </summary>
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            this.btnFiltrar.Visible = false;
            this.txtPalavra.Visible = false;

            txtBD.Text = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.BancoDados, clUsoGeral.contexto.codBancoDados, clUsoGeral.ObjetoBD.BancoDados, clUsoGeral.RepositorioObjeto.Logico, "");
            txtBD.Tag = clUsoGeral.contexto.codBancoDados;
            txtNome.Tag = clUsoGeral.obterComptoColuna("EsquemaBD", "txtNome");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("EsquemaBD", "txtDescricao");
            txtAlias.Tag = clUsoGeral.obterComptoColuna("EsquemaBD", "txtAlias");

            if (this.Tag.ToString() != "0")
            {
                string qry = string.Format(qrySchema, this.Tag.ToString());
                DataTable dt = clUsoGeral.bdInterfaceDataReader(qry);
                this.txtNome.Text = dt.Rows[0]["txtNome"].ToString();
                this.txtAlias.Text = dt.Rows[0]["txtAlias"].ToString();
                this.txtDescricao.Text = dt.Rows[0]["txtDescricao"].ToString();
                // An indSituacao of "1" checks Vigente. Any other value, such as "0", leaves Não
                // Vigente checked on the next line.
                this.radVigente.Checked = dt.Rows[0]["indSituacao"].ToString() == "1";
                this.radNaoVigente.Checked = !this.radVigente.Checked;
            }

        }

        public override void btnSalvar_Click(object sender, EventArgs e) {
            base.btnSalvar_Click(sender, e);
            String mensagensErro = "";

            txtNomeText = this.txtNome.Text;
            // The description goes through fnAspas here, while the name and alias go through it
            // only when the query is formatted below, so each value passes through it once.
            txtDescricaoText = clUsoGeral.fnAspas(this.txtDescricao.Text);
            txtAliasText = this.txtAlias.Text;

            mensagensErro = clUsoGeral.validaPadraoNome(labNome, txtNome, true, false);
	        mensagensErro += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
	        mensagensErro += clUsoGeral.validaPadraoNome(labAlias, txtAlias, true, true);
            // Uniqueness is queried only when every format check returned an empty message, so the
            // database is never asked about malformed values.
            if (mensagensErro == "") {
                // The current key is passed alongside the value, and the check is scoped by
                // codBancoDados from txtBD.Tag.
                mensagensErro += clUsoGeral.testeUnicidade("EsquemaBD", "txtNome", txtNomeText, "codEsquemaBD", this.Tag.ToString(), "codBancoDados", txtBD.Tag.ToString());
                mensagensErro += clUsoGeral.testeUnicidade("EsquemaBD", "txtAlias", txtAliasText, "codEsquemaBD", this.Tag.ToString(), "codBancoDados", txtBD.Tag.ToString());
            }
            if (mensagensErro != "") {
                clUsoGeral.mensagemFennotra(mensagensErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else {
                string qry = "";
                // A checked Vigente gives 1, otherwise 0, matching how the load step reads
                // indSituacao.
                int indSituacao = this.radVigente.Checked ? 1 : 0;

                if (this.Tag.ToString() != "0") {
                    qry = string.Format(qryUpdateSchema, clUsoGeral.fnAspas(txtNomeText.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), clUsoGeral.fnAspas(txtAliasText), this.Tag.ToString());
                }
                else {
	                qry = string.Format(qryInsertSchema, clUsoGeral.fnAspas(txtNomeText.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), txtBD.Tag.ToString(), clUsoGeral.fnAspas(txtAliasText));
                }
                
                // If execution fails, the method returns and leaves the inputs untouched.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry)) return;

                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // In edit mode the form closes. For a new row, the fields are reset below so
                // another schema can be entered.
                if (this.Tag.ToString() != "0") this.Close();

                this.txtDescricao.Text = "";
                this.txtAlias.Text = "";
                this.txtNome.Text = "";
                this.radVigente.Checked = true;
            }
        }

        private void fmSchemaMan_KeyDown(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Pressing Escape in the schema name field copies the name into the alias field.
        /// </summary>
        private void txtNome_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.txtAlias.Text = this.txtNome.Text;
            }
        }
    }
}
