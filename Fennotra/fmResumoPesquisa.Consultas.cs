/*
 * Holds the SQL text and per-form state for a search summary screen, as one part of the partial
 * form class. Most strings are composite format templates whose {n} placeholders are filled with
 * values and clauses before being run. Several exist in Sql, Ora, My and PgSql variants that
 * differ only in dialect syntax such as concatenation, conversion, rounding and update-with-join.
 * A saved search is copied from the fennotra tables (HistoricoPesquisa, Selecao,
 * ElementosPesquisa) into ## work tables, extracted into ##ExtratoPesquisa, aggregated by line and
 * column, and reduced through cell selection in ##trabalho. Queries that read ##trabalho or
 * ##ElementosPesquisa only return rows after those tables have been filled.
 */
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using FenraTec;

namespace Fennotra
{
    public partial class fmResumoPesquisa : Form
    {
        /// <summary>
        /// Walks from collection {0} through its type-3 objects, their themes, the class-1
        /// attributes of those themes and on to element types, keeping only rows whose indSituacao
        /// is 1 at every join. Distinct is needed because several themes or attributes can lead to
        /// the same element type, which would otherwise repeat in the list. The result columns are
        /// named codItem and txtItem, matching the other list queries in this class.
        /// </summary>
        string qryObterElementosAcervo = "select distinct EL.codTipoElemento codItem, EL.txtSigla txtItem "
                                        + "from fennotra.AcervoObjeto AO "
                                        + "inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 "
                                        + "inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema "
                                        + "inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 "
                                        + "and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 "
                                        + "inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento and EL.indSituacao = 1 "
                                        + "order by txtItem ";

        /// <summary>
        /// Lists saved searches for element type {0}, limited to codOperacao 1 or 5, newest code
        /// first. {1} is copied into the WHERE as it stands, so it must be empty or start with
        /// "and". The display text joins the code and description, e.g. code 42 with description
        /// "Teste" gives "42 - Teste". This SQL Server form needs convert(varchar, ...) because +
        /// does not join a number to text.
        /// </summary>
        string qryListHistoricoPesquisaSql = "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} " +
                                          "{1} " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// Same list as the SQL Server form; Oracle needs To_char and the || operator to build the
        /// "code - description" text.
        /// </summary>
        string qryListHistoricoPesquisaOra = "select codPesquisa AS codItem, To_char(codPesquisa) || ' - ' || txtDescricao AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} " +
                                          "{1} " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// MySQL form; concat converts the numeric codPesquisa to text implicitly, so no explicit
        /// cast is needed.
        /// </summary>
        string qryListHistoricoPesquisaMy = "select codPesquisa AS codItem, concat(codPesquisa,' - ' ,txtDescricao) AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} " +
                                          "{1} " +
                                          "order by codPesquisa desc ";

        string qryListHistoricoPesquisaPgSql = "select codPesquisa AS codItem, concat(codPesquisa,' - ' ,txtDescricao) AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} " +
                                          "{1} " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// Returns the attributes saved for search {0}; indTipo 0 separates attribute rows from the
        /// indTipo 1 code rows read by the queries below.
        /// </summary>
        string qryAtributosPesquisa = "Select codAtributo as codItem,txtDescricao as txtItem from fennotra.selecao where codPesquisa = {0} and indTipo = 0 order by txtDescricao";
        /// <summary>
        /// The three qryCodigosAtributo templates read the same ##resumoSelecao rows for attribute
        /// {0}. Met shows the description and sorts by code. Fil uses the code as both value and
        /// text. Dim sorts by description instead of by code.
        /// </summary>
        string qryCodigosAtributoMet = "Select Codigo as codItem,Descricao as txtItem from ##resumoSelecao where codAtributo = {0} and indTipo = 1 order by codigo";
        string qryCodigosAtributoFil = "Select Codigo as codItem,codigo as txtItem from ##resumoSelecao where codAtributo = {0} and indTipo = 1 order by codigo";
        string qryCodigosAtributoDim = "Select Codigo as codItem,Descricao as txtItem from ##resumoSelecao where codAtributo = {0} and indTipo = 1 order by descricao";
        /// <summary>
        /// Returns the counts held for each code of attribute {0}, not the codItem/txtItem pair
        /// used to fill lists.
        /// </summary>
        string qryCodigosAtributoPesquisa = "Select codigo,descricao,qtdRegistros,qtdElementos from ##resumoSelecao where codAtributo = {0} and indTipo = 1 order by Codigo";
        /// <summary>
        /// Resolves attribute {0} to its physical table and column. The attribute name is returned
        /// as txtAlias, together with the column's maximum size and the indListaFiltro flag. The
        /// query returns no row if either the attribute or the column is inactive.
        /// </summary>
        string qryTabelaFisicaTema = "select CO.codTabelaBD, CO.txtNome, CO.codColunaTabela, AT.txtNome txtAlias, co.tamMaximo, "
                                   + "indListaFiltro from fennotra.Atributo AT "
                                   + "inner join fennotra.ColunaTabela CO on AT.codColunaTabela = CO.codColunaTabela "
                                   + "where AT.indSituacao = 1 and CO.indSituacao = 1 and AT.codAtributo = {0} ";

