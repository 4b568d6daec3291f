/*
 * Lets the user pick an element type from the current collection, then one of its saved searches,
 * then one attribute or all of them, and loads the stored selection values into the grid for
 * printing or for export to a delimited file. Every query is a format string filled by
 * String.Format. The search list and the row-number prefix vary by database server through the
 * field produto, while the visibility clause comes from the login settings. Choosing a search
 * rewrites the session table ##CodigoSelecionado with its attributes, and btnExtrair rewrites
 * ##ExtratoCadastro with its elements. The grid query inner-joins both tables, so the attributes
 * must be loaded before extracting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

using FenraTec;
using UserClasses;
using Modelos;

namespace Fennotra
{
    public partial class fmExtracaoPesquisa : Form
    {
        /// <summary>
        /// Server kind read by qryListHistoricoPesquisa and qryIndicarOrdem. It is copied from
        /// clUsoGeral.ServidorBDFennotra in Load, before the search list is rebuilt, and again
        /// after each extraction.
        /// </summary>
        clUsoGeral.ServidorBD produto;
        #region Query de seleção

        /// <summary>
        /// {0} is the collection code. Only rows with indSituacao = 1 in every joined table, object
        /// type 3 and attribute class 1 count. The codItem/txtItem aliases are the member names the
        /// combo items carry, the same ones cboAtributo binds as ValueMember/DisplayMember.
        /// </summary>
        private string qryObterElementosAcervo = "select distinct EL.codTipoElemento codItem, EL.txtSigla txtItem from fennotra.AcervoObjeto AO " +
                                                 "inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 " +
                                                 "inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema " +
                                                 "inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 " +
                                                 "inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento and EL.indSituacao = 1 " +
                                                 "order by txtItem ";

        /// <summary>
        /// {0} is the element type code and {1} the clause from qryVisbilidade. Only operations 1
        /// and 5 are listed, newest first. The dialect variants differ only in how the code and
        /// description are joined, each giving text such as "42 - description".
        /// </summary>
        private string qryListHistoricoPesquisaSql = "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {1} order by codPesquisa desc ";

        private string qryListHistoricoPesquisaOra = "select codPesquisa AS codItem, To_char(codPesquisa) || ' - ' || txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {1} order by codPesquisa desc ";

        private string qryListHistoricoPesquisaMy = "select codPesquisa AS codItem, concat(codPesquisa,' - ' ,txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {1} order by codPesquisa desc ";

        private string qryListHistoricoPesquisaPgSql = "select codPesquisa AS codItem, concat(codPesquisa,' - ' ,txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {1} order by codPesquisa desc ";

        /// <summary>
        /// MySQL and any server not named above both fall to the last branch.
        /// </summary>
        private string qryListHistoricoPesquisa
        {
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                {
                    return qryListHistoricoPesquisaSql;
                }
                else if (produto == clUsoGeral.ServidorBD.Oracle)
                {
                    return qryListHistoricoPesquisaOra;
                }
                else if (produto == clUsoGeral.ServidorBD.PgSql)
                {
                    return qryListHistoricoPesquisaPgSql;
                }
                else
                {
                    return qryListHistoricoPesquisaMy;
                }
            }
        }

        /// <summary>
        /// Placeholder order differs from the unfiltered query: {0} type, {1} the search word
        /// already escaped by fnTextoLiteral, {2} visibility. The word may match anywhere in the
        /// description or in the code as text, so "12" matches codes 12, 112 and 1203.
        /// </summary>
        private string qryListHistoricoPesquisaFiltroSql = "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR convert(varchar,codPesquisa) like '%{1}%') order by codPesquisa desc ";

        private string qryListHistoricoPesquisaFiltroOra = "select codPesquisa AS codItem, to_char(codPesquisa) || ' - ' || txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR to_char(codPesquisa) like '%{1}%') order by codPesquisa desc ";

        private string qryListHistoricoPesquisaFiltroMy = "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR CONVERT(codPesquisa,CHAR) like '%{1}%') order by codPesquisa desc ";
        private string qryListHistoricoPesquisaFiltroPgSql = "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codOperacao in (1,5) and codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR cast(codPesquisa as varchar) like '%{1}%') order by codPesquisa desc ";

        /// <summary>
        /// This one picks by clUsoGeral.ServidorBDFennotra, not by produto.
        /// </summary>
        private string qryListHistoricoPesquisaFiltro
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                {
                    return qryListHistoricoPesquisaFiltroSql;
                }
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                {
                    return qryListHistoricoPesquisaFiltroOra;
                }
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                {
                    return qryListHistoricoPesquisaFiltroPgSql;
                }
                else
                {
                    return qryListHistoricoPesquisaFiltroMy;
                }
            }
        }

        /// <summary>
        /// Each prefix ends in a comma because the column list continues in qryParametrosSelecao or
        /// qryParametrosSelecaoTodos. Only the SQL Server variant orders its numbering, by element
        /// code.
        /// </summary>
        private string qryIndicarOrdemSql = "Select ROW_NUMBER() over (order by ES.codElemento) AS Ordem, ";
        private string qryIndicarOrdemOra = "Select rownum AS Ordem, ";
        private string qryIndicarOrdemMy = "Select ROW_NUMBER() over () AS Ordem, ";
        private string qryIndicarOrdemPgSql = "Select row_number() over () AS Ordem, ";

        /// <summary>
        /// Chooses the prefix by produto with the same fallback to the MySQL text as
        /// qryListHistoricoPesquisa.
        /// </summary>
        private string qryIndicarOrdem
        {
            get
            {

                if (produto == clUsoGeral.ServidorBD.SQLServer)
                {
                    return qryIndicarOrdemSql;
                }
                else if (produto == clUsoGeral.ServidorBD.Oracle)
                {
                    return qryIndicarOrdemOra;
                }
                else if (produto == clUsoGeral.ServidorBD.PgSql)
                {
                    return qryIndicarOrdemPgSql;
                }
                else
                {
                    return qryIndicarOrdemMy;
                }

            }
        }

        /// <summary>
        /// Builds the trailing where fragment for the search-list queries. In demo mode the user's
        /// own searches and those of user 1 are listed. Otherwise, with login 7 and collection 3,
        /// Usuario mode gives " and codUsuario = 7 and codAcervo = 3 ", MesmoAcervo only the
        /// collection test, and MesmaUnidadeAcervo the login unit plus the collection.
        /// </summary>
        private string qryVisbilidade
        {
            get
            {
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                {
                    return String.Format(" and codUsuario in ({0},1) and codAcervo = {1} ", clUsoGeral.codUsrLogin, clUsoGeral.contexto.Acervo);
                }
                else
                {
                    switch (clUsoGeral.indVisibilidadeUsuario)
                    {
                        case clUsoGeral.Visbilidade.Usuario:

                            return String.Format(" and codUsuario = {0} and codAcervo = {1} ", clUsoGeral.codUsrLogin, clUsoGeral.contexto.Acervo);

                        case clUsoGeral.Visbilidade.MesmoAcervo:

                            return String.Format(" and codAcervo = {0} ", clUsoGeral.contexto.Acervo);

                        case clUsoGeral.Visbilidade.MesmaUnidadeAcervo:

                            return String.Format(" and codUnidadeAuditoria = {0} and codAcervo = {1} ", clUsoGeral.usrCodigoUnidade, clUsoGeral.contexto.Acervo);

                        default:

                            return "Erro";
                    }
                }
            }
        }

        #endregion

        #region Queries para extrair registros da pesquisa

        /// <summary>
        /// Scalar lookup of the stored element count for search {0}, shown in labQtdElementos.
        /// </summary>
        private string qryQtdElementos = "select qtdElementos from fennotra.historicoPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// Clears the session table of attribute codes before it is refilled for a newly chosen
        /// type or search.
        /// </summary>
        private string qryLimparCodigoSelecionado = "delete from ##CodigoSelecionado";

        /// <summary>
        /// One row per attribute of the chosen search. {1} must already have its quotes doubled,
        /// and descricao becomes the nomAtributo column of the grid.
        /// </summary>
        private string qryCriarCodigoSelecionado = "insert into ##CodigoSelecionado (codigo,descricao) values ({0},'{1}')";

        /// <summary>
        /// Copies the distinct element codes of search {0}. It runs after
        /// qryLimpaExtratoCadastroWrk so the join sees only this search's elements.
        /// </summary>
        private string qryPreparaExibirElementosPesquisa = "insert into ##ExtratoCadastro (codElemento) select distinct codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";

        private string qryLimpaExtratoCadastroWrk = "delete from ##ExtratoCadastro";

        /// <summary>
        /// Has no leading select and is always appended to qryIndicarOrdem. {0} is the search, {1}
        /// the attribute and {2} an optional qryFmtFiltro clause. Rows survive only if their
        /// attribute is in ##CodigoSelecionado and their element is in ##ExtratoCadastro, and order
        /// by 1 sorts by Ordem.
        /// </summary>
        private string qryParametrosSelecao = "ES.codElemento, EC.nomeElemento,SE.codCodigo, SE.txtDescricao, ES.valor AS valAtributo, CS.descricao nomAtributo, AT.codAtributo from " +
                                              " fennotra.selecao SE" +
                                              " inner join fennotra.elementosSelecao ES on ES.codSelecao = SE.codSelecao" +
                                              " inner join fennotra.Atributo AT on AT.codAtributo = SE.codAtributo" +
                                              " inner join ##CodigoSelecionado CS on CS.codigo = AT.codAtributo" +
                                              " inner join ##ExtratoCadastro EC on EC.codElemento = ES.codElemento " +
                                              "where SE.codPesquisa = {0} and SE.codAtributo = {1} {2} order by 1";

        /// <summary>
        /// Same as qryParametrosSelecao without the attribute test. Here {1} is the filter clause.
        /// </summary>
        private string qryParametrosSelecaoTodos = "ES.codElemento, EC.nomeElemento,SE.codCodigo, SE.txtDescricao, ES.valor AS valAtributo, CS.descricao nomAtributo, AT.codAtributo from " +
                                                    " fennotra.selecao SE" +
                                                    " inner join fennotra.elementosSelecao ES on ES.codSelecao = SE.codSelecao" +
                                                    " inner join fennotra.Atributo AT on AT.codAtributo = SE.codAtributo" +
                                                    " inner join ##CodigoSelecionado CS on CS.codigo = AT.codAtributo" +
                                                    " inner join ##ExtratoCadastro EC on EC.codElemento = ES.codElemento " +
                                                    "where SE.codPesquisa = {0} {1} order by 1";


        /// <summary>
        /// Case-insensitive substring match on element code or name, so "ab" matches "XAB1" and
        /// "Abel". {0} comes escaped through fnTextoLiteral.
        /// </summary>
        private string qryFmtFiltro = "and ( upper(EC.codElemento) like upper('%{0}%') OR upper(EC.nomeElemento) like upper('%{0}%'))";

        /// <summary>
        /// {0} is the search code. Only indTipo = 0 selections fill the attribute combo, sorted by
        /// description.
        /// </summary>
        private String qryAtributosPesquisa = "Select codAtributo as codItem,txtDescricao as txtItem from fennotra.selecao where codPesquisa = {0} and indTipo = 0 order by txtDescricao";


        private string qryNomeTipoElemento = "select txtDescricao from fennotra.TipoElemento where codTipoElemento = {0} ";

        #endregion

        #region varias

        /// <summary>
        /// The leading space separates the count from the word, giving "125 " followed by
        /// clDicionario.palElementos.
        /// </summary>
        private string elementos = " " + clDicionario.palElementos;

        #endregion

        public fmExtracaoPesquisa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes text usable inside a quoted SQL literal by doubling single quotes. For servers
        /// other than SQL Server, Oracle and PostgreSQL (the MySQL branch of the query properties)
        /// it also doubles backslashes first, so a\b'c becomes a\\b''c there and a\b''c elsewhere.
        /// </summary>
        private static string fnTextoLiteral(string texto)
        {
            string s = texto;

            if (clUsoGeral.ServidorBDFennotra != clUsoGeral.ServidorBD.SQLServer
                && clUsoGeral.ServidorBDFennotra != clUsoGeral.ServidorBD.Oracle
                && clUsoGeral.ServidorBDFennotra != clUsoGeral.ServidorBD.PgSql)
            {
                s = s.Replace("\\", "\\\\");
            }

            return s.Replace("'", "''");
        }

        /// <summary>
        /// Translates captions, fixes produto before any dialect-dependent query is built, and
        /// fills the element-type combo for the current collection.
        /// </summary>
        private void fmExtracaoPesquisa_Load(object sender, EventArgs e)
        {
            this.Text = clUsoGeral.fennotraTituloForm;

            clDicionario.fnTraduzir(this);

            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;

            btnExcel.Text = clDicionario.palExcel;
            btnExportar.Text = clDicionario.palExportar;
            btnExtrair.Text = clDicionario.palExtrair;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnImprimir.Text = clDicionario.palImprimir;
            btnRetornar.Text = clDicionario.palRetornar;
            btnResumo.Text = clDicionario.palResumo;

            produto = clUsoGeral.ServidorBDFennotra;

            string qryObterElementosAcervoStr = String.Format(qryObterElementosAcervo,clUsoGeral.contexto.Acervo);
         

            // When povoar succeeds and the caller stored a code in Tag, the combo is moved to that
            // item.
            if (clUsoGeral.fnPovoarCombo(cboTipoElemento, qryObterElementosAcervoStr, ""))
            {
                if (cboTipoElemento.Tag != null)
                {
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());
                }
            }

            // Extraction needs a search in cboPesquisa. The output buttons simply copy whatever
            // visibility btnExtrair just received.
            btnExtrair.Enabled = cboPesquisa.Items.Count > 0;

            // Visibility is decided by comparing the group's level, as text, with the full-access
            // level (AcessoTotal).
            btnExtrair.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == ((int)clUsoGeral.NivelAutorizacao.AcessoTotal).ToString();

            btnExportar.Visible = btnExtrair.Visible;
            btnImprimir.Visible = btnExtrair.Visible;
            btnExcel.Visible = btnExtrair.Visible;

        }

        /// <summary>
        /// Stores the chosen type in the shared context, then rebuilds the search list and the
        /// attribute list with its session table. It also keeps the grid headers named after the
        /// type.
        /// </summary>
        private void cboTipoElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                clUsoGeral.contexto.Elemento = cboTipoElemento.SelectedValue.ToString();
                clUsoGeral.contexto.ElementoNome = cboTipoElemento.Text;

                // A null name ends the handler before the headers or the search list are touched.
                string nomeTipoEl = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryNomeTipoElemento, cboTipoElemento.SelectedValue.ToString()));

                if (nomeTipoEl == null) return;

                dtgExtracaoPesquisa.Columns["codElemento"].HeaderCell.Value = cboTipoElemento.Text + "*";

                dtgExtracaoPesquisa.Columns["nomeElemento"].HeaderCell.Value = nomeTipoEl + "*";

                produto = clUsoGeral.ServidorBDFennotra;

                // {0} is the element type code just stored in the context; {1} is the visibility
                // fragment.
                string qryListHistoricoPesquisaStr = String.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);

                if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qryListHistoricoPesquisaStr, "")) return;


                // The attribute list is detached before its session table is cleared, so the combo
                // never shows codes that are no longer in the table.
                cboAtributo.DataSource = null;

                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionado)) return;

                if (cboPesquisa.Items.Count > 0)
                {

                    if (!clUsoGeral.fnPovoarCombo(
                                                cboAtributo
                                                , String.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue)
                                                , clDicionario.palTodos
                                                ))
                    {
                        return;
                    }

                    // The items are copied into a list and "Total: " is stripped from each text,
                    // and then the list is rebound. Every entry except code "0" (the palTodos
                    // entry added by povoar) is also inserted into ##CodigoSelecionado, so "Total:
                    // Altura" with code 15 inserts (15,'Altura').
                    List<clUsoGeral.ComboItem> l = new List<clUsoGeral.ComboItem>();

                    for (int i = 0; i < cboAtributo.Items.Count; i++)
                    {

                        l.Add((clUsoGeral.ComboItem)cboAtributo.Items[i]);

                        if (l[i].codItem != "0")
                        {
                            l[i].txtItem = l[i].txtItem.Replace("Total: ", "");

                            if (!
                                clUsoGeral.bdInterfaceExecuteNonQuery(
                                                                     String.Format(
                                                                                  qryCriarCodigoSelecionado
                                                                                , l[i].codItem
                                                                                , l[i].txtItem.Replace("'", "''")
                                                                                )
                                                                      )
                                )
                            {
                                return;
                            }
                        }
                        else
                        {
                            l[i].txtItem = l[i].txtItem.Replace("Total: ", "");
                        }
                    }
                    cboAtributo.DataSource = l;
                }
            }
            catch (Exception ex)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD
                                       , ex.Message
                                       , "FENNOTRA"
                                       , MessageBoxButtons.OK
                                       , MessageBoxIcon.Error
                                       );
            }
            // Reached after the try block completes or after a caught exception, but not after the
            // early returns inside it. The output buttons follow whether the grid currently has
            // rows.
            btnExtrair.Enabled = cboPesquisa.Items.Count > 0;

            btnImprimir.Enabled = dtgExtracaoPesquisa.Rows.Count > 0;
            btnExcel.Enabled = btnImprimir.Enabled;
            btnExportar.Enabled = btnImprimir.Enabled;
        }

        /// <summary>
        /// Shows the stored element count, rebuilds the attribute list and its session table for
        /// the new search, and then reloads the grid.
        /// </summary>
        private void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {

            string qryQtdElementosStr = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryQtdElementos, cboPesquisa.SelectedValue.ToString()));

            if (qryQtdElementosStr != null)
            {
                labQtdElementos.Text = qryQtdElementosStr + this.elementos;
            }
            else
            {
                labQtdElementos.Text = "";
            }

            // Rewrites the session table for this search. If the delete fails, the grid keeps its
            // previous content.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionado)) return;

            // Same copy, strip and insert loop as in cboTipoElemento_SelectedIndexChanged, keyed
            // on the newly selected search.
            if (cboPesquisa.Items.Count > 0)
            {

                if (!clUsoGeral.fnPovoarCombo(
                                            cboAtributo
                                            , String.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue)
                                            , clDicionario.palTodos
                                            ))
                {
                    return;
                }

                List<clUsoGeral.ComboItem> l = new List<clUsoGeral.ComboItem>();

                for (int i = 0; i < cboAtributo.Items.Count; i++)
                {

                    l.Add((clUsoGeral.ComboItem)cboAtributo.Items[i]);

                    if (l[i].codItem != "0")
                    {
                        l[i].txtItem = l[i].txtItem.Replace("Total: ", "");

                        if (!
                            clUsoGeral.bdInterfaceExecuteNonQuery(
                                                                 String.Format(
                                                                              qryCriarCodigoSelecionado
                                                                            , l[i].codItem
                                                                            , l[i].txtItem.Replace("'", "''")
                                                                            )
                                                                  )
                            )
                        {
                            return;
                        }
                    }
                    else
                    {
                        l[i].txtItem = l[i].txtItem.Replace("Total: ", "");
                    }
                }
                cboAtributo.DataSource = l;
            }

            // Loads the grid with search "0", attribute "0" and no filter, not the chosen search.
            // The grid therefore holds only what code 0 matches until btnExtrair runs.
            if (!clUsoGeral.fnCarregaGrid(
                                  dtgExtracaoPesquisa,
                                    String.Format(
                                        this.qryIndicarOrdem + qryParametrosSelecao, "0", "0", ""), labPesquisa)
                                 ) return;


            // labObserva shows the full search text; double-clicking it opens that text in a
            // dialog.
            labObserva.Text = cboPesquisa.Text;

            // When the reloaded grid is empty the method stops here and leaves the buttons as they
            // were. Otherwise print and export are disabled until a new extraction.
            if (dtgExtracaoPesquisa.Rows.Count == 0) return;

            btnImprimir.Enabled = false;
            btnExportar.Enabled = false;
            btnExcel.Enabled = false;

            btnExtrair.Enabled = cboPesquisa.Items.Count > 0;

        }

        /// <summary>
        /// Passes its own sender on, so btnExportar_Click uses a tab delimiter and the Excel dialog
        /// title and filter.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            btnExportar_Click(sender, e);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {

            // Cells are written unquoted, each followed by the delimiter, so every line ends with
            // ';' (a tab for btnExcel, which saves the same file as .xls for Excel).
            string delimitador = sender == btnExcel ? "\t" : ";";

            // Nothing is registered or exported when the grid is empty.
            if (dtgExtracaoPesquisa.Rows.Count == 0) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);


            SaveFileDialog arqExportacao = new SaveFileDialog();
            arqExportacao.Title = sender == btnExcel ? clDicionario.palExportarExcelTitulo : clDicionario.palArquivoTexto;
            arqExportacao.Filter = sender == btnExcel ? clDicionario.palExportarExcelFiltro : clDicionario.palArquivoTexto + " | *.csv";
            // Default file name is the search text with ':' and '/' turned into spaces, so "42 -
            // Lote 1/2" becomes "42 - Lote 1 2".
            arqExportacao.FileName = cboPesquisa.Text.Replace(':', ' ').Replace('/', ' ');

            if (arqExportacao.ShowDialog() == DialogResult.Cancel) return;

            // When arquivoEmUso reports true, the export stops before the file is opened.
            if (clUsoGeral.arquivoEmUso(arqExportacao))
            {
                return;
            }

            clUsoGeral.mensagemAguarde();

            // Overwrites any existing file and writes UTF-8.
            StreamWriter StrWr = new StreamWriter(arqExportacao.FileName, false, Encoding.UTF8);
            int r;
            int c;

            // Escrever o cabeçalho
            StrWr.WriteLine(clUsoGeral.entidadeUsuaria);
            // The embedded "\n" adds a blank line after the unit line.
            StrWr.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");
            StrWr.WriteLine(clDicionario.palAcervo + " - " + clUsoGeral.contexto.AcervoNome);
            StrWr.WriteLine(labFuncionalidade.Text);
            StrWr.WriteLine(labElemento.Text + " " + cboTipoElemento.Text);
            StrWr.WriteLine(labPesquisa.Text + " " + cboPesquisa.Text);
            StrWr.WriteLine(labAtributo.Text + " " + cboAtributo.Text);

            // Escrever titulos das colunas
            for (c = 0; c < (int)dtgExtracaoPesquisa.ColumnCount; c++)
            {
                StrWr.Write(dtgExtracaoPesquisa.Columns[c].HeaderText.ToString() + delimitador);
            }
            StrWr.Write("\n");

            // Escrever os dados
            for (r = 0; r < dtgExtracaoPesquisa.RowCount; r++)
            {
                for (c = 0; c <= dtgExtracaoPesquisa.ColumnCount - 1; c++)
                {


                    DataGridViewCell cell = dtgExtracaoPesquisa[c, r];

                    StrWr.Write(cell.Value.ToString().Trim() + delimitador);


                }

                StrWr.Write("\n");
            }

            // A blank line separates the data rows from the footer.
            StrWr.Write("\n");


            // Escrever os rodapés
            StrWr.WriteLine(clUsoGeral.codUsrLogin + " - " + clUsoGeral.usrNome);
            StrWr.WriteLine(clUsoGeral.nomeProdutoFennotra + " - " + clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
            // Extraction time set by btnExtrair_Click, or empty if nothing was extracted in this
            // form.
            StrWr.WriteLine(clDicionario.palFimExtracao + ": " + txtDataExtracao.Text);

            StrWr.Flush();
            StrWr.Close();

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito
                                     , "FENNOTRA"
                                     , MessageBoxButtons.OK
                                     , MessageBoxIcon.Information
                                     );



        }

        /// <summary>
        /// Works in two modes. With an empty grid it refills the search list, narrowed by
        /// txtPalavra when that has text. With rows present it re-runs the extraction, which then
        /// filters elements by the word.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {

            // Nothing happens without a collection in the context, null or "0".
            if (clUsoGeral.contexto.Acervo == null || clUsoGeral.contexto.Acervo == "0") return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            if (dtgExtracaoPesquisa.Rows.Count == 0)
            {
                string qryStr;

                if (txtPalavra.Text.Trim() == "")
                {
                    qryStr = String.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
                }
                else
                {
                    // Arguments follow the filter query's order: type, escaped word, then
                    // visibility.
                    qryStr = String.Format(qryListHistoricoPesquisaFiltro, clUsoGeral.contexto.Elemento, fnTextoLiteral(txtPalavra.Text.Trim()), qryVisbilidade);
                }

                clUsoGeral.fnPovoarCombo(cboPesquisa, qryStr, "");

            }
            else
            {
                // btnExtrair_Click reads txtPalavra only while the grid has rows, so it must run
                // before the box is cleared below.
                btnExtrair_Click(sender, e);
            }

            txtPalavra.Text = "";
        }

        /// <summary>
        /// Extraction proceeds in order: clear ##ExtratoCadastro, copy the search's element codes
        /// into it, call fnObterNomesElementos for the type, then load the grid. Any false result
        /// stops the sequence, leaving the grid as it was.
        /// </summary>
        private void btnExtrair_Click(object sender, EventArgs e)
        {
            string qryFiltro = "";

            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimpaExtratoCadastroWrk)) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            bool retorno = clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryPreparaExibirElementosPesquisa,
                                                                                cboPesquisa.SelectedValue.ToString()
                                                                                ));

            if (!retorno) return;

            retorno = clUsoGeral.fnObterNomesElementos(cboTipoElemento.SelectedValue.ToString());

            if (!retorno) return;

            // The element filter is applied only when a previous extraction left rows in the grid.
            if (dtgExtracaoPesquisa.Rows.Count > 0)
            {
                if (txtPalavra.Text.Trim() != "")
                {
                    qryFiltro = String.Format(qryFmtFiltro, fnTextoLiteral(txtPalavra.Text.Trim()));
                }
            }

            // Code "0" is the palTodos entry, so every attribute is listed and nomAtributo is
            // shown. A single attribute hides that column, since each row would repeat the same
            // name.
            if (cboAtributo.SelectedValue.ToString() == "0")
            {
                retorno = clUsoGeral.fnCarregaGrid(
                              dtgExtracaoPesquisa,
                                String.Format(
                                    this.qryIndicarOrdem + qryParametrosSelecaoTodos,
                                       cboPesquisa.SelectedValue.ToString(), qryFiltro)
                                 , labPesquisa);

                if (!retorno) return;

                dtgExtracaoPesquisa.Columns["nomAtributo"].Visible = true;
            }
            else
            {
                retorno = clUsoGeral.fnCarregaGrid(
                             dtgExtracaoPesquisa,
                               String.Format(
                                   this.qryIndicarOrdem + qryParametrosSelecao,
                                      cboPesquisa.SelectedValue.ToString(), cboAtributo.SelectedValue.ToString(), qryFiltro)
                                , labPesquisa);

                if (!retorno) return;

                dtgExtracaoPesquisa.Columns["nomAtributo"].Visible = false;
            }

            // Extraction time in day/month/year hour:minute:second form, later written into the
            // export footer.
            txtDataExtracao.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            btnImprimir.Enabled = dtgExtracaoPesquisa.Rows.Count > 0;
            btnExportar.Enabled = btnImprimir.Enabled;
            btnExcel.Enabled = btnImprimir.Enabled;

            // produto is read again from the shared server setting for the next query build.
            produto = clUsoGeral.ServidorBDFennotra;
        }

        /// <summary>
        /// Opens the full text of the read-only box in fmModeloTextoObs, passed through Tag. An
        /// empty or blank text opens nothing.
        /// </summary>
        private void labObserva_DoubleClick(object sender, EventArgs e)
        {
            String txtStr = ((TextBox)sender).Text;

            if (txtStr.Trim() == "") return;

            fmModeloTextoObs f = new fmModeloTextoObs();

            f.Tag = txtStr;

            f.ShowDialog();
        }

        /// <summary>
        /// Reloads the grid with search and attribute "0" and no filter, as the search change does.
        /// The chosen attribute takes effect only on the next extraction.
        /// </summary>
        private void cboAtributo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clUsoGeral.fnCarregaGrid(
                  dtgExtracaoPesquisa,
                    String.Format(
                        this.qryIndicarOrdem + this.qryParametrosSelecao, "0", "0", ""), labPesquisa)
                 ) return;

            btnImprimir.Enabled = dtgExtracaoPesquisa.Rows.Count > 0;
            btnExcel.Enabled = btnImprimir.Enabled;
            btnExportar.Enabled = btnImprimir.Enabled;
        }

        /// <summary>
        /// Prints the grid under the title, the type line, and the search and attribute lines, with
        /// an empty observation. Access is registered even when the grid is empty and nothing
        /// prints.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            string txtObservaStr = "";

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            if (dtgExtracaoPesquisa.Rows.Count == 0) return;

              clUsoGeral.fnImprimeModelo(
               labFuncionalidade.Text //cabeçalho
               , labElemento.Text + " " + cboTipoElemento.Text + "\n"  // txtCabec
               , labPesquisa.Text + " " + cboPesquisa.Text + "\n" + labAtributo.Text + ": " + cboAtributo.Text
               , dtgExtracaoPesquisa // grvExibir
               , txtObservaStr // txtObservaStr
              );
        }

        /// <summary>
        /// Registers the access and closes the form.
        /// </summary>
        private void btnRetornar_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
            this.Close();

        }

        /// <summary>
        /// Each grid scroll is also passed to fnRegistrarDadosAcesso.
        /// </summary>
        private void dtgExtracaoPesquisa_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        /// <summary>
        /// Opens fmResumoPesquisa with the selected search code in its Tag. Nothing opens when no
        /// search is selected.
        /// </summary>
        private void btnResumo_Click(object sender, EventArgs e)
        {
            if (cboPesquisa.SelectedItem == null)
            {
                return;
            }

            fmResumoPesquisa f = new fmResumoPesquisa();

            f.Tag = cboPesquisa.SelectedValue.ToString();

            f.ShowDialog();
        }
    }
}
