/*
 * Lists database records in a grid, each joined to its server alias and to the product and status
 * descriptions, narrows them by a server combo and an optional search word, and opens a
 * maintenance dialog or a schema window for the selected row. All queries return the same ten
 * columns, which the grid columns bind to by DataPropertyName. cboPesquisa_SelectedIndexChanged is
 * the shared reload: the include, alter, delete and filter handlers call it or its base version
 * after they act, and a combo value of "0" stands for all servers. Server and database ids reach
 * the other forms through the shared contexto object and the forms' Tag property.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmBancoDados : Modelos.fmModeloAlteracao
    {
        #region "Query"
        /// <summary>
        /// Only rows whose server has indSituacao = 1 are kept. TipoConstante is joined twice:
        /// table 0 gives the status text and table 9 the product text. Because both are inner
        /// joins, a record whose code has no matching constant drops out of the list.
        /// </summary>
        private string qryLoadBancoDados = "SELECT BD.codBancoDados, BD.txtNome, BD.txtDescricao, BD.txtAlias, T9.txtDescricao AS txtProdutoBD, T0.txtDescricao AS txtSituacao, SE.txtAlias AS txtServidor, SE.codServidor, BD.indSituacao, BD.indProdutoBD " +
"FROM fennotra.Servidor SE INNER JOIN fennotra.BancoDados BD ON SE.codServidor = BD.codServidor INNER JOIN fennotra.TipoConstante T0 ON BD.indSituacao = T0.codChave AND T0.codTabela = 0 " +
"INNER JOIN fennotra.TipoConstante T9 ON BD.indProdutoBD = T9.codChave AND T9.codTabela = 9 WHERE (SE.indSituacao = 1) ORDER BY BD.txtNome";

        /// <summary>
        /// {0} receives the search word that btnFiltrar_Click has already trimmed and upper-cased,
        /// and upper() on the columns makes the match ignore case. For example, the word "vendas"
        /// becomes like '%VENDAS%' against name, description and alias.
        /// </summary>
        private string qryLoadBancoDadosFiltro = "SELECT BD.codBancoDados, BD.txtNome, BD.txtDescricao, BD.txtAlias, T9.txtDescricao AS txtProdutoBD, T0.txtDescricao AS txtSituacao, SE.txtAlias AS txtServidor, SE.codServidor, BD.indSituacao, BD.indProdutoBD " +
"FROM fennotra.Servidor SE INNER JOIN fennotra.BancoDados BD ON SE.codServidor = BD.codServidor INNER JOIN fennotra.TipoConstante T0 ON BD.indSituacao = T0.codChave AND T0.codTabela = 0 " +
"INNER JOIN fennotra.TipoConstante T9 ON BD.indProdutoBD = T9.codChave AND T9.codTabela = 9 WHERE (SE.indSituacao = 1) "+
"and (upper(BD.txtNome) like '%{0}%' OR upper(BD.txtDescricao) like '%{0}%' OR upper(BD.txtAlias) like '%{0}%') ORDER BY BD.txtNome "+
"";

        /// <summary>
        /// This is the word filter plus {1}, the server id from the combo, and is used when a
        /// specific server is selected.
        /// </summary>
        private string qryLoadBancoDadosFiltroServidor = "SELECT BD.codBancoDados, BD.txtNome, BD.txtDescricao, BD.txtAlias, T9.txtDescricao AS txtProdutoBD, T0.txtDescricao AS txtSituacao, SE.txtAlias AS txtServidor, SE.codServidor, BD.indSituacao, BD.indProdutoBD " +
"FROM fennotra.Servidor SE INNER JOIN fennotra.BancoDados BD ON SE.codServidor = BD.codServidor INNER JOIN fennotra.TipoConstante T0 ON BD.indSituacao = T0.codChave AND T0.codTabela = 0 " +
"INNER JOIN fennotra.TipoConstante T9 ON BD.indProdutoBD = T9.codChave AND T9.codTabela = 9 WHERE (SE.indSituacao = 1) "+
"and (upper(BD.txtNome) like '%{0}%' OR upper(BD.txtDescricao) like '%{0}%' OR upper(BD.txtAlias) like '%{0}%') and (BD.codServidor = {1}) ORDER BY BD.txtNome "+
"";

        /// <summary>
        /// {0} is the codBancoDados of the current grid row, passed through fnExcluirTabela.
        /// </summary>
        private string qryDeleteBancoDados = "delete from fennotra.BancoDados where codBancoDados = {0}";
        /// <summary>
        /// Fills the combo with codItem/txtItem pairs of active servers. palTodos is passed
        /// alongside, and the handlers below treat the value "0" as the all-servers choice.
        /// </summary>
        private string qryServidores = "Select codServidor AS codItem, txtAlias AS txtItem  from fennotra.Servidor where indSituacao = 1 order by txtNome";
        /// <summary>
        /// Used by the reload when the combo value is not "0".
        /// </summary>
        private string qryBancoDadosPorServidor = "SELECT BD.codBancoDados, BD.txtNome, BD.txtDescricao, BD.txtAlias, T9.txtDescricao AS txtProdutoBD, T0.txtDescricao AS txtSituacao, SE.txtAlias AS txtServidor, SE.codServidor, BD.indSituacao, BD.indProdutoBD " +
"FROM fennotra.Servidor SE INNER JOIN fennotra.BancoDados BD ON SE.codServidor = BD.codServidor INNER JOIN fennotra.TipoConstante T0 ON BD.indSituacao = T0.codChave AND T0.codTabela = 0 " +
"INNER JOIN fennotra.TipoConstante T9 ON BD.indProdutoBD = T9.codChave AND T9.codTabela = 9 WHERE (SE.indSituacao = 1) and (SE.codServidor = {0} ) ORDER BY BD.txtNome "+
"";

        #endregion

        public fmBancoDados()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Servidor:";
            base.fmModeloAlteracao_Load(sender, e);

            // The schema button is shown only when both the grid and the combo load successfully.
            if (FenraTec.clUsoGeral.fnCarregaGrid(dtgBancoDados, qryLoadBancoDados, labCombo))
            {
                if (FenraTec.clUsoGeral.fnPovoarCombo(cboPesquisa, qryServidores, FenraTec.clDicionario.palTodos))
                {
                    this.btnFuncao1.Visible = true;
                    this.btnFuncao1.Text = FenraTec.clDicionario.palSchema;
                }
            }
            // Tag must be set before the form loads, since ToString is called on it. A value of
            // "0" leaves the combo free; any other value positions the combo on that server and
            // locks it.
            FenraTec.clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, this.Tag.ToString());
            cboPesquisa.Enabled = (this.Tag.ToString() == "0") ? true : false;
        }

        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);
            // The combo's server is handed over through contexto, and a Tag of "0" opens the
            // dialog for a new record. ShowDialog blocks, so the reload that follows picks up
            // whatever was saved.
            FenraTec.clUsoGeral.contexto.codServidor = cboPesquisa.SelectedValue.ToString();
            fmBancoDadosMan frm = new fmBancoDadosMan();
            frm.Owner = this;
            frm.Tag = "0";
            frm.ShowDialog();
            cboPesquisa_SelectedIndexChanged(sender, e);

        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            // The server is read from the row, not from the combo. codAtual is kept so that the
            // same record can be reselected after the grid is reloaded.
            FenraTec.clUsoGeral.contexto.codServidor = dtgBancoDados.CurrentRow.Cells["codServidor"].Value.ToString();
            fmBancoDadosMan frm = new fmBancoDadosMan();
            frm.Owner = this;
            frm.Tag = dtgBancoDados.CurrentRow.Cells["codBancoDados"].Value.ToString();
            string codAtual = dtgBancoDados.CurrentRow.Cells["codBancoDados"].Value.ToString();
            frm.ShowDialog();
            cboPesquisa_SelectedIndexChanged(sender, e);
            FenraTec.clUsoGeral.fnSelecionarLinha(dtgBancoDados, "codBancoDados", codAtual, 1);
        }

        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);
            // The grid is reloaded only when the delete reports success.
            if (FenraTec.clUsoGeral.fnExcluirTabela(qryDeleteBancoDados, dtgBancoDados.CurrentRow.Cells["codBancoDados"].Value.ToString()))
                cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            // Consulting reuses the alter flow and opens the same dialog for the current row.
            btnAlterar_Click(sender, e);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            string palavraNova = FenraTec.clUsoGeral.fnAspas(txtPalavra.Text);

            // An empty search word falls back to the list chosen by the combo. Otherwise the query
            // is picked by whether the combo holds "0" or a server id.
            if (txtPalavra.Text == "")
                cboPesquisa_SelectedIndexChanged(sender, e);
            else
            {
                string qry = "";

                if (cboPesquisa.SelectedValue.ToString() == "0")
                    qry = String.Format(qryLoadBancoDadosFiltro, palavraNova.Trim().ToUpper());
                else
                    qry = String.Format(qryLoadBancoDadosFiltroServidor, palavraNova.Trim().ToUpper(), cboPesquisa.SelectedValue.ToString());

                // If the filtered load fails, the form closes.
                if (!FenraTec.clUsoGeral.fnCarregaGrid(this.dtgBancoDados, qry, labCombo))
                    this.Close();
            }
            // The word is cleared after each search. The base handler is called directly instead
            // of the override so the filtered rows are not replaced by a reload. Both function
            // buttons then follow btnAlterar's enabled state.
            txtPalavra.Text = "";
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            this.btnFuncao1.Enabled = this.btnAlterar.Enabled;
            this.btnFuncao2.Enabled = this.btnAlterar.Enabled;
        }

        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            if (dtgBancoDados.Rows.Count > 0)
            {
                // A record with indSituacao "0" is refused with a message before any schema window
                // is opened. This check runs only when the grid has rows.
                if (dtgBancoDados.CurrentRow.Cells["indSituacao"].Value.ToString() == "0")
                {
                    FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgNaoVigente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            base.btnFuncao1_Click(sender, e);
            FenraTec.clUsoGeral.itemMenuFennotra = FenraTec.clDicionario.palSchema;
            // Only one fmSchema window is kept. It is looked up by Name among the open forms; if
            // found, it receives the new database id in its Tag and is activated; otherwise a new
            // MDI child is created with that Tag.
            var existingForm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmSchema").FirstOrDefault();

            if (existingForm == null)
            {
                fmSchema frm = new fmSchema();
                frm.MdiParent = this.MdiParent;
                frm.Tag = dtgBancoDados.CurrentRow.Cells[dtgBancoDados.Columns["codBancoDados"].Index].Value.ToString();
                frm.Show();
            }
            else
            {
                existingForm.Tag = dtgBancoDados.CurrentRow.Cells[dtgBancoDados.Columns["codBancoDados"].Index].Value.ToString();
                existingForm.Activate();
            }
        }

        private void dtgBancoDados_SelectionChanged(object sender, EventArgs e)
        {
            // The description label follows the txtDescricao of the selected row.
            labDescricao.Text = FenraTec.clUsoGeral.fnDtgObservacao(dtgBancoDados, "txtDescricao");
        }

        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPesquisa.SelectedValue.ToString() != "0")
            {
                // A failed load returns early, skipping the base handler and the schema button
                // update.
                if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgBancoDados, String.Format(qryBancoDadosPorServidor, cboPesquisa.SelectedValue.ToString()), labCombo)) return;
            }
            else
            {
                if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgBancoDados, qryLoadBancoDados, labCombo)) return;
            }

            base.cboPesquisa_SelectedIndexChanged(sender, e);
            this.btnFuncao1.Enabled = btnAlterar.Enabled;
        }

        private void fmBancoDados_Activated(object sender, EventArgs e)
        {
        }

        private void dtgBancoDados_Scroll(object sender, ScrollEventArgs e)
        {
            // Every scroll event calls fnRegistrarDadosAcesso with this form.
            FenraTec.clUsoGeral.fnRegistrarDadosAcesso(this);
        }
    }
}