        /// <summary>
        /// Filtered form of the history list. {2} is a raw extra clause placed before the text
        /// test. {1} is matched as a substring of either the description or the code as text, so
        /// {1} = "12" matches codes 12, 112 and 1203. {1} is placed inside quotes, so a quote
        /// character in it ends the literal early.
        /// </summary>
        string qryListHistoricoPesquisaFiltroSql = "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} {2} " +
                                          "and (txtDescricao like '%{1}%' OR convert(varchar,codPesquisa) like '%{1}%') " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// Oracle filter form; uses to_char so the numeric code can be compared with LIKE.
        /// </summary>
        string qryListHistoricoPesquisaFiltroOra = "select codPesquisa AS codItem, to_char(codPesquisa) || ' - ' || txtDescricao AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} {2} " +
                                          "and (txtDescricao like '%{1}%' OR to_char(codPesquisa) like '%{1}%') " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// MySQL filter form; CONVERT(codPesquisa, CHAR) turns the code into text for the LIKE
        /// test.
        /// </summary>
        string qryListHistoricoPesquisaFiltroMy = "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} {2} " +
                                          "and (txtDescricao like '%{1}%' OR CONVERT(codPesquisa,CHAR) like '%{1}%') " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// PostgreSQL filter form; the code must be cast to varchar explicitly because LIKE does
        /// not accept an integer there.
        /// </summary>
        string qryListHistoricoPesquisaFiltroPgSql = "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem " +
                                          "from fennotra.HistoricoPesquisa " +
                                          "where codOperacao in (1,5) and codTipoElemento = {0} {2} " +
                                          "and (txtDescricao like '%{1}%' OR cast(codPesquisa as varchar) like '%{1}%') " +
                                          "order by codPesquisa desc ";

        /// <summary>
        /// Cell-level element count: one row per codLinha/codColuna pair. count(distinct
        /// codElemento) makes an element that has several rows in the same cell count once. {0} is
        /// a filter clause placed straight after the table name.
        /// </summary>
        string qryAtributoElementoLinCol = "select codLinha,codColuna, count(distinct codElemento) AS Elementos " +
                                          "from ##extratoPesquisa {0}" +
                                          "group by codLinha,codColuna " +
                                          "order by codLinha,codColuna ";

        /// <summary>
        /// Metric cell summary for Oracle. Besides the element count it returns the sum, the
        /// average rounded to 2 places, the minimum and the maximum of Valor per line/column cell.
        /// The column aliases are the names listed in quadros.
        /// </summary>
        string qryAtributoMetricaLinColOra = "select codLinha,codColuna, count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(avg(valor), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codLinha,codColuna " +
                                          "order by codLinha,codColuna ";

        /// <summary>
        /// SQL Server form of the cell metrics; it differs from the Oracle text only in the
        /// expression that produces Media.
        /// </summary>
        string qryAtributoMetricaLinColSql = "select codLinha,codColuna, count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(convert(varchar,avg(valor)), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codLinha,codColuna " +
                                          "order by codLinha,codColuna ";

        /// <summary>
        /// Groups by codColuna only, so each row totals every line of one column; the next template
        /// does the reverse and totals every column of one line.
        /// </summary>
        string qryAtributoElementoLinTot = "select codColuna, count(distinct codElemento) AS Elementos " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codColuna " +
                                          "order by codColuna ";

        string qryAtributoElementoColTot = "select codLinha, count(distinct codElemento) AS Elementos " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codLinha " +
                                          "order by codLinha ";

        /// <summary>
        /// Per-column metric totals for Oracle, with the same five aggregates as the cell query.
        /// </summary>
        string qryAtributoMetricaLinTotOra = "select codColuna, count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(avg(valor), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codColuna " +
                                          "order by codColuna ";

        /// <summary>
        /// SQL Server form of the per-column metric totals; the two ColTot templates below give the
        /// per-line equivalent.
        /// </summary>
        string qryAtributoMetricatLinTotSql = "select codColuna, count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(convert(varchar,avg(valor)), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codColuna " +
                                          "order by codColuna ";

        string qryAtributoMetricaColTotOra = "select codLinha, count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(avg(valor), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0} " +
                                          "group by codLinha " +
                                          "order by codLinha ";

        string qryAtributoMetricatColTotSql = "select codLinha, count(distinct codElemento) AS Elementos " +
                                         ", sum(Valor) as Soma, round(convert(varchar,avg(valor)), 2) as Media" +
                                         ", min(valor) as Minimo, max(valor) as Maximo " +
                                         "from ##extratoPesquisa {0} " +
                                         "group by codLinha " +
                                         "order by codLinha ";

        /// <summary>
        /// Generic extraction: {0} is the column list, {1} the table, {2} the element column
        /// matched against ##ElementosPesquisa. {3} follows a fixed "and", so it must be a
        /// non-empty condition.
        /// </summary>
        string qryExtracao = "select {0} from {1} where {2} in (select codElemento from ##ElementosPesquisa) and {3} ";

