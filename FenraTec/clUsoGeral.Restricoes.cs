/*
 * Builds SQL text fragments and runs maintenance statements for a selection workflow kept in the
 * temporary tables ##ResumoSelecao, ##ElementosSelecao, ##ElementosTrabalho, ##ElementosPesquisa
 * and ##ResumoAjuste, with one dialect branch for each ServidorBD value. geraRestricoesAtributos
 * turns the codes chosen for other attributes of the same database table into a where-clause
 * fragment. To shape columns and literal lists it relies on colunaPesquisa,
 * formataColunaValorNulo, obterTipoDataPesquisa and, for MySQL, valorListaMySql.
 * obterElementosRestricoesOK runs such a fragment against a data table to refill
 * ##ElementosPesquisa, and the two atualizarResumoSelecao overloads recompute the selected counts
 * in ##ResumoSelecao. obterComptoColuna uses the shared static fields schema and tabelaSchema as a
 * one-table cache of column metadata, and failures found here are shown through mensagemFennotra
 * and signalled by "", false or -1.
 */
using System;
using System.Globalization;
using System.Linq;

using System.Windows.Forms;
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;
using MySql.Data.MySqlClient;
using System.Data;
using Npgsql;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        #region Funções Estáticas

        /// <summary>
        /// Returns a correlated subquery that counts the distinct elements of attribute atributo
        /// whose codigo equals the codigo of the row aliased AliasTabela. For example, atributo "7"
        /// and alias "T" give a count over ##ElementosSelecao filtered by codAtributo = 7 and
        /// ELESEL.codigo = T.codigo. Both arguments are pasted into the SQL text as they are, and
        /// an empty string means failure.
        /// </summary>
        public static string obterStringElementos(string atributo, string AliasTabela)
        {
            // Only the MySQL branch uses these two statements. They copy the attribute's rows into
            // ##ElementosTrabalho, so the returned subquery needs no codAtributo filter.
            string s1 = @"delete from ##ElementosTrabalho";
            string s2 = @"insert into ##ElementosTrabalho (codElemento,codigo) select distinct codElemento,codigo from ##ElementosSelecao where codAtributo = {0}  ";

            // The dialect follows ServidorBDFennotra; SQL Server, Oracle and PostgreSQL return
            // identical text.
            switch (ServidorBDFennotra)
            {
                case ServidorBD.SQLServer:
                    return String.Format("(select count(distinct codElemento) from ##ElementosSelecao ELESEL where codAtributo = {0} and ELESEL.codigo = {1}.codigo) ", atributo, AliasTabela);
                case ServidorBD.Oracle:
                    return String.Format("(select count(distinct codElemento) from ##ElementosSelecao ELESEL where codAtributo = {0} and ELESEL.codigo = {1}.codigo) ", atributo, AliasTabela);
                case ServidorBD.MySql:
                    // On MySQL the working table is emptied and refilled before the text is
                    // returned. The fragment must therefore be used before anything else rewrites
                    // ##ElementosTrabalho, and if either statement fails the method returns "".
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(s1))
                        return "";
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(s2, atributo)))
                        return "";

                    // Here ELESEL points at the working table, which already holds only the
                    // requested attribute's distinct (codElemento, codigo) pairs.
                    return String.Format("(select count(distinct codElemento) from ##ElementosTrabalho ELESEL where ELESEL.codigo = {0}.codigo) ", AliasTabela);
                case ServidorBD.PgSql:
                    return String.Format("(select count(distinct codElemento) from ##ElementosSelecao ELESEL where codAtributo = {0} and ELESEL.codigo = {1}.codigo) ", atributo, AliasTabela);
                // An unrecognised server shows the invalid-database message and returns "".
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
        }
        /// <summary>
        /// Builds one restriction clause for every other attribute that shares a database table
        /// with codAtributoAnalise and has a summary row (indTipo 0) in ##ResumoSelecao, and joins
        /// the clauses with AND. The first clause starts with a space and later ones with " AND ",
        /// so the result can be appended to a where clause. The produto argument, not
        /// ServidorBDFennotra, picks the dialect. The result is "" when no other attribute
        /// qualifies, when a read returns null, or when a MySQL code list passes the limit.
        /// </summary>
        public static string geraRestricoesAtributos(ServidorBD produto, String codAtributoAnalise)
        {
            /*  indClasse - define a forma de extração de códigos para ser passados para a clausula where da SQL
                    1 - Vazio, não deverá ocorrer
                    2 - Login, os códigos (pode haver mais de 1) são obtidos da tabela de Resumo de Selecao
                    3 - Sistema, a coluna formatada é comparada aos códigos da tabela de Resumo de Selecao
                    4 - Livre, deverão ser obtidas faixas de início e fim (pode haver mais de uma faixa)
                indTipo - define o formato de comparação, onde inteiro não necessita colocar as aspas ao passar o código
                    2 - inteiro
                    3 - data
            */
            string SQL1 = @"select AT.*, CO.txtNome nomeColuna, CO.codTabelaBD codTabelaBD, CO.indTipo  from fennotra.Atributo AT inner Join fennotra.colunaTabela CO on AT.codColunaTabela = CO.codColunaTabela inner join fennotra.tabelaBD TA on ta.codtabelabd = co.codtabelabd where ta.codtabelabd in (select co.codTabelaBD from fennotra.Atributo AT inner Join fennotra.colunaTabela CO on AT.codColunaTabela = CO.codColunaTabela where codAtributo = {0} )and AT.codAtributo in (select codAtributo from ##ResumoSelecao where indTipo = 0) ";

            string SQL2 = "select indClasse from fennotra.Atributo where codAtributo = {0} ";
            string SQL3 = "select indTipo from fennotra.colunaTabela CT inner join fennotra.atributo AT on AT.codColunaTabela = CT.codColunaTabela and AT.indSituacao = 1 and CT.indSituacao = 1 and codAtributo = {0} ";
            string SQL4 = "select indReferencia from fennotra.Atributo where codAtributo = {0} ";
            string SQL5 = "select * from ##resumoSelecao where indTipo = 1 and codAtributo = {0} order by codigo ";

            string SQL_6 = "select {1} from ##resumoSelecao where indTipo = 1 and codAtributo = {0} order by {1} ";
            string SQL_6a = "select count(*) from ##resumoSelecao where indTipo = 0 and codAtributo = {0} ";

            // SQL1 lists the attributes whose column sits on the same table as
            // codAtributoAnalise's column and that appear in ##ResumoSelecao with indTipo 0, with
            // their column name, table code and column type. The analysed attribute itself can
            // come back and is skipped in the loop.
            DataTable dtbRestricoesAtributos = bdInterfaceDataReader(String.Format(SQL1, codAtributoAnalise));
            DataTable dtbAux = null;
            DataTable dtbAux2 = null;

            // valor1 and valor2 hold the two bounds of one class 4 range. A side whose operator is
            // the limitadorOpr marker keeps the value zero.
            Decimal valor1;
            Decimal valor2;
            String coAtributo = "";

            String vPartePadrao = "";
            string indClasse = "";
            string restAux = "";
            short tipoAtributo = 0;
            string relOperadores = "";

            string lsrValor1;
            string lsrValor2;

            String restricoesCS = "";



            // PostgreSQL variant for integer columns (indTipo 2): the stored code is cast with
            // ::integer so it compares with a numeric column. The placeholders are {0} the column,
            // {1} the attribute code and {2} the source field, codigo or chave.
            string ClausulaRestAtributoNumerico = "   {0} in (select {2}::integer from ##resumoSelecao where codAtributo = {1} and indTipo = 1 ) ";

            // Default template for every other case; it compares the column with the stored codes
            // without any conversion.
            string ClausulaRaestAtributoAlfa = " {0} in (select {2} from ##resumoSelecao where codAtributo = {1} and indTipo = 1 ) ";

            // Literal IN list used for MySQL, where restAux already holds the comma-separated
            // values; the comment in case 2 states the reason.
            string ClausulaRestAtributoIN = " {0} in ({1}) ";

            string ClausulaRestEfetiva = "";
            // Produces the qualified column. For example, table code 5 and column "valor" give
            // "TB5.valor " with a trailing space.
            string TabelaColuna = "TB{0}.{1} ";
            string TabelaAtributo = "{0} TB{1} ";
            string SeAtributoRef = "";
            String atributoReferencia = "";
            // Operator value that marks an open side of a range. A side carrying it is left out of
            // the generated comparison.
            string limitadorOpr = "N/A";
            // opr_and_or starts as one space so the first clause has no leading AND, and becomes "
            // AND " after each row. opr_and_or_and plays the same role for the OR between ranges
            // inside one class 4 clause.
            string opr_and_or = " ";
            string opr_and_or_and = " ";
            // Quote placed around MySQL literal values; it is emptied for integer columns so
            // numbers stay unquoted.
            string limitadorValorAlfa = "'";


            // A null table from bdInterfaceDataReader returns the still empty result.
            if (dtbRestricoesAtributos == null)
                return restricoesCS;

            foreach (DataRow dtrAux in dtbRestricoesAtributos.Rows)
            {
                // The analysed attribute gets no clause of its own; only the other attributes
                // restrict it.
                coAtributo = dtrAux["codAtributo"].ToString();
                if (coAtributo == codAtributoAnalise)
                    continue;


                // Per-row inputs: the column reference, the extraction class, whether codigo
                // (indReferencia "0") or chave identifies the value, and the column type.
                vPartePadrao = String.Format(TabelaColuna, dtrAux["codTabelaBD"].ToString(), dtrAux["nomeColuna"].ToString());
                indClasse = dtrAux["indClasse"].ToString();
                atributoReferencia = dtrAux["indReferencia"].ToString();
                tipoAtributo = Convert.ToInt16(dtrAux["indTipo"].ToString());
                // The template is reset on every row, so a PostgreSQL integer attribute does not
                // leave the numeric template in place for the next attribute.
                ClausulaRestEfetiva = ClausulaRaestAtributoAlfa;
                if (produto == ServidorBD.PgSql)
                {
                    if (Convert.ToInt32(tipoAtributo) == 2)
                    {
                        ClausulaRestEfetiva = ClausulaRestAtributoNumerico;
                    }
                }
                // MySQL receives literal values instead of a subquery. For classes other than 4,
                // the selected codes (indTipo 1) of this attribute are read now and turned into
                // restAux.
                if (produto == ServidorBD.MySql)
                {
                    if (Convert.ToInt32(tipoAtributo) == 2)
                    {
                        limitadorValorAlfa = "";
                    }
                    else
                    {
                        limitadorValorAlfa = "'";
                    }
                    // Class 4 reads its own ranges in the switch below, so no list is built for
                    // it.
                    if (Convert.ToInt32(indClasse) != 4)
                    {
                        dtbAux2 = bdInterfaceDataReader(String.Format(SQL5, coAtributo));
                        if (dtbAux2 == null)
                            return "";
                        restAux = "";
                        int controle = 0;
                        foreach (DataRow dtrAux2 in dtbAux2.Rows)
                        {
                            // indReferencia "0" takes the codigo column and any other value takes
                            // chave. Both go through valorListaMySql for quoting and escaping.
                            if (atributoReferencia == "0")
                                restAux += valorListaMySql(dtrAux2["codigo"]?.ToString(), limitadorValorAlfa) + ",";
                            else
                                restAux += valorListaMySql(dtrAux2["chave"]?.ToString(), limitadorValorAlfa) + ",";
                            // controle is compared before it is incremented, so rows 1 to 1000
                            // pass. The 1001st row shows the maximum-parameters message and makes
                            // the whole method return "".
                            if (controle++ >= 1000)
                            {
                                mensagemFennotra(msgNumeroMaximoParametros, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return "";
                            }
                        }
                        // Drops the trailing comma; for codes 1, 2 and 3 on an integer column,
                        // restAux ends as "1,2,3".
                        if (restAux.Length > 0)
                            restAux = restAux.Substring(0, restAux.Length - 1);
                    }
                }
                // indClasse sets the clause shape; class 1 and any unknown value fall to the
                // default branch.
                switch (Convert.ToInt16(indClasse))
                {

                    // Class 2 (Login in the table above) compares the column with the codes stored
                    // for the attribute.
                    case 2:
                        // o mysql recebe a restrição com a lista de códigos pois não aceita
                        // Subqueries na cláusula from

                        if (produto == ServidorBD.MySql)
                        {
                            // restAux was filled above from the same attribute's rows, using
                            // codigo or chave as indReferencia requires.
                            restricoesCS += opr_and_or + String.Format(ClausulaRestAtributoIN, vPartePadrao, restAux);
                        }
                        else
                        {
                            // Outside MySQL the IN uses a subquery on ##resumoSelecao. For column
                            // TB5.valor and attribute 12 this gives " TB5.valor  in (select codigo
                            // from ##resumoSelecao where codAtributo = 12 and indTipo = 1 ) ".
                            if (atributoReferencia == "0")
                                restricoesCS += opr_and_or + String.Format(ClausulaRestEfetiva, vPartePadrao, coAtributo, "codigo");
                            else
                                restricoesCS += opr_and_or + String.Format(ClausulaRestEfetiva, vPartePadrao, coAtributo, "chave");

                        }
                        break;

                    // Class 3 (Sistema) first reshapes the column with colunaPesquisa so it has
                    // the same form as the stored codes.
                    case 3:
                        string strRadical = dtrAux["indRadical"].ToString();
                        string strPosInicial = dtrAux["PosInicial"].ToString();
                        string strPosFinal = dtrAux["PosFinal"].ToString();
                        short tipoData = 0;
                        // For date columns the stored codes decide the granularity:
                        // obterTipoDataPesquisa returns 0, 1 or 2 from the length of the first
                        // code.
                        if (tipoAtributo == 3)
                            tipoData = obterTipoDataPesquisa(coAtributo);
                        // Empty settings become 0, which makes colunaPesquisa leave text columns
                        // whole; Convert.ToInt32 below needs a number.
                        if (strRadical == "")
                            strRadical = "0";
                        if (strPosInicial == "")
                            strPosInicial = "0";
                        if (strPosFinal == "")
                            strPosFinal = "0";

                        string colunaAux = colunaPesquisa(vPartePadrao, tipoAtributo, tipoData, Convert.ToInt32(strRadical), Convert.ToInt32(strPosInicial), Convert.ToInt32(strPosFinal), produto);
                        // Columns that are not indTipo 1 are cast to text and nulls become one
                        // space, so they can match the stored text codes.
                        colunaAux = formataColunaValorNulo(colunaAux, tipoAtributo, produto);
                        // Outside MySQL, class 3 always compares against codigo whatever
                        // indReferencia holds; on MySQL it uses the list prefetched above.
                        if (produto == ServidorBD.MySql)
                            restricoesCS += opr_and_or + String.Format(ClausulaRestAtributoIN, colunaAux, restAux);
                        else
                            restricoesCS += opr_and_or + String.Format(ClausulaRestEfetiva, colunaAux, coAtributo, "codigo");
                        break;

                    // Class 4 (Livre) treats each stored row as a range and joins the ranges with
                    // OR inside one pair of parentheses.
                    case 4:
                        // A null table here makes the whole method return "" and drops the clauses
                        // built so far.
                        dtbAux = bdInterfaceDataReader(String.Format(SQL5, coAtributo));
                        if (dtbAux == null)
                            return "";
                        restricoesCS += opr_and_or + " (";
                        foreach (DataRow dtrIntervalo in dtbAux.Rows)
                        {
                            lsrValor1 = dtrIntervalo["operador1"].ToString();
                            lsrValor2 = dtrIntervalo["operador2"].ToString();
                            // A side whose operator is the marker is not parsed; its value stays
                            // zero and is never written.
                            valor1 = lsrValor1 != limitadorOpr ? Convert.ToDecimal(dtrIntervalo["valor1"].ToString()) : Decimal.Zero;
                            valor2 = lsrValor2 != limitadorOpr ? Convert.ToDecimal(dtrIntervalo["valor2"].ToString()) : Decimal.Zero;
                            // SeAtributoRef is set only when both sides are present, which is the
                            // only case that uses it.
                            if (lsrValor1 != limitadorOpr && lsrValor2 != limitadorOpr)
                                SeAtributoRef = " AND ";

                            // One-sided ranges produce a single comparison. Decimal commas of the
                            // current culture become points, so 1,5 is written 1.5. A two-sided
                            // example: ">=" 10 and "<" 20 on TB5.valor give "  (TB5.valor  >= 10
                            // AND  TB5.valor  < 20 )".
                            if (lsrValor1 == limitadorOpr)
                                relOperadores = String.Format("  ({2} {0} {1} )", lsrValor2, valor2.ToString().Replace(',', '.'), vPartePadrao);
                            else if (lsrValor2 == limitadorOpr)
                                relOperadores = String.Format("  ({2} {0} {1} )", lsrValor1, valor1.ToString().Replace(',', '.'), vPartePadrao);
                            else
                                relOperadores = String.Format("  ({5} {0} {1} {2} {5} {3} {4} )", lsrValor1, valor1.ToString().Replace(',', '.'), SeAtributoRef, lsrValor2, valor2.ToString().Replace(',', '.'), vPartePadrao);

                            // The first range is preceded by a space and each later one by " or ".
                            restricoesCS += opr_and_or_and + relOperadores;
                            opr_and_or_and = " or ";
                        }
                        restricoesCS += ") ";
                        // The separator is reset so the next class 4 attribute starts its ranges
                        // without a leading OR.
                        opr_and_or_and = " ";
                        break;

                    // An unknown class shows the not-implemented message and adds nothing, yet
                    // opr_and_or still becomes " AND " below.
                    default:
                        mensagemFennotra(msgNaoImplementada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // From the second processed row on, every clause is prefixed with AND.
                opr_and_or = " AND ";
            }


            return restricoesCS;
        }

        /// <summary>
        /// Formats one MySQL literal. With the quote limiter, the value is escaped with
        /// MySqlHelper.EscapeString and wrapped in quotes; with an empty limiter, a plain number is
        /// returned bare. Null becomes "", which fails to parse and is written as ''.
        /// </summary>
        private static string valorListaMySql(string valor, string limitador)
        {
            valor = valor ?? "";
            if (limitador == "")
            {
                decimal numero;
                // The parse accepts only an optional leading sign and a decimal point, in
                // invariant culture. So "42" and "-3.5" stay bare, while "1,5", "1e3", " 42" or
                // "A1" fall back to quotes.
                if (Decimal.TryParse(valor, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero))
                    return valor;
                limitador = "'";
            }
            return limitador + MySqlHelper.EscapeString(valor) + limitador;
        }

        /// <summary>
        /// Wraps a column so null values compare as one space: types other than indTipo 1 are cast
        /// to a character type suited to each server and coalesced with ' '. indTipo 1 and unknown
        /// servers return the column as given.
        /// </summary>
        public static string formataColunaValorNulo(string campo, short indTipo, ServidorBD produtoBD)
        {
            if (indTipo == 1)
                return campo;

            switch (produtoBD)
            {
                case ServidorBD.SQLServer:
                    return String.Format("coalesce(cast({0} as varchar),' ')", campo);
                case ServidorBD.Oracle:
                    return String.Format("coalesce(cast({0} as varchar(20)),' ')", campo);
                case ServidorBD.MySql:
                    return String.Format("coalesce(cast({0} as char),' ')", campo);
                case ServidorBD.PgSql:
                    return String.Format("coalesce(cast({0} as varchar(20)),' ')", campo);
            }
            return campo;
        }
        /// <summary>
        /// Refills ##ElementosPesquisa with the distinct values of elemento from tabela under the
        /// restrictions text, and returns false as soon as a statement fails. The three text
        /// arguments go into the SQL as they are, so restricoes must be a valid where condition,
        /// such as one built by geraRestricoesAtributos.
        /// </summary>
        public static bool obterElementosRestricoesOK(ServidorBD produto, string conexao, string elemento, string tabela, string restricoes)
        {
            String strInsertOk = @"insert into ##elementosPesquisa select distinct {0} from {1} where {2}";
            String strOracle = @"select distinct {0} from {1} where {2}";
            String strDeleteTemp = @"delete from ##ElementosPesquisa ";
            String strSelect = @"select * from ##ElementosPesquisa";


            string nomeBanco = fnNomeServidorConexao(produto, conexao);
            string strInsertOkOracle = "";
            // The temporary table is emptied before anything else; if the delete fails, the method
            // stops with false.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(strDeleteTemp))
                return false;

            // When fnProdutoResolve accepts the connection, one insert-select runs on the main
            // interface. Otherwise the select runs on the data connection and its rows are written
            // back in a second step.
            if (fnProdutoResolve(conexao))
            {
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(strInsertOk, elemento, tabela, restricoes)))
                    return false;
            }
            else
            {
                // Reads the contents of ##ElementosPesquisa, emptied just above, and passes them
                // with the select to the bdInterfaceDataReader overload for the data connection.
                DataTable dt = bdInterfaceDataReader(strSelect);
                strInsertOkOracle = String.Format(strOracle, elemento, tabela, restricoes);
                DataTable dt2 = clUsoGeral.bdInterfaceDataReader(produto, strInsertOkOracle, conexao, fnNomeServidorConexao(produto, conexao), dt);
                // fnCriaElementosPesquisaTmp turns the rows of dt2 into a statement for the main
                // database, which is executed next.
                strInsertOkOracle = fnCriaElementosPesquisaTmp(nomeBanco, ServidorBDFennotra, dt2);

                if (!clUsoGeral.bdInterfaceExecuteNonQuery(strInsertOkOracle))
                    return false;

            }
            return true;
        }

        /// <summary>
        /// Returns the maximum character length of column coluna in tabela from the provider's
        /// column metadata. It returns -1 when the column is not found, the server is unknown or an
        /// exception occurs. The fetched metadata and the table name stay in the shared fields
        /// schema and tabelaSchema, so repeated calls for the same table reuse them without a new
        /// connection.
        /// </summary>
        public static int obterComptoColuna(string tabela, string coluna)
        {
            try
            {
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // The cache check compares table names exactly, so a change only in letter
                        // case reloads the metadata.
                        if (tabela != tabelaSchema)
                        {
                            SqlConnection con = new SqlConnection(stringConexaoFennotra);
                            con.Open();
                            // The restriction values follow the SQL Server columns collection:
                            // catalog left open, owner "fennotra", then the table.
                            schema = con.GetSchema(SqlClientMetaDataCollectionNames.Columns, new string[] { null, "fennotra", tabela });
                            tabelaSchema = tabela;
                            con.Close();
                        }

                        // Column names are compared in upper case, so "Nome" matches "NOME". A
                        // matching column without a character length gives an empty string,
                        // Convert.ToInt32 throws, and the general catch below returns -1.
                        foreach (DataRow dtrAux in schema.Rows)
                        {
                            if (dtrAux["column_name"].ToString().ToUpper() == coluna.ToUpper())
                                return Convert.ToInt32(dtrAux["CHARACTER_MAXIMUM_LENGTH"].ToString());
                        }
                        return -1;
                    case ServidorBD.Oracle:
                        if (tabela != tabelaSchema)
                        {
                            OracleConnection con = new OracleConnection(stringConexaoFennotra);
                            con.Open();
                            // Oracle keeps unquoted names in upper case, so the table name is
                            // passed in upper case; the length comes from the LENGTH field.
                            schema = con.GetSchema(OracleMetaDataCollectionNames.Columns, new string[] { "FENNOTRA", tabela.ToUpper(), null });
                            tabelaSchema = tabela;
                            con.Close();
                        }

                        foreach (DataRow dtrAux in schema.Rows)
                        {
                            if (dtrAux["column_name"].ToString().ToUpper() == coluna.ToUpper())
                                return Convert.ToInt32(dtrAux["LENGTH"].ToString());
                        }
                        return -1;

                    case ServidorBD.MySql:
                        if (tabela != tabelaSchema)
                        {
                            MySqlConnection con = new MySqlConnection(stringConexaoFennotra);
                            con.Open();
                            // The table name is the third restriction value, with the other values
                            // left open.
                            schema = con.GetSchema(SqlClientMetaDataCollectionNames.Columns, new string[] { null, null, tabela, null });
                            tabelaSchema = tabela;
                            con.Close();
                        }

                        foreach (DataRow dtrAux in schema.Rows)
                        {
                            if (dtrAux["column_name"].ToString().ToUpper() == coluna.ToUpper())
                                return Convert.ToInt32(dtrAux["CHARACTER_MAXIMUM_LENGTH"].ToString());
                        }
                        return -1;
                    case ServidorBD.PgSql:
                        if (tabela != tabelaSchema)
                        {
                            NpgsqlConnection con = new NpgsqlConnection(stringConexaoFennotra);
                            con.Open();
                            // PostgreSQL folds unquoted names to lower case, so the table name is
                            // lowered; the schema is "fennotra".
                            schema = con.GetSchema(SqlClientMetaDataCollectionNames.Columns, new string[] { null, "fennotra", tabela.ToLower() });
                            tabelaSchema = tabela;
                            con.Close();
                        }

                        foreach (DataRow dtrAux in schema.Rows)
                        {
                            if (dtrAux["column_name"].ToString().ToUpper() == coluna.ToUpper())
                                return Convert.ToInt32(dtrAux["CHARACTER_MAXIMUM_LENGTH"].ToString());
                        }
                        return -1;
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;

                }


            }
            catch (Exception erro) when ((erro is SqlException) || (erro is OracleException) || (erro is MySqlException))
            {
                // SQL Server, Oracle and MySQL provider errors land here. Any other exception,
                // including a conversion error, takes the next catch, which shows the same message
                // and returns -1.
                mensagemFennotra(msgErroBD, erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            catch (Exception exc)
            {
                clUsoGeral.mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }
        //###################
        public static string colunaPesquisa(string campo, int indTipo, int dataSelecionada, int indRadical, int posInicial, int posFinal, ServidorBD serv)
        {
            // Returns the expression that gives campo the same form as the stored codes. Date
            // columns (indTipo 3) are formatted to year/month/day for dataSelecionada 2, to
            // year/month for 1, and to year for any other value. Other columns are cut with the
            // server's substring function when posInicial is positive: for posInicial 3 and
            // posFinal 5 this gives substring(campo,3,3), the length being posFinal - posInicial +
            // 1. Unknown servers get the message and "".
            string comando = "";
            switch (serv)
            {
                case ServidorBD.SQLServer:
                    if (indTipo == 3)
                    {
                        if (dataSelecionada == 2)
                            comando = "format(" + campo + ",'yyyy/MM/dd')";
                        else if (dataSelecionada == 1)
                            comando = "format(" + campo + ",'yyyy/MM')";
                        else
                            comando = "format(" + campo + ",'yyyy')";

                    }
                    else
                    {
                        if (indTipo == 1)
                        {
                            // For indTipo 1, only indRadical 0 allows cutting and a nonzero
                            // indRadical keeps the whole column. The braceless else binds to the
                            // inner posInicial test.
                            if (indRadical == 0)
                                if (posInicial > 0)
                                    comando = "substring(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                                else
                                    comando = campo;
                            else
                            {
                                comando = campo;

                            }
                        }
                        else
                            if (posInicial > 0)
                            comando = "substring(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                        else
                            comando = campo;
                    }
                    return comando;
                // Oracle, MySQL and PostgreSQL repeat the same decision tree with their own
                // functions: to_char with yyyy masks, date_format with %Y, %m and %d, and substr
                // instead of substring.
                case ServidorBD.Oracle:
                    if (indTipo == 3)
                    {
                        if (dataSelecionada == 2)
                            comando = "to_char(" + campo + ",'yyyy/MM/dd')";
                        else
                        if (dataSelecionada == 1)
                            comando = "to_char(" + campo + ",'yyyy/MM')";
                        else
                            comando = "to_char(" + campo + ",'yyyy')";
                    }
                    else
                    {
                        if (indTipo == 1)
                        {
                            if (indRadical == 0)
                                if (posInicial > 0)
                                    comando = "substr(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                                else
                                    comando = campo;
                            else
                            {
                                comando = campo;

                            }
                        }
                        else
                            if (posInicial > 0)
                            comando = "substr(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                        else
                            comando = campo;
                    }
                    return comando;
                case ServidorBD.MySql:
                    if (indTipo == 3)
                    {
                        if (dataSelecionada == 2)
                            comando = "date_format(" + campo + ",'%Y/%m/%d')";
                        else
                        if (dataSelecionada == 1)
                            comando = "date_format(" + campo + ",'%Y/%m')";
                        else
                            comando = "date_format(" + campo + ",'%Y')";
                    }
                    else
                    {
                        if (indTipo == 1)
                        {
                            if (indRadical == 0)
                                if (posInicial > 0)
                                    comando = "substr(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                                else
                                    comando = campo;
                            else
                            {
                                comando = campo;

                            }
                        }
                        else
                            if (posInicial > 0)
                            comando = "substr(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                        else
                            comando = campo;
                    }
                    return comando;
                case ServidorBD.PgSql:
                    if (indTipo == 3)
                    {
                        if (dataSelecionada == 2)
                            comando = "to_char(" + campo + ",'yyyy/MM/dd')";
                        else
                        if (dataSelecionada == 1)
                            comando = "to_char(" + campo + ",'yyyy/MM')";
                        else
                            comando = "to_char(" + campo + ",'yyyy')";
                    }
                    else
                    {
                        if (indTipo == 1)
                        {
                            if (indRadical == 0)
                                if (posInicial > 0)
                                    comando = "substr(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                                else
                                    comando = campo;
                            else
                            {
                                comando = campo;

                            }
                        }
                        else
                            if (posInicial > 0)
                            comando = "substr(" + campo + "," + posInicial.ToString() + "," + (posFinal - posInicial + 1).ToString() + ")";
                        else
                            comando = campo;
                    }
                    return comando;

                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Infers the date granularity of an attribute from its first stored code (indTipo 1,
        /// lowest codigo). Four characters give 0, seven give 1 and any other length gives 2. A
        /// null table or no codes also give 0, which colunaPesquisa turns into a year-only format.
        /// </summary>
        public static short obterTipoDataPesquisa(string codAtributo)
        {
            string strSQL = "select * from ##resumoSelecao where indTipo = 1 and codAtributo = {0} order by codigo ";

            DataTable dta = bdInterfaceDataReader(String.Format(strSQL, codAtributo));
            if (dta == null)
                return 0;


            if (dta.Rows.Count == 0)
                return 0;



            // Only the first row in codigo order is examined; the other codes do not affect the
            // result.
            string valor = dta.Rows[0]["codigo"].ToString();
            if (valor.Length == 4)
                return 0;
            else
                if (valor.Length == 7)
                return 1;
            else
                return 2;

        }
        //###################
        public static bool atualizarResumoSelecao(string atributo)
        {

            // Recomputes the selected-record and selected-element counts in ##ResumoSelecao for
            // one attribute, from the rows of ##ElementosSelecao marked indRegistroSelecionado =
            // 1. Each statement goes in order to bdInterfaceEmTransacao.incluir, and the method
            // returns false at the first one rejected. The zeroing statement has no where clause,
            // so every attribute's counters go to 0 and only atributo's are filled again.
            string sqlZeraTabela = @"update ##ResumoSelecao set qtdRegistrosSelecionados = 0, qtdElementosSelecionados = 0  ";
            string delRA = "delete from ##ResumoAjuste ";
            string delElemTrab = @"delete from ##ElementosTrabalho";
            // The MySQL statements read ##ElementosTrabalho, which is refilled below with this
            // attribute's selected rows; the attribute code is supplied as a constant column.
            string insElemTrabMySql = @"insert into ##ElementosTrabalho (codElemento,codigo,codAtributo) select codElemento,codigo,{0} from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1 ";
            // Per-code rows (indTipo 1): records are the sum of qtdRegistros and elements are the
            // distinct codElemento for the same attribute and code. For example, two selected rows
            // of one code with qtdRegistros 3 and 4 and the same element give 7 and 1.
            string insElemAux1 = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo and codigo = ES.codigo),0) from ##ElementosSelecao ES where codAtributo = {0} and indRegistroSelecionado = 1 group by codAtributo, codigo ";
            string insElemAux1SqlerverOracle = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo and codigo = ES.codigo),0) from ##ElementosSelecao ES where codAtributo = {0} and indRegistroSelecionado = 1 group by codAtributo, codigo ";
            // The MySQL per-code row counts working-table rows with count(*) rather than summing
            // qtdRegistros.
            string insElemAux1My = @"insert into ##ResumoAjuste select 1, {0}, codigo, count(*), count(distinct codElemento) from ##ElementosTrabalho group by codigo";
            string insElemAux1Pg = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo and codigo = ES.codigo),0) from ##ElementosSelecao ES where codAtributo = {0} and indRegistroSelecionado = 1 group by codAtributo, codigo ";
            // Total row for the attribute: indTipo 0 and codigo a single space, over all its
            // selected rows.
            string insElemAux2 = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo ),0) from ##ElementosSelecao ES where codAtributo = {0} and indRegistroSelecionado = 1 group by codAtributo ";
            string insElemAux2SqlerverOracle = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo ),0) from ##ElementosSelecao ES where codAtributo = {0} and indRegistroSelecionado = 1 group by codAtributo ";
            string insElemAux2My = @"insert into ##ResumoAjuste select 0, {0}, ' ', count(*), count(distinct codElemento) from ##ElementosTrabalho  group by codAtributo ";
            string insElemAux2Pg = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo ),0) from ##ElementosSelecao ES where codAtributo = {0} and indRegistroSelecionado = 1 group by codAtributo ";

            // Each dialect copies both counts from ##ResumoAjuste onto the ##ResumoSelecao row
            // with the same attribute, code and indTipo. Rows without a match keep the zero set
            // earlier.
            string AtualTabelaOracle = @"merge into ##resumoSelecao RS using ##resumoAjuste RA on  (RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo)  when matched  then update set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados ";
            string AtualTabelaSqlserver = @"update RS set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados from ##resumoSelecao RS inner join ##ResumoAjuste RA on RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo ";
            string AtualTabelaMySql = @"update ##ResumoSelecao RS inner join ##ResumoAjuste RA on RS.codAtributo = RA.codAtributo set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados where RS.codigo = RA.codigo and RS.indTipo = RA.indTipo ";
            string AtualTabelaPg = @"update ##resumoSelecao RS set (qtdRegistrosSelecionados,qtdElementosSelecionados) = (RA.qtdRegistrosSelecionados,  RA.qtdElementosSelecionados) from ##resumoAjuste AS RA where RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo ";

            string sqlAtualTabela = "";
            string insElemAux1Util = insElemAux1;
            string insElemAux2Util = insElemAux2;

            // bdOtimizaBDFennotra runs before the dialect choice and before any statement is
            // queued.
            clUsoGeral.bdOtimizaBDFennotra();
            switch (ServidorBDFennotra)
            {
                case ServidorBD.SQLServer:
                    sqlAtualTabela = AtualTabelaSqlserver;
                    insElemAux1Util = insElemAux1;
                    insElemAux2Util = insElemAux2;
                    break;
                case ServidorBD.Oracle:
                    sqlAtualTabela = AtualTabelaOracle;
                    insElemAux1Util = insElemAux1SqlerverOracle;
                    insElemAux2Util = insElemAux2SqlerverOracle;
                    break;
                case ServidorBD.MySql:
                    sqlAtualTabela = AtualTabelaMySql;
                    insElemAux1Util = insElemAux1My;
                    insElemAux2Util = insElemAux2My;
                    // On MySQL the working table is rebuilt first, since the aggregation
                    // statements read it.
                    if (!bdInterfaceEmTransacao.incluir(delElemTrab))
                        return false;
                    if (!bdInterfaceEmTransacao.incluir(String.Format(insElemTrabMySql, atributo)))
                        return false;
                    break;
                case ServidorBD.PgSql:
                    sqlAtualTabela = AtualTabelaPg;
                    insElemAux1Util = insElemAux1Pg;
                    insElemAux2Util = insElemAux2Pg;
                    break;
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // The order matters: counters are zeroed and ##ResumoAjuste emptied before it is
            // filled. The final update comes after both inserts so that it copies complete totals.
            if (!bdInterfaceEmTransacao.incluir(sqlZeraTabela))
                return false;
            if (!bdInterfaceEmTransacao.incluir(delRA))
                return false;
            // The attribute is formatted into each insert; the MySQL variants use it as the
            // constant attribute column.
            if (!bdInterfaceEmTransacao.incluir(String.Format(insElemAux1Util, atributo)))
                return false;
            if (!bdInterfaceEmTransacao.incluir(String.Format(insElemAux2Util, atributo)))
                return false;
            if (!bdInterfaceEmTransacao.incluir(sqlAtualTabela))
                return false;
            return true;

        }

        //###################
        public static bool atualizarResumoSelecao()
        {

            // Same recomputation as the one-attribute overload, with the same statement order and
            // the same early false. It covers every attribute with codAtributo > 0, and on MySQL
            // every selected row.
            string sqlZeraTabela = @"update ##ResumoSelecao set qtdRegistrosSelecionados = 0, qtdElementosSelecionados = 0  ";
            string delRA = "delete from  ##ResumoAjuste ";
            string delElemTrab = @"delete from ##ElementosTrabalho";
            // Here the working table keeps each row's own codAtributo, so the MySQL aggregates
            // group by attribute as well as by code.
            string insElemTrabMySql = @"insert into ##ElementosTrabalho (codElemento,codigo,codAtributo) select codElemento,codigo,codAtributo from ##ElementosSelecao where indRegistroSelecionado = 1 ";
            string insElemAux1 = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo and codigo = ES.codigo),0) from ##ElementosSelecao ES where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo, codigo ";
            string insElemAux1SqlerverOracle = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo and codigo = ES.codigo),0) from ##ElementosSelecao ES where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo, codigo ";
            string insElemAux1My = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, count(*), count(distinct codElemento) from ##ElementosTrabalho group by codAtributo,codigo ";
            string insElemAux1Pg = @"insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo and codigo = ES.codigo),0) from ##ElementosSelecao ES where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo, codigo ";
            string insElemAux2 = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo ),0) from ##ElementosSelecao ES where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo ";
            string insElemAux2SqlerverOracle = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo ),0) from ##ElementosSelecao ES where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo ";
            string insElemAux2My = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', count(*), count(distinct codElemento) from ##ElementosTrabalho  group by codAtributo ";
            string insElemAux2Pg = @"insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0),coalesce((select count(distinct codElemento) from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo = ES.codAtributo ),0) from ##ElementosSelecao ES where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo ";

            string AtualTabelaOracle = @"merge into ##resumoSelecao RS using ##resumoAjuste RA on  (RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo)  when matched  then update set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados ";
            string AtualTabelaSqlserver = @"update RS set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados from ##resumoSelecao RS inner join ##ResumoAjuste RA on RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo ";
            string AtualTabelaMySql = @"update ##ResumoSelecao RS inner join ##ResumoAjuste RA on RS.codAtributo = RA.codAtributo set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados where RS.codigo = RA.codigo and RS.indTipo = RA.indTipo ";
            string AtualTabelaPg = @"update ##resumoSelecao RS set (qtdRegistrosSelecionados,qtdElementosSelecionados) = (RA.qtdRegistrosSelecionados,  RA.qtdElementosSelecionados) from ##resumoAjuste AS RA where RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo ";
            string sqlAtualTabela = "";
            string insElemAux1Util = "";
            string insElemAux2Util = "";

            clUsoGeral.bdOtimizaBDFennotra();
            switch (ServidorBDFennotra)
            {
                case ServidorBD.SQLServer:
                    sqlAtualTabela = AtualTabelaSqlserver;
                    insElemAux1Util = insElemAux1;
                    insElemAux2Util = insElemAux2;
                    break;
                case ServidorBD.Oracle:
                    sqlAtualTabela = AtualTabelaOracle;
                    insElemAux1Util = insElemAux1SqlerverOracle;
                    insElemAux2Util = insElemAux2SqlerverOracle;
                    break;
                case ServidorBD.MySql:
                    sqlAtualTabela = AtualTabelaMySql;
                    insElemAux1Util = insElemAux1My;
                    insElemAux2Util = insElemAux2My;
                    if (!bdInterfaceEmTransacao.incluir(delElemTrab))
                        return false;
                    if (!bdInterfaceEmTransacao.incluir(insElemTrabMySql))
                        return false;
                    break;
                case ServidorBD.PgSql:
                    sqlAtualTabela = AtualTabelaPg;
                    insElemAux1Util = insElemAux1Pg;
                    insElemAux2Util = insElemAux2Pg;
                    break;
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            if (!bdInterfaceEmTransacao.incluir(sqlZeraTabela))
                return false;
            if (!bdInterfaceEmTransacao.incluir(delRA))
                return false;
            // String.Format with no arguments returns the text unchanged, since these statements
            // contain no placeholders.
            if (!bdInterfaceEmTransacao.incluir(String.Format(insElemAux1Util)))
                return false;
            if (!bdInterfaceEmTransacao.incluir(String.Format(insElemAux2Util)))
                return false;
            if (!bdInterfaceEmTransacao.incluir(sqlAtualTabela))
                return false;
            return true;

        }

        /// <summary>
        /// Shortcut that uses the extension "tmp".
        /// </summary>
        public static string nomeArquivoTemp(string pasta, string subTipo)
        {
            return nomeArquivoTemp(pasta, subTipo, "tmp");
        }
        public static string nomeArquivoTemp(string pasta, string subTipo, string extensao)
        {
            // Builds "jusr", codUsrLogin, a hyphen, the local time as 18 digits down to
            // ten-thousandths of a second, then subTipo and the extension. For user 5, subTipo
            // "_rel" and extension "tmp" this is jusr5-<18 digits>_rel.tmp inside pasta. Two calls
            // with equal arguments in the same ten-thousandth of a second give the same path, and
            // no file is created.
            return System.IO.Path.Combine(pasta, $"jusr{codUsrLogin}-{DateTime.Now.ToString("yyyyMMddHHmmssffff")}{subTipo}.{extensao}");
        }
        #endregion
    }
}
