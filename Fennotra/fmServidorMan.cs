/*
 * Edits or inserts one row of fennotra.Servidor, with the form's Tag holding the row key and "0"
 * meaning a new row. On load it hides the inherited filter controls and takes each text box's Tag
 * from clUsoGeral.obterComptoColuna. For an existing key it also fills the fields from the row
 * read by qryServidor. btnSalvar_Click checks the field formats and then the uniqueness of name
 * and alias, and runs the update or the insert with values in @p order. After a successful save
 * the fields are cleared and Vigente is checked again, so an insert leaves the form ready for the
 * next row.
 */
namespace Fennotra {
    using System;
    using System.Windows.Forms;
    using System.Data;

    using FenraTec;
    using Modelos;

    public partial class fmServidorMan : fmModeloAlteracaoDetalhe {

        string qryServidor = @"select SE.* from fennotra.Servidor SE where SE.codServidor = @p0 ";

        string qryUpdateServidor = @"Update fennotra.Servidor set txtNome = @p0, txtDescricao = @p1, indSituacao = @p2, txtAlias = @p3 Where codServidor = @p4 ";
        string qryInsertServidor = @"Insert into fennotra.Servidor (txtNome, txtDescricao, indSituacao, txtAlias) values (@p0, @p1, @p2, @p3 )";

        /// <summary>
        /// Snapshots of the three text boxes, taken at the start of btnSalvar_Click before
        /// validaPadraoNome sees the controls; the uniqueness tests and the saved values read these
        /// snapshots.
        /// </summary>
        string txtNomeText = "";
        string txtDescricaoText = "";
        string txtAliasText = "";
        public fmServidorMan() {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            this.btnFiltrar.Visible = false;
            this.txtPalavra.Visible = false;

            labObservacao.Text = clDicionario.palServidorObservacao;
            txtNome.Tag = clUsoGeral.obterComptoColuna("Servidor", "txtNome");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("Servidor", "txtDescricao");
            txtAlias.Tag = clUsoGeral.obterComptoColuna("Servidor", "txtAlias");

            // Tag must be set before the form loads: a null Tag throws here, a non-zero Tag must
            // convert to Int64, and a key that matches no row makes Rows[0] throw.
            if (this.Tag.ToString() != "0")
            {
                DataTable dt = clUsoGeral.bdInterfaceDataReader(qryServidor, new object[] { Convert.ToInt64(this.Tag) });
                this.txtNome.Text = dt.Rows[0]["txtNome"].ToString();
                this.txtAlias.Text = dt.Rows[0]["txtAlias"].ToString();
                this.txtDescricao.Text = dt.Rows[0]["txtDescricao"].ToString();
                // Only "1" checks Vigente; any other value, including a null column read as "",
                // checks Não Vigente.
                this.radVigente.Checked = dt.Rows[0]["indSituacao"].ToString() == "1";
                this.radNaoVigente.Checked = !this.radVigente.Checked;
            }

        }

        public override void btnSalvar_Click(object sender, EventArgs e) {
            base.btnSalvar_Click(sender, e);
            String mensagensErro = "";

            txtNomeText = this.txtNome.Text;
            txtDescricaoText = this.txtDescricao.Text;
            txtAliasText = this.txtAlias.Text;

            mensagensErro = clUsoGeral.validaPadraoNome(labNome, txtNome, true, false);
            mensagensErro += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            mensagensErro += clUsoGeral.validaPadraoNome(labAlias, txtAlias, true, true);
            // Uniqueness is queried only when every format check passed, so a malformed entry
            // shows only format messages.
            if (mensagensErro == "") {
                mensagensErro += clUsoGeral.testeUnicidade("Servidor", "txtNome", txtNomeText, "codServidor", this.Tag.ToString(), "1", "1");
                mensagensErro += clUsoGeral.testeUnicidade("Servidor", "txtAlias", txtAliasText, "codServidor", this.Tag.ToString(), "1", "1");
            }
            if (mensagensErro != "") {
                clUsoGeral.mensagemFennotra(mensagensErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else {
                int indSituacao = this.radVigente.Checked ? 1 : 0;
                // The order must match @p0..@p4 of both queries; the insert uses only @p0..@p3, so
                // the key (0 for a new row) serves only the update.
                object[] valores = { txtNomeText.Trim(), txtDescricaoText.Trim(), indSituacao, txtAliasText, Convert.ToInt64(this.Tag) };

                // A false return ends the click with no success message and leaves the fields as
                // typed.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(this.Tag.ToString() != "0" ? qryUpdateServidor : qryInsertServidor, valores)) return;

                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (this.Tag.ToString() != "0") this.Close();

                this.txtDescricao.Text = "";
                this.txtAlias.Text = "";
                this.txtNome.Text = "";
                this.radVigente.Checked = true;
            }
        }

        /// <summary>
        /// Escape in the name box fills the alias with the current name and overwrites what was
        /// there.
        /// </summary>
        private void txtNome_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.txtAlias.Text = this.txtNome.Text;
            }
        }
    }
}