        /// <summary>
        /// Grand totals over the whole filtered extract, with no grouping. The Ora and Sql metric
        /// forms below add sum, average, minimum and maximum in the same way as the cell queries.
        /// </summary>
        string qryAtributoElementoGeral = "select count(distinct codElemento) AS Elementos " +
                                          "from ##extratoPesquisa {0}";

        string qryAtributoMetricaGeralOra = "select count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(avg(valor), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0}";

        string qryAtributoMetricaGeralSql = "select count(distinct codElemento) AS Elementos " +
                                          ", sum(Valor) as Soma, round(convert(varchar,avg(valor)), 2) as Media" +
                                          ", min(valor) as Minimo, max(valor) as Maximo " +
                                          "from ##extratoPesquisa {0}";

        /// <summary>
        /// Copies each distinct element from the extract rows whose indPosicao is listed in
        /// ##trabalho. With an empty ##trabalho, nothing is inserted.
        /// </summary>
        string qryCriarExtratoCadastro = "insert into ##extratoCadastro (codElemento) " +
                                                 "select distinct codElemento from ##extratoPesquisa where indPosicao in (select chave from ##trabalho)";

        /// <summary>
        /// Sets indSelecionado to {0} for every row of level {1}. The flag is stored as text, so
        /// {0} is quoted, e.g. '0' to clear a level.
        /// </summary>
        string qrySetarTodasCelulas = "update ##extratoPesquisa set indSelecionado = '{0}' where indNivel = {1} ";

        /// <summary>
        /// Marks rows of level {0} as selected. {1} is appended as raw conditions that narrow which
        /// rows are marked; an empty {1} marks the whole level.
        /// </summary>
        string qryMarcarCelulaSelecionada = "update ##extratoPesquisa set indSelecionado = '1' where indNivel = {0} {1}";

        /// <summary>
        /// Fills ##trabalho with the positions of the selected rows of level {0}. The insert has no
        /// column list, so indPosicao lands in the table's first column, which the other queries
        /// read as chave.
        /// </summary>
        string qryCriarTrabalhoSelecionado = "insert into ##trabalho select indPosicao from ##ExtratoPesquisa " +
                                                      "where indNivel = {0} and indSelecionado = '1' ";

        /// <summary>
        /// Same as above but ignores indSelecionado, putting every position of level {0} into
        /// ##trabalho.
        /// </summary>
        string qryCriarTrabalhoSelecionadoTodos = "insert into ##trabalho select indPosicao from ##ExtratoPesquisa " +
                                                      "where indNivel = {0}";

        /// <summary>
        /// Turns the rows chosen in ##trabalho into element-selection rows carrying each row's
        /// valor. qtdRegistros, codAtributo and indRegistroSelecionado are fixed at 1.
        /// </summary>
        string qryCriarValoresElementos = "insert into ##elementosSelecao (codElemento,valor,qtdRegistros,codAtributo,indRegistroSelecionado) " +
                                                       "select codElemento,valor,1,1,1 from ##extratoPesquisa where indposicao in (select distinct chave from ##trabalho) ";

        string qryTrabalho = "select distinct chave from ##trabalho";

        /// <summary>
        /// Finds the column, table and attribute for theme {0}, attribute class {1} and element
        /// type {2}, requiring every joined row to be active.
        /// </summary>
        string qryObterColunaElemento = "select CO.txtNome, CO.codTabelaBD, AT.codAtributo from fennotra.ColunaTabela CO "
                                  + "inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela "
                                  + "inner join  fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo and TA.codTema = {0} "
                                  + "where AT.indClasse = {1} "
                                  + "and AT.codTipoElemento = {2} and CO.indSituacao = 1 and AT.indSituacao = 1 and TA.indSituacao = 1 ";

        string qryTipoElemento = "select codTipoElemento from fennotra.historicoPesquisa where codPesquisa = {0}";

        /// <summary>
        /// Matches the theme name ignoring case by applying upper to both sides. {0} is quoted, so
        /// it must be passed without its own quotes.
        /// </summary>
        string qryObterTemaAtributo = "select codTema from fennotra.Tema where upper(txtNome) = upper('{0}') and indSituacao = 1 ";

        string qryObterNomeTema = "select txtNome from fennotra.Tema where codTema = {0} ";

        /// <summary>
        /// Lists the active attributes of theme {0} whose class is 1 to 4 and whose indJCubo is 1,
        /// sorted by name.
        /// </summary>
        string qryObterAtributosTema = "select AT.codAtributo, AT.txtNome,At.indClasse, AT.codColunaTabela from fennotra.temaAtributo TA "
                                             + "inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo where AT.indSituacao = 1 "
                                             + "and TA.codTema = {0} and AT.indClasse in (1,2,3,4) and indJCubo = 1 order by AT.txtNome ";

        string qryObterClasseAtributo = "select indClasse from fennotra.Atributo where codAtributo = {0} ";

        string qryListarAtributos = "select codigo as codItem, descricao as txtItem from ##codigoSelecionado ";

        string qrySelecionaTipoData = "select codChave AS codItem, txtDescricao as txtItem from fennotra.TipoConstante where codTabela = 14 order by codItem";

