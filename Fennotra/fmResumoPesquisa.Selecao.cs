/*
 * Runs the selection screen of fmResumoPesquisa. On load it translates the form, fills the
 * element-type, search and date-type combos, and shows or hides the action buttons by the user's
 * authorization level. It then positions the combos either from the form Tag at ground level or
 * from clUsoGeral.JCubo at a deeper level. Picking an element type refills the searches, and
 * picking a search refills the attribute, row and column combos, rewrites the selected-code work
 * table and clears the grid. refrescarPesquisa rebuilds the work tables for the chosen search
 * inside the transaction held by clUsoGeral.bdInterfaceEmTransacao and then commits it. The
 * iniciado field keeps the search handler idle until Load has filled the element types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FenraTec;


namespace Fennotra
{
    public partial class fmResumoPesquisa : Form
    {
        #region Métodos e Funções

        /// <summary>
        /// Loads in a fixed order: translation, combo filling, button visibility by authorization,
        /// then level setup from clUsoGeral.JCubo. A failed date-type combo fill returns early,
        /// which leaves the buttons at their designer visibility and skips the grid clear and the
        /// level setup.
        /// </summary>
        void fmResumoPesquisa_Load(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();
            // Configura o título do form
            Text = clUsoGeral.fennotraTituloForm;
            // traduz o form aplicando o idioma que estiver selecionado
            clDicionario.fnTraduzir(this);

            // Puts the translated section name in front of the designer caption, both upper-cased
            // and joined by a dot. A caption "Resumo" becomes the translated section name followed
            // by ".RESUMO".
            labFuncionalidade.Text = clDicionario.fnTraduzTexto("Seleção de Informação").ToUpper() + "." + labFuncionalidade.Text.ToUpper();

            // Traduzir labels e botões.
            btnExcel.Text = clDicionario.palExcel;
            btnExportar.Text = clDicionario.palExportar;
            btnExtrair.Text = clDicionario.palExtrair;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnImprimir.Text = clDicionario.palImprimir;
            btnRetornar.Text = clDicionario.palRetornar;
            btnGrafico.Text = clDicionario.palGrafico;
            btnNovo.Text = clDicionario.palLimpar;
            // btnDrillDown and btnDistribuicao have no dictionary word, so their designer captions
            // go through fnTraduzTexto instead.
            btnDrillDown.Text = clDicionario.fnTraduzTexto(btnDrillDown.Text);
            chbSlice.Text = clDicionario.palTransversal;
            btnDistribuicao.Text = clDicionario.fnTraduzTexto(btnDistribuicao.Text);
            btnVerElementos.Text = clDicionario.palVerElementos;

            // ShowAlways lets the tooltip appear even when the form is not the active window.
            tool.ShowAlways = true;
            tool.SetToolTip(btnExtrair, clDicionario.palSelecaoCelulas);

            // The element-type query is limited to the current collection held in
            // clUsoGeral.contexto.Acervo.
            var qry = string.Format(qryObterElementosAcervo, clUsoGeral.contexto.Acervo);
            // Carrega o combo com os elemntos existentes
            if (clUsoGeral.fnPovoarCombo(cboTipoElemento, qry, ""))
                if (cboTipoElemento.Tag != null)
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());
            // cboPesquisa_SelectedIndexChanged ignores every change while iniciado is false, so it
            // is set only after the element-type combo has been filled.
            iniciado = true;

            // The line, column and attribute date-type combos share one query, and the first
            // failure stops the load.
            if (!clUsoGeral.fnPovoarCombo(cboTipoDataLinha, qrySelecionaTipoData, ""))
                return;
            if (!clUsoGeral.fnPovoarCombo(cboTipoDataColuna, qrySelecionaTipoData, ""))
                return;
            if (!clUsoGeral.fnPovoarCombo(cboTipoDataAtributo, qrySelecionaTipoData, ""))
                return;
            // The authorization level is stored as text, so the AcessoTotal value is cast to int
            // and turned into its numeric string before comparing. Every action control below
            // copies btnExtrair's visibility, so a user without full access sees none of them.
            btnExtrair.Visible = (clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == ((int)clUsoGeral.NivelAutorizacao.AcessoTotal).ToString());
            btnExportar.Visible = btnExtrair.Visible;
            btnImprimir.Visible = btnExtrair.Visible;
            btnExcel.Visible = btnExtrair.Visible;
            btnNovo.Visible = btnExtrair.Visible;
            btnGrafico.Visible = btnExtrair.Visible;
            btnDrillDown.Visible = btnExtrair.Visible;
            chbSlice.Visible = btnExtrair.Visible;
            btnVerElementos.Visible = btnExtrair.Visible;

            // Both rows and columns are removed so that no layout from an earlier result survives.
            dtgExtracaoPesquisa.Rows.Clear();
            dtgExtracaoPesquisa.Columns.Clear();
            labObserva.Text = truncaDescricaoPesquisa();

            trabalhoTB = clUsoGeral.bdInterfaceDataReader(qryTrabalho);

            // indNivel 0 is the ground level. Any higher value sets the form up as a deeper layer
            // from the state in clUsoGeral.JCubo.
            if (clUsoGeral.JCubo.indNivel == 0)
            {
                // The ground level discards any extraction tables and extraction object left in
                // the shared cube state.
                clUsoGeral.JCubo.tabelasExtracao = "";
                clUsoGeral.JCubo.extracao = null;

                labNumCamada.Text = clDicionario.fnTraduzTexto("Térreo");

                // The form Tag, when set, holds a search code. Without it the user picks the
                // element type and the search by hand.
                if (Tag == null)
                    return;
                // The search's element type is looked up from the Tag value. A null result leaves
                // the combos as they were filled.
                var field = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryTipoElemento, Tag.ToString()));
                if (field == null)
                    return;
                // The element type is positioned before the search because
                // cboTipoElemento_SelectedIndexChanged fills cboPesquisa from the chosen element
                // type.
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, field);
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, Tag.ToString());
                return;
            }
            else
            {
                // A deeper level shows its depth; for example indNivel 2 gives "+2".
                labNumCamada.Text = "+" + clUsoGeral.JCubo.indNivel.ToString();
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, clUsoGeral.JCubo.tipoElemento);
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, clUsoGeral.JCubo.codPesquisa);

                clUsoGeral.ComboItem.posicionaSelectedIndex(cboAtributo, clUsoGeral.JCubo.atributo);
                List<clUsoGeral.ComboItem> temas = new List<clUsoGeral.ComboItem>();
                clUsoGeral.ComboItem temp = null;
                // Starts at index 1, so the combo's first item never enters the filtered list. Of
                // the rest, only items whose text begins with filtroTemaHipertema are kept, and
                // this list replaces the combo's items through DataSource.
                for (int i = 1; i < cboAtributo.Items.Count; i++)
                {
                    temp = (clUsoGeral.ComboItem)cboAtributo.Items[i];
                    if (temp.txtItem.ToString().Substring(0, filtroTemaHipertema.Length) != filtroTemaHipertema)
                        continue;
                    temas.Add((clUsoGeral.ComboItem)cboAtributo.Items[i]);
                }
                cboAtributo.DataSource = temas;
                // Replacing DataSource resets the selection, so the cube's attribute is selected
                // again in the filtered list.
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboAtributo, clUsoGeral.JCubo.atributo);
                // At a deeper level the cube fixes the element type and the search, so both combos
                // are locked and the clear button is hidden.
                cboTipoElemento.Enabled = false;
                cboPesquisa.Enabled = false;
                btnNovo.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the work tables for the search chosen in cboPesquisa and returns true on
        /// success. Outside Demo mode, writes go through the transaction of
        /// clUsoGeral.bdInterfaceEmTransacao, which is committed by concluir at the end. cancelar
        /// is called on the intersection-error path, the empty-result path and the failed-result
        /// path.
        /// </summary>
        bool refrescarPesquisa()
        {
            clUsoGeral.mensagemAguarde();
            // In Demo mode the working copy is cloned instead of being rebuilt from history,
            // and no transaction is started here.
            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
            {
                if (!clonarPesquisaWrk(cboPesquisa.SelectedValue.ToString()))
                    return false;
                return true;
            }
            else
            {
                // The history query returns the search's record. Only its first row is read, which
                // gives codPesquisa, the base search code and the description.
                var rows = clUsoGeral.bdInterfaceDataReader(string.Format(qryHistoricoPesquisa, cboPesquisa.SelectedValue.ToString()));
                if (rows == null)
                    return false;
                string sql;
                DataRow reg = rows.Rows[0];
                clUsoGeral.contexto.PesquisaBase = reg["codPesquisaBase"].ToString();
                var obs = reg["txtDescricao"].ToString();
                //verificando se esta em branco (antigos resultados de pesquisa)
                if (clUsoGeral.contexto.PesquisaBase == "")
                    clUsoGeral.contexto.PesquisaBase = "0";

                // From here until concluir, writes to the Fennotra database use this transaction.
                // Reads from an attribute's own data source go through bdInterfaceDataReader
                // instead.
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                    return false;

                // Inicializa as demais tabelas de trabalho
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosSelecaoWRK))
                    return false;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparResumoSelecaoWRK))
                    return false;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))
                    return false;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparResumoAjusteWRK))
                    return false;
                // The analysed-code table is cleared here and again for each attribute in the loop
                // below.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK))
                    return false;
                // Copia o resumo total d
                sql = string.Format(qryCopiarResumoSelecaoTotal, reg["codPesquisa"].ToString());
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                    return false;

                // A base search code of "0" means there is no base search, and that includes
                // records whose base field was blank.
                if (clUsoGeral.contexto.PesquisaBase != "0")
                {
                    // Faz o clone da pesquisa base para a atual, mantendo os atributos que nao foram alterados na pesquisa selecao
                    sql = string.Format(qryClonarPesquisaBase, clUsoGeral.contexto.PesquisaBase);
                    if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(sql))
                        return false;

                    // obtem a quantidade de elementos selecionados e grava na pesquisa
                    var txt = clUsoGeral.bdInterfaceEmTransacao.executeScalar(string.Format(qryContaElementosSelecaoAtributoWRK, 0));
                    if (txt == null)
                        return false;
                }

                // obtem atributos selecionados na pesquisa explorada
                DataTable atr = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterAtributosPesquisa,
                    reg["codPesquisa"].ToString()));
                // psq holds the base search's data. It is loaded and passed to the external reads
                // only when a base search exists.
                DataTable psq = null;
                if (clUsoGeral.contexto.PesquisaBase != "0")
                    if ((psq = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryPesquisaBase, clUsoGeral.contexto.PesquisaBase))) == null)
                        return false;
                // insere na tabela wrk os descendentes dos coditens selecionados na pesquisa base do atributo
                foreach (DataRow dr in atr.Rows)
                {
                    // tbl holds this attribute's stored selection rows. Each row's indTipo decides
                    // how the branches below handle it.
                    DataTable tbl = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterDadosSelecao,
                                        reg["codPesquisa"].ToString(), dr["codAtributo"].ToString()));
                    // Cleared for each attribute so the codes analysed for one attribute do not
                    // carry over to the next.
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK))
                        return false;
                    // campo com dominio sobre tabela
                    if (dr["indClasse"].ToString() == ((int)clUsoGeral.TipoAtributo.Dimensão).ToString())
                    {
                        // These take the values of the attribute's indTipo 0 row. They keep their
                        // initial values if tbl has no such row.
                        var codPesquisa = "";
                        var codAtributo = "";
                        var conStr = "";
                        var server = "";
                        clUsoGeral.ServidorBD produto = clUsoGeral.ServidorBDFennotra;
                        foreach (DataRow sel in tbl.Rows)
                        {
                            // In a dimension the indTipo 0 row does the whole load for the
                            // attribute. Any other row with a non-empty txtSQL is run as it
                            // stands.
                            if (sel["indTipo"].ToString() == "0")
                            {
                                codPesquisa = reg["codPesquisa"].ToString();
                                codAtributo = dr["codAtributo"].ToString();
                                conStr = sel["txtStringConexao"].ToString();
                                server = sel["txtServidor"].ToString();
                                produto = (clUsoGeral.ServidorBD)Convert.ToInt32(sel["codProdutoBD"].ToString());
                                // The attribute's rows in the element-selection work table are
                                // removed first, so each refresh fills it from empty.
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, codAtributo)))
                                    return false;
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoAnalisado, codPesquisa, codAtributo)))
                                    return false;
                                // When fnProdutoResolve returns true for the row's product and
                                // connection string, compared with the Fennotra connection, txtSQL
                                // runs directly in the transaction. Otherwise the data is read
                                // from the row's own source and copied in as generated statements.
                                if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), produto, conStr))
                                {
                                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sel["txtSQL"].ToString()))
                                        return false;
                                }
                                else
                                {

                                    DataTable dados = null;
                                    DataTable cod = null;
                                    // txtSQL has a {0} placeholder that receives each selected
                                    // code's chave, so three selected codes run the external query
                                    // three times.
                                    if ((cod = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(qryLerCodigosSelecionados)) == null)
                                        return false;
                                    foreach (DataRow codSel in cod.Rows)
                                    {
                                        Int32 idx = 0;
                                        // With a base search, the server and the base search data
                                        // psq are passed along with the query.
                                        if (clUsoGeral.contexto.PesquisaBase != "0")
                                        {
                                            if ((dados = clUsoGeral.bdInterfaceDataReader(produto,
                                                                                    string.Format(sel["txtSQL"].ToString(), codSel["chave"].ToString()),
                                                                                    conStr, server, psq)) == null)
                                                return false;
                                        }
                                        else
                                        {
                                            if ((dados = clUsoGeral.bdInterfaceDataReader(produto,
                                                                                    string.Format(sel["txtSQL"].ToString(), codSel["chave"].ToString()),
                                                                                    conStr)) == null)
                                                return false;
                                        }

                                        idx = 0;
                                        // fnCriaElementosSelecaoTmp builds SQL text from dados
                                        // starting at idx and moves idx forward through the ref
                                        // parameter. Each text it returns runs in the transaction,
                                        // and an empty string ends the loop.
                                        while ((sql = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref idx, dados)) != "")
                                        {
                                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                                                return false;
                                        }

                                    }
                                }
                                // tratamento após a geração do conteúdo de wrkelementoselecaoatributo
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryMarcarElementosParticipantes, codAtributo)))
                                        return false;
                            }
                            else if ((sql = sel["txtSQL"].ToString()) != "")
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                                    return false;
                        }

                        // gerar resumo por atributo selecionado para tag do componente arvore
                        sql = string.Format(qryExcluirResumoSelecaoDetalhe, codAtributo);
                        // The detail summary is deleted before it is recreated, so a repeated
                        // refresh replaces it instead of adding to it.
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                            return false;
                        // The second format argument is the attribute's element string from
                        // obterStringElementos with the "CS" option.
                        sql = string.Format(qryCriarResumoSelecaoDetalhe, codAtributo,
                            clUsoGeral.obterStringElementos(codAtributo, "CS"));
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                            return false;
                    }
                    // tema por tabela intermediaria
                    else if (dr["indClasse"].ToString() == ((int)clUsoGeral.TipoAtributo.Filtro).ToString())
                    {
                        var codPesquisa = "";
                        var codAtributo = "";
                        var conStr = "";
                        var server = "";
                        clUsoGeral.ServidorBD produto = clUsoGeral.ServidorBDFennotra;
                        foreach (DataRow sel in tbl.Rows)
                        {
                            // Only a row with indTipo 0 sets codAtributo, produto, conStr and
                            // server. The indTipo 1 rows after it reuse those values, so the 0 row
                            // must come first in tbl, or the 1 rows run against ServidorBDFennotra
                            // with an empty connection string.
                            if (sel["indTipo"].ToString() == "0")
                            {
                                codPesquisa = reg["codPesquisa"].ToString();
                                codAtributo = dr["codAtributo"].ToString();
                                conStr = sel["txtStringConexao"].ToString();
                                server = sel["txtServidor"].ToString();
                                produto = (clUsoGeral.ServidorBD)Convert.ToInt32(sel["codProdutoBD"].ToString());
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, codAtributo)))
                                    return false;
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoAnalisado, codPesquisa, codAtributo)))
                                    return false;
                            }
                            else if (sel["indTipo"].ToString() == "1")
                            {
                                // In a filter, each indTipo 1 row is checked against the product
                                // and connection of the indTipo 0 row before it. Its txtSQL has no
                                // code placeholder, so it runs once per row, and participants are
                                // marked after every such row.
                                if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), produto, conStr))
                                {
                                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sel["txtSQL"].ToString()))
                                        return false;
                                }
                                else
                                {
                                    DataTable dados = null;
                                    Int32 idx = 0;

                                    if (clUsoGeral.contexto.PesquisaBase != "0")
                                    {
                                        if ((dados = clUsoGeral.bdInterfaceDataReader(produto,
                                                                                sel["txtSQL"].ToString(),
                                                                                conStr, server, psq)) == null)
                                            return false;
                                    }
                                    else
                                    {
                                        if ((dados = clUsoGeral.bdInterfaceDataReader(produto,
                                                                                sel["txtSQL"].ToString(),
                                                                                conStr)) == null)
                                            return false;
                                    }

                                    idx = 0;
                                    while ((sql = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref idx, dados)) != "")
                                    {
                                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                                            return false;
                                    }
                                }
                                // tratamento após a geração do conteúdo de wrkelementoselecaoatributo
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryMarcarElementosParticipantes, codAtributo)))
                                    return false;
                            }
                        }

                        // gerar resumo por atributo selecionado para tag do componente arvore
                        sql = string.Format(qryExcluirResumoSelecaoDetalhe, codAtributo);
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                            return false;
                        sql = string.Format(qryCriarResumoSelecaoDetalhe, codAtributo,
                            clUsoGeral.obterStringElementos(codAtributo, "CS"));
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                            return false;
                    }
                    // metrica 
                    else if (dr["indClasse"].ToString() == ((int)clUsoGeral.TipoAtributo.Métrica).ToString())
                    {
                        var codPesquisa = "";
                        var codAtributo = "";
                        var conStr = "";
                        var server = "";
                        clUsoGeral.ServidorBD produto = clUsoGeral.ServidorBDFennotra;
                        foreach (DataRow sel in tbl.Rows)
                        {
                            // For a metric, the indTipo 0 row both prepares and loads the
                            // attribute with one unformatted query and then updates unreferenced
                            // elements. indTipo 1 rows run as plain SQL.
                            if (sel["indTipo"].ToString() == "0")
                            {
                                codPesquisa = reg["codPesquisa"].ToString();
                                codAtributo = dr["codAtributo"].ToString();
                                conStr = sel["txtStringConexao"].ToString();
                                server = sel["txtServidor"].ToString();
                                produto = (clUsoGeral.ServidorBD)Convert.ToInt32(sel["codProdutoBD"].ToString());
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, codAtributo)))
                                    return false;
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoAnalisado, codPesquisa, codAtributo)))
                                    return false;
                                if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), produto, conStr))
                                {
                                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sel["txtSQL"].ToString()))
                                        return false;
                                }
                                else
                                {
                                    DataTable dados = null;
                                    Int32 idx = 0;
                                    if (clUsoGeral.contexto.PesquisaBase != "0")
                                    {
                                        if ((dados = clUsoGeral.bdInterfaceDataReader(produto,
                                                                                sel["txtSQL"].ToString(),
                                                                                conStr, server, psq)) == null)
                                            return false;
                                    }
                                    else
                                    {
                                        if ((dados = clUsoGeral.bdInterfaceDataReader(produto,
                                                                                sel["txtSQL"].ToString(),
                                                                                conStr)) == null)
                                            return false;
                                    }

                                    idx = 0;
                                    while ((sql = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref idx, dados)) != "")
                                    {
                                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                                            return false;
                                    }
                                }
                                // Metrics run qryAtualizaElementosNaoReferenciados through
                                // executeNonQuery where the other classes mark participating
                                // elements.
                                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(
                                    string.Format(qryAtualizaElementosNaoReferenciados, codAtributo)))
                                    return false;
                            }
                            else if (sel["indTipo"].ToString() == "1")
                            {
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sel["txtSQL"].ToString()))
                                    return false;
                            }
                        }

                        // gerar resumo por atributo selecionado para tag do componente arvore
                        sql = string.Format(qryExcluirResumoSelecaoDetalhe, codAtributo);
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                            return false;
                        // This takes the code straight from the attribute row, which equals
                        // codAtributo whenever an indTipo 0 row was present.
                        sql = string.Format(qryCriarResumoSelecaoDetalhe, dr["codAtributo"].ToString(),
                            clUsoGeral.obterStringElementos(dr["codAtributo"].ToString(), "CS"));
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sql))
                            return false;
                        // The metric's range conditions are read for each selected code and
                        // written back as two operator and value pairs.
                        var tblMetrica = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterDadosSelecaoMetrica, codPesquisa, codAtributo));
                        if (tblMetrica == null)
                            return false;
                        foreach (DataRow reg3 in tblMetrica.Rows)
                        {
                            // Commas in the values become dots, so a decimal stored as 12,5 is
                            // written into the SQL text as 12.5.
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryAlterarDadosSelecaoMetrica,
                                            reg3["operador1"].ToString(), reg3["valor1"].ToString().Replace(",", "."),
                                            reg3["operador2"].ToString(), reg3["valor2"].ToString().Replace(",", "."),
                                            codAtributo, reg3["codCodigo"].ToString())))
                                return false;
                        }
                    }
                }
                // gera sql de interseccao
                var SQL = clUsoGeral.gerarStringIntersecao();
                // gerarStringIntersecao reports failure with the text "Erro". The error message is
                // shown only if cancelling the transaction succeeds.
                if (SQL == "Erro")
                {
                    if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgErroGerarString, "FENNOTRA",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // gera o resultado de pesquisa
                var result = false;
                // An empty intersection string leaves result false, and the transaction is
                // cancelled below. Otherwise the chain sets the selection indicator, empties the
                // search-element table, fills it with the intersection and counts the rows.
                if (SQL != "")
                    if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryAtualizaIndicadorSelecao))
                        if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))
                            if (clUsoGeral.bdInterfaceEmTransacao.incluir(SQL))
                            {
                                var reg3 = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK);
                                // A null or "0" count means no element meets every attribute's
                                // selection, so the transaction is cancelled and the user is told
                                // nothing was selected.
                                if (reg3 == null || reg3 == "0")
                                {
                                    if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                                        clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado,
                                            "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                // Elements outside the result are unmarked last, and result
                                // becomes true only if this step succeeds.
                                if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryDesmarcarElementosNaoParticipantes))
                                    result = true;
                            }
                // Any failed step in the chain ends here, where the transaction is cancelled
                // without a message.
                if (!result)
                {
                    clUsoGeral.bdInterfaceEmTransacao.cancelar();
                    return false;
                }

                // The selection summary is refreshed while the transaction is still open, before
                // concluir commits it.
                if (!clUsoGeral.atualizarResumoSelecao())
                    return false;

                if (!clUsoGeral.bdInterfaceEmTransacao.concluir())
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Resets the screen for a new element type. It stores the type in clUsoGeral.contexto and
        /// refills cboPesquisa with that type's searches. It then clears the attribute, row and
        /// column combos and the selected-code work table and reloads them for the selected search.
        /// Exceptions are shown as a database error. A return inside try also skips the totals
        /// reset and setBotoes(false) after it.
        /// </summary>
        private void cboTipoElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();
            btnExtrair.Enabled = false;
            try
            {
                clUsoGeral.contexto.Elemento = cboTipoElemento.SelectedValue.ToString();
                clUsoGeral.contexto.ElementoNome = cboTipoElemento.Text;

                // The search list is filtered by element type and by the visibility clause in
                // qryVisbilidade.
                var qry = string.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
                dtgExtracaoPesquisa.Rows.Clear();
                dtgExtracaoPesquisa.Columns.Clear();
                chbPercent.Checked = false;
                // valores is dropped together with the grid, so no figures from the previous
                // search remain.
                valores = null;
                if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qry, "-"))
                    return;
                // Clearing DataSource drops the lists built for the previous search before they
                // are refilled.
                cboAtributo.DataSource = null;
                cboLinhas.DataSource = null;
                cboColunas.DataSource = null;

                // The selected-code work table is emptied before the new search's attributes are
                // written into it.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionadoWRK))
                    return;
                // More than one item means at least one entry follows the combo's first item, so
                // there is a search to load attributes for.
                if (cboPesquisa.Items.Count > 1)
                {
                    if (!clUsoGeral.fnPovoarCombo(cboAtributo, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                        return;
                    if (!clUsoGeral.fnPovoarCombo(cboLinhas, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                        return;
                    if (!clUsoGeral.fnPovoarCombo(cboColunas, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                        return;

                    List<clUsoGeral.ComboItem> temas = new List<clUsoGeral.ComboItem>();
                    // Starts at 1, so the first attribute item is dropped. Each remaining text
                    // loses a "Total: " prefix and gets "  -  Total " added; "Total: Região"
                    // becomes "Região  -  Total ".
                    for (int i = 1; i < cboAtributo.Items.Count; i++)
                    {
                        temas.Add((clUsoGeral.ComboItem)cboAtributo.Items[i]);
                        temas[i - 1].txtItem = temas[i - 1].txtItem.Replace("Total: ", "") + "  -  Total ";
                        // Items with code "0" are listed but not written to the work table. For
                        // the others, single quotes in the text are doubled so it fits inside a
                        // SQL string literal.
                        if (temas[i - 1].codItem != "0")
                        {
                            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarCodigoSelecionado, temas[i - 1].codItem, temas[i - 1].txtItem.Replace("'", "''"))))
                                return;
                        }
                    }
                    cboAtributo.DataSource = temas;
                }
                labObserva.Text = truncaDescricaoPesquisa();
            }
            catch (Exception erro)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            labTotais.Text = "";
            setBotoes(false);
        }

        /// <summary>
        /// Handles a new search only after Load has set iniciado and only when a value is selected.
        /// The "-" entry just reloads the attribute, row and column combos. Any other search shows
        /// its element count, rewrites the selected-code work table from its attributes, and clears
        /// the grid and the chosen row and column attributes.
        /// </summary>
        private void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();
            btnExtrair.Enabled = false;
            if (cboPesquisa.SelectedValue == null)
                return;
            if (!iniciado)
                return;
            // The "-" check uses the displayed text, and setBotoes is not called on this path.
            if (cboPesquisa.Text == "-")
            {
                if (!clUsoGeral.fnPovoarCombo(cboAtributo, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                    return;
                if (!clUsoGeral.fnPovoarCombo(cboLinhas, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                    return;
                if (!clUsoGeral.fnPovoarCombo(cboColunas, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                    return;
            }
            else
            {
                // The label shows the count followed by the text in elementos, and a null count
                // leaves it empty.
                var qty = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryQtdElementos, cboPesquisa.SelectedValue.ToString()));
                if (qty != null)
                    labQtdElementos.Text = qty + elementos;
                else
                    labQtdElementos.Text = "";
                labTotais.Text = "";

                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionadoWRK))
                    return;
                // This checks for more than zero items, while the element-type handler checks for
                // more than one.
                if (cboPesquisa.Items.Count > 0)
                {
                    dtgExtracaoPesquisa.Rows.Clear();
                    dtgExtracaoPesquisa.Columns.Clear();
                    chbPercent.Checked = false;
                    valores = null;
                    labObserva.Text = truncaDescricaoPesquisa();
                    if (!clUsoGeral.fnPovoarCombo(cboAtributo, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                        return;
                    if (!clUsoGeral.fnPovoarCombo(cboLinhas, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                        return;
                    if (!clUsoGeral.fnPovoarCombo(cboColunas, string.Format(qryAtributosPesquisa, cboPesquisa.SelectedValue), "-"))
                        return;

                    List<clUsoGeral.ComboItem> temas = new List<clUsoGeral.ComboItem>();
                    // Unlike the element-type handler, this loop starts at 0 and keeps every item.
                    // Items with code "0" only lose the "Total: " prefix. The others also get "  -
                    // Total " added and are written to the work table with their quotes doubled.
                    for (int i = 0; i < cboAtributo.Items.Count; i++)
                    {
                        temas.Add((clUsoGeral.ComboItem)cboAtributo.Items[i]);
                        if (temas[i].codItem != "0")
                        {
                            temas[i].txtItem = temas[i].txtItem.Replace("Total: ", "") + "  -  Total ";
                            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarCodigoSelecionado, temas[i].codItem, temas[i].txtItem.Replace("'", "''"))))
                                return;
                        }
                        else
                            temas[i].txtItem = temas[i].txtItem.Replace("Total: ", "");
                    }
                    cboAtributo.DataSource = temas;
                }

                // The grid is cleared again here even when no attribute list was built.
                dtgExtracaoPesquisa.Rows.Clear();
                dtgExtracaoPesquisa.Columns.Clear();
                labObserva.Text = truncaDescricaoPesquisa();
                // The chosen row and column attribute codes are reset together with the grid.
                codAtributoColuna = "";
                codAtributoLinha = "";
                setBotoes(false);
            }
        }

        #endregion
    }
}
