/*
 * Lists database column attributes in a read-only grid, filtered by table and by a search word,
 * and adds, edits or deletes them through the fmAtributoMan dialog. On load it fills the
 * ##codigoSelecionado temporary table with selectable table codes, builds the table combo from it
 * and loads the grid. The combo handler and the filter button rebuild the SQL from the shared base
 * SELECT and reload the grid. Insert and edit pass the table code through clUsoGeral.contexto and
 * the attribute key through the dialog's Tag, then rebuild the combo and refresh the grid.
 * Deletion checks dependencies by attribute class before asking for confirmation.
 */
using FenraTec;
using Modelos;
using System;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmAtributo : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Base SELECT for every grid load. It joins each attribute to its column, table, schema,
        /// database and server, and keeps a row only when every link in that chain has indSituacao
        /// = 1. Situation, type and class descriptions come from TipoConstante with codTabela 0, 1
        /// and 2. Zero positions and zero minimum radical sizes are returned as NULL instead of 0.
        /// The inner join with ##codigoSelecionado limits rows to listed tables, so that temporary
        /// table must exist before the query runs.
        /// </summary>
        private const string qryBaseAtributos =
            "SELECT AT.txtNome txtNomeAtributo, T2.txtDescricao txtClasse, CO.txtAlias txtNomeColuna, T1.txtDescricao txtTipoColuna, CO.txtDescricao txtDescricaoColuna, " +
            "AT.codDimensao, AT.codPivot, T0.txtDescricao txtSituacao, AT.codAtributo, CO.codTabelaBD, CO.codColunaTabela, AT.indSituacao, AT.indClasse, CO.indTipo, AT.indRadical, " +
            "CASE AT.posInicial WHEN 0 THEN NULL ELSE AT.posInicial END posInicial," +
            "CASE AT.posFinal WHEN 0 THEN NULL ELSE AT.posFinal END posFinal, CS.descricao AS Local, CASE AT.tamMinimoRadical WHEN 0 THEN NULL ELSE AT.tamMinimoRadical END tamMinimoRadical," +
            "AT.indListaFiltro, AT.indReferencia, AT.codTipoElemento " +
            "FROM fennotra.Atributo AT " +
            "INNER JOIN fennotra.ColunaTabela CO ON AT.codColunaTabela = CO.codColunaTabela " +
            "INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD " +
            "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD " +
            "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados " +
            "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
            "INNER JOIN fennotra.TipoConstante T0 ON AT.indSituacao = T0.codChave AND T0.codTabela = 0 " +
            "INNER JOIN fennotra.TipoConstante T1 ON CO.indTipo = T1.codChave AND T1.codTabela = 1 " +
            "INNER JOIN fennotra.TipoConstante T2 ON AT.indClasse = T2.codChave AND T2.codTabela = 2 " +
            "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
            "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND(CO.indSituacao = 1) ";

        /// <summary>
        /// Unfiltered form, used on load and when the combo is on its first entry.
        /// </summary>
        private string qryLoadAdtributos = qryBaseAtributos;
        /// <summary>
        /// Adds a word search over attribute name, column alias and column description. {0} must
        /// already be upper-cased, because every column is compared through upper().
        /// </summary>
        private string qryLoadAdtributosFiltro = qryBaseAtributos +
            "and (upper(AT.txtNome) like '%{0}%' OR upper(co.txtAlias) like '%{0}%' OR upper(co.txtDescricao) like '%{0}%' )";
        /// <summary>
        /// Word search limited to one table, with {0} the word and {1} the table code. An empty {0}
        /// yields like '%%', which matches any non-null value, so this form also serves as a
        /// table-only filter.
        /// </summary>
        private string qryLoadAdtributosFiltroTabela = qryBaseAtributos +
            "and (TB.codTabelaBD = '{1}') " +
            "and (upper(AT.txtNome) like '%{0}%' OR upper(co.txtAlias) like '%{0}%' OR upper(co.txtDescricao) like '%{0}%' )";
        /// <summary>
        /// Distinct codes of active tables whose schema, database and server are also active;
        /// fnCriarEnderecosObjetosBD receives it on load.
        /// </summary>
        private string qrySelecionaCodigosTabela =
            "select distinct TB.codTabelaBD " +
            "from fennotra.servidor SE " +
            "inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor " +
            "inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados " +
            "inner join fennotra.TabelaBD TB on TB.codEsquemaBD = ES.codEsquemaBD " +
            "where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TB.indSItuacao = 1 ";
        /// <summary>
        /// Combo source: active tables present in ##CodigoSelecionado, as codItem/txtItem pairs
        /// ordered by description.
        /// </summary>
        private string qrySelecionaTabela =
            "SELECT TB.codTabelaBD codItem, TM.Descricao txtItem " +
            "FROM fennotra.TabelaBD TB " +
            "INNER JOIN ##CodigoSelecionado TM ON TM.Codigo = TB.codTabelaBD " +
            "WHERE (TB.indSituacao = 1) order by TM.Descricao ";
        /// <summary>
        /// {0} receives the attribute key from the hidden codAtributo column.
        /// </summary>
        private string qryExcluirAtributo = "delete from fennotra.Atributo where codAtributo = {0}";

        public fmAtributo()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Tabela:";

            base.fmModeloAlteracao_Load(sender, e);

            // When this returns false, the combo is left unpopulated but the grid still loads.
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Tabela))
            {
                // A failed combo fill ends the load before the grid is filled.
                if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qrySelecionaTabela, clDicionario.palTodos))
                    return;
            }

            string qry = qryLoadAdtributos;

            if (!clUsoGeral.fnCarregaGrid(dtgAtributo, qry, labCombo))
                return;

            // Tag carries the table code to preselect. "0" leaves the combo free; any other value
            // locks the form to that table.
            clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, Tag.ToString());
            cboPesquisa.Enabled = Tag.ToString() == "0";
        }

        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            string qry = "";

            // Index 0 is treated as the all-tables entry, so only a later index filters by table.
            if (cboPesquisa.SelectedIndex > 0)
            {
                clUsoGeral.ComboItem xx = new clUsoGeral.ComboItem("0", "");
                xx = (clUsoGeral.ComboItem)cboPesquisa.Items[cboPesquisa.SelectedIndex];

                // The empty word turns each like into '%%', so only the table condition narrows
                // the rows.
                qry = string.Format(qryLoadAdtributosFiltroTabela, "", xx.codItem);
            }
            else
            {
                qry = qryLoadAdtributos;
            }

            if (!clUsoGeral.fnCarregaGrid(dtgAtributo, qry, labCombo))
                return;

            // The base handler runs only after the grid reloads successfully.
            base.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            string palavra = clUsoGeral.fnAspas(txtPalavra.Text);

            // An empty word falls back to the combo handler, which reloads by table alone.
            if (txtPalavra.Text == "")
                cboPesquisa_SelectedIndexChanged(sender, e);
            else
            {
                string qry = "";
                // A SelectedValue of "0" means no table is chosen, so the search spans all tables.
                if (cboPesquisa.SelectedValue.ToString() == "0")
                    qry = string.Format(qryLoadAdtributosFiltro, palavra.Trim().ToUpper());
                else
                    qry = string.Format(qryLoadAdtributosFiltroTabela, palavra.Trim().ToUpper(), cboPesquisa.SelectedValue.ToString());

                // Unlike the other loads, a failed load here closes the form.
                if (!clUsoGeral.fnCarregaGrid(dtgAtributo, qry, labCombo))
                    this.Close();
            }
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            // The word is cleared after each filter. Later refreshes from insert, edit and delete
            // therefore reload by table only, unless a new word has been typed.
            txtPalavra.Text = "";
        }

        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);

            fmAtributoMan f2 = new fmAtributoMan();
            f2.Owner = this;
            // The selected table reaches the dialog through the shared contexto. A Tag of 0 marks
            // a new attribute.
            clUsoGeral.contexto.codTabela = cboPesquisa.SelectedValue.ToString();
            f2.Tag = 0;

            f2.ShowDialog();

            // After the dialog closes, the combo is rebuilt and the grid refreshed, so a newly
            // used table can appear.
            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
            btnFiltrar_Click(sender, e);
        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);

            // Editing needs a current, selected row.
            if (dtgAtributo.CurrentRow == null || dtgAtributo.SelectedRows.Count == 0) return;

            fmAtributoMan f2 = new fmAtributoMan();
            f2.Owner = this;

            // The dialog gets the row's table code through contexto and its attribute key through
            // Tag.
            clUsoGeral.contexto.codTabela = dtgAtributo.CurrentRow.Cells[dtgAtributo.Columns["codTabelaBD"].Index].Value.ToString();

            f2.Tag = dtgAtributo.CurrentRow.Cells[dtgAtributo.Columns["codAtributo"].Index].Value;

            // The key is saved before the dialog opens, so the same row can be reselected once the
            // grid is reloaded.
            string chave = Convert.ToString(dtgAtributo.CurrentRow.Cells["codAtributo"].Value);
            f2.ShowDialog();

            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
            btnFiltrar_Click(sender, e);
            clUsoGeral.fnSelecionarLinha(dtgAtributo, "codAtributo", chave, 0);
        }

        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);

            if (dtgAtributo.SelectedRows == null || dtgAtributo.CurrentRow == null) return;

            string qry = "";
            // This dialog instance is only used for dependency checks and is never shown.
            fmAtributoMan dependencias = new fmAtributoMan();

            //PEGO O CODIGO DO ATR
            clUsoGeral.TipoAtributo tipoAtributo = (clUsoGeral.TipoAtributo)Convert.ToInt32(dtgAtributo.CurrentRow.Cells[dtgAtributo.Columns["indClasse"].Index].Value);

            bool temDependencia = false;
            // Only Elemento and Pivot are checked. Elemento checks by the row's table code, Pivot
            // by its attribute key, and every other class goes straight to confirmation.
            switch (tipoAtributo)
            {
                case clUsoGeral.TipoAtributo.Métrica:
                    break;
                case clUsoGeral.TipoAtributo.Elemento:
                    //texto da tabela (codigo da tabela)

                    //se existe algum elemento que esta em uso por essa dimensão (tabela)
                    temDependencia = dependencias.existeDependenciaElemento(
                       dtgAtributo.CurrentRow.Cells[dtgAtributo.Columns["codTabelaBD"].Index].Value.ToString()
                    );
                    break;

                case clUsoGeral.TipoAtributo.Dimensão:
                    break;
                case clUsoGeral.TipoAtributo.Filtro:
                    break;
                case clUsoGeral.TipoAtributo.Pivot:
                    //se esse atributo do tipo pivot esta em uso em qualquer atributo pivot
                    temDependencia = dependencias.existeDependenciaPivot(dtgAtributo.CurrentRow.Cells[dtgAtributo.Columns["codAtributo"].Index].Value.ToString());
                    break;

                case clUsoGeral.TipoAtributo.Pivotado:
                    break;
                default:
                    break;
            }

            // A dependency stops the deletion with an error before any confirmation is asked.
            if (temDependencia)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgDependencia, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaExclusao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.No)
                return;

            qry = String.Format(qryExcluirAtributo, dtgAtributo.CurrentRow.Cells[dtgAtributo.Columns["codAtributo"].Index].Value.ToString());

            // If the delete fails, the grid is not refreshed.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry))
                return;

            btnFiltrar_Click(sender, e);
        }

        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            // Consulting opens the same dialog through the edit path.
            btnAlterar_Click(sender, e);
        }

        private void dtgAtributo_SelectionChanged(object sender, EventArgs e)
        {
            // The description label follows the selected row's txtDescricaoColuna value.
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgAtributo, "txtDescricaoColuna");
        }

        private void fmAtributo_Activated(object sender, EventArgs e)
        {
        }

        private void dtgAtributo_Scroll(object sender, ScrollEventArgs e)
        {
            // Each scroll of the grid passes this form to fnRegistrarDadosAcesso.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }
    }
}