        string qryObterTipoColuna = "select indTipo from fennotra.colunaTabela CT " +
                                                "inner join fennotra.atributo AT on AT.codColunaTabela = CT.codColunaTabela and AT.indSituacao = 1 and CT.indSituacao = 1 " +
                                               "and codAtributo = {0} ";

        string qryHistoricoPesquisa = "select * from fennotra.historicoPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// Copies the base elements of search {0} into ##ElementosSelecao with codAtributo 0.
        /// Because the unmarking queries below only touch rows with codAtributo &gt; 0, these base
        /// rows keep indRegistroSelecionado = 1.
        /// </summary>
        string qryClonarPesquisaBase = "insert into ##ElementosSelecao (codAtributo, indRegistroSelecionado, qtdRegistros, codElemento) " +
                                                   "select 0, 1, 1, codElemento from fennotra.ElementosPesquisa where codPesquisa = {0}";

        /// <summary>
        /// Returns each attribute saved in search {0} once, together with its class, ordered by
        /// attribute code.
        /// </summary>
        string qryObterAtributosPesquisa = "select distinct SE.codAtributo, AT.indClasse from fennotra.Selecao SE "
                                              + "inner join fennotra.Atributo AT on AT.codAtributo = SE.codAtributo where SE.codPesquisa = {0}  "
                                              + "order by SE.codAtributo ";

        string qryPesquisaBase = "select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";

        string qryContaElementosSelecaoAtributoWRK = "select count(*) from ##ElementosSelecao where codAtributo = {0}";

        /// <summary>
        /// Reads the stored SQL text, server, connection string and product code for each saved row
        /// of search {0} and attribute {1}. Rows are ordered by indTipo and then by code.
        /// </summary>
        string qryObterDadosSelecao = "select SE.txtSql, SE.txtservidor, SE.txtStringConexao, SE.codProdutoBD, SE.indTipo, SE.codCodigo from fennotra.Selecao SE "
                                        + " where SE.codPesquisa = {0} and SE.codAtributo = {1} order by SE.indTipo, SE.codCodigo ";

        /// <summary>
        /// Reads the saved range bounds for each metric code; indTipo 1 keeps only the code rows.
        /// </summary>
        string qryObterDadosSelecaoMetrica = "select SE.codCodigo, SE.valor1, SE.operador1, SE.valor2, SE.operador2 from fennotra.Selecao SE "
                                              + " where SE.codPesquisa = {0} and SE.codAtributo = {1} and SE.indTipo = 1 order by SE.codCodigo ";

        /// <summary>
        /// Writes the two operator/value pairs of code {5} of attribute {4}. Operators {0} and {2}
        /// and the code are quoted, while values {1} and {3} are inserted as given, so they must be
        /// valid numeric literals.
        /// </summary>
        string qryAlterarDadosSelecaoMetrica = "update ##ResumoSelecao set operador1 = '{0}', valor1 = {1}, operador2 = '{2}', valor2 = {3}"
                                               + " where indTipo = 1 and codAtributo = {4} and codigo = '{5}' ";

        string qryExcluirResumoSelecaoDetalhe = "delete from ##resumoSelecao where indTipo = 1  and codAtributo = {0}";

        /// <summary>
        /// Rebuilds the detail summary of attribute {0} from ##CodigoAnalisado, one row per code.
        /// The selected-record count is sum(qtdRegistros * indRegistroSelecionado); the flag is 0
        /// or 1, so rows with qtd 1 and flags 1, 0 and 1 give 2. {1} is an expression for
        /// qtdElementosSelecionados, and coalesce turns a null result into 0.
        /// </summary>
        string qryCriarResumoSelecaoDetalheSql = "insert into ##ResumoSelecao "
                                + "(indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, "
                                + "qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, "
                                + "txtSQL) "
                                + "select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), "
                                + "coalesce(count(distinct codElemento),0), "
                                + "coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), "
                                + "coalesce({1},0), 0, "
                                + "CS.txtSQL "
                                + "from ##CodigoAnalisado CS "
                                + "left join ##ElementosSelecao ES on CS.codigo = ES.codigo and ES.codAtributo = {0} or ES.codAtributo is null "
                                + "group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";

        /// <summary>
        /// MySQL form of the detail summary, with the attribute test in WHERE. A code with no
        /// matching element row survives through the is-null test, and its counts become 0 through
        /// coalesce.
        /// </summary>
        string qryCriarResumoSelecaoDetalheMy = "insert into ##ResumoSelecao "
                        + "(indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, "
                        + "qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, "
                        + "txtSQL) "
                        + "select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), "
                        + "coalesce(count(distinct codElemento),0), "
                        + "coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), "
                        + "coalesce({1},0), 0, "
                        + "CS.txtSQL "
                        + "from ##CodigoAnalisado CS "
                        + "left join ##ElementosSelecao ES on CS.codigo = ES.codigo "
                        + "Where ES.codAtributo is null or ES.codAtributo = {0} "
                        + "group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";

