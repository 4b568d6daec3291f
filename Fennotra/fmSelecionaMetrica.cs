/*
 * Lets the user split one numeric attribute's values into ranges, count and tick the elements in
 * each range, and save that choice into shared work tables. On load it reads the attribute's
 * column and the element key column from metadata and builds the restricted FROM text. It then
 * either counts records for a new analysis or reloads a saved summary for review. A new analysis
 * runs Faixas (empty range rows), Filtrar (copy matching rows into ##ElementosSelecao and write
 * counted ranges plus a total row to ##ResumoSelecao), Analisar (store checkbox choices) and
 * Salvar (mark elements and intersect with other attributes). Column texts, operators, whereLimite
 * and proximoJoin live in form fields that later handlers reuse.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;
using System.Linq;
using FenraTec;

namespace Fennotra
{
    public class fmSelecionaMetrica : System.Windows.Forms.Form
    {
        #region "Variáveis de Trabalho do Form"

        /// <summary>
        /// Grid and chart panel widths, computed as a percentage (clUsoGeral.fatorGrid) of the form
        /// width and the remainder.
        /// </summary>
        private int panCentralLarg = 0;
        private int panChartLarg = 0;

        /// <summary>
        /// SQL condition on colNome built by btnRegistros_Click from the chosen operators and
        /// limits. baixarRegistrosFaixa appends it to the copy query, so it is only current after
        /// Registros has run.
        /// </summary>
        private string whereLimite = "";
        /// <summary>
        /// Operators set by determinarOperacao. An empty string means that side is "N/A" and the
        /// condition uses only the other side.
        /// </summary>
        private string wOp1 = ""; private string wOp2 = ""; //valores maximo e minimo
        private string descricao = ""; //Acima, Abaixo, Entre
        /// <summary>
        /// "AND" when the lower operator is &gt;= or &gt; (inside a range), "OR" when it is &lt;=
        /// or &lt; (outside a range), and empty when one side is N/A.
        /// </summary>
        private string logica = ""; //OR AND
        /// <summary>
        /// Read only by btnAnalise_Click to decide whether each range's checkbox is written back.
        /// It starts true and this form never reassigns it.
        /// </summary>
        private bool novaPesquisa = true; //se esta pesquisando pela 1a vez
        /// <summary>
        /// True when load found summary rows for the attribute. Retornar then closes without
        /// clearing, and Analisar only redraws the chart.
        /// </summary>
        private bool revisao = false;
        /// <summary>
        /// colNome is "TB&lt;table code&gt;.&lt;column&gt; " built with fmtColuna and used as the
        /// measured value column in every count and copy query.
        /// </summary>
        private string colNome = "", colAlias = "", codTabela = "", codServidor = "", codColNome = "";
        /// <summary>
        /// Element key column in the same "TB&lt;table&gt;.&lt;column&gt; " form, read from the
        /// attribute of class 1 linked to the current theme.
        /// </summary>
        private string colElemento = "";
        /// <summary>
        /// conexao and servidor are copied from the projection context on load and written into the
        /// total row so the copy SQL can be rerun later.
        /// </summary>
        private string indListaFiltro = "", conexao = "", servidor = "";
        /// <summary>
        /// Result of clUsoGeral.fnProdutoResolve on the projection connection. When true, queries
        /// go through the default interface with a direct subquery on the base search. When false,
        /// they run on the projection product and connection, and fetched rows are inserted into
        /// the work table one statement at a time.
        /// </summary>
        private bool produtoBDResolve;
        /// <summary>
        /// Backing field of retornoSalvo. It is set true after a committed save and false when
        /// Retornar clears the work tables.
        /// </summary>
        private bool retorno = false;
        /// <summary>
        /// Element keys of the base search. They are loaded only on the non-resolving path when
        /// PesquisaBase is not "0" and are passed along with queries that reference
        /// ##ElementosPesquisa.
        /// </summary>
        private DataTable baseTB = null;
        /// <summary>
        /// FROM text (projection table plus attribute restrictions) returned by
        /// tabelaComRestricoes. It is set once during load.
        /// </summary>
        private string tabelaTema = "";

        /// <summary>
        /// The element-copy SQL after clUsoGeral.bdTempNames, stored in the total row's txtSql
        /// column.
        /// </summary>
        private string txtSqlBaixa = "";

        /// <summary>
        /// Either " where " or " and ", chosen so the next condition appended after tabelaTema is
        /// syntactically correct.
        /// </summary>
        private string proximoJoin = "";

        #endregion

        #region "constantes" - Aqui devem estar todas as constantes do fmSelecionaMetrica
        /// <summary>
        /// The indTipo 0 row is the total row. Review mode reads it back to restore the operators,
        /// limits and record count.
        /// </summary>
        string qryDadosAnalise = "select * from ##ResumoSelecao where indTipo = 0 and codAtributo = {0} ";
        /// <summary>
        /// Number of range rows (indTipo 1) of the attribute, shown as the range count when
        /// reviewing.
        /// </summary>
        string qryNumeroFaixas = "Select count(*) from ##ResumoSelecao where indTipo = 1 and codAtributo = {0} ";
        //Marcar os codigos de faixas conforme a selecao do usuario
        string qryMarcarGruposSelecionadosCodigoResumo = "Update ##ResumoSelecao set indGrupoSelecionado = {1} where codAtributo = {0} and codigo = '{2}' ";
        /// <summary>
        /// Delete helpers keyed by attribute and range code. The code is quoted because codigo is a
        /// text column.
        /// </summary>
        string qryExcluirCodigoResumo = "delete from ##ResumoSelecao where codAtributo = {0} and codigo = '{1}' and indTipo = 1 ";
        string qryExcluirElementosSelecao = "delete from ##ElementosSelecao where codAtributo = {0} and codigo = '{1}' ";
        string qryExcluirCodigoSelecionado = "delete from ##CodigoAnalisado where codigo = '{0}' ";
        /// <summary>
        /// Aliases match the grid columns' DataPropertyName. Ordering by indTipo puts the total row
        /// (0) first and the ranges after it in code order, which is why btnFiltrar_Click reads
        /// range i from grid row i + 1.
        /// </summary>
        string qryPreencherGrid = @"Select indGrupoSelecionado AS chbSelecionar, codigo AS txtCodigo, Operador1, valor1, operador2, valor2, qtdRegistros AS numRegistros, qtdElementos AS numElementos, qtdRegistrosSelecionados AS numRegistrosRef, qtdElementosSelecionados AS numElementosRef, descricao AS descricaoCod, indTipo AS indTotal from ##ResumoSelecao where codAtributo = {0} order by indTipo, codigo";
        //100% sql
        string qryObterParametrosMetricaSql = @"Select max(GE.valor) AS maximo, min(GE.valor)AS minimo, coalesce(sum(GE.qtdRegistros), 0) AS numRegistros, coalesce(count(distinct GE.codElemento), 0) AS numElementos," +
                                                   @"coalesce(sum(GE.qtdRegistros * GE.indRegistroSelecionado), 0) AS numRegistrosRef," +
                                                   @"coalesce((select count(distinct codElemento) from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1), 0) AS numElementosRef, 1 AS indTotal from ##ElementosSelecao GE " + 
                                                   "Inner join ##ElementosSelecao PA on GE.codAtributo = PA.codAtributo and PA.indRegistroSelecionado = 1 " +
                                                   "and PA.codElemento = GE.codElemento where GE.codAtributo = {0} group by GE.codAtributo ";
        /// <summary>
        /// MySQL text of the same totals, chosen by the qryObterParametrosMetrica property.
        /// </summary>
        string qryObterParametrosMetricaMy = "Select max(GE.valor) AS maximo, min(GE.valor)AS minimo, coalesce(sum(GE.qtdRegistros), 0) AS numRegistros, coalesce(count(distinct GE.codElemento), 0) AS numElementos," +
                                                   "coalesce(sum(GE.qtdRegistros * GE.indRegistroSelecionado), 0) AS numRegistrosRef," +
                                                   @"coalesce((select count(distinct codElemento) where codAtributo = {0} and indRegistroSelecionado = 1), 0) AS numElementosRef, 1 AS indTotal from ##ElementosSelecao GE " +
                                                   "where GE.codAtributo = {0} group by GE.codAtributo ";
        /// <summary>
        /// Same totals as the plain version, further limited to element keys that also appear under
        /// codAtributo 0.
        /// </summary>
        string qryObterParametrosMetricaComBaseSql = @"Select max(GE.valor) AS maximo, min(GE.valor)AS minimo, coalesce(sum(GE.qtdRegistros), 0) AS numRegistros, coalesce(count(distinct GE.codElemento), 0) AS numElementos," +
                                         @"coalesce(sum(GE.qtdRegistros * GE.indRegistroSelecionado), 0) AS numRegistrosRef," +
                                         @"coalesce((select count(distinct codElemento) from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1), 0) AS numElementosRef, 1 AS indTotal from ##ElementosSelecao GE " +
                                         "Inner join ##ElementosSelecao PA on GE.codAtributo = PA.codAtributo and PA.indRegistroSelecionado = 1 " +
                                         @"and PA.codElemento = GE.codElemento where GE.codAtributo = {0} and GE.codElemento in (select codElemento from ##elementosSelecao where codAtributo = 0 ) group by GE.codAtributo ";
        string qryObterParametrosMetricaComBaseMy = "Select max(GE.valor) AS maximo, min(GE.valor)AS minimo, coalesce(sum(GE.qtdRegistros), 0) AS numRegistros, coalesce(count(distinct GE.codElemento), 0) AS numElementos," +
                                       "coalesce(sum(GE.qtdRegistros * GE.indRegistroSelecionado), 0) AS numRegistrosRef," +
                                       @"coalesce((select count(distinct codElemento) where codAtributo = {0} and indRegistroSelecionado = 1), 0) AS numElementosRef, 1 AS indTotal from ##ElementosSelecao GE " +
                                       "where GE.codAtributo = {0} and GE.codElemento in (select codElemento from ##elementosSelecao where codAtributo = 0 ) group by GE.codAtributo ";
        /// <summary>
        /// Writes a range's checkbox value {0} and its readable condition {3} onto the range row
        /// {1} of attribute {2}. Only indTipo 1 rows are touched, so the total row keeps its
        /// description.
        /// </summary>
        string qryMarcarGruposSelecionadosCodigoDetalhe = "update ##ResumoSelecao set indGrupoSelecionado = {0}, descricao = '{3}' where codigo = '{1}' and codAtributo = {2} and indTipo = 1 ";
        /// <summary>
        /// Pushes a range's checkbox value onto every element row that carries the same range code.
        /// </summary>
        string qryMarcarElementosSelecaoCodigo = "update ##ElementosSelecao set indRegistroSelecionado = {0} where codigo = '{1}' and codAtributo = {2} ";
        /// <summary>
        /// Copies each range's indGrupoSelecionado onto its element rows for every attribute above
        /// 0. The SQL Server, Oracle MERGE, MySQL and PostgreSQL texts that follow do the same in
        /// each dialect, and qryMarcarElementosGrupoSelecionado picks one.
        /// </summary>
        string qryAtualizaIndicadorSelecaoSql = @"update ES set ES.indRegistroSelecionado = RS.indGrupoSelecionado from ##ElementosSelecao ES inner join ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        string qryAtualizaIndicadorSelecaoOra = @"merge into ##ElementosSelecao ES using ##ResumoSelecao RS on (ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ) when matched then update set Es.indRegistroSelecionado = rs.indGrupoSelecionado ";
        string qryAtualizaIndicadorSelecaoMy = "update fennotra.##ElementosSelecao ES inner join fennotra.##ResumoSelecao RS  on ES.codAtributo = RS.codAtributo set ES.indRegistroSelecionado = RS.indGrupoSelecionado where RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        string qryAtualizaIndicadorSelecaoPgSql = @"update ##ElementosSelecao ES set indRegistroSelecionado = RS.indGrupoSelecionado from ##ResumoSelecao RS where ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// Unmarks element rows of all attributes whose key is no longer in ##ElementosPesquisa.
        /// The PostgreSQL text expresses the difference with EXCEPT instead of NOT IN.
        /// </summary>
        string qryRetirarElementosInexistentesPgSql = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento in (select distinct codElemento from ##ElementosSelecao except select codElemento from ##ElementosPesquisa) ";
        string qryRetirarElementosInexistentesPadrao = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento not in (select codElemento from ##ElementosPesquisa) ";
        /// <summary>
        /// Resets every element row of attribute {0} to flag {1} and a blank code, so the range
        /// updates that follow can re-tag only the rows they match.
        /// </summary>
        string qryMarcarElementosSelecao = "update ##ElementosSelecao set indRegistroSelecionado = {1}, codigo = ' ' where codAtributo = {0} ";
        /// <summary>
        /// Tags the rows matching criterion {1} with the range number padded to three digits, so
        /// range 7 becomes '007'. {2} receives a single space and {3} the attribute. A row matching
        /// two criteria keeps the code of the later update.
        /// </summary>
        string qryAtualizaElementosPorFaixa = "Update ##ElementosSelecao set indRegistroSelecionado = 1, codigo = '{0:000}' where codAtributo = {3} and {1} {2} ";
        /// <summary>
        /// MySQL variant of the per-range counts, chosen through
        /// qryContaElementosRegistrosPorFaixa.
        /// </summary>
        string qryContaElementosRegistrosPorFaixaMy = @"select ifNull(sum(qtdRegistros), 0) AS qtdRegistros, ifNull(count(distinct codElemento),0) AS qtdElementos," +
                                                           @" ifNull(sum(qtdRegistros * indRegistroSelecionado), 0) AS qtdRegistrosSel, (select count(distinct codElemento)" +
                                                           @"  where codAtributo = {0} and indRegistroSelecionado = 1 and {1}) AS qtdElementosSel from ##ElementosSelecao ES " +
                                                           "Where ES.codAtributo = {0} and {1} group by ES.codAtributo,ES.Codigo";
        /// <summary>
        /// Counts records, distinct elements and their selected parts for rows matching criterion
        /// {1}, grouped by range code. When no element row matches, the query returns no row, and
        /// btnFiltrar_Click then writes an empty range.
        /// </summary>
        string qryContaElementosRegistrosPorFaixaSql = @"select coalesce(sum(qtdRegistros), 0) AS qtdRegistros, coalesce(count(distinct codElemento),0) AS qtdElementos," +
                                                           @" coalesce(sum(qtdRegistros * indRegistroSelecionado), 0) AS qtdRegistrosSel, (select count(distinct codElemento)" +
                                                           @" from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1 and {1}) AS qtdElementosSel from ##ElementosSelecao ES " +
                                                           "Where ES.codAtributo = {0} and {1}  group by ES.codAtributo,ES.Codigo";
        /// <summary>
        /// Totals for the whole user criterion without grouping, so it returns exactly one
        /// aggregate row. Here qtdElementosSel is the same distinct count as qtdElementos.
        /// </summary>
        string qryContaElementosRegistros = @"select coalesce(sum(qtdRegistros), 0) AS qtdRegistros, coalesce(count(distinct codElemento),0) AS qtdElementos," +
                                                           @" coalesce(sum(qtdRegistros * indRegistroSelecionado), 0) AS qtdRegistrosSel, coalesce(count(distinct codElemento),0) AS qtdElementosSel from ##ElementosSelecao ES " +
                                                           "Where ES.codAtributo = {0} and {1}";
        /// <summary>
        /// Inserts a selected range row (indTipo 1, flag 1) with code {6:000}, operators and
        /// limits, the four counts {7}-{10}, and in {11} the range's update command with quotes
        /// already doubled.
        /// </summary>
        string qryCriaFaixaParametrizadaComElementos = "insert into ##ResumoSelecao (indTipo,codAtributo, indGrupoSelecionado, " +
                                                     @"codigo , descricao , qtdRegistros , qtdElementos , qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao," +
                                                     @"  Operador1, valor1, operador2, valor2, txtSQL) " +
                                                       @"Values (1, {0},1 , '{6:000}', '{1}', {7}, {8}, {9}, {10}, 0, '{2}', {3}, '{4}', {5}, '{11}' )";
        /// <summary>
        /// Same insert for a range without elements. The single argument {7} fills all four counts.
        /// </summary>
        string qryCriaFaixaParametrizadaVazia = "insert into ##ResumoSelecao (indTipo,codAtributo, indGrupoSelecionado, codigo , descricao , qtdRegistros , qtdElementos , qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao," +
                                                 " Operador1, valor1, operador2, valor2, txtSQL) Values (1, {0},1 , '{6:000}', '{1}', {7}, {7}, {7}, {7}, 0, '{2}', {3}, '{4}', {5}, '{8}' )";
        /// <summary>
        /// Inserts the total row (indTipo 0, blank code). Its description reads "Total: " + theme +
        /// optional ".hyper theme" + "." + attribute, for example "Total: Vendas.Idade" when there
        /// is no hyper theme. It also stores the copy SQL, server, connection and product code.
        /// </summary>
        string qryCriarLinhaTotal = "insert into ##ResumoSelecao (indTipo,codAtributo, indGrupoSelecionado, codigo , descricao , qtdRegistros , qtdElementos , qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, " +
                                      "Operador1, valor1, operador2, valor2, txtSql, txtServidor, txtStringConexao, codProdutoBD) Values (0, {0}, 1 , '{6}', 'Total: {12}{11}.{1}', {7}, {8}, {9}, {10}, 1, '{2}', {3}, '{4}', {5}, " +
                                      "'{13}','{14}','{15}',{16} )";
        /// <summary>
        /// Physical table code, column name, column code and alias of the attribute, limited to an
        /// active attribute and an active column.
        /// </summary>
        string qryTabelaFisicaTema = "select CO.codTabelaBD, CO.txtNome, CO.codColunaTabela, AT.txtNome txtAlias, co.tamMaximo, indListaFiltro from fennotra.Atributo AT inner join fennotra.ColunaTabela CO " +
                                       "on AT.codColunaTabela = CO.codColunaTabela where AT.indSituacao = 1 and CO.indSituacao = 1 and AT.codAtributo = {0} ";
        /// <summary>
        /// Column of the attribute of class {1} and element type {2} linked to theme {0}. Load
        /// passes class 1 and uses only the first row.
        /// </summary>
        string qryObterColunaElemento = "select CO.txtNome, CO.codTabelaBD from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela " +
                                    "inner join  fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo and TA.codTema = {0} where AT.indClasse = {1} and AT.codTipoElemento = {2} and CO.indSituacao = 1 and AT.indSituacao = 1 and TA.indSituacao = 1 ";
        //Quando nao ha base de pesquisa, esse comando supõe que todos os campos pertencem a uma mesma tabela física!!!!
        string qryCriarElementosSelecaoNãoBase = "insert into ##ElementosSelecao (codAtributo,indRegistroSelecionado,qtdRegistros,codigo,valor,codElemento) select {0}, 1, 1, ' ', {1}, {2} from {3} {4}  ";
        /// <summary>
        /// Variant for a base search. {6} is proximoJoin before the key test, and {5} adds " and "
        /// plus whereLimite.
        /// </summary>
        string qryCriarElementosSelecaoComBase = "insert into ##ElementosSelecao (codAtributo,indRegistroSelecionado,qtdRegistros,codigo,valor,codElemento) select {0}, 1, 1, ' ', {1}, {2} " +
                                             "from {3} {6} {2} in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {4}) {5} ";
        /// <summary>
        /// SELECT-only forms run on the projection connection. Their rows are then inserted into
        /// ##ElementosSelecao through clUsoGeral.fnCriaElementosSelecaoTmp. {5} in the base form is
        /// the temporary table suffix from bdServidorTabelaTemp.
        /// </summary>
        string qryCriarElementosSelecaoNãoBaseP1 = "select {0}, 1, 1, ' ', {1}, {2} from {3} {4} ";
        string qryCriarElementosSelecaoComBaseP1 = "select {0}, 1, 1, ' ', {1}, {2} from {3} {6} {2} in (select codElemento from ##ElementosPesquisa{5}) and {4} ";
        /// <summary>
        /// Single-row insert with literal values, with code and key quoted as text.
        /// </summary>
        string qryCriarElementosSelecaoImportar = "insert into ##ElementosSelecao (codAtributo, indRegistroSelecionado, qtdRegistros, codigo, valor, codElemento) values " +
                                                             "({0},{1},{2},'{3}',{4},'{5}') ";
        /// <summary>
        /// Range-tagged copy forms. They write the padded range code {5:000} instead of a blank
        /// code, with or without the base search filter {6}.
        /// </summary>
        string qryCriarElementosFaixaSelecaoNãoBase = "insert into ##ElementosSelecao (codAtributo,indRegistroSelecionado, qtdRegistros,codigo,valor,codElemento) select {0}, " +
                                                     "1, 1, '{5:000}', {1}, {2} from {3} where {4}  ";
        string qryCriarElementosFaixaSelecaoComBase = "insert into ##ElementosSelecao (codAtributo,indRegistroSelecionado, qtdRegistros,codigo,valor,codElemento) select {0}, 1, 1, '{5:000}', {1}, {2} from {3} where " +
                                                 "{4} and {2} in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {6}) ";
        /// <summary>
        /// Server of the active theme object of the current collection.
        /// </summary>
        string qryObterServidorObjetoAcervo = "Select codServidor from fennotra.AcervoObjeto where indTipoObjeto = {0} and codTema = {1} and indSituacao = 1 and codAcervo = {2} ";
        /// <summary>
        /// Element keys of one saved search, loaded into baseTB.
        /// </summary>
        string qryPesquisaBase = "select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// Record count with the maximum and minimum of column {0}. Callers append proximoJoin and
        /// whereLimite to count only the chosen interval.
        /// </summary>
        string qryContaRegistrosSemBase = "select count(*) registros,max({0}) maximo, min({0}) minimo from {1} ";
        /// <summary>
        /// Base search form. {4} is proximoJoin placed before the key subquery, so callers append
        /// further conditions with " and ".
        /// </summary>
        string qryContaRegistrosComBase = "select count(*) registros,max({0}) maximo, min({0}) minimo from {1} {4} {2} in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {3}) ";
        string qryContaRegistrosComBaseP1 = "select count(*) registros,max({0}) maximo, min({0}) minimo from {1} {4} {2} in (select codElemento from ##ElementosPesquisa{3}) ";
        //criada para guardar a selecao anterior
        string qryCopiaElementosSelecaoMy = "insert into ##elementosSelecao2 select * from ##ElementosSelecao";
        string qryContaTrabalho = "select count(*) from ##trabalho ";
        /// <summary>
        /// Unmarks rows of one attribute and range code whose key is absent from ##trabalho.
        /// </summary>
        string qryAtualizarElementosselecionados = "update ##elementosSelecao set indRegistroSelecionado = 0 where codElemento not in (select chave from ##trabalho) and codAtributo = {0} and codigo = '{1}' ";
        /// <summary>
        /// Cleanup statements. Those with {0} remove only the current attribute's rows, and the
        /// rest empty the whole table.
        /// </summary>
        string qryLimparCodigoSelecionadoWRK = "delete from  ##CodigoAnalisado ";
        string qryLimparResumoAjusteAtributoWRK = "delete from ##ResumoAjuste where codAtributo = {0} ";
        string qryLimparResumoSelecaoAtributoWRK = "delete from ##ResumoSelecao where codAtributo = {0} ";
        string qryLimparElementosSelecaoAtributoWRK = "delete from ##ElementosSelecao where codAtributo = {0} ";
        string qryLimparElementosPesquisaWRK = "delete from  ##ElementosPesquisa ";
        string qryContaElementosPesquisaWRK = "Select count(*) from ##ElementosPesquisa  where codElemento !=' ' ";
        string qryContaResumoSelecaoAtributoWRK = "select count(*) from ##ResumoSelecao where codAtributo = {0} ";
        string qryContaElementosSelecaoAtributoWRK = "select count(*) from ##ElementosSelecao where codAtributo = {0} ";
        string qryLimpaElementosSelecao2 = "delete from  ##ElementosSelecao2";
        string qryLimparTrabalho = "delete from ##trabalho ";
        /// <summary>
        /// Fills ##trabalho with the distinct elements selected under any other attribute.
        /// </summary>
        string qryCriarElementosSelecionados = "insert into ##trabalho select distinct codElemento from ##elementosSelecao where codAtributo != {0} and indRegistroselecionado = 1 ";



        /// <summary>
        /// Qualified column text with a trailing space. Table 12 and column "valor" give
        /// "TB12.valor ", and the trailing space keeps concatenated SQL words apart.
        /// </summary>
        string fmtColuna = "TB{0}.{1} ";

        /// <summary>
        /// Totals query for the configured database. MySQL gets its own text and every other server
        /// gets the SQL Server text.
        /// </summary>
        private string qryObterParametrosMetrica
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryObterParametrosMetricaMy;
                else return qryObterParametrosMetricaSql;
            }
        }

        private string qryObterParametrosMetricaComBase
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryObterParametrosMetricaComBaseMy;
                else return qryObterParametrosMetricaComBaseSql;
            }
        }

        /// <summary>
        /// Selects the dialect for copying range flags to elements. Oracle, SQL Server and
        /// PostgreSQL have their own text, and anything else gets the MySQL form.
        /// </summary>
        public string qryMarcarElementosGrupoSelecionado
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryAtualizaIndicadorSelecaoOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryAtualizaIndicadorSelecaoSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryAtualizaIndicadorSelecaoPgSql;
                else return qryAtualizaIndicadorSelecaoMy;
            }
        }

        /// <summary>
        /// PostgreSQL gets the EXCEPT form. All other servers use NOT IN.
        /// </summary>
        private string qryRetirarElementosInexistentes
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryRetirarElementosInexistentesPgSql;
                else return qryRetirarElementosInexistentesPadrao;
            }
        }

        /// <summary>
        /// MySQL uses the ifNull text. All others use the coalesce text.
        /// </summary>
        private string qryContaElementosRegistrosPorFaixa
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryContaElementosRegistrosPorFaixaMy;
                else return qryContaElementosRegistrosPorFaixaSql;
            }
        }
        #endregion

        #region "componentes do Designer"

        private Button btnNova;
        private TableLayoutPanel tblControles;
        private Button btnFiltrar;
        private TextBox txtMinimo;
        private Button btnSalvar;
        private Button btnTodos;
        private Button btnAnalise;
        private CheckBox chbRefinada;
        private TableLayoutPanel tblSuperior;
        private Label labFuncionalidade;
        private ComboBox cboChart;
        private TextBox txtMaximo;
        private ComboBox cboInicial;
        private ComboBox cboFinal;
        private Button btnRetornar;
        private Panel panCentral;
        private DataGridView dtgMetrica;
        private Panel panChart;
        private TextBox txtRegistros;
        private Button btnRegistros;
        private Button btnFaixas;
        private TextBox txtFaixas;
        private Button btnImprimir;
        private Chart crtMetrica;
        /// <summary>
        /// The checkbox column stores the strings "1" and "0" (TrueValue and FalseValue). The
        /// hidden indTotal column is "0" on the total row and "1" on range rows, and the handlers
        /// compare these as strings.
        /// </summary>
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtCodigo;
        private DataGridViewTextBoxColumn operador1;
        private DataGridViewTextBoxColumn Valor1;
        private DataGridViewTextBoxColumn Operador2;
        private DataGridViewTextBoxColumn Valor2;
        private DataGridViewTextBoxColumn numRegistros;
        private DataGridViewTextBoxColumn numElementos;
        private DataGridViewTextBoxColumn numRegistrosRef;
        private DataGridViewTextBoxColumn numElementosRef;
        private DataGridViewTextBoxColumn DescricaoCod;
        private DataGridViewTextBoxColumn indTotal;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Componentes do Designer"

        /// <summary>
        /// Only builds the controls. Database reads and the choice between a new analysis and a
        /// review happen in fmSelecionaMetrica_Load.
        /// </summary>
        public fmSelecionaMetrica()
        {
            InitializeComponent();
        }

        #endregion

        #region "Métodos Internos"


        /// <summary>
        /// Builds the FROM text for every count and copy query and sets proximoJoin as a side
        /// effect. A case-insensitive search for " WHERE " decides whether restrictions from
        /// geraRestricoesAtributos are joined with " and " or start a new " Where ".
        /// </summary>
        string tabelaComRestricoes()
        {
            string str= clUsoGeral.geraRestricoesAtributos(clUsoGeral.contexto.ProdutoBDTabelaProjecao, clUsoGeral.contexto.Atributo);

            // With no restrictions the projection text is returned as is. "T1 where x=1" then
            // gives proximoJoin " and ", and plain "T1" gives " where ".
            proximoJoin = clUsoGeral.contexto.TabelaProjecao.ToUpper().Contains(" WHERE ") ? " and " : " where ";
            if (str == "") return clUsoGeral.contexto.TabelaProjecao;

            // Once restrictions are appended a WHERE clause always exists. For example "T1" plus
            // restriction "r" returns "T1 Where r", so the next condition needs " and ".
            proximoJoin = " and ";
            if (clUsoGeral.contexto.TabelaProjecao.ToUpper().Contains(" WHERE "))
                return clUsoGeral.contexto.TabelaProjecao + " and " + str;

            return clUsoGeral.contexto.TabelaProjecao + " Where " + str;
            
        }
        /// <summary>
        /// Column suffix used by desenhaChart. "Ref" reads numElementosRef (selected elements) and
        /// an empty suffix reads numElementos.
        /// </summary>
        public string refina
        {
            get { if (chbRefinada.Checked) return "Ref"; else return ""; }
        }

        /// <summary>
        /// Attached to CellClick. Only clicks on the checkbox column are handled, through
        /// clUsoGeral.usrClickGrid. Afterwards the total row is located so that it cannot be left
        /// unchecked.
        /// </summary>
        private void dtgMetrica_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //Se o elemento esta sendo selecionado ou nao
            if (e.ColumnIndex == dtgMetrica.Columns["chbSelecionar"].Index)
            {
                clUsoGeral.usrClickGrid(dtgMetrica, e, "chbSelecionar");
            }
            else return;

            // k stops at the first row whose indTotal is "0". If there is no such row, k equals
            // RowCount and the handler ends.
            int k = 0;
            for (k = 0; k < dtgMetrica.RowCount; k++)
            {
                if (dtgMetrica.Rows[k].Cells["indTotal"].Value.ToString() == "0")
                {
                    break;
                }
            }
            if (dtgMetrica.RowCount == k) return;


            // A click on the total row puts its value back to "1". Any other toggle redraws the
            // chart from the new checkbox state.
            if (e.RowIndex == k)
            {
                dtgMetrica.Rows[k].Cells["chbSelecionar"].Value = "1";
            }
            else
                desenhaChart();
        }

        private void fmSelecionaMetrica_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ignored until Salvar is enabled, which happens after analysis or in review. Checked
        /// shows the selected-count columns (Ref) and hides the raw counts, and unchecked does the
        /// opposite. The chart is then redrawn with the matching suffix.
        /// </summary>
        private void chbRefinada_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnSalvar.Enabled) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, chbRefinada.Text);
            dtgMetrica.Columns["numRegistros"].Visible = !chbRefinada.Checked;
            dtgMetrica.Columns["numElementos"].Visible = dtgMetrica.Columns["numRegistros"].Visible;
            dtgMetrica.Columns["numRegistrosRef"].Visible = !dtgMetrica.Columns["numRegistros"].Visible;
            dtgMetrica.Columns["numElementosRef"].Visible = !dtgMetrica.Columns["numRegistros"].Visible;
            dtgMetrica.Refresh();
            desenhaChart();
        }

        /// <summary>
        /// Validates the inputs, derives the operators, builds whereLimite and shows how many
        /// source records satisfy it. btnFiltrar.Enabled holds the validation result and is then
        /// switched off. Only the end of btnFaixas_Click switches it back on, so ranges must be
        /// rebuilt before filtering.
        /// </summary>
        private void btnRegistros_Click(object sender, EventArgs e)
        {
            //Verificar se os campos estao preenchidos de forma correta
            btnFiltrar.Enabled = validarOperacoes();
            if (!btnFiltrar.Enabled) return;

            btnFiltrar.Enabled = false;

            // Access is logged only when the click came from this button. btnFiltrar_Click calls
            // this handler with its own button as sender.
            if (((Button)sender).Text == btnRegistros.Text) clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

                determinarOperacao();

            //Pesquisando registros
            string bd;
            // Each limit is parsed only when its side is in use. An N/A side contributes 0, which
            // is never written into the condition.
            decimal p = wOp1 != "" ? Convert.ToDecimal(txtMinimo.Text) : 0;
            decimal b = wOp2 != "" ? Convert.ToDecimal(txtMaximo.Text) : 0;

            // With wOp1 ">=", 10, logica "AND", wOp2 "<=", 20 and colNome "TB3.idade ", the
            // condition becomes "  (TB3.idade  >= 10 AND TB3.idade  <= 20 )". One-sided forms keep
            // just one comparison.
            if (wOp1 == "") whereLimite = string.Format("  ({2} {0} {1} )",
                    wOp2, b, colNome);
            else if (wOp2 == "") whereLimite = string.Format("  ({2} {0} {1} )",
                    wOp1, p, colNome);
            else whereLimite = string.Format("  ({5} {0} {1} {2} {5} {3} {4} )",
                   wOp1, p, logica, wOp2, b, colNome);

            // Decimal text from a comma-decimal culture, such as "10,5", becomes "10.5" so the
            // database reads it as a number.
            whereLimite = whereLimite.Replace(',', '.');

            DataTable d;

            // PesquisaBase "0" means the count covers the whole restricted table. Any other value
            // also requires the element key to belong to that base search.
            if (clUsoGeral.contexto.PesquisaBase == "0")
            {
                // The resolving path runs through the default interface. The other path runs on
                // the projection product and connection.
                if (produtoBDResolve)
                {
                    bd = string.Format(qryContaRegistrosSemBase, colNome, tabelaTema) + proximoJoin + whereLimite;
                    if ((d = clUsoGeral.bdInterfaceDataReader(bd)) == null) return;
                }
                else
                {
                    bd = string.Format(qryContaRegistrosSemBase, colNome, tabelaTema, colElemento)+ proximoJoin + whereLimite;
                    if ((d = clUsoGeral.bdInterfaceDataReader(clUsoGeral.contexto.ProdutoBDTabelaProjecao, bd, clUsoGeral.contexto.ConexaoTabelaProjecao)) == null) return;
                }
            }
            else
            {
                if (produtoBDResolve)
                {
                    // proximoJoin sits before the key subquery inside the template, so whereLimite
                    // is joined with " and ".
                    bd = string.Format(qryContaRegistrosComBase, new object[] {colNome, tabelaTema, colElemento,
                    clUsoGeral.contexto.PesquisaBase, proximoJoin})+ " and " + whereLimite;
                    if ((d = clUsoGeral.bdInterfaceDataReader(bd)) == null) return;
                }
                else
                {
                    // baseTB is loaded by load or Nova. Without it, the count is skipped and the
                    // box keeps its old value.
                    if (baseTB == null) return;
                    bd = string.Format(qryContaRegistrosComBaseP1, new object[]{colNome, tabelaTema, colElemento,
                        clUsoGeral.bdServidorTabelaTemp(), proximoJoin})+ " and " + whereLimite;
                    if ((d = clUsoGeral.bdInterfaceDataReader(clUsoGeral.contexto.ProdutoBDTabelaProjecao, bd, clUsoGeral.contexto.ConexaoTabelaProjecao, baseTB)) == null) return;
                }
            }
            // Only the record count is shown. The maximum and minimum of the filtered set are not
            // copied back to the limit boxes.
            txtRegistros.Text = d.Rows[0]["registros"].ToString();

        }

        /// <summary>
        /// Botao para criar nova selecao do atributo
        /// desfaz analise e zera criterios de pesquisa
        /// </summary>
        private void btnNova_Click(object sender, EventArgs e)
        {
            // Restarts the analysis of the current attribute. After confirmation it clears the
            // summary, search, adjustment, analysed-code and element work tables, recounts the
            // attribute and restores default inputs.
            clUsoGeral.mensagemAguarde();

            DataTable d = null;
            string bd = "";

            //Verificar se deseja esquecer a analise feita anteriormente
            string s = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryContaResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo));
            // Confirmation is asked only when the attribute already has summary rows. A count of
            // "0" clears without asking, and any answer other than Yes leaves everything
            // unchanged.
            if (s != "0")
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaSaida, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            
            //Limpar a tabela de resumo
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // The statements run one by one outside a transaction. A failure stops the reset at
            // that point, leaving any later tables untouched.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryLimparResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo))) return;

            //limpar tabela de elementos de pesquisa
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryLimparElementosPesquisaWRK, clUsoGeral.contexto.Atributo))) return;

            //limpar tabela de resumo de ajustes
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryLimparResumoAjusteAtributoWRK, clUsoGeral.contexto.Atributo))) return;

            //limpar tabela de codigos analisados
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionadoWRK)) return;

            //Limpar tabela de elementos de seleção
            bd = string.Format(qryLimparElementosSelecaoAtributoWRK, clUsoGeral.contexto.Atributo);
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(bd)) return;

            //Pesquisar o total de registros e elementos do Atributo
            if (FenraTec.clUsoGeral.contexto.PesquisaBase == "0")
            {
                // Same four-way count as on load. The non-resolving base-search path reloads
                // baseTB here.
                if (produtoBDResolve)
                {
                    bd = string.Format(qryContaRegistrosSemBase, colNome, tabelaTema);
                    if ((d = clUsoGeral.bdInterfaceDataReader(bd)) == null) return;
                }
                else
                {
                    bd = string.Format(qryContaRegistrosSemBase, colNome, tabelaTema, colElemento);
                    if ((d = clUsoGeral.bdInterfaceDataReader(clUsoGeral.contexto.ProdutoBDTabelaProjecao, bd, clUsoGeral.contexto.ConexaoTabelaProjecao)) == null) return;
                }
            }
            else
            {
                if (produtoBDResolve)
                {
                    bd = string.Format(qryContaRegistrosComBase, colNome, tabelaTema, colElemento,
                    clUsoGeral.contexto.PesquisaBase, proximoJoin);
                    if ((d = clUsoGeral.bdInterfaceDataReader(bd)) == null) return;
                }
                else
                {
                    baseTB = clUsoGeral.bdInterfaceDataReader(string.Format(qryPesquisaBase, clUsoGeral.contexto.PesquisaBase));
                    if (baseTB == null) return;
                    bd = string.Format(qryContaRegistrosComBaseP1, colNome, tabelaTema, colElemento,
                     clUsoGeral.bdServidorTabelaTemp(), proximoJoin);
                    if ((d = clUsoGeral.bdInterfaceDataReader(clUsoGeral.contexto.ProdutoBDTabelaProjecao, bd, clUsoGeral.contexto.ConexaoTabelaProjecao, baseTB)) == null) return;
                }
            }


            // Back to the new-analysis state: the limits come from the table's minimum and
            // maximum, 10 ranges, and operators ">=" (index 0) and "<=" (index 2), which means
            // inside the range with AND.
            revisao = false;
            txtRegistros.Text = d.Rows[0]["registros"].ToString();
            txtMinimo.Text = d.Rows[0]["minimo"].ToString();
            txtMaximo.Text = d.Rows[0]["maximo"].ToString();
            txtFaixas.Text = "10";
            txtFaixas.Enabled = true;
            cboInicial.SelectedIndex = 0;
            cboFinal.SelectedIndex = 2;

            // The grid takes the full width again, so the chart area is pushed out until Analisar
            // resizes the panels.
            panCentral.Width = this.Width;
            dtgMetrica.ScrollBars = ScrollBars.Vertical;

            //Para abrir o grid vazio
            bd = string.Format(qryPreencherGrid, clUsoGeral.contexto.Atributo);
            // Reloads the now empty summary, so the grid shows no rows.
            if (!clUsoGeral.fnCarregaGrid(dtgMetrica, bd, labFuncionalidade)) return;

            cboChart.Visible = false;
            btnAnalise.Enabled = false;
            // Re-enables the filter inputs. controleFiltro also disables Analisar and Salvar, so
            // the user must filter again.
            controleFiltro(true);
        }

        private void btnFaixas_Click(object sender, EventArgs e)
        {
            // Rebuilds the range rows without counting elements. It divides [minimum, maximum]
            // into the requested number of equal ranges and writes each one plus a zero-count
            // total row in one transaction.
            clUsoGeral.mensagemAguarde();

            if (((Button)sender).Text == btnFaixas.Text) clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            btnFiltrar.Enabled = validarOperacoes();
            if (!btnFiltrar.Enabled) return;
            decimal dValorInicial = txtMinimo.Text.Trim() == "" ? 0 : System.Convert.ToDecimal(txtMinimo.Text);
            decimal dValorFinal = txtMaximo.Text.Trim() == "" ? 0 : System.Convert.ToDecimal(txtMaximo.Text);
            string str = "";
            int iFaixas = System.Convert.ToInt32(txtFaixas.Text);
            // Range width. Minimum 0, maximum 100 and 4 ranges give 25, so the ranges are 0-25,
            // 25-50, 50-75 and 75-100.
            decimal dMax = (dValorFinal - dValorInicial) / iFaixas;

            //iniciar transacao
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

            decimal p1, p2;
            //limpar resumo da selecao do atributo
            string bd = string.Format(qryLimparResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoSelecionadoWRK)) return;

            bool selecionado = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK) == "0" ? false : true;

            determinarOperacao();
            // OR and one-sided criteria have no single interval to subdivide, so they produce one
            // range spanning the whole criterion.
            if (logica != "AND")
            {
                iFaixas = 1;
            }

            string bdCriterio;

            for (int i = 0; i < iFaixas; i++)
            {
                // The first range starts at the minimum and the last ends exactly at the maximum.
                // Middle ranges start at minimum + i × width, so rounding in the width never loses
                // the top of the interval.
                if (iFaixas == 1)
                {
                    p1 = (decimal)dValorInicial;
                    p2 = (decimal)dValorFinal;
                }
                else if (i == 0)
                {
                    p1 = (decimal)dValorInicial;
                    p2 = p1 + (decimal)dMax;
                }
                else if (i == iFaixas - 1)
                {
                    p1 = (decimal)dValorInicial + ((decimal)i * (decimal)dMax);
                    p2 = (decimal)dValorFinal;
                }
                else
                {
                    p1 = (decimal)dValorInicial + ((decimal)i * (decimal)dMax);
                    p2 = p1 + (decimal)dMax;
                }



                // Only the first range uses the user's lower operator and only the last uses the
                // upper one. Inner bounds are ">=" and "<", so a value equal to a shared bound
                // belongs to the higher range. With ">=" and "<=": 0-25 tests "valor >= 0 AND
                // valor < 25" and 75-100 tests "valor >= 75 AND valor <= 100".
                if (wOp1 == "") bdCriterio = string.Format("  (valor {0} {1} )",
                         wOp2, p2);
                else if (wOp2 == "") bdCriterio = string.Format("  (valor {0} {1} )",
                         wOp1, p1);
                else bdCriterio = string.Format("  (valor {0} {1} {2} valor {3} {4} )",
                         i == 0 ? wOp1 : ">=", p1, logica, i == (iFaixas - 1) ? wOp2 : "<", p2);

                bdCriterio = bdCriterio.Replace(',', '.');

                //comando que seleciona os elementos da faixa
                bd = string.Format(qryAtualizaElementosPorFaixa, i + 1, bdCriterio, " ", clUsoGeral.contexto.Atributo);
                str = bd.Replace("'", "''");

                // An empty operator is stored as "N/A". Since one-sided criteria set logica to
                // empty, the loop runs only once, so this value never reaches another iteration's
                // condition.
                wOp1 = wOp1 == "" ? "N/A" : wOp1;
                wOp2 = wOp2 == "" ? "N/A" : wOp2;

                //Criar faixa
                bd = string.Format(qryCriaFaixaParametrizadaVazia, clUsoGeral.contexto.Atributo, descricao,
                       i == 0 ? wOp1 : ">=", System.Convert.ToString(p1).Replace(',', '.'),
                       i == (iFaixas - 1) ? wOp2 : "<", System.Convert.ToString(p2).Replace(',', '.'), i + 1,
                       "0",
                       str
                       );
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;


            }



            //Resumo da Selecao do Atributo
            if (cboInicial.Text == "N/A")
                bdCriterio = string.Format("  (valor {0} {1} )",
                         cboFinal.Text, txtMaximo.Text);
            else if (cboFinal.Text == "N/A") bdCriterio = string.Format("  (valor {0} {1} )",
                         cboInicial.Text, txtMinimo.Text);
            else bdCriterio = string.Format("  (valor {0} {1} {2} valor {3} {4} )",
                         cboInicial.Text, txtMinimo.Text, logica, cboFinal.Text, txtMaximo.Text);

            bdCriterio = bdCriterio.Replace(',', '.');

            //Linha Total 
            bd = string.Format(qryCriarLinhaTotal, clUsoGeral.contexto.Atributo, clUsoGeral.contexto.AtributoNome,
                        cboInicial.Text, txtMinimo.Text.Replace(',', '.'),
                        cboFinal.Text, txtMaximo.Text.Replace(',', '.'), " ",
                        0, 0, 0, 0,
                        clUsoGeral.contexto.HiperTema == "" ? "" : "." + clUsoGeral.contexto.HiperTemaNome, clUsoGeral.contexto.TemaNome,
                        txtSqlBaixa.Replace("'", "''"), servidor, conexao.Replace("'", "''"),
                        (int)clUsoGeral.contexto.ProdutoBDTabelaProjecao);

            // The total row is written with all counts 0 and carries the copy SQL, server,
            // connection and product from the last Filtrar.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;

            //Para atualizar o grid
            bd = string.Format(qryPreencherGrid, clUsoGeral.contexto.Atributo);
            if (!clUsoGeral.fnCarregaGrid(dtgMetrica, bd, labFuncionalidade)) return;

            // The one place that switches Filtrar on, so ranges must exist before filtering.
            btnFiltrar.Enabled = true;

        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            // When reviewing or after a save, the form closes and keeps the work tables. Otherwise
            // the attribute's summary, adjustments and element rows and all analysed codes are
            // cleared in one transaction.
            if (revisao)
            {
                this.Close();
            }
            else
                if (retorno)
            {
                this.Close();
            }
            else
            {
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

                // Each delete runs only if the previous one succeeded. retornoSalvo is reset only
                // when the whole chain commits, and the form closes either way.
                if (clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(
                    string.Format(qryLimparResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo)))
                    if (clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(
                        string.Format(qryLimparResumoAjusteAtributoWRK, clUsoGeral.contexto.Atributo)))
                            if (clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(
                          string.Format(qryLimparElementosSelecaoAtributoWRK, clUsoGeral.contexto.Atributo)))
                            if (clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryLimparCodigoSelecionadoWRK))
                                if (clUsoGeral.bdInterfaceEmTransacao.concluir())
                                    retornoSalvo = false;

                this.Close();
            }
        }

        private void cboChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the chart type enum number stored as text. "0" is the "Selecione:"
            // placeholder and leaves the chart unchanged.
            int iTipo = System.Convert.ToInt16(cboChart.SelectedValue.ToString());
            if (iTipo == 0) return;
            desenhaChart();
            // The points are rebuilt first and the series type is switched afterwards.
            this.crtMetrica.Series[clDicionario.palElementos].ChartType = (SeriesChartType)iTipo;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Saves the selection. Each range's checkbox and readable condition are written to its
            // summary row and to its element rows. Unless the intersection text is empty, flags
            // are copied for all attributes, the intersection statement is run and unmatched
            // elements are unmarked. The summary is then refreshed and everything is committed
            // together.
            clUsoGeral.mensagemAguarde();
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            int iCont = 0;
            string subSelecao = "";
            string bd = "";

            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

            for (int i = 0; i < dtgMetrica.RowCount; i++)
            {
                // Only range rows are written. The total row keeps its own description and flag.
                if (dtgMetrica.Rows[i].Cells["indTotal"].Value.ToString() == "1")
                {
                    // The readable condition joins operator and value per side. ">=" 0 and "<" 25
                    // with logica AND give ">=0 AND <25", and an N/A side leaves just the other
                    // comparison.
                    if (dtgMetrica.Rows[i].Cells["operador1"].Value.ToString() == "N/A") subSelecao =
                        dtgMetrica.Rows[i].Cells["operador2"].Value.ToString() +
                        dtgMetrica.Rows[i].Cells["valor2"].Value.ToString();
                    else if (dtgMetrica.Rows[i].Cells["operador2"].Value.ToString() == "N/A") subSelecao =
                        dtgMetrica.Rows[i].Cells["operador1"].Value.ToString() +
                        dtgMetrica.Rows[i].Cells["valor1"].Value.ToString();
                    else
                    {
                        subSelecao =
                        dtgMetrica.Rows[i].Cells["operador1"].Value.ToString() +
                        dtgMetrica.Rows[i].Cells["valor1"].Value.ToString() + " " +
                        logica + " " +
                        dtgMetrica.Rows[i].Cells["operador2"].Value.ToString() +
                        dtgMetrica.Rows[i].Cells["valor2"].Value.ToString();
                    }
                    // Counts checked ranges that contain elements. Checkbox strings "1"/"0" add 1
                    // or 0, so saving only empty ranges counts as nothing selected.
                    if (dtgMetrica.Rows[i].Cells["numElementos"].Value.ToString() != "0")
                        iCont += System.Convert.ToInt32(dtgMetrica.Rows[i].Cells["chbSelecionar"].Value.ToString());

                    //Todos os elementos que tem o mesmo codigo pertencem de fato ao item de gestao.
                    bd = string.Format(qryMarcarGruposSelecionadosCodigoDetalhe,
                                          dtgMetrica.Rows[i].Cells["chbSelecionar"].Value.ToString(),
                                          dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString(),
                                          clUsoGeral.contexto.Atributo, subSelecao);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

                    bd = string.Format(qryMarcarElementosSelecaoCodigo,
                                      dtgMetrica.Rows[i].Cells["chbSelecionar"].Value.ToString(),
                                      dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString(),
                                      clUsoGeral.contexto.Atributo);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;


                }
            }

            // No usable range: the transaction is cancelled and nothing is saved.
            if (iCont == 0)
            {
                if (!clUsoGeral.bdInterfaceEmTransacao.cancelar()) return;
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                //Atualizar agrupamento de elementos selecionados
                string wStr = clUsoGeral.gerarStringIntersecao();
                

                // "Erro" from gerarStringIntersecao cancels the save. An empty string skips the
                // intersection steps and keeps the current flags.
                if (wStr == "Erro")
                {
                    if (!clUsoGeral.bdInterfaceEmTransacao.cancelar()) return;
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgErroGerarString, "FENNOTRA",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (wStr != "")
                {
                    //passar elementos selecionados para elementosSelecao
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryMarcarElementosGrupoSelecionado)) return;
                    //limpar tabela de elementos de pesquisa
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(
                        string.Format(qryLimparElementosPesquisaWRK))) return;

                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(wStr)) return;
                    // An empty ##ElementosPesquisa after the intersection means no element
                    // satisfies every attribute, so the save is cancelled.
                    if (clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK) == "0")
                    {
                        if (!clUsoGeral.bdInterfaceEmTransacao.cancelar()) return;
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Elements left out of the intersection lose their selection flag in all
                    // attributes.
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryRetirarElementosInexistentes)) return;
                }

                //Atualizar agrupamento de elementos selecionados

                clUsoGeral.atualizarResumoSelecao();
                if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                // Marks the saved state, which makes Retornar close without clearing.
                this.retornoSalvo = true;

                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                //Voltar para o estado inicial
                bd = string.Format(qryPreencherGrid, clUsoGeral.contexto.Atributo);
                // The grid reloads from the committed summary and the chart is redrawn from it.
                if (!clUsoGeral.fnCarregaGrid(dtgMetrica, bd, labFuncionalidade)) return;

                desenhaChart();
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The chart is rendered as a GIF into memory and passed with the grid and title to the
            // print routine.
            MemoryStream p = new MemoryStream();
            crtMetrica.SaveImage(p, ChartImageFormat.Gif);
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, dtgMetrica, p);
        }

        private void fmSelecionaMetrica_SizeChanged(object sender, EventArgs e)
        {
            // Integer arithmetic. Width 1322 with a factor of 60 gives a 793-pixel grid panel and
            // a 529-pixel chart panel.
            panCentralLarg = this.Width * clUsoGeral.fatorGrid / 100;
            panChartLarg = this.Width - panCentralLarg;
            panCentral.Width = panCentralLarg;
            panChart.Width = panChartLarg;
        }

        private void fmSelecionaMetrica_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close is logged as the Retornar action, whatever closed the form.
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        private void cboChart_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, cboChart.Text);
        }

        private void btnTodos_Click(object sender, EventArgs e)
        {
            // Toggles all checkboxes through clUsoGeral.selecionarGrid and redraws the chart.
            clUsoGeral.selecionarGrid(btnTodos, dtgMetrica, "chbSelecionar");
            desenhaChart();
        }

        /// <summary>
        /// Valida numero de faixas, limites e operadores informados
        /// </summary>
        private bool validarOperacoes()
        {
            // Limits stay 0 when their box is blank, which is allowed only for an N/A side.
            decimal minimo = 0;
            decimal maximo = 0;

            // The range count must consist only of digits and not be "0". Signs, spaces inside and
            // decimals are rejected.
            if (txtFaixas.Text.Trim() == "" || !txtFaixas.Text.Trim().All(char.IsDigit) || txtFaixas.Text.Trim() == "0")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFaixas.Focus();
                return false;
            }
            else if (System.Convert.ToInt32(txtFaixas.Text) > 999)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFaixas.Focus();
                return false;
            }
            else if ((cboInicial.SelectedIndex != 4 && txtMinimo.Text.Trim() == "") ||
                     (cboFinal.SelectedIndex != 4 && txtMaximo.Text.Trim() == ""))
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtMinimo.Focus();
                return false;
            }

            try
            {
                // When both sides are used, the maximum must not be below the minimum and neither
                // text may contain '.'. Parsing uses the current culture.
                if (txtMinimo.Text.Trim() != "") minimo = System.Convert.ToDecimal(txtMinimo.Text);
                if (txtMaximo.Text.Trim() != "") maximo = System.Convert.ToDecimal(txtMaximo.Text);
                int pontoMinimo = txtMinimo.Text.IndexOf('.');
                int pontoMaximo = txtMaximo.Text.IndexOf('.');

                if (cboInicial.SelectedIndex != 4 && cboFinal.SelectedIndex != 4)
                    if (maximo < minimo || pontoMinimo >= 0 || pontoMaximo >= 0)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtMinimo.Focus();
                        return false;
                    }
            }
            catch (Exception)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtMinimo.Focus();
                return false;
            }

            bool operacaoInvalida;
            // Indexes 0 and 1 are ">=" and ">", 2 and 3 are "<=" and "<", and 4 is N/A. Two
            // lower-type or two upper-type operators, or two N/A, are refused. A lower with an
            // upper operator, or either with N/A, passes. For example "<=" 10 with ">=" 20 means
            // outside the range.
            if ((cboInicial.SelectedIndex == 0 || cboInicial.SelectedIndex == 1) &&
                (cboFinal.SelectedIndex == 0 || cboFinal.SelectedIndex == 1))
                operacaoInvalida = true;
            else if ((cboInicial.SelectedIndex == 2 || cboInicial.SelectedIndex == 3) &&
                     (cboFinal.SelectedIndex == 2 || cboFinal.SelectedIndex == 3))
                operacaoInvalida = true;
            else
                operacaoInvalida = cboInicial.SelectedIndex == 4 && cboFinal.SelectedIndex == 4;

            if (operacaoInvalida)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgOperacaoInvalida, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Desenha o grafico com os elementos das faixas selecionadas
        /// </summary>
        private void desenhaChart()
        {
            // No drawing while the filter controls are active (Faixas enabled) or the grid is
            // empty.
            if (btnFaixas.Enabled) return;
            if (dtgMetrica.RowCount == 0) return;

            int linhaTotal = 0;
            // Points are rebuilt from scratch each time from the grid's current checkboxes.
            crtMetrica.Series[clDicionario.palElementos].Points.Clear();

            for (int i = 0; i < dtgMetrica.RowCount; i++)
            {
                if (dtgMetrica.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                {
                    // The total row is only remembered. Each checked range adds a point with its
                    // code as X and its element count (raw or Ref, per refina) as Y.
                    if (dtgMetrica.Rows[i].Cells["indTotal"].Value.ToString() == "0")
                        linhaTotal = i;
                    else
                        crtMetrica.Series[clDicionario.palElementos].Points.AddXY(
                            dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString(),
                            dtgMetrica.Rows[i].Cells["numElementos" + refina].Value.ToString());
                }
                else if (dtgMetrica.Rows[i].Cells["indTotal"].Value.ToString() == "0")
                {
                    linhaTotal = i;
                }
            }

            // The total point is appended last, only when the total row is checked and the chart
            // is neither pie nor line.
            if (dtgMetrica.Rows[linhaTotal].Cells["chbSelecionar"].Value.ToString() == "1" &&
                cboChart.Text != clDicionario.palPizza && cboChart.Text != clDicionario.palLinha)
                crtMetrica.Series[clDicionario.palElementos].Points.AddXY("Total",
                    dtgMetrica.Rows[linhaTotal].Cells["numElementos" + refina].Value.ToString());

            crtMetrica.Show();
        }

        /// <summary>
        /// Baixa os registros da faixa pesquisada para a tabela de elementos da selecao
        /// </summary>
        private void baixarRegistrosFaixa()
        {
            // Copies the source records satisfying whereLimite into ##ElementosSelecao for this
            // attribute, with blank codes and flag 1. The path depends on PesquisaBase and
            // produtoBDResolve, and the SQL used is kept in txtSqlBaixa.
            string bd = "";
            string selecao = "";
            DataTable elementos;

            // The old rows are deleted outside the transaction before the new copy.
            bd = string.Format(qryLimparElementosSelecaoAtributoWRK, clUsoGeral.contexto.Atributo);
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(bd)) return;

            if (clUsoGeral.contexto.PesquisaBase == "0")
            {
                if (produtoBDResolve)
                {
                    // Resolving path: a single INSERT ... SELECT runs inside its own transaction.
                    if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                    selecao = string.Format(qryCriarElementosSelecaoNãoBase, clUsoGeral.contexto.Atributo, colNome, colElemento,
                        tabelaTema, proximoJoin + whereLimite);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(selecao)) return;
                    if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                }
                else
                {
                    selecao = string.Format(qryCriarElementosSelecaoNãoBaseP1, clUsoGeral.contexto.Atributo, colNome, colElemento,
                        tabelaTema, proximoJoin + whereLimite);
                    // Non-resolving path: rows are fetched through the projection connection and
                    // turned into inserts by clUsoGeral.fnCriaElementosSelecaoTmp.
                    elementos = clUsoGeral.bdInterfaceDataReader(clUsoGeral.contexto.ProdutoBDTabelaProjecao, selecao, clUsoGeral.contexto.ConexaoTabelaProjecao);
                    int posicao = 0;
                    if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                    // posicao is passed by reference, so successive calls continue through the
                    // fetched rows. An empty string ends the loop.
                    while ((bd = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref posicao, elementos)) != "")
                    {
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;
                    }
                    if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                }
                // The stored text is the SELECT after bdTempNames, and it goes into the total row
                // written later by Filtrar or Faixas.
                txtSqlBaixa = clUsoGeral.bdTempNames(clUsoGeral.contexto.ProdutoBDTabelaProjecao, selecao);
            }
            else
            {
                if (produtoBDResolve)
                {
                    if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                    // Base-search template: {4} is the search code, {5} adds " and " plus
                    // whereLimite, and {6} is proximoJoin before the key subquery.
                    selecao = string.Format(qryCriarElementosSelecaoComBase, clUsoGeral.contexto.Atributo, colNome, colElemento,
                        tabelaTema, clUsoGeral.contexto.PesquisaBase, " and " + whereLimite, proximoJoin);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(selecao)) return;
                    if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                }
                else
                {
                    // Without baseTB nothing is copied and txtSqlBaixa keeps its previous value.
                    if (baseTB == null) return;
                    // Here whereLimite follows the template's own " and ", and {5} is the
                    // temporary table suffix.
                    selecao = string.Format(qryCriarElementosSelecaoComBaseP1, clUsoGeral.contexto.Atributo, colNome, colElemento,
                        tabelaTema, whereLimite, clUsoGeral.bdServidorTabelaTemp(), proximoJoin);
                    elementos = clUsoGeral.bdInterfaceDataReader(clUsoGeral.contexto.ProdutoBDTabelaProjecao, selecao, clUsoGeral.contexto.ConexaoTabelaProjecao, baseTB);
                    if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                    int posicao = 0;
                    while ((bd = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref posicao, elementos)) != "")
                    {
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;
                    }
                    if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                }
                txtSqlBaixa = clUsoGeral.bdTempNames(clUsoGeral.contexto.ProdutoBDTabelaProjecao, selecao);
            }
        }

        /// <summary>
        /// Habilita ou desabilita os controles do filtro
        /// </summary>
        private void controleFiltro(bool acao)
        {
            // All filter inputs follow the flag together. Analisar and Salvar are always disabled,
            // so callers re-enable them afterwards when needed.
            cboInicial.Enabled = acao;
            cboFinal.Enabled = acao;
            txtMinimo.Enabled = acao;
            txtMaximo.Enabled = acao;
            btnRegistros.Enabled = acao;
            txtFaixas.Enabled = acao;
            btnFaixas.Enabled = acao;
            btnAnalise.Enabled = false;
            btnSalvar.Enabled = false;
        }


        #endregion

        #region "Métodos Externos"

        /// <summary>
        /// Public view of retorno. It is true after a committed save and reset when Retornar clears
        /// the work tables.
        /// </summary>
        public bool retornoSalvo
        {
            get { return retorno; }
            set { retorno = value; }
        }

        #endregion

        #region "Métodos - Eventos"

        private void fmSelecionaMetrica_Load(object sender, EventArgs e)
        {
            // Translates the controls, resolves the attribute's column, element column, server,
            // connection and FROM text, and then enters new or review mode. The chart-type list
            // and series are built at the end in both modes.
            clUsoGeral.mensagemAguarde();

            this.Text = clUsoGeral.fennotraTituloForm;

            clDicionario.fnTraduzir(this);

            btnAnalise.Text = clDicionario.palAnalise;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnImprimir.Text = clDicionario.palImprimir;
            btnTodos.Text = clDicionario.palMarcarTodos;
            btnNova.Text = clDicionario.palLimpar;
            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palSalvar;
            btnRegistros.Text = clDicionario.palRegistros;
            btnFaixas.Text = clDicionario.palFaixas;


            DataTable d = null;
            // The hyper theme name, when present, replaces the theme name in the title.
            string tema = clUsoGeral.contexto.HiperTemaNome != "" ? clUsoGeral.contexto.HiperTemaNome : clUsoGeral.contexto.TemaNome;
            labFuncionalidade.Text = clDicionario.palMetrica.ToUpper() + ": " + tema.ToUpper() + "."
                + clUsoGeral.contexto.AtributoNome.ToUpper();

            panCentralLarg = this.Width * clUsoGeral.fatorGrid / 100;
            panChartLarg = this.Width - panCentralLarg;

            string bd = string.Format(qryContaResumoSelecaoAtributoWRK,clUsoGeral.contexto.Atributo);
            // Any summary row for this attribute means a previous analysis exists, so the form
            // opens in review mode.
            revisao = clUsoGeral.bdInterfaceExecuteScalar(bd) != "0";

            bd = string.Format(qryObterServidorObjetoAcervo, (int)clUsoGeral.ObjetoFennotra.Tema,
                clUsoGeral.contexto.Tema, clUsoGeral.contexto.Acervo);
            codServidor = clUsoGeral.bdInterfaceExecuteScalar(bd);

            bd = string.Format(qryTabelaFisicaTema, clUsoGeral.contexto.Atributo);
            DataTable dtTabela = clUsoGeral.bdInterfaceDataReader (bd);
            // Only the first metadata row is used. The column text becomes "TB<table
            // code>.<column> ".
            DataRow rowTabela = dtTabela.Rows[0];

            codTabela = rowTabela["codTabelaBD"].ToString();

            codColNome = rowTabela["codColunaTabela"].ToString();
            colNome = string.Format(fmtColuna, codTabela, rowTabela["txtNome"].ToString());
            colAlias = rowTabela["txtAlias"].ToString();
            indListaFiltro = rowTabela["indListaFiltro"].ToString();

            // Class 1 and the context's element type select the element key column of the current
            // theme.
            bd = string.Format(qryObterColunaElemento, clUsoGeral.contexto.Tema, 1, clUsoGeral.contexto.Elemento);
            dtTabela = clUsoGeral.bdInterfaceDataReader(bd);
            rowTabela = dtTabela.Rows[0];
            colElemento = string.Format(fmtColuna, rowTabela["codTabelaBD"].ToString(), rowTabela["txtNome"].ToString());
            servidor = clUsoGeral.contexto.ServidorTabelaProjecao;
            conexao = clUsoGeral.contexto.ConexaoTabelaProjecao;
            // Decides for every later query whether the default interface or the projection
            // connection is used.
            produtoBDResolve = clUsoGeral.fnProdutoResolve(conexao);


            // Must run before any count or copy, because it also sets proximoJoin, which those
            // queries need.
            tabelaTema = tabelaComRestricoes();

            if (!revisao)
            {//Nova pesquisa de metrica

                //limpar tabela de resumo da selecao, caso esteja pesquisando novamente esse atributo
                bd = string.Format(qryLimparElementosSelecaoAtributoWRK, clUsoGeral.contexto.Atributo);
                // A new analysis starts with no element rows for this attribute.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(bd)) return;
                if (FenraTec.clUsoGeral.contexto.PesquisaBase == "0")
                {
                    if (produtoBDResolve)
                    {
                        bd = string.Format(qryContaRegistrosSemBase, colNome, tabelaTema);
                        if ((d = clUsoGeral.bdInterfaceDataReader(bd)) == null) return;
                    }
                    else
                    {
                        bd = string.Format(qryContaRegistrosSemBase, colNome, tabelaTema, colElemento);
                        if ((d = clUsoGeral.bdInterfaceDataReader(FenraTec.clUsoGeral.contexto.ProdutoBDTabelaProjecao, bd,
                            FenraTec.clUsoGeral.contexto.ConexaoTabelaProjecao)) == null) return;
                    }
                }
                else
                {
                    if (produtoBDResolve)
                    {
                        bd = string.Format(qryContaRegistrosComBase, new object[] {colNome, tabelaTema, colElemento,
                        clUsoGeral.contexto.PesquisaBase, proximoJoin});
                        if ((d = clUsoGeral.bdInterfaceDataReader(bd)) == null) return;
                    }
                    else
                    {
                        // baseTB is loaded here for the non-resolving path and reused by Registros
                        // and the row copy.
                        baseTB = clUsoGeral.bdInterfaceDataReader(string.Format(qryPesquisaBase, clUsoGeral.contexto.PesquisaBase));
                        if (baseTB == null) return;
                        bd = string.Format(qryContaRegistrosComBaseP1, new object[]{colNome, tabelaTema, colElemento,
                         clUsoGeral.bdServidorTabelaTemp(), proximoJoin});
                        if ((d = clUsoGeral.bdInterfaceDataReader(FenraTec.clUsoGeral.contexto.ProdutoBDTabelaProjecao, bd,
                            FenraTec.clUsoGeral.contexto.ConexaoTabelaProjecao, baseTB)) == null) return;
                    }
                }

                // Defaults: limits from the table's minimum and maximum, 10 ranges, and ">=" with
                // "<=" (inside a range).
                revisao = false;
                txtRegistros.Text = d.Rows[0]["registros"].ToString();
                txtMinimo.Text = d.Rows[0]["minimo"].ToString();
                txtMaximo.Text = d.Rows[0]["maximo"].ToString();
                txtFaixas.Text = "10";
                cboInicial.SelectedIndex = 0;
                cboFinal.SelectedIndex = 2;

                // The grid fills the form until Analisar splits it with the chart.
                panCentral.Width = this.Width;
                dtgMetrica.ScrollBars = ScrollBars.Vertical;

                cboChart.Visible = false;
                controleFiltro(true);
            }
            else
            {//Revisar meérica já selecionada
                //Para abrir o grid com o Resumo da Selecao
                bd = string.Format(qryPreencherGrid, clUsoGeral.contexto.Atributo);
                // Review mode: the saved ranges fill the grid, and the total row supplies the
                // operators and limits. Without exactly one total row, loading stops and the
                // inputs keep their designer defaults.
                if (!clUsoGeral.fnCarregaGrid(dtgMetrica, bd, labFuncionalidade)) return;

                //recuperar info sobre filtro
                DataTable r = clUsoGeral.bdInterfaceDataReader(string.Format(qryDadosAnalise, clUsoGeral.contexto.Atributo));
                if (r == null) return;
                if (r.Rows.Count != 1) return;


                DataRow f = r.Rows[0];
                cboInicial.Text = f["operador1"].ToString();
                cboFinal.Text = f["operador2"].ToString();
                txtMinimo.Text = f["valor1"].ToString();
                txtMaximo.Text = f["valor2"].ToString();
                txtRegistros.Text = f["qtdRegistros"].ToString();
                // The range count shown is the number of saved range rows.
                txtFaixas.Text = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryNumeroFaixas, clUsoGeral.contexto.Atributo).ToString());
                btnSalvar.Enabled = true;

                panCentralLarg = this.Width * clUsoGeral.fatorGrid / 100;
                panChartLarg = this.Width - panCentralLarg;

                panCentral.Width = panCentralLarg;
                panChart.Width = panChartLarg;

                cboChart.Visible = true;

                // Filter inputs are locked. Salvar is enabled again because controleFiltro
                // disabled it.
                controleFiltro(false);
                btnAnalise.Enabled = false;
                btnSalvar.Enabled = true;
            }

            // Placeholder "0" plus four chart types, each stored with its SeriesChartType number
            // as value. iOpcao keeps the number of Column for the default selection.
            List<clUsoGeral.ComboItem> l = (new List<clUsoGeral.ComboItem>() { new clUsoGeral.ComboItem("0", "Selecione:") });
            cboChart.ValueMember = "codItem";
            cboChart.DisplayMember = "txtItem";
            int iOpcao = 0;
            foreach (object p in Enum.GetValues(typeof(System.Windows.Forms.DataVisualization.Charting.SeriesChartType)))
            {
                if (p.ToString() == "Column")
                {
                    l.Add(new clUsoGeral.ComboItem(System.Convert.ToString((int)p), clDicionario.palColuna));
                    iOpcao = (int)p;
                }
                else
                if (p.ToString() == "Pie") l.Add(new clUsoGeral.ComboItem(System.Convert.ToString((int)p), clDicionario.palPizza));
                else
                    if (p.ToString() == "Bar") l.Add(new clUsoGeral.ComboItem(System.Convert.ToString((int)p), clDicionario.palBarra));
                else
                    if (p.ToString() == "Line") l.Add(new clUsoGeral.ComboItem(System.Convert.ToString((int)p), clDicionario.palLinha));
            }
            cboChart.DataSource = l;

            // One series named by clDicionario.palElementos holds all points and starts as a
            // column chart.
            this.crtMetrica.Series.Add(clDicionario.palElementos);
            this.crtMetrica.Series[clDicionario.palElementos].ChartType = (SeriesChartType)SeriesChartType.Column;

            clUsoGeral.ComboItem.posicionaSelectedIndex(cboChart, iOpcao.ToString());
            desenhaChart();
        }

        /// <summary>
        /// Mouse click sobre a grid tem varias possibilidades de ações
        /// editar as faixas da métrica - duplo click
        /// </summary>
        private void dtgMetrica_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only while the filter controls are active. The grid's ranges go to
            // clUsoGeral.faixasMetrica, fmAlteraFaixas edits them modally, and the result is
            // written back to the grid.
            if (!btnFaixas.Enabled) return;
            clUsoGeral.faixasMetrica.carregarFaixas(dtgMetrica);
            fmAlteraFaixas altFaixas = new fmAlteraFaixas();
            (altFaixas).ShowDialog();
            clUsoGeral.faixasMetrica.atualizaFaixas(dtgMetrica);
        }
    
        public void determinarOperacao()
        {
            // Sets wOp1, wOp2, logica and descricao from the combo indexes. N/A on either side
            // clears that side and logica.
            if (cboInicial.SelectedIndex == 4)
            {
                wOp1 = "";
                descricao = "";
                wOp2 = cboFinal.Text;
                logica = "";
            }
            if (cboFinal.SelectedIndex == 4)
            {
                wOp2 = "";
                descricao = "";
                wOp1 = cboInicial.Text;
                logica = "";
            }

            // ">=" or ">" with an upper operator gives "Na Faixa"/AND, for example ">= 10 AND <=
            // 20". "<=" or "<" with an operator gives "Fora da Faixa"/OR, for example "<= 10 OR >=
            // 20". Any operator against N/A gives a one-sided test with empty logica.
            if (cboInicial.SelectedIndex == 0 || cboInicial.SelectedIndex == 1)
                if (cboFinal.SelectedIndex == 4)
                {
                    wOp1 = cboInicial.Text;
                    wOp2 = "";
                    descricao = "";
                    logica = "";
                }
                else
                {
                    wOp1 = cboInicial.Text;
                    wOp2 = cboFinal.Text;
                    descricao = clDicionario.fnTraduzTexto("Na Faixa");
                    logica = "AND";
                }
            else
                if (cboInicial.SelectedIndex == 2 || cboInicial.SelectedIndex == 3)
                if (cboFinal.SelectedIndex == 4)
                {
                    wOp1 = cboInicial.Text;
                    wOp2 = "";
                    descricao = "";
                    logica = "";
                }
                else
                {
                    wOp1 = cboInicial.Text;
                    wOp2 = cboFinal.Text;
                    descricao = "Fora da Faixa";
                    logica = "OR";
                }
            else { }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With KeyPreview on, every command key goes to clUsoGeral.abortarFennotra before
            // normal processing.
            clUsoGeral.abortarFennotra(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            // Runs the full filter. It counts and builds whereLimite via the Registros handler,
            // copies matching rows, tags each checked range's rows with its code and counts them,
            // and writes range rows and a counted total row in one transaction.
            clUsoGeral.mensagemAguarde();
            
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            //Para salvar os dados da pesquisa
            btnRegistros_Click(sender, e);
            baixarRegistrosFaixa();

            btnFiltrar.Enabled = validarOperacoes();
            if (!btnFiltrar.Enabled) return;

            decimal dValorInicial = txtMinimo.Text.Trim() == "" ? 0 : System.Convert.ToDecimal(txtMinimo.Text);
            decimal dValorFinal = txtMaximo.Text.Trim() == "" ? 0 : System.Convert.ToDecimal(txtMaximo.Text);
            decimal p1, p2;
            string str = "";
            int fatorFaixa = System.Convert.ToInt32(txtFaixas.Text);
            decimal dMax = (dValorFinal - dValorInicial) / fatorFaixa;
            // Number of checked ranges. When it stays 0, everything is cancelled.
            short cValidos = 0; 

            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

            //limpar resumo da selecao do atributo
            string bd = string.Format(qryLimparResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoSelecionadoWRK)) return;
            //Criar Elementos da Selecao
            //Limpar o campo Selecao de todos os registros
            bd = string.Format(qryMarcarElementosSelecao, clUsoGeral.contexto.Atributo, 0);
            // Every element row is reset to unselected with a blank code, so only rows matched by
            // a checked range get tagged below.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

            bool selecionado = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK) == "0" ? false : true;


            string fmtElementos, bdCriterio;
            DataTable tbElementos;
            DataRow rowElementos;
      
            cValidos = 0;
            determinarOperacao();
            if (logica != "AND")
            {
                fatorFaixa = 1;
            }
            // Limited to the grid's range rows. Row 0 is the total row, as the grid is ordered
            // with indTipo 0 first.
            if (fatorFaixa > dtgMetrica.RowCount - 1) fatorFaixa = dtgMetrica.RowCount - 1;
            for (int i = 0; i < fatorFaixa; i++)
            {
                if (dtgMetrica.Rows[i + 1].Cells["chbSelecionar"].Value == null) { }
                else
                {

                    if (dtgMetrica.Rows[i + 1].Cells["chbSelecionar"].Value.ToString() != "1") { }
                    else
                    {
                        cValidos += 1;

                        // Limits come from the grid cells, so ranges edited through fmAlteraFaixas
                        // are used rather than recomputed ones.
                        p1 = System.Convert.ToDecimal(dtgMetrica.Rows[i + 1].Cells["valor1"].Value.ToString());
                        p2 = System.Convert.ToDecimal(dtgMetrica.Rows[i + 1].Cells["valor2"].Value.ToString());

                        if (wOp1 == "") bdCriterio = string.Format("  (valor {0} {1} )",
                                 wOp2, p2);
                        else if (wOp2 == "") bdCriterio = string.Format("  (valor {0} {1} )",
                                 wOp1, p1);
                        else bdCriterio = string.Format("  (valor {0} {1} {2} valor {3} {4} )",
                                 i == 0 ? wOp1 : ">=", p1, logica, i == (fatorFaixa - 1) ? wOp2 : "<", p2);

                        bdCriterio = bdCriterio.Replace(',', '.');
                        //atualiza elementos selecionados
                        bd = string.Format(qryAtualizaElementosPorFaixa, i + 1, bdCriterio, " ", clUsoGeral.contexto.Atributo);
                        str = bd.Replace("'", "''");
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

                        //apanhar totais de registros e elementos
                        fmtElementos = string.Format(qryContaElementosRegistrosPorFaixa, clUsoGeral.contexto.Atributo, bdCriterio);
                        wOp1 = wOp1 == "" ? "N/A" : wOp1;
                        wOp2 = wOp2 == "" ? "N/A" : wOp2;

                        //Criar faixa
                        tbElementos = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(fmtElementos);
                        if (tbElementos == null) return;

                        // No row from the grouped count means no element matched, so the range is
                        // written with zero counts.
                        if (tbElementos.Rows.Count == 0)
                            bd = string.Format(qryCriaFaixaParametrizadaVazia, clUsoGeral.contexto.Atributo, descricao,
                                   i == 0 ? wOp1 : ">=", System.Convert.ToString(p1).Replace(',', '.'),
                                   i == (fatorFaixa - 1) ? wOp2 : "<", System.Convert.ToString(p2).Replace(',', '.'), i + 1,
                                   "0",
                                   str
                                   );
                        else
                        {
                            rowElementos = tbElementos.Rows[0];
                            if (rowElementos["qtdElementos"].ToString() != "0")
                                bd = string.Format(qryCriaFaixaParametrizadaComElementos, clUsoGeral.contexto.Atributo, descricao,
                                  i == 0 ? wOp1 : ">=", System.Convert.ToString(p1).Replace(',', '.'),
                                  i == (fatorFaixa - 1) ? wOp2 : "<", System.Convert.ToString(p2).Replace(',', '.'), i + 1,
                                  rowElementos["qtdRegistros"].ToString(),
                                  rowElementos["qtdElementos"].ToString(),
                                  rowElementos["qtdRegistrosSel"].ToString(),
                                  rowElementos["qtdElementosSel"].ToString(),
                                  str);
                        }
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;
                    }
                }
            }



            // No checked range: nothing is written and the user is told.
            if (cValidos == 0)
            {
                clUsoGeral.bdInterfaceEmTransacao.cancelar();
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Resumo da Selecao do Atributo
                if (cboInicial.Text == "N/A")
                    bdCriterio = string.Format("  (valor {0} {1} )",
                             cboFinal.Text, txtMaximo.Text);
                else if (cboFinal.Text == "N/A") bdCriterio = string.Format("  (valor {0} {1} )",
                             cboInicial.Text, txtMinimo.Text);
                else bdCriterio = string.Format("  (valor {0} {1} {2} valor {3} {4} )",
                           cboInicial.Text, txtMinimo.Text, logica, cboFinal.Text, txtMaximo.Text);

                bdCriterio = bdCriterio.Replace(',', '.');

                // The aggregate query always yields one row, so Rows[0] exists for the total.
                fmtElementos = string.Format(qryContaElementosRegistros, clUsoGeral.contexto.Atributo, bdCriterio);
                tbElementos = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(fmtElementos);
                rowElementos = tbElementos.Rows[0];

                //Linha Total 
                bd = string.Format(qryCriarLinhaTotal, clUsoGeral.contexto.Atributo, clUsoGeral.contexto.AtributoNome, 
                            cboInicial.Text, txtMinimo.Text.Replace(',', '.'),
                            cboFinal.Text, txtMaximo.Text.Replace(',', '.'), " ",

                            rowElementos["qtdRegistros"].ToString(),
                            rowElementos["qtdElementos"].ToString(),
                            rowElementos["qtdRegistrosSel"].ToString(),
                            rowElementos["qtdElementosSel"].ToString(),

                            clUsoGeral.contexto.HiperTema == "" ? "" : "." + clUsoGeral.contexto.HiperTemaNome, clUsoGeral.contexto.TemaNome,
                            txtSqlBaixa.Replace("'", "''"), servidor, conexao.Replace("'", "''"),
                            (int)clUsoGeral.contexto.ProdutoBDTabelaProjecao);
                
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

                if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;

                //Para atualizar o grid
                bd = string.Format(qryPreencherGrid, clUsoGeral.contexto.Atributo);
                // The grid now shows the counted ranges. Filter inputs are locked and Analisar
                // becomes the next step.
                if (!clUsoGeral.fnCarregaGrid(dtgMetrica, bd, labFuncionalidade)) return;
                //incluir na grid
                controleFiltro(false);
                btnAnalise.Enabled = true;
                btnFiltrar.Enabled = false;
            }
        }

        private void btnAnalise_Click(object sender, EventArgs e)
        {
            // In review, only the chart is shown. Otherwise each range's checkbox is stored in
            // ##ResumoSelecao, at least one must be checked, and the grid and chart are reloaded
            // before Salvar is enabled.
            clUsoGeral.mensagemAguarde();

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            if (revisao)
            {
                cboChart.Visible = true;
                desenhaChart();
            }
            else
            {
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

                int i = dtgMetrica.Columns["txtCodigo"].Index;
                int cont = 0;
                string bd = "";
                if (novaPesquisa)
                {
                    for (int k = 0; k < dtgMetrica.RowCount; k++)
                    {
                        // Only range rows are written, and cont counts the checked ones.
                        if (dtgMetrica.Rows[k].Cells["indTotal"].Value.ToString() == "1")
                            {
                                bd = string.Format(qryMarcarGruposSelecionadosCodigoResumo,
                                    clUsoGeral.contexto.Atributo, dtgMetrica.Rows[k].Cells["chbSelecionar"].Value.ToString(),
                                    dtgMetrica.Rows[k].Cells["txtCodigo"].Value.ToString());
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;
                                bd = bd.Replace("'", "''");
                                
                                if (dtgMetrica.Rows[k].Cells["chbSelecionar"].Value.ToString() == "1") cont++;
                            }

                    }
                    // Nothing checked: the transaction is cancelled and the user is told.
                    if (cont == 0)
                    {
                        if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                        {
                        }
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado,
                            "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;

                bd = string.Format(qryPreencherGrid, clUsoGeral.contexto.Atributo);
                if (!clUsoGeral.fnCarregaGrid(dtgMetrica, bd, labFuncionalidade)) return;
                //Atualiza tamanho das areas

                panCentralLarg = this.Width * clUsoGeral.fatorGrid / 100;
                panChartLarg = this.Width - panCentralLarg;

                panCentral.Width = panCentralLarg;
                panChart.Width = panChartLarg;

                cboChart.Visible = true;
                controleFiltro(false);

                btnAnalise.Enabled = false;
                // Analysis done: Salvar becomes available and Analisar is switched off.
                btnSalvar.Enabled = true;

                desenhaChart();

            }
        }

        #endregion

        #region "Código do Designer"

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 12-column control table docked at the bottom, the title and
        /// chart-type combo at the top, the grid docked left and the chart filling the rest.
        /// cboInicial and cboFinal list "&gt;=", "&gt;", "&lt;=", "&lt;", "N/A" in the index order
        /// that validarOperacoes and determinarOperacao depend on.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            this.btnNova = new Button();
            this.tblControles = new TableLayoutPanel();
            this.btnFiltrar = new Button();
            this.btnRetornar = new Button();
            this.btnSalvar = new Button();
            this.btnTodos = new Button();
            this.btnAnalise = new Button();
            this.chbRefinada = new CheckBox();
            this.cboInicial = new ComboBox();
            this.cboFinal = new ComboBox();
            this.txtMinimo = new TextBox();
            this.txtMaximo = new TextBox();
            this.txtRegistros = new TextBox();
            this.btnRegistros = new Button();
            this.btnFaixas = new Button();
            this.txtFaixas = new TextBox();
            this.btnImprimir = new Button();
            this.tblSuperior = new TableLayoutPanel();
            this.labFuncionalidade = new Label();
            this.cboChart = new ComboBox();
            this.panCentral = new Panel();
            this.dtgMetrica = new DataGridView();
            this.chbSelecionar = new DataGridViewCheckBoxColumn();
            this.txtCodigo = new DataGridViewTextBoxColumn();
            this.operador1 = new DataGridViewTextBoxColumn();
            this.Valor1 = new DataGridViewTextBoxColumn();
            this.Operador2 = new DataGridViewTextBoxColumn();
            this.Valor2 = new DataGridViewTextBoxColumn();
            this.numRegistros = new DataGridViewTextBoxColumn();
            this.numElementos = new DataGridViewTextBoxColumn();
            this.numRegistrosRef = new DataGridViewTextBoxColumn();
            this.numElementosRef = new DataGridViewTextBoxColumn();
            this.DescricaoCod = new DataGridViewTextBoxColumn();
            this.indTotal = new DataGridViewTextBoxColumn();
            this.panChart = new Panel();
            this.crtMetrica = new Chart();
            this.tblControles.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMetrica)).BeginInit();
            this.panChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtMetrica)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNova
            // 
            this.btnNova.Dock = DockStyle.Fill;
            this.btnNova.ForeColor = Color.Navy;
            this.btnNova.Location = new Point(551, 1);
            this.btnNova.Margin = new Padding(1);
            this.btnNova.Name = "btnNova";
            this.tblControles.SetRowSpan(this.btnNova, 2);
            this.btnNova.Size = new Size(108, 57);
            this.btnNova.TabIndex = 60;
            this.btnNova.Text = "Nova";
            this.btnNova.UseVisualStyleBackColor = true;
            this.btnNova.Click += new EventHandler(this.btnNova_Click);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 12;
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333611F));
            this.tblControles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.330277F));
            this.tblControles.Controls.Add(this.btnFiltrar, 4, 0);
            this.tblControles.Controls.Add(this.btnRetornar, 11, 0);
            this.tblControles.Controls.Add(this.btnSalvar, 9, 0);
            this.tblControles.Controls.Add(this.btnTodos, 6, 0);
            this.tblControles.Controls.Add(this.btnAnalise, 7, 0);
            this.tblControles.Controls.Add(this.chbRefinada, 8, 0);
            this.tblControles.Controls.Add(this.btnNova, 5, 0);
            this.tblControles.Controls.Add(this.cboInicial, 0, 0);
            this.tblControles.Controls.Add(this.cboFinal, 0, 1);
            this.tblControles.Controls.Add(this.txtMinimo, 1, 0);
            this.tblControles.Controls.Add(this.txtMaximo, 1, 1);
            this.tblControles.Controls.Add(this.txtRegistros, 2, 1);
            this.tblControles.Controls.Add(this.btnRegistros, 2, 0);
            this.tblControles.Controls.Add(this.btnFaixas, 3, 0);
            this.tblControles.Controls.Add(this.txtFaixas, 3, 1);
            this.tblControles.Controls.Add(this.btnImprimir, 10, 0);
            this.tblControles.Dock = DockStyle.Bottom;
            this.tblControles.Location = new Point(0, 516);
            this.tblControles.Margin = new Padding(4, 5, 4, 5);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 2;
            this.tblControles.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblControles.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblControles.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblControles.Size = new Size(1322, 59);
            this.tblControles.TabIndex = 0;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = DockStyle.Fill;
            this.btnFiltrar.Enabled = false;
            this.btnFiltrar.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFiltrar.ForeColor = Color.Navy;
            this.btnFiltrar.Location = new Point(441, 1);
            this.btnFiltrar.Margin = new Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.tblControles.SetRowSpan(this.btnFiltrar, 2);
            this.btnFiltrar.Size = new Size(108, 57);
            this.btnFiltrar.TabIndex = 57;
            this.btnFiltrar.Text = "Filtrar";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new EventHandler(this.btnFiltrar_Click);
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = DockStyle.Fill;
            this.btnRetornar.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.ForeColor = Color.Navy;
            this.btnRetornar.Location = new Point(1211, 1);
            this.btnRetornar.Margin = new Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.tblControles.SetRowSpan(this.btnRetornar, 2);
            this.btnRetornar.Size = new Size(110, 57);
            this.btnRetornar.TabIndex = 66;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new EventHandler(this.btnRetornar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = DockStyle.Fill;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.ForeColor = Color.Navy;
            this.btnSalvar.Location = new Point(991, 1);
            this.btnSalvar.Margin = new Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.tblControles.SetRowSpan(this.btnSalvar, 2);
            this.btnSalvar.Size = new Size(108, 57);
            this.btnSalvar.TabIndex = 64;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            // 
            // btnTodos
            // 
            this.btnTodos.Dock = DockStyle.Fill;
            this.btnTodos.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTodos.ForeColor = Color.Navy;
            this.btnTodos.Location = new Point(661, 1);
            this.btnTodos.Margin = new Padding(1);
            this.btnTodos.Name = "btnTodos";
            this.tblControles.SetRowSpan(this.btnTodos, 2);
            this.btnTodos.Size = new Size(108, 57);
            this.btnTodos.TabIndex = 61;
            this.btnTodos.Text = "Marcar Todos";
            this.btnTodos.UseVisualStyleBackColor = true;
            this.btnTodos.Click += new EventHandler(this.btnTodos_Click);
            // 
            // btnAnalise
            // 
            this.btnAnalise.Dock = DockStyle.Fill;
            this.btnAnalise.Enabled = false;
            this.btnAnalise.ForeColor = Color.Navy;
            this.btnAnalise.Location = new Point(771, 1);
            this.btnAnalise.Margin = new Padding(1);
            this.btnAnalise.Name = "btnAnalise";
            this.tblControles.SetRowSpan(this.btnAnalise, 2);
            this.btnAnalise.Size = new Size(108, 57);
            this.btnAnalise.TabIndex = 62;
            this.btnAnalise.Text = "Analisar Elementos";
            this.btnAnalise.UseVisualStyleBackColor = true;
            this.btnAnalise.Click += new EventHandler(this.btnAnalise_Click);
            // 
            // chbRefinada
            // 
            this.chbRefinada.AutoSize = true;
            this.chbRefinada.Checked = true;
            this.chbRefinada.CheckState = CheckState.Checked;
            this.chbRefinada.Dock = DockStyle.Fill;
            this.chbRefinada.ForeColor = Color.Navy;
            this.chbRefinada.Location = new Point(885, 5);
            this.chbRefinada.Margin = new Padding(5);
            this.chbRefinada.Name = "chbRefinada";
            this.chbRefinada.RightToLeft = RightToLeft.Yes;
            this.tblControles.SetRowSpan(this.chbRefinada, 2);
            this.chbRefinada.Size = new Size(100, 49);
            this.chbRefinada.TabIndex = 63;
            this.chbRefinada.Text = "Refinada";
            this.chbRefinada.TextAlign = ContentAlignment.MiddleRight;
            this.chbRefinada.UseVisualStyleBackColor = true;
            this.chbRefinada.CheckedChanged += new EventHandler(this.chbRefinada_CheckedChanged);
            // 
            // cboInicial
            // 
            this.cboInicial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboInicial.FormattingEnabled = true;
            this.cboInicial.Items.AddRange(new object[] { ">=", ">", "<=", "<", "N/A" });
            this.cboInicial.Location = new Point(1, 1);
            this.cboInicial.Margin = new Padding(1);
            this.cboInicial.Name = "cboInicial";
            this.cboInicial.Size = new Size(97, 25);
            this.cboInicial.TabIndex = 51;
            // 
            // cboFinal
            // 
            this.cboFinal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFinal.FormattingEnabled = true;
            this.cboFinal.Items.AddRange(new object[] { ">=", ">", "<=", "<", "N/A" });
            this.cboFinal.Location = new Point(1, 30);
            this.cboFinal.Margin = new Padding(1);
            this.cboFinal.Name = "cboFinal";
            this.cboFinal.Size = new Size(97, 25);
            this.cboFinal.TabIndex = 53;
            // 
            // txtMinimo
            // 
            this.txtMinimo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtMinimo.Location = new Point(111, 3);
            this.txtMinimo.Margin = new Padding(1);
            this.txtMinimo.Name = "txtMinimo";
            this.txtMinimo.Size = new Size(108, 23);
            this.txtMinimo.TabIndex = 54;
            // 
            // txtMaximo
            // 
            this.txtMaximo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtMaximo.Location = new Point(111, 32);
            this.txtMaximo.Margin = new Padding(1);
            this.txtMaximo.Name = "txtMaximo";
            this.txtMaximo.Size = new Size(108, 23);
            this.txtMaximo.TabIndex = 55;
            // 
            // txtRegistros
            // 
            this.txtRegistros.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtRegistros.Location = new Point(221, 32);
            this.txtRegistros.Margin = new Padding(1);
            this.txtRegistros.Name = "txtRegistros";
            this.txtRegistros.ReadOnly = true;
            this.txtRegistros.Size = new Size(108, 23);
            this.txtRegistros.TabIndex = 56;
            // 
            // btnRegistros
            // 
            this.btnRegistros.Dock = DockStyle.Fill;
            this.btnRegistros.ForeColor = Color.Navy;
            this.btnRegistros.Location = new Point(221, 1);
            this.btnRegistros.Margin = new Padding(1);
            this.btnRegistros.Name = "btnRegistros";
            this.btnRegistros.Size = new Size(108, 27);
            this.btnRegistros.TabIndex = 21;
            this.btnRegistros.Text = "Registros";
            this.btnRegistros.UseVisualStyleBackColor = true;
            this.btnRegistros.Click += new EventHandler(this.btnRegistros_Click);
            // 
            // btnFaixas
            // 
            this.btnFaixas.Dock = DockStyle.Fill;
            this.btnFaixas.Enabled = false;
            this.btnFaixas.ForeColor = Color.Navy;
            this.btnFaixas.Location = new Point(331, 1);
            this.btnFaixas.Margin = new Padding(1);
            this.btnFaixas.Name = "btnFaixas";
            this.btnFaixas.Size = new Size(108, 27);
            this.btnFaixas.TabIndex = 22;
            this.btnFaixas.Text = "Faixas";
            this.btnFaixas.UseVisualStyleBackColor = true;
            this.btnFaixas.Click += new EventHandler(this.btnFaixas_Click);
            // 
            // txtFaixas
            // 
            this.txtFaixas.Dock = DockStyle.Fill;
            this.txtFaixas.Location = new Point(331, 30);
            this.txtFaixas.Margin = new Padding(1);
            this.txtFaixas.Name = "txtFaixas";
            this.txtFaixas.Size = new Size(108, 23);
            this.txtFaixas.TabIndex = 58;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = DockStyle.Fill;
            this.btnImprimir.ForeColor = Color.Navy;
            this.btnImprimir.Location = new Point(1101, 1);
            this.btnImprimir.Margin = new Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.tblControles.SetRowSpan(this.btnImprimir, 2);
            this.btnImprimir.Size = new Size(108, 57);
            this.btnImprimir.TabIndex = 65;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 2;
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 233F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.cboChart, 1, 1);
            this.tblSuperior.Dock = DockStyle.Top;
            this.tblSuperior.Location = new Point(0, 0);
            this.tblSuperior.Margin = new Padding(4, 5, 4, 5);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 2;
            this.tblSuperior.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblSuperior.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblSuperior.Size = new Size(1322, 62);
            this.tblSuperior.TabIndex = 37;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = DockStyle.Fill;
            this.labFuncionalidade.Font = new Font("Century Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.ForeColor = Color.Navy;
            this.labFuncionalidade.Location = new Point(4, 0);
            this.labFuncionalidade.Margin = new Padding(4, 0, 4, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.tblSuperior.SetRowSpan(this.labFuncionalidade, 2);
            this.labFuncionalidade.Size = new Size(1081, 62);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "MÉTRICA";
            this.labFuncionalidade.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboChart
            // 
            this.cboChart.Dock = DockStyle.Fill;
            this.cboChart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new Point(1092, 34);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new Size(227, 25);
            this.cboChart.TabIndex = 0;
            this.cboChart.Visible = false;
            this.cboChart.SelectedIndexChanged += new EventHandler(this.cboChart_SelectedIndexChanged);
            this.cboChart.Click += new EventHandler(this.cboChart_Click);
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgMetrica);
            this.panCentral.Dock = DockStyle.Left;
            this.panCentral.Location = new Point(0, 62);
            this.panCentral.Margin = new Padding(4);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new Size(814, 454);
            this.panCentral.TabIndex = 39;
            // 
            // dtgMetrica
            // 
            this.dtgMetrica.AllowUserToAddRows = false;
            this.dtgMetrica.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgMetrica.Columns.AddRange(new DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtCodigo,
            this.operador1,
            this.Valor1,
            this.Operador2,
            this.Valor2,
            this.numRegistros,
            this.numElementos,
            this.numRegistrosRef,
            this.numElementosRef,
            this.DescricaoCod,
            this.indTotal});
            this.dtgMetrica.Dock = DockStyle.Fill;
            this.dtgMetrica.Location = new Point(0, 0);
            this.dtgMetrica.Margin = new Padding(4);
            this.dtgMetrica.MultiSelect = false;
            this.dtgMetrica.Name = "dtgMetrica";
            this.dtgMetrica.ReadOnly = true;
            this.dtgMetrica.RowTemplate.DefaultCellStyle.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtgMetrica.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgMetrica.Size = new Size(814, 454);
            this.dtgMetrica.TabIndex = 0;
            this.dtgMetrica.TabStop = false;
            this.dtgMetrica.CellClick += new DataGridViewCellEventHandler(this.dtgMetrica_CellContentClick);
            this.dtgMetrica.CellDoubleClick += new DataGridViewCellEventHandler(this.dtgMetrica_CellDoubleClick);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 80;
            // 
            // txtCodigo
            // 
            this.txtCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Faixa";
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.txtCodigo.Width = 47;
            // 
            // operador1
            // 
            this.operador1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.operador1.DataPropertyName = "operador1";
            this.operador1.HeaderText = "OP";
            this.operador1.Name = "operador1";
            this.operador1.ReadOnly = true;
            this.operador1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.operador1.Width = 33;
            // 
            // Valor1
            // 
            this.Valor1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Valor1.DataPropertyName = "Valor1";
            this.Valor1.HeaderText = "Mínimo";
            this.Valor1.Name = "Valor1";
            this.Valor1.ReadOnly = true;
            this.Valor1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Valor1.Width = 61;
            // 
            // Operador2
            // 
            this.Operador2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Operador2.DataPropertyName = "Operador2";
            this.Operador2.HeaderText = "OP";
            this.Operador2.Name = "Operador2";
            this.Operador2.ReadOnly = true;
            this.Operador2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Operador2.Width = 33;
            // 
            // Valor2
            // 
            this.Valor2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Valor2.DataPropertyName = "Valor2";
            this.Valor2.HeaderText = "Máximo";
            this.Valor2.Name = "Valor2";
            this.Valor2.ReadOnly = true;
            this.Valor2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Valor2.Width = 65;
            // 
            // numRegistros
            // 
            this.numRegistros.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numRegistros.DataPropertyName = "numRegistros";
            this.numRegistros.HeaderText = "Registros";
            this.numRegistros.Name = "numRegistros";
            this.numRegistros.ReadOnly = true;
            this.numRegistros.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.numRegistros.Visible = false;
            // 
            // numElementos
            // 
            this.numElementos.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numElementos.DataPropertyName = "numElementos";
            this.numElementos.HeaderText = "Elementos";
            this.numElementos.Name = "numElementos";
            this.numElementos.ReadOnly = true;
            this.numElementos.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.numElementos.Visible = false;
            // 
            // numRegistrosRef
            // 
            this.numRegistrosRef.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numRegistrosRef.DataPropertyName = "numRegistrosRef";
            this.numRegistrosRef.HeaderText = "Registros";
            this.numRegistrosRef.Name = "numRegistrosRef";
            this.numRegistrosRef.ReadOnly = true;
            this.numRegistrosRef.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.numRegistrosRef.Width = 70;
            // 
            // numElementosRef
            // 
            this.numElementosRef.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numElementosRef.DataPropertyName = "numElementosRef";
            this.numElementosRef.HeaderText = "Elementos";
            this.numElementosRef.Name = "numElementosRef";
            this.numElementosRef.ReadOnly = true;
            this.numElementosRef.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.numElementosRef.Width = 80;
            // 
            // DescricaoCod
            // 
            this.DescricaoCod.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.DescricaoCod.DataPropertyName = "DescricaoCod";
            this.DescricaoCod.HeaderText = "Descrição";
            this.DescricaoCod.Name = "DescricaoCod";
            this.DescricaoCod.ReadOnly = true;
            this.DescricaoCod.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // indTotal
            // 
            this.indTotal.DataPropertyName = "indTotal";
            this.indTotal.HeaderText = "indTotal";
            this.indTotal.Name = "indTotal";
            this.indTotal.ReadOnly = true;
            this.indTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.indTotal.Visible = false;
            // 
            // panChart
            // 
            this.panChart.Controls.Add(this.crtMetrica);
            this.panChart.Dock = DockStyle.Fill;
            this.panChart.Location = new Point(814, 62);
            this.panChart.Name = "panChart";
            this.panChart.Size = new Size(508, 454);
            this.panChart.TabIndex = 40;
            // 
            // crtMetrica
            // 
            chartArea1.AlignmentOrientation = AreaAlignmentOrientations.All;
            chartArea1.Name = "ChartArea1";
            this.crtMetrica.ChartAreas.Add(chartArea1);
            this.crtMetrica.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            legend1.Position.Auto = false;
            legend1.Position.Height = 5.274725F;
            legend1.Position.Width = 26.64016F;
            legend1.Position.X = 70.35984F;
            legend1.Position.Y = 3F;
            this.crtMetrica.Legends.Add(legend1);
            this.crtMetrica.Location = new Point(0, 0);
            this.crtMetrica.Name = "crtMetrica";
            this.crtMetrica.Size = new Size(508, 454);
            this.crtMetrica.TabIndex = 3;
            this.crtMetrica.TabStop = false;
            this.crtMetrica.Text = "chart1";
            // 
            // fmSelecionaMetrica
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1322, 575);
            this.Controls.Add(this.panChart);
            this.Controls.Add(this.panCentral);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.tblSuperior);
            this.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Navy;
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "fmSelecionaMetrica";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new FormClosingEventHandler(this.fmSelecionaMetrica_FormClosing);
            this.Load += new EventHandler(this.fmSelecionaMetrica_Load);
            this.SizeChanged += new EventHandler(this.fmSelecionaMetrica_SizeChanged);
            this.tblControles.ResumeLayout(false);
            this.tblControles.PerformLayout();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgMetrica)).EndInit();
            this.panChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.crtMetrica)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
