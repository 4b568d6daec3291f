/*
 * Builds an ordered list of theme entries for the current collection from the fennotra metadata
 * tables, and turns that list into SQL FROM and JOIN text that links a theme's table to related
 * tables through pivot columns; two DataGridView selection helpers sit alongside.
 * criarEstruturaTemasProduto fills the list it receives by reference, and temaAlcancavel,
 * obterTemaAncestral and the gerarProjecaoTemas overloads then search that list by theme code and
 * marker value. Every query goes through bdInterfaceExecuteScalar or bdInterfaceDataReader, with
 * SQL built by string.Format. The static contexto supplies the collection code (Acervo) and
 * receives the connection, product and server of the table being projected. Values are read from
 * clUsoGeral.objeto straight after each caminhoObjeto call, so that order of calls must be kept.
 */
using System.Windows.Forms;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        /// <summary>
        /// Shared by every method here. Acervo picks the collection in each collection query, and
        /// each gerarProjecaoTemas overload overwrites ConexaoTabelaProjecao,
        /// ProdutoBDTabelaProjecao and ServidorTabelaProjecao with the values of the table it
        /// resolved.
        /// </summary>
        public static TContexto contexto;

        /// <summary>
        /// Rebuilds strut in two phases. First, each collection theme whose product resolves
        /// against the product of tema's table is added as an entry. Then each unvisited entry
        /// follows its pivot chain, giving the entries it reaches the current route (profundidade)
        /// and a rising order, and appending a projection entry where the chain meets a theme
        /// already placed elsewhere. Entries left on route 0 are dropped and the rest are sorted by
        /// route, then by order. The method always returns true, including the early exit taken
        /// when a query returns null.
        /// </summary>
        public static bool criarEstruturaTemasProduto(ref List<EstruturaTemas> strut, Int16 tema)
        {
            Int16 pos = 0;
            IndicadorHiperTema indhiper = IndicadorHiperTema.SubTema;
            indhiper = IndicadorHiperTema.SubTema;
            string strCmdSQL = "select codTabelaBD from fennotra.Tema " + "where codTema = {0} ";
            string strSqlTema = "select TB.codTabelaBD from fennotra.Atributo AT " + "inner join fennotra.colunaTabela CO on CO.codColunaTabela = AT.codColunaTabela " + "inner join fennotra.tabelaBD TB on CO.codTabelaBD = TB.codTabelaBD " + "where AT.codAtributo = {0} and AT.indClasse = 5 and TB.indSituacao = 1 and AT.indSituacao = 1 and CO.indSituacao = 1 ";
            // Collection themes (object type 3) that hold an active class-6 attribute, one row per
            // attribute, each with its pivot.
            string strSqlPesquisa = "select AT.codAtributo,AT.codPivot, TA.codTema " + "from fennotra.Atributo AT inner join fennotra.TemaAtributo TA on AT.codAtributo = TA.codAtributo " +
                "where AT.indSituacao = 1 and TA.indSituacao = 1 and AT.indClasse = 6 and " + " AT.codAtributo in " + "(select codAtributo from fennotra.TemaAtributo " + "where indSituacao = 1 and codTema in " + "(select codTema from fennotra.AcervoObjeto " + "where indSituacao = 1 and codAcervo = {0} and indTipoObjeto = 3)) ";
            // The other collection themes, which have no such attribute. codAtributo and codPivot
            // come back as 0, so their entries have no chain to follow.
            string strSqlSemAtariPesquisa = "select 0 codAtributo, 0 codPivot, codTema from fennotra.AcervoObjeto " + "where indSituacao = 1 and codAcervo = {0} and indTipoObjeto = 3 and codTema not in " + "(select TA.codTema " + "from fennotra.Atributo AT inner join fennotra.TemaAtributo TA on AT.codAtributo = TA.codAtributo " + "where AT.indSituacao = 1 and TA.indSituacao = 1 and AT.indClasse = 6 and " + " AT.codAtributo in " + "(select codAtributo from fennotra.TemaAtributo " + "where indSituacao = 1 and codTema in " + "(select codTema from fennotra.AcervoObjeto " + "where indSituacao = 1 and codAcervo = {0} and indTipoObjeto = 3))) ";
            // The class-6 attributes of a theme with their pivots. Only the first row is used at
            // each link.
            string strSqlAtributo = "select At.codAtributo, AT.codPivot from fennotra.TemaAtributo TA inner join fennotra.Atributo AT on AT.codAtributo = TA.codAtributo and AT.indClasse = 6 " +
                "and TA.codTema = {0} and AT.indSituacao = 1 and TA.indSituacao = 1 ";
            // The theme that owns a class-5 attribute, that is, the theme a pivot points to.
            string strSqlTemaAtributo = "select TA.codTema from fennotra.Atributo AT inner join fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo " +
                "where AT.codAtributo = {0} and AT.indClasse = 5 and TA.indSituacao = 1 and AT.indSituacao = 1 ";
            string strCmd = "";
            int codPivot = 0;
            int codAtributo = 0;
            int codTema = tema;
            DataTable resposta = null;
            DataTable resposta2 = null;
            DataTable resposta3 = null;
            EstruturaTemas estrut;
            Int16 profundidade = 0;
            string numEspacos = "";
            string localizador = "";
            string conexao;
            ServidorBD produtoBD_AcervoProduto;
            ServidorBD produtoBD_AcervoCorrente;
            string localizadorHiper = "";
            // The caller's list is emptied first, so no entry survives from an earlier call.
            strut.Clear();
            strCmd = string.Format(strCmdSQL, codTema);
            string tabela = bdInterfaceExecuteScalar(strCmd);
            localizadorHiper = caminhoObjeto(ObjetoBD.Tabela, tabela, ObjetoBD.Tabela, RepositorioObjeto.Fisico, "");
            // Reference side: this connection and product, taken after tema's table was resolved,
            // are what every candidate theme is compared against in fnProdutoResolve.
            conexao = clUsoGeral.objeto.conexao;
            produtoBD_AcervoProduto = clUsoGeral.objeto.produtoBD;
            strCmd = string.Format(strSqlPesquisa, contexto.Acervo);
            resposta3 = bdInterfaceDataReader(strCmd);
            foreach (DataRow linha in resposta3.Rows)
            {
                // pos counts every row, accepted or not, so a rejected theme leaves a gap. With
                // three rows where the second is rejected, the kept entries get 1 and 3.
                pos++;
                // Rows[pos - 1] is the same row as linha, because pos is incremented before it is
                // used.
                codTema = Convert.ToInt32(resposta3.Rows[pos - 1]["codTema"]);
                strCmd = string.Format(strCmdSQL, codTema);
                numEspacos = bdInterfaceExecuteScalar(strCmd);
                localizadorHiper = caminhoObjeto(ObjetoBD.Tabela, numEspacos, ObjetoBD.Tabela, RepositorioObjeto.Fisico, "");
                localizador = clUsoGeral.objeto.conexao;
                produtoBD_AcervoCorrente = clUsoGeral.objeto.produtoBD;
                indhiper = IndicadorHiperTema.SubTema;
               // A theme that fails fnProdutoResolve gets no entry, so a chain that later reaches
               // it finds nothing and stops there.
               if ( fnProdutoResolve(produtoBD_AcervoProduto, conexao, produtoBD_AcervoCorrente, localizador)) strut.Add(new EstruturaTemas(pos, 0, Convert.ToInt16(linha["codTema"].ToString()), -1, Convert.ToInt32(linha["codAtributo"].ToString()), indhiper));
            };
            // The second phase carries on counting pos from where the first stopped, so j is
            // needed to index the current row.
            strCmd = string.Format(strSqlSemAtariPesquisa, contexto.Acervo);
            resposta3 = bdInterfaceDataReader(strCmd);
            int j = 0;
            foreach (DataRow linha in resposta3.Rows)
            {
                pos++;
                codTema = Convert.ToInt32(resposta3.Rows[j]["codTema"]);
                indhiper = IndicadorHiperTema.SubTema;
                strCmd = string.Format(strCmdSQL, codTema);
                numEspacos = bdInterfaceExecuteScalar(strCmd);
                localizadorHiper = caminhoObjeto(ObjetoBD.Tabela, numEspacos, ObjetoBD.Tabela, RepositorioObjeto.Fisico, "");
                localizador = clUsoGeral.objeto.conexao;
                produtoBD_AcervoCorrente = clUsoGeral.objeto.produtoBD;
                indhiper = IndicadorHiperTema.SubTema;
                if ( fnProdutoResolve(produtoBD_AcervoProduto, conexao, produtoBD_AcervoCorrente, localizador)) strut.Add(new EstruturaTemas(pos, 0, Convert.ToInt16(linha["codTema"].ToString()), -1, Convert.ToInt32(linha["codAtributo"].ToString()), indhiper));
                j++;
            };
            // Agora constroi as colunas para serem projetadas
            profundidade = 1;
            // strut.Count is read again on each pass, so projection entries appended inside the
            // loop are also visited. The marker test below skips them.
            for (int i = 0; i < strut.Count; i++)
            {
                // A marker of 0 or more means the entry was already reached by an earlier chain or
                // is a projection entry, so only the depth advances. profundidade rises once per
                // index on every path, so index i works with route i + 1; for example, index 2
                // uses route 3.
                if (strut[i].indicadorReferencia >= 0)
                {
                    profundidade++;
                    continue;
                }
                // The starting entry is marked as visited before its chain is followed.
                strut[i].indicadorReferencia = 0;
                Int16 numOrdem = 0;
                codTema = strut[i].nodoTema;
                codAtributo = strut[i].codAtributo;
                indhiper = IndicadorHiperTema.SubTema;

                // Each pass follows one link: the current theme's attribute, its pivot, and the
                // theme that owns the pivot. The chain ends when codAtributo becomes 0, when a
                // theme has no class-6 attribute, or when the owning theme has no usable entry.
                while (codAtributo != 0)
                {
                    numOrdem++;
                    strCmd = string.Format(strSqlAtributo, codTema);
                    resposta2 = bdInterfaceDataReader(strCmd);
                    // A null result ends the whole build at once and returns true, leaving strut
                    // neither pruned nor sorted.
                    if (resposta2 == null) return true;
                    if (resposta2.Rows.Count == 0) break;
                    codPivot = Convert.ToInt32(resposta2.Rows[0]["codPivot"]);
                    strCmd = string.Format(strSqlTema, codPivot);
                    codAtributo = Convert.ToInt32(resposta2.Rows[0]["codAtributo"]);
                    strCmd = string.Format(strSqlTemaAtributo, codPivot);
                    resposta = bdInterfaceDataReader(strCmd);
                    // Only the first owning theme is followed.
                    codTema = Convert.ToInt32(resposta.Rows[0]["codTema"]);
                    indhiper = IndicadorHiperTema.SubTema;
                    // An entry that has not been ordered yet (order 0) and is already marked 0 is
                    // preferred. Otherwise any entry of that theme that is not a projection entry
                    // is used. If neither exists, the chain ends here.
                    estrut = strut.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(codTema) && x.numOrdem == 0 && x.indicadorReferencia == 0);

                    if (estrut == null) estrut = strut.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(codTema) && x.indicadorReferencia <= 0);
                    if (estrut == null) break;
                    // Setting the marker to 0 claims the entry, so the outer loop will not start a
                    // new chain from it later.
                    if (estrut.indicadorReferencia < 0) estrut.indicadorReferencia = 0;

                    // For an unordered target, the inner loop gives it the next order and the
                    // current route. It then looks for the entry that held the following order in
                    // the target's old route (nRota, nOrdem + 1) and moves that entry next, so a
                    // whole run is carried onto this route in order. The loop runs at most
                    // strut.Count times.
                    if (estrut.numOrdem == 0)
                    {
                        if (estrut.indicadorReferencia == -1) estrut.indicadorReferencia = 0;

                        int nRota = estrut.numRota;
                        int nOrdem = estrut.numOrdem;
                        for (int k = 0; k < strut.Count; k++)
                        {
                            nOrdem++;
                            // numOrdem (the order on the new route) and nOrdem (the old order)
                            // advance together. If the chain reaches the target on its first link,
                            // the target gets order 1 and the entries moved after it get 2, 3 and
                            // so on.
                            estrut.numOrdem = numOrdem;
                            estrut.numRota = profundidade;
                            codAtributo = estrut.codAtributo;
                            codTema = estrut.nodoTema;
                            estrut = strut.FirstOrDefault(x => x.numOrdem == nOrdem && x.numRota == nRota);
                            numOrdem++;

                            // If the old route has no follower, the chain continues through the
                            // database from the last entry moved.
                            if (estrut == null)
                            {
                                strCmd = string.Format(strSqlAtributo, codTema);
                                resposta2 = bdInterfaceDataReader(strCmd);
                                if (resposta2 == null) return true;
                                if (resposta2.Rows.Count == 0) break;
                                codPivot = Convert.ToInt32(resposta2.Rows[0]["codPivot"]);
                                codAtributo = Convert.ToInt32(resposta2.Rows[0]["codAtributo"]);
                                strCmd = string.Format(strSqlTemaAtributo, codPivot);
                                resposta = bdInterfaceDataReader(strCmd);
                                codTema = Convert.ToInt32(resposta.Rows[0]["codTema"]);
                                // The first entry of the next theme with a marker of 0 or less is
                                // taken.
                                estrut = strut.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(codTema) && x.indicadorReferencia <= 0);
                                // If that entry is unordered and not on this route yet, it becomes
                                // the next entry moved, and its old route and order become the new
                                // lookup key. Otherwise the chain has met a theme that is already
                                // placed, and a projection entry is recorded.
                                if (estrut.numRota != profundidade) if (estrut.numOrdem == 0)
                                    {
                                        if (estrut.indicadorReferencia == -1) estrut.indicadorReferencia = 0;
                                        nRota = estrut.numRota;
                                        nOrdem = estrut.numOrdem;
                                        continue;
                                    };
                                // Coluna de projeção
                                strut.Add(new EstruturaTemas(profundidade, numOrdem, Convert.ToInt16(codTema), 1, 0, indhiper));
                                // Setting codAtributo to 0 also ends the outer while loop once the
                                // break leaves the for loop.
                                codAtributo = 0;
                                break;
                            }
                        }
                    }
                    else if (strut[i].numRota != estrut.numRota) // Estrutura diferente na mesma profundidade anterior
                    {
                        // Coluna de projeção
                        if (strut[i].codAtributo != 0) strut.Add(new EstruturaTemas(strut[i].numRota, numOrdem, Convert.ToInt16(codTema), 1, 0, indhiper));
                        // The chain ends here even when the starting entry had no attribute and so
                        // got no projection entry.
                        codAtributo = 0;
                    }

                };
                profundidade++;
            };

            // Entries that no chain reached still have route 0. They are removed from the caller's
            // original list object.
            strut.RemoveAll(x => x.numRota == 0);
            // Orderna
            strut = strut.OrderBy(x => x.numRota).ThenBy(x => x.numOrdem).ToList();
            // Because strut is passed by ref, the caller now holds the newly sorted list; anything
            // else still referencing the old list sees it pruned but unsorted.
            return true;
        }

        /// <summary>
        /// Starts at codHiperTema's base entry (marker 0) and returns true at once if that entry is
        /// not SubTema. Otherwise it steps forward through the sorted list along the route. A
        /// marker-1 entry is a projection entry, so the walk jumps to that theme's base entry. The
        /// result is true when a Tema entry comes first and false when a SuperTema entry comes
        /// first. It is also false when an entry with codAtributo 0 is reached.
        /// </summary>
        public static bool temaAlcancavel(List<EstruturaTemas> strut, Int16 codHiperTema)
        {
            Int16 codTema = codHiperTema;
            int pos = strut.FindIndex(x => x.nodoTema == codTema && x.indicadorReferencia == 0);
            if (strut[pos].indHiper != IndicadorHiperTema.SubTema) return true;
            while (strut[pos].codAtributo != 0)
            {
                pos++;
                if (strut[pos].indicadorReferencia == 1)
                {
                    codTema = strut[pos].nodoTema;
                    // After the jump, the walk continues along the projected theme's own route.
                    pos = strut.FindIndex(x => x.nodoTema == codTema && x.indicadorReferencia == 0);
                }
                if (strut[pos].indHiper == IndicadorHiperTema.Tema) return true;
                if (strut[pos].indHiper == IndicadorHiperTema.SuperTema) return false;
            }
            return false;
        }

        /// <summary>
        /// Builds FROM text that starts at the table behind codHiperTema's first pivot column and
        /// inner-joins one table per chain link until codAncestral's theme is reached. Each table
        /// is aliased as TB followed by its table code. strut is used only to check that
        /// codHiperTema has a base entry. Without one, or without any pivot column, only the text
        /// for codHiperTema's own table is returned.
        /// </summary>
        public static string gerarProjecaoTemas(List<EstruturaTemas> strut, Int16 codHiperTema, Int16 codAncestral)
        {
            // The class-6 pivot columns on the theme's own table, each with the attribute it
            // points to.
            string strSqlColuna = "select AT.codPivot, CO.txtNome, CO.codTabelaBD  " +
                "from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela inner join fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo " +
                "inner join fennotra.Tema TE on TE.codTabelaBD = CO.codTabelaBD and AT.indClasse = 6 " +
                "and TE.codTema = {0} and TA.codTema = TE.codTema and AT.indSituacao = 1 and CO.indSituacao = 1 and TE.indSituacao = 1 and TA.indSituacao = 1 ";
            // For a class-5 attribute, gives its table, its column name and its owning theme.
            string strTema = "select TB.codTabelaBD, CT.txtNome, TA.codTema " +
            "from fennotra.TabelaBD TB inner join fennotra.ColunaTabela CT on CT.codTabelaBD = TB.codTabelaBD " +
            "inner join fennotra.Atributo AT on AT.codColunaTabela = CT.codColunaTabela " +
            "inner join fennotra.TemaAtributo TA on TA.codAtributo = AT.codatributo " +
            "where AT.codAtributo = {0} and AT.indClasse = 5 and AT.indSituacao = 1 and CT.indSituacao = 1 and TB.indSituacao = 1 and TA.indSituacao = 1 ";
            string strSqlTabela = "select codTabelaBD from fennotra.Tema " + "where codTema = {0} ";
            string strJoin = " {0} TB{1} ";
            // With locator L, tables 15 and 12, and columns codY and codX, this yields "inner join
            // L TB15 on TB15.codY = TB12.codX ".
            string strInnerJoin = "inner join {0} TB{1} on TB{1}.{2} = TB{3}.{4} ";
            // Called with "" as the first argument, this adds "and   TB15.codY = TB12.codX " to
            // the previous on clause. That is how extra pivot columns on one link form a
            // multi-column join.
            string strJoin2 = "and  {0} TB{1}.{2} = TB{3}.{4} ";
            string jonTabela = "";
            string jonTabela1 = "";
            string jonTabela2 = "";
            string jonColuna = "";
            string jonColuna1 = "";
            string jonColuna2 = "";
            string strJoins = "";
            string strCmd;
            string localizadorHiper = "";
            string expTabela = "";
            Int16 codTema = 0;
            Int16 hTema;
            Int16 aTema;
            string localizador = "";
            expTabela = bdInterfaceExecuteScalar(string.Format(strSqlTabela, codHiperTema));
            jonTabela = obterServidorObjetoAcervoTema(contexto.Acervo, 3, Convert.ToInt16(codHiperTema));
            localizador = caminhoObjeto(ObjetoBD.Tabela, expTabela, ObjetoBD.Tabela, RepositorioObjeto.Fisico, jonTabela);
            // The projection's connection, product and server are copied into contexto here, so a
            // caller reads them from contexto after this method returns.
            contexto.ConexaoTabelaProjecao = clUsoGeral.objeto.conexao;
            contexto.ProdutoBDTabelaProjecao = clUsoGeral.objeto.produtoBD;
            contexto.ServidorTabelaProjecao = clUsoGeral.objeto.servidor;
            // Default result, for example " L TB12 ", returned by the early exits below.
            strJoins = string.Format(strJoin, localizador, expTabela);
            DataTable dados, resposta;
            int pos = strut.FindIndex(x => x.nodoTema == codHiperTema && x.indicadorReferencia == 0);
            if (pos < 0)
            {
                return strJoins;
            };
            hTema = codHiperTema;
            aTema = codAncestral;
            strCmd = string.Format(strSqlColuna, hTema);
            dados = bdInterfaceDataReader(strCmd);
            if (dados.Rows.Count == 0) return strJoins;
            jonTabela1 = dados.Rows[0]["codTabelaBD"].ToString();
            jonColuna1 = dados.Rows[0]["txtNome"].ToString();
            jonColuna2 = dados.Rows[0]["codPivot"].ToString();
            jonTabela = caminhoObjeto(ObjetoBD.Tabela, jonTabela1, ObjetoBD.Tabela, RepositorioObjeto.Fisico, jonTabela);
            // strJoins is rebuilt from the first pivot column's table, replacing the text built
            // from expTabela.
            strJoins = string.Format(strJoin, jonTabela, jonTabela1);
            codTema = hTema;
            // The walk runs only if the first pivot is non-empty. It stops when codTema equals
            // aTema or when a theme in the chain has no pivot column.
            if (jonColuna2 != "") while (codTema != aTema)
                {
                    strCmd = string.Format(strSqlColuna, codTema);
                    dados = bdInterfaceDataReader(strCmd);
                    if (dados.Rows.Count == 0) break;
                    jonColuna2 = dados.Rows[0]["codPivot"].ToString();
                    jonColuna1 = dados.Rows[0]["txtNome"].ToString();
                    strCmd = string.Format(strTema, jonColuna2);
                    resposta = bdInterfaceDataReader(strCmd);
                    // Only the first row of the pivot lookup gives the joined table and the next
                    // theme.
                    jonTabela2 = resposta.Rows[0]["codTabelaBD"].ToString();
                    jonColuna = resposta.Rows[0]["txtNome"].ToString();
                    codTema = Convert.ToInt16(resposta.Rows[0]["codTema"].ToString());
                    // The server object is looked up for each joined table's theme, so tables on
                    // different servers get their own locators.
                    jonTabela = obterServidorObjetoAcervoTema(contexto.Acervo, 3, Convert.ToInt16(codTema));
                    localizadorHiper = caminhoObjeto(ObjetoBD.Tabela, jonTabela2, ObjetoBD.Tabela, RepositorioObjeto.Fisico, jonTabela);
                    strJoins += string.Format(strInnerJoin, localizadorHiper, jonTabela2, jonColuna, jonTabela1, jonColuna1);
                    // Extra pivot rows add conditions to the same join. All of them are checked
                    // against the table taken from the first row.
                    if (dados.Rows.Count > 1)
                    {
                        for (int i = 1; i < dados.Rows.Count; i++)
                        {
                            jonColuna2 = dados.Rows[i]["codPivot"].ToString();
                            jonColuna1 = dados.Rows[i]["txtNome"].ToString();
                            strCmd = string.Format(strTema, jonColuna2);
                            resposta = bdInterfaceDataReader(strCmd);
                            jonColuna = resposta.Rows[0]["txtNome"].ToString();
                            strJoins += string.Format(strJoin2, "", jonTabela2, jonColuna, jonTabela1, jonColuna1);
                        }
                    };
                    // The table just joined becomes the left side of the next join.
                    jonTabela1 = jonTabela2;
                    jonTabela = localizadorHiper;
                }
            return strJoins;
        }

        /// <summary>
        /// Builds the same join text as the three-argument overload, but takes the far end of the
        /// chain from strut: the first entry marked Tema. If codHiperTema's own entry is Tema, only
        /// its table is returned. If it is SuperTema, the walk goes from the Tema theme up to
        /// codHiperTema. Otherwise the walk goes from codHiperTema to the Tema theme.
        /// </summary>
        public static string gerarProjecaoTemas(List<EstruturaTemas> strut, Int16 codHiperTema)
        {
            string strSqlColuna = "select AT.codPivot, CO.txtNome, CO.codTabelaBD  " +
                "from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela inner join fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo " +
                "inner join fennotra.Tema TE on TE.codTabelaBD = CO.codTabelaBD and AT.indClasse = 6 " +
                "and TE.codTema = {0} and TA.codTema = TE.codTema and AT.indSituacao = 1 and CO.indSituacao = 1 and TE.indSituacao = 1 and TA.indSituacao = 1 ";
            string strTema = "select TB.codTabelaBD, CT.txtNome, TA.codTema " +
            "from fennotra.TabelaBD TB inner join fennotra.ColunaTabela CT on CT.codTabelaBD = TB.codTabelaBD " +
            "inner join fennotra.Atributo AT on AT.codColunaTabela = CT.codColunaTabela " +
            "inner join fennotra.TemaAtributo TA on TA.codAtributo = AT.codatributo " +
            "where AT.codAtributo = {0} and AT.indClasse = 5 and AT.indSituacao = 1 and CT.indSituacao = 1 and TB.indSituacao = 1 and TA.indSituacao = 1 ";
            string strSqlTabela = "select codTabelaBD from fennotra.Tema " + "where codTema = {0} ";
            string strJoin = " {0} TB{1} ";
            string strInnerJoin = "inner join {0} TB{1} on TB{1}.{2} = TB{3}.{4} ";
            string strJoin2 = "and  {0} TB{1}.{2} = TB{3}.{4} ";
            string jonTabela = "";
            string jonTabela1 = "";
            string jonTabela2 = "";
            string jonColuna = "";
            string jonColuna1 = "";
            string jonColuna2 = "";
            string strJoins = "";
            string strCmd;
            string localizadorHiper = "";
            string expTabela = "";
            string tabelaTema = "";
            Int16 codTema = 0;
            Int16 hTema;
            Int16 aTema;
            string localizador = "";
            IndicadorHiperTema indHiper;
            expTabela = bdInterfaceExecuteScalar(string.Format(strSqlTabela, codHiperTema));
            jonTabela = obterServidorObjetoAcervoTema(contexto.Acervo, 3, Convert.ToInt16(codHiperTema));
            localizador = caminhoObjeto(ObjetoBD.Tabela, expTabela, ObjetoBD.Tabela, RepositorioObjeto.Fisico, jonTabela);
            contexto.ConexaoTabelaProjecao = clUsoGeral.objeto.conexao;
            contexto.ProdutoBDTabelaProjecao = clUsoGeral.objeto.produtoBD;
            contexto.ServidorTabelaProjecao = clUsoGeral.objeto.servidor;
            strJoins = string.Format(strJoin, localizador, expTabela);
            DataTable dados, resposta;
            int pos = strut.FindIndex(x => x.nodoTema == codHiperTema && x.indicadorReferencia == 0);
            if (pos < 0)
            {
                return strJoins;
            };
            // The marker of codHiperTema's base entry sets the direction of the walk.
            indHiper = strut[pos].indHiper;
            // The first entry with Tema, in list order, is used as the other end.
            pos = strut.FindIndex(x => x.indHiper == IndicadorHiperTema.Tema);
            codTema = strut[pos].nodoTema;
            tabelaTema = bdInterfaceExecuteScalar(string.Format(strSqlTabela, codTema));
            if (indHiper == IndicadorHiperTema.Tema) return strJoins;
            if (indHiper == IndicadorHiperTema.SuperTema)
            {
                hTema = codTema;
                aTema = codHiperTema;
            }
            else
            {
                hTema = codHiperTema;
                aTema = codTema;
            }
            // From here on, the code matches the three-argument overload line for line, so changes
            // to one should be made to both.
            strCmd = string.Format(strSqlColuna, hTema);
            dados = bdInterfaceDataReader(strCmd);
            if (dados.Rows.Count == 0) return strJoins;
            jonTabela1 = dados.Rows[0]["codTabelaBD"].ToString();
            jonColuna1 = dados.Rows[0]["txtNome"].ToString();
            jonColuna2 = dados.Rows[0]["codPivot"].ToString();
            jonTabela = caminhoObjeto(ObjetoBD.Tabela, jonTabela1, ObjetoBD.Tabela, RepositorioObjeto.Fisico, jonTabela);
            strJoins = string.Format(strJoin, jonTabela, jonTabela1);
            codTema = hTema;
            if (jonColuna2 != "") while (codTema != aTema)
                {
                    strCmd = string.Format(strSqlColuna, codTema);
                    dados = bdInterfaceDataReader(strCmd);
                    if (dados.Rows.Count == 0) break;
                    jonColuna2 = dados.Rows[0]["codPivot"].ToString();
                    jonColuna1 = dados.Rows[0]["txtNome"].ToString();
                    strCmd = string.Format(strTema, jonColuna2);
                    resposta = bdInterfaceDataReader(strCmd);
                    jonTabela2 = resposta.Rows[0]["codTabelaBD"].ToString();
                    jonColuna = resposta.Rows[0]["txtNome"].ToString();
                    codTema = Convert.ToInt16(resposta.Rows[0]["codTema"].ToString());
                    jonTabela = obterServidorObjetoAcervoTema(contexto.Acervo, 3, codTema);
                    localizadorHiper = caminhoObjeto(ObjetoBD.Tabela, jonTabela2, ObjetoBD.Tabela, RepositorioObjeto.Fisico, jonTabela);
                    strJoins += string.Format(strInnerJoin, localizadorHiper, jonTabela2, jonColuna, jonTabela1, jonColuna1);
                    if (dados.Rows.Count > 1)
                    {
                        for (int i = 1; i < dados.Rows.Count; i++)
                        {
                            jonColuna2 = dados.Rows[i]["codPivot"].ToString();
                            jonColuna1 = dados.Rows[i]["txtNome"].ToString();
                            strCmd = string.Format(strTema, jonColuna2);
                            resposta = bdInterfaceDataReader(strCmd);
                            jonColuna = resposta.Rows[0]["txtNome"].ToString();
                            strJoins += string.Format(strJoin2, "", jonTabela2, jonColuna, jonTabela1, jonColuna1);
                        }
                    };
                    jonTabela1 = jonTabela2;
                    jonTabela = localizadorHiper;
                }
            return strJoins;
        }

        /// <summary>
        /// Builds joins starting from the table whose code is held in strut[0].nodoTema. At each
        /// table it follows that table's first pivot column to the table of the attribute the pivot
        /// names, and stops at a table with no pivot column. Unlike the other overloads, it works
        /// by table code, locates each joined table with obterServidorObjetoAcervoTabela, and reads
        /// nothing from strut beyond its first entry.
        /// </summary>
        public static string gerarProjecaoTemas(List<EstruturaTemas> strut)
        {
            string strCmd = "select AT.codPivot, CO.txtNome " +
             "from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela " +
             "and AT.indClasse = 6 and CO.codTabelaBD = {0} and AT.indSituacao = 1 and CO.indSituacao = 1 ";
            string strTemaAtributo = "select TB.codTabelaBD, CT.txtNome from fennotra.TabelaBD TB inner join fennotra.ColunaTabela CT on CT.codTabelaBD = TB.codTabelaBD inner join fennotra.Atributo AT on AT.codColunaTabela = CT.codColunaTabela " +
            "where AT.codAtributo = {0} and AT.indClasse = 5 and AT.indSituacao = 1 and CT.indSituacao = 1 ";
            string strSqlTabela = "select codTabelaBD from fennotra.Tema " + "where codTema = {0} ";
            string strSqlTema = "select codTema from fennotra.Tema " + "where codtabelaBD = {0} ";
            string strJoin = " {0} TB{1} ";
            string strInnerJoin = "inner join {0} TB{1} on TB{1}.{2} = TB{3}.{4} ";
            string jonTabela = "";
            string jonTabela1 = "";
            string jonTabela2 = "";
            string jonColuna = "";
            string jonColuna1 = "";
            string jonColuna2 = "";
            string strCmd1 = "";
            string strJoins = "";
            string localizador = "";
            string localizadorPK = "";
            string localizadorFK = "";
            string expTabela = "";
            DataTable dados;
            DataRow linha;
            Int16 codTema = 0;
            // nodoTema is used as a table code here. The theme found for that table code picks the
            // server through obterServidorObjetoAcervoTema.
            expTabela = strut[0].nodoTema.ToString();
            strCmd1 = string.Format(strSqlTema, expTabela);
            codTema = Convert.ToInt16(bdInterfaceExecuteScalar(strCmd1));
            localizadorPK = obterServidorObjetoAcervoTema(contexto.Acervo, 3, codTema);
            localizador = caminhoObjeto(ObjetoBD.Tabela, expTabela, ObjetoBD.Tabela, RepositorioObjeto.Fisico, localizadorPK);
            contexto.ConexaoTabelaProjecao = clUsoGeral.objeto.conexao;
            contexto.ProdutoBDTabelaProjecao = clUsoGeral.objeto.produtoBD;
            contexto.ServidorTabelaProjecao = clUsoGeral.objeto.servidor;
            strJoins = string.Format(strJoin, localizador, expTabela);
            if (strut.Count == 0) return strJoins;
            jonTabela2 = expTabela;
            jonTabela1 = "";
            strCmd1 = string.Format(strCmd, jonTabela2);
            dados = bdInterfaceDataReader(strCmd1);
            if (dados.Rows.Count == 0) return strJoins;
            linha = dados.Rows[0];
            jonColuna = linha["codPivot"].ToString();
            jonColuna1 = linha["txtNome"].ToString();
            localizadorFK = obterServidorObjetoAcervoTabela(contexto.Acervo, 3, Convert.ToInt16(jonTabela2));
            jonTabela = caminhoObjeto(ObjetoBD.Tabela, jonTabela2, ObjetoBD.Tabela, RepositorioObjeto.Fisico, localizadorFK);
            // This replaces the text built above with the locator found by table code.
            strJoins = string.Format(strJoin, jonTabela, jonTabela2);
            // Each pass joins the table the current pivot points to and makes it the left side of
            // the next join. The loop ends only when a joined table has no class-6 column, and
            // only the first pivot column of each table is followed.
            while (true)
            {
                strCmd1 = string.Format(strTemaAtributo, jonColuna);
                dados = bdInterfaceDataReader(strCmd1);
                linha = dados.Rows[0];
                jonTabela1 = linha["codTabelaBD"].ToString();
                jonColuna2 = linha["txtNome"].ToString();
                localizador = obterServidorObjetoAcervoTabela(contexto.Acervo, 3, Convert.ToInt16(jonTabela1));
                jonTabela = caminhoObjeto(ObjetoBD.Tabela, jonTabela1, ObjetoBD.Tabela, RepositorioObjeto.Fisico, localizador);
                // The new table and its column go on the left and the previous table with its
                // pivot column on the right, for example "inner join L TB20 on TB20.id = TB15.fk
                // ".
                strJoins += string.Format(strInnerJoin, jonTabela, jonTabela1, jonColuna2, jonTabela2, jonColuna1);
                localizadorFK = localizador;
                jonTabela2 = jonTabela1;
                jonColuna1 = jonColuna2;

                strCmd1 = string.Format(strCmd, jonTabela1);
                dados = bdInterfaceDataReader(strCmd1);
                if (dados.Rows.Count > 0)
                {
                    linha = dados.Rows[0];
                    jonColuna = linha["codPivot"].ToString();
                    jonColuna1 = linha["txtNome"].ToString();
                }
                else break;
            };
            return strJoins;
        }

        /// <summary>
        /// Starts at codTema's base entry and steps forward along its route until it reaches an
        /// entry with codAtributo 0 and marker 0, then returns that entry's theme as the ancestor.
        /// It returns -1 when codTema has no base entry. An entry with codAtributo 0 and a nonzero
        /// marker is a projection entry, and the walk jumps to its theme's base entry.
        /// </summary>
        public static int obterTemaAncestral(List<EstruturaTemas> strut, Int16 codTema)
        {
            Int16 tema = codTema;
            int pos = strut.FindIndex(x => x.nodoTema == tema && x.indicadorReferencia == 0);
            if (pos < 0) return -1;
            bool tun = true;
            while (tun)
            {
                // The lambda reads pos before the assignment finishes, so it compares entries
                // against the projection entry's own theme.
                if (strut[pos].codAtributo == 0 && strut[pos].indicadorReferencia != 0) pos = strut.FindIndex(x => x.nodoTema == strut[pos].nodoTema && x.indicadorReferencia == 0);
                else if (strut[pos].codAtributo == 0 && strut[pos].indicadorReferencia == 0)
                {
                    tema = strut[pos].nodoTema;
                    tun = false;
                }
                else pos++;
            }
            return tema;
        }


        /// <summary>
        /// The button's text is both the label and the state. While it reads palMarcarTodos, every
        /// row's selection cell gets "1" and the text switches to palDesmarcarTodos; any other text
        /// sets the cells to "0" and switches the text back to palMarcarTodos.
        /// </summary>
        public static void selecionarGrid(Button btn, DataGridView dtg, string colSelecao)
        {
            if (btn.Text == clDicionario.palMarcarTodos) for (int x = 0; x < dtg.RowCount; x++) dtg.Rows[x].Cells[colSelecao].Value = "1";
            else for (int x = 0; x < dtg.RowCount; x++) dtg.Rows[x].Cells[colSelecao].Value = "0";
            if (btn.Text == clDicionario.palMarcarTodos) btn.Text = clDicionario.palDesmarcarTodos;
            else btn.Text = clDicionario.palMarcarTodos;

        }

        /// <summary>
        /// Handles clicks on the selection column only. The cell is made editable and then flipped:
        /// null or any value other than "1" becomes "1", and "1" becomes "0", the same values
        /// selecionarGrid writes.
        /// </summary>
        public static void usrClickGrid(DataGridView dtg, DataGridViewCellEventArgs e, string colSelecao)
        {
            if (e.ColumnIndex == dtg.Columns[colSelecao].Index)
            {
                // Header-row clicks arrive with RowIndex -1 and are ignored here.
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0)) return;
                dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                if (dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                else if (dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "1") dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                else dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
            }
        }

        public static float tamanhoFonte { get; set; }

        /// <summary>
        /// Forwards to the five-argument overload with "" as the last argument.
        /// </summary>
        public static void fnImprimeModelo(string funcionalidade, string labPesquisa, string pesquisa, DataGridView dtgModelo)
        {
            fnImprimeModelo(funcionalidade, labPesquisa, pesquisa, dtgModelo, "");
        }
    }
}