        /// <summary>
        /// Loads every saved Selecao row of search {0} into ##ResumoSelecao. It sets the selected
        /// counts equal to the totals and indGrupoSelecionado to 1, so every group starts fully
        /// selected.
        /// </summary>
        string qryCopiarResumoSelecaoTotal = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, "
                                             + "chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, "
                                             + "operadorRelacao,valor1, operador1, valor2, operador2, "
                                             + "txtSql,txtservidor,txtStringConexao,codProdutoBD) "
                                             + "select indTipo,codAtributo,1,codCodigo,txtDescricao,codChave,qtdRegistros,qtdElementos,qtdRegistros,qtdElementos,operadorRelacao,valor1, operador1, valor2, operador2, "
                                             + "txtSql,txtservidor,txtStringConexao,codProdutoBD from fennotra.Selecao "
                                             + "where codPesquisa = {0} ";

        /// <summary>
        /// Unselects attribute rows whose element is not among the search elements. This PostgreSQL
        /// form finds those elements with EXCEPT; the standard form below uses NOT IN.
        /// </summary>
        string qryDesmarcarElementosNaoParticipantesPgSql = "update ##ElementosSelecao set indRegistroSelecionado = 0 "
         + "where codAtributo > 0 "
         + "and codElemento in (select distinct codElemento from ##ElementosSelecao except select codElemento from ##ElementosPesquisa) ";

        string qryDesmarcarElementosNaoParticipantesPadrao = "update ##ElementosSelecao set indRegistroSelecionado = 0 "
         + "where codAtributo > 0 "
         + "and codElemento not in (select codElemento from ##ElementosPesquisa) ";

        /// <summary>
        /// Copies the group flag of each detail summary row onto every element row with the same
        /// attribute and code, so deselecting a code deselects all of its elements. Only summary
        /// rows with indTipo 1 and codAtributo &gt; 0 take part, so base rows are left alone.
        /// </summary>
        string qryAtualizaIndicadorSelecaoSql = "update ES set ES.indRegistroSelecionado = RS.indGrupoSelecionado "
                                          + "from ##ElementosSelecao ES inner join ##ResumoSelecao RS "
                                          + "on ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo "
                                          + "and RS.codAtributo > 0 and RS.indTipo = 1 ";

        /// <summary>
        /// Oracle has no UPDATE with a join, so MERGE with only a matched branch does the same flag
        /// copy.
        /// </summary>
        string qryAtualizaIndicadorSelecaoOra = "merge into ##ElementosSelecao ES "
                                          + "using ##ResumoSelecao RS on (ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo "
                                          + "and RS.codAtributo > 0 and RS.indTipo = 1 ) when matched then update set Es.indRegistroSelecionado = rs.indGrupoSelecionado ";

        /// <summary>
        /// MySQL form: UPDATE over an inner join, with the code and type tests in WHERE.
        /// </summary>
        string qryAtualizaIndicadorSelecaoMy = "update ##ElementosSelecao ES inner join  ##ResumoSelecao RS "
                                          + "on ES.codAtributo = RS.codAtributo "
                                          + "set Es.indRegistroSelecionado = rs.indGrupoSelecionado "
                                          + "where RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";

        /// <summary>
        /// PostgreSQL form: UPDATE ... FROM with the join conditions in WHERE.
        /// </summary>
        string qryAtualizaIndicadorSelecaoPgSql = "update ##ElementosSelecao ES set indRegistroSelecionado = RS.indGrupoSelecionado "
                                          + "from ##ResumoSelecao RS "
                                          + "where ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo "
                                          + "and RS.codAtributo > 0 and RS.indTipo = 1 ";

        /// <summary>
        /// Reselects every element row of attribute {0}; the next template clears the same rows.
        /// </summary>
        string qryMarcarElementosParticipantes = "update ##ElementosSelecao set indRegistroSelecionado = 1 "
                                                      + "where codAtributo= {0}  ";

        string qryLerCodigosSelecionados = "Select * from ##CodigoAnalisado order by codigo";

        string qryAtualizaElementosNaoReferenciados = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo = {0} ";

        /// <summary>
        /// Lists the distinct values of column {0} at level {1}, sorted by the first output column.
        /// </summary>
        string qryOcorrenciasDadosAtributoPesquisa = "select distinct {0} as codigo from ##extratoPesquisa where indNivel={1} order by 1";

        string qryObterReferencia = "select indReferencia from fennotra.Atributo where codAtributo = {0} ";

        string qryObterDadosColuna = "select CO.txtNome,indTipo,codTabelaBD,indClasse,indRadical,posInicial,posFinal "
                                          + "from fennotra.Atributo AT inner join fennotra.colunaTabela CO on CO.codColunaTabela = AT.codColunaTabela "
                                                + "where AT.codAtributo = {0} ";

        string qrySelecionarAtributosPesquisa = "select * from ##resumoSelecao where indTipo = {0} order by codAtributo ";

        string qrySelecionarFaixasMetrica = "select * from ##resumoSelecao where indTipo = 1 and codAtributo = {0} order by codigo ";

        /// <summary>
        /// Cuts column {0} down to its first {1} characters at level {2}. Only longer non-null
        /// values change, so with {1} = 7 a 10-character value keeps 7 and a 5-character one is
        /// left as it is. The Sql, PgSql and MySql forms differ only in the substring and length
        /// function names.
        /// </summary>
        string qryAjustaTipoDataOra = "update ##extratoPesquisa set {0} = substr({0},1,{1}) where {0} is not null and length({0}) > {1} and indNivel = {2} ";

        string qryAjustaTipoDataSql = "update ##extratoPesquisa set {0} = substring({0},1,{1}) where {0} is not null and len({0}) > {1} and indNivel = {2} ";

        string qryAjustaTipoDataPgSql = "update ##extratoPesquisa set {0} = substring({0},1,{1}) where {0} is not null and length({0}) > {1} and indNivel = {2} ";

        string qryAjustaTipoDataMySql = "update ##extratoPesquisa set {0} = substring({0},1,{1}) where {0} is not null and length({0}) > {1} and indNivel = {2} ";

        /// <summary>
        /// Replaces the exact value {2} with {1} in column {0} at level {3}; both values are quoted
        /// as text.
        /// </summary>
        string qryAjustaDimensao = "update ##extratoPesquisa set {0} = '{1}' where {0} = '{2}' and indNivel = {3} ";

        /// <summary>
        /// Counts rows where attribute {0} is saved as an attribute row (indTipo 0) of search {1};
        /// zero means it is not used.
        /// </summary>
        string qryAtributoUsadoPesquisa = "Select count(*) from fennotra.selecao where codAtributo ={0} and indTipo = 0 and codPesquisa = {1} ";

        string qryObterServidorObjetoAcervo = "Select codServidor from fennotra.AcervoObjeto "
                                            + "where indTipoObjeto = {0} and codDimensao = {1} and indSituacao = 1 and codAcervo = {2} ";

        /// <summary>
        /// Gathers the dimension definition for attribute {0}: its table, code and description
        /// columns, aliases and names. The key column is joined with a left outer join, so colChave
        /// comes back null when the dimension has no key column instead of losing the row.
        /// </summary>
        string qryObterDefinicaoDimensao = "select TB.codTabelaBD, DI.codCodigoTabela, DI.codDimensao, DI.txtNome, DI.txtAliasCodigo, DI.txtAliasDescricao, DI.txtDescricao, "
                                                  + "CO.txtNome colCodigo, DE.txtNome colDescricao, CH.txtNome colChave "
                                                  + "from Fennotra.Atributo AT "
                                                  + "inner join fennotra.Dimensao DI on AT.codDimensao = DI.codDimensao "
                                                  + "inner join fennotra.ColunaTabela CO on CO.codColunaTabela = DI.codCodigoTabela "
                                                  + "inner join fennotra.ColunaTabela DE on DE.codColunaTabela = DI.codDescricaoCodigo "
                                                  + "inner join fennotra.tabelaBD TB on TB.codTabelaBD = CO.codTabelaBD "
                                                  + "left outer join fennotra.ColunaTabela CH on CH.codColunaTabela = DI.codChaveTabela "
                                                  + "where AT.codAtributo = {0}";

        /// <summary>
        /// Counts distinct search elements, leaving out rows whose code equals a single space.
        /// </summary>
        string qryContaElementosPesquisaWRK = "Select count(distinct codElemento) from ##ElementosPesquisa where codElemento !=' ' ";

        string qryQtdElementos = "select qtdElementos from fennotra.historicoPesquisa where codPesquisa = {0} ";

        string elementos = " " + clDicionario.palElementos;

        string QryElementosPesquisa = "select * from ##elementosPesquisa";

        /// <summary>
        /// Loads the saved codes of attribute {1} in search {0} into ##CodigoAnalisado, the source
        /// that the detail summary templates read.
        /// </summary>
        string qryCriarCodigoAnalisado = "insert into ##CodigoAnalisado (codigo, descricao, chave,txtSQL) select codCodigo, txtDescricao, codChave, txtSQL from fennotra.selecao "
                                              + "where codPesquisa = {0} and codAtributo = {1} and indTipo = 1 ";

        /// <summary>
        /// {0} goes in unquoted, so it must already be a numeric literal or quoted text; {1} is
        /// wrapped in quotes.
        /// </summary>
        string qryCriarCodigoSelecionado = "insert into ##CodigoSelecionado (codigo,descricao) values ({0},'{1}')";

        /// <summary>
        /// Rebuilds ##ResumoSelecao from search {0}, putting the saved counts into the Selecionados
        /// columns while qtdRegistros and qtdElementos start at 0. Every group is marked selected.
        /// </summary>
        string qryClonarSelecaoWrk = "insert into ##ResumoSelecao (indTipo,codigo, descricao, chave,  qtdRegistros,qtdElementos, qtdRegistrosSelecionados, " +
                                     "qtdElementosSelecionados, valor1, operador1, valor2, operador2, operadorRelacao,  codAtributo, txtSQL, txtServidor, txtStringConexao, " +
                                     "codProdutoBD, indGrupoSelecionado) " +
                                     "select indTipo, codCodigo,txtDescricao,codChave,0,0,qtdRegistros,qtdElementos, " +
                                     "valor1,operador1,valor2,operador2,operadorRelacao,codAtributo,txtSQL,txtServidor,txtStringConexao,codProdutoBD,1 " +
                                     "from fennotra.Selecao where codPesquisa = {0} order by codAtributo, indTipo,codcodigo";

        /// <summary>
        /// Reloads the element list of saved search {0} into the work table that the extraction and
        /// unmarking queries test against.
        /// </summary>
        string qryCriarElementosPesquisaWrk = "Insert into ##elementosPesquisa (codElemento) select codElemento from fennotra.elementosPesquisa where codPesquisa = {0}";

        string qryAtributoPesquisaWrk = "select codAtributo,qtdRegistros,qtdElementos, codCodigo, codChave, codSelecao from fennotra.Selecao where indTipo = 1 and codPesquisa = {0} "
                                             + "order by codAtributo, codCodigo";

        /// <summary>
        /// Recreates the saved element rows of selection {2} as attribute {0}, code {1}, each with
        /// qtdRegistros 1 and marked selected. The metric template below has the same text.
        /// </summary>
        string qryCriarElementosSelecaoWrk = "insert into ##elementosSelecao (codAtributo,codElemento,codigo,indRegistroSelecionado,qtdRegistros,valor) "
                                                  + "select {0},ES.codElemento,'{1}',1,1, valor from fennotra.Selecao SE inner join fennotra.ElementosSelecao ES "
                                                  + "on se.codSelecao=es.codselecao where ES.codSelecao = {2} ";

        string qryCriarElementosSelecaoWrkmetrica = "insert into ##elementosSelecao (codAtributo,codElemento,codigo,indRegistroSelecionado,qtdRegistros,valor) "
                                                  + "select {0},ES.codElemento,'{1}',1,1, valor from fennotra.Selecao SE inner join fennotra.ElementosSelecao ES "
                                                  + "on se.codSelecao=es.codselecao where ES.codSelecao = {2} ";

        /// <summary>
        /// Returns the search date as "dd/mm/yyyy hh:mm:ss" in 24-hour form. The My, PgSql and Sql
        /// forms give the same layout with their own date functions.
        /// </summary>
        string qryDataExtracaosOra = "select to_char(datSelecao,'dd/mm/yyyy hh24:mi:ss') from fennotra.historicoPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// SQL Server style 103 gives dd/mm/yyyy; style 114 gives hh:mi:ss:mmm, and varchar(8) cuts
        /// it to hh:mi:ss.
        /// </summary>
        string qryDataExtracaosSql = "select convert(varchar,datSelecao,103) + ' ' + convert(varchar(8),datSelecao,114) from fennotra.historicoPesquisa where codPesquisa = {0} ";

        string qryDataExtracaosMy = "select date_format(datSelecao,'%d/%m/%Y %H:%i:%s') from fennotra.historicoPesquisa where codPesquisa = {0} ";

        string qryDataExtracaosPgSql = "select to_char(datSelecao,'dd/mm/yyyy hh24:mi:ss') from fennotra.historicoPesquisa where codPesquisa = {0} ";

        string qryLimparResumoAjusteWRK = "delete from  ##ResumoAjuste ";

        string qryLimparResumoSelecaoWRK = "delete from  ##ResumoSelecao ";

        string qryLimparElementosSelecaoWRK = "delete from  ##ElementosSelecao ";

        string qryLimparElementosPesquisaWRK = "delete from  ##ElementosPesquisa ";

        string qryLimparTrabalhoWRK = "delete from ##Trabalho";

        string qryLimparElementosSelecaoAtributoWRK = "delete from ##ElementosSelecao where codAtributo = {0} ";

        string qryLimparCodigoSelecionadoWRK = "delete from ##CodigoSelecionado ";

        string qryLimparCodigoAnalisadoWRK = "delete from ##CodigoAnalisado ";

        /// <summary>
        /// Clears level {0} of the extract. {1} can take qryComplementaLimpeza, so rows whose
        /// positions are listed in ##trabalho are kept.
        /// </summary>
        string qryLimparExtratoPesquisaWRK = "delete from ##extratoPesquisa where indNivel={0} {1} ";

        string tabelasRerenciadas = "";

        /// <summary>
        /// These three hold ##extratoPesquisa column names, the same names used by the aggregate
        /// queries and the extraction insert.
        /// </summary>
        string nomeAtributoExtratoPesquisa = "codAtributo";

        string nomeColunaExtratoPesquisa = "codColuna";

        string nomeLinhaExtratoPesquisa = "codLinha";

        string restricoes = "";

        string atributosReferenciados = "";
        
        string filtroTemaHipertema = "";

        /// <summary>
        /// When placed in {1} of qryLimparExtratoPesquisaWRK, this restricts the delete to
        /// positions not listed in ##trabalho.
        /// </summary>
        string qryComplementaLimpeza = "and indPosicao not in (select chave from ##trabalho)";

        string qryLimparExtratoCadastroWRK = "delete from ##ExtratoCadastro ";

        /// <summary>
        /// Null until assigned; code that reads these tables must handle the unset case.
        /// </summary>
        DataTable trabalhoTB = null;

        string codAtributoColuna = "";

        string codAtributoLinha = "";

        string nomeArquivoExtracao = "";

        int numLinha = 0;

        /// <summary>
        /// The four result tables below also start null and stay so until a query result is stored
        /// in them.
        /// </summary>
        DataTable valores = null;

        DataTable geral = null;

        DataTable linhaTotal = null;

        DataTable colunaTotal = null;

        /// <summary>
        /// These lists start empty instead of null, so items can be added without creating the list
        /// first.
        /// </summary>
        List<clUsoGeral.ComboItem> cbAtributo = new List<clUsoGeral.ComboItem>();

        bool dtgvalores = true;

        bool iniciado = false;

        string atributoMetrica = "";

        /// <summary>
        /// Names match the aggregate column aliases Elementos, Soma, Media, Minimo and Maximo. Soma
        /// sits at both index 1 and index 5, so looking up either index selects the same column.
        /// </summary>
        string[] quadros = { "Elementos", "Soma", "Media", "Minimo", "Maximo", "Soma" };

        List<clUsoGeral.EstruturaTemas> hiper = new List<clUsoGeral.EstruturaTemas>();

        List<short> cadeiaTemas = new List<short>();

        List<string> atributosCadeia = new List<string>();

        string conexao = "";

        /// <summary>
        /// Fills ##ExtratoPesquisa from the subquery {7} aliased x. {0} is the element column: it
        /// orders ROW_NUMBER and supplies codElemento. {1} to {4} are the attribute, line, column
        /// and value columns of x, and {5} and {6} are the level and selection flag. Rows sorted by
        /// element receive indPosicao 1, 2, 3 and so on, the positions that ##trabalho later
        /// stores.
        /// </summary>
        string fmtExtracaoDemo = "Insert into ##ExtratoPesquisa (indPosicao, codElemento, codAtributo, codLinha, codColuna, valor, indNivel, indSelecionado) " +
                         "select ROW_NUMBER() OVER (ORDER BY {0}),x.{0},x.{1},x.{2},x.{3},x.{4},{5},{6} from ({7}) x";

        /// <summary>
        /// Same as above except that {4} is not prefixed with x., so the value can be any
        /// expression or literal rather than a column of the subquery.
        /// </summary>
        string fmtExtracaoDemoMetrica = "Insert into ##ExtratoPesquisa (indPosicao, codElemento, codAtributo, codLinha, codColuna, valor, indNivel, indSelecionado) " +
                         "select ROW_NUMBER() OVER (ORDER BY {0}),x.{0},x.{1},x.{2},x.{3},{4},{5},{6} from ({7}) x";

        /// <summary>
        /// Builds a column alias from a table number and column, e.g. 2 and NOME give TB2_NOME.
        /// </summary>
        string fmtAlias = "TB{0}_{1}";

        /// <summary>
        /// The trailing space lets the result be followed directly by further SQL text.
        /// </summary>
        string fmtColuna = "TB{0}.{1} ";

        /// <summary>
        /// Qualifies and aliases in one step: 2 and NOME give "TB2.NOME AS TB2_NOME".
        /// </summary>
        string fmtColunaAlias = "TB{0}.{1} AS TB{0}_{1}";

        /// <summary>
        /// {1} is any expression, aliased with table number {0} and name {2}.
        /// </summary>
        string fmtColunaFiltroAlias = "{1} AS TB{0}_{2}";

        /// <summary>
        /// Only the alias part, to append after a range expression. The final F keeps it apart from
        /// the plain metric alias TB{0}_{1}.
        /// </summary>
        string fmtColunaFaixaMetricaAlias = " AS TB{0}_{1}F";

        /// <summary>
        /// Coalescing to 0 makes null values count as zero in the aggregates. For values 4, null
        /// and 2, Soma is 6 and Media is 2 rather than 3.
        /// </summary>
        string fmtColunaMetrica = "coalesce(TB{0}.{1},0) ";

        string fmtColunaMetricaAlias = "coalesce(TB{0}.{1},0) AS TB{0}_{1}";

        string colunaSelecionada = "";

        string elementoSelecionado = "";

        string aliasElementoSelecionado = "";

        /// <summary>
        /// Eight pipe-separated fields per line; the Sql form ends lines with \n and the My form
        /// with \r\n.
        /// </summary>
        string fmtExtracaoSql = "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}\n";

        string fmtExtracaoMy = "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}\r\n";

        /// <summary>
        /// Builds a path with two leading forward slashes, e.g. "srv" and "arq.txt" give
        /// "//srv/arq.txt".
        /// </summary>
        string fmtCaminho = "//{0}/{1}";

        /// <summary>
        /// Five-field code lines and one-field work lines below follow the same \n versus \r\n
        /// split between the Sql and My forms.
        /// </summary>
        string fmtExtracaoCodigoSql = "{0}|{1}|{2}|{3}|{4}\n";

        string fmtExtracaoCodigoMy = "{0}|{1}|{2}|{3}|{4}\r\n";

        string fmtExtracaoTrabalhoSql = "{0}\n";

        string fmtExtracaoTrabalhoMy = "{0}\r\n";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Field initializers run before this body, so every template and list above already exists
        /// when InitializeComponent builds the controls.
        /// </summary>
        public fmResumoPesquisa()
        {
            InitializeComponent();
        }
    }
}
