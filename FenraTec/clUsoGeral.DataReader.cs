/*
 * Runs a SELECT and loads its rows into a new DataTable for SQL Server, Oracle, MySQL or
 * PostgreSQL, using the ADO.NET provider that matches the product. The four overloads differ in
 * where the product and connection string come from, and the last one also fills a search-elements
 * temporary table from a caller's DataTable. In each branch the rewritten query is logged with
 * fnRegistraComandoSql, a new connection is opened, and the selection summary read by
 * fnObterResumoSelecaoLocal is copied into a temporary table on that connection. Only after that
 * setup does the query run on the same connection. Any failed setup step, unknown product or
 * exception ends in a null result, and exceptions and unknown products are also reported through
 * mensagemFennotra.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;//MicrosoftODBC
using Oracle.ManagedDataAccess.Client;//OracleDriverManaged
using MySql.Data.MySqlClient;//MySqlDriverManaged
using Npgsql;//PostgreSqlDriverManaged


using iText.Kernel.Font;
using iText.IO.Font.Constants;
using iText.Kernel.Utils;
using iText.Layout;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Kernel.Geom;


namespace FenraTec
{
    public static partial class clUsoGeral
    {
        /// <summary>Retorna datatable</summary>
        /// <param name="conexao">String da conexão a ser usada</param>
        /// <param name="psql">Query para retornar o resultset</param>  
        public static DataTable bdInterfaceDataReader(String conexao, String psql)
        {
            // Holds the query after temporary-table names are rewritten; this rewritten text, not
            // psql, is both logged and executed.
            String psqlL;
            // Criar Datatable do Select efetuado
            DataTable oResultado = new DataTable();

            // This overload takes the product from ServidorBDFennotra, but it rewrites temporary
            // table names with the one-argument bdTempNames overload, while the other overloads
            // pass the product explicitly.
            psqlL = bdTempNames(psql);

            // The try also covers reading the summary, so a failure there is reported and returns
            // null like any query error.
            try
            {
                // The selection summary is read once, before the switch, with ServidorBDFennotra and
                // the caller's connection string. Every branch then copies it into the temporary
                // table on its own new connection.
                DataTable tResumoSelecao = fnObterResumoSelecaoLocal(ServidorBDFennotra, conexao);

                // The branch is picked from the ServidorBDFennotra setting, not from a parameter,
                // while the caller's connection string is handed to whichever provider that
                // setting selects.
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // The command is logged before the connection opens, so it is recorded
                        // even when opening, the setup or the query then fails.
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, psqlL);
                        using (SqlConnection oSQLBDConnection = new SqlConnection(conexao))
                        {
                        oSQLBDConnection.Open();

                        // Two setup steps run in order: the summary table is created from
                        // qryCriarResumoSelecao with SQL Server names, then it is filled by the
                        // statement fnCriaResumoSelecaoTmp builds from tResumoSelecao. A false
                        // from either returns null with no message here, and the using block still
                        // disposes the connection.
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) return null;
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, tResumoSelecao))) return null;

                        SqlCommand oSQLcommand = new SqlCommand(psqlL, oSQLBDConnection);
                        // The query gets the same limit as the connection attempt, in seconds, so
                        // a ConnectionTimeout of 15 lets the SELECT run for at most 15 seconds.
                        oSQLcommand.CommandTimeout = oSQLBDConnection.ConnectionTimeout;

                        SqlDataReader oSQLDataReader = oSQLcommand.ExecuteReader();
                        // Load creates the columns from the reader's schema and reads every row.
                        // The reader is closed before the command and connection are released.
                        oResultado.Load(oSQLDataReader);
                        oSQLDataReader.Close();

                        oSQLcommand.Dispose();
                        oSQLBDConnection.Close();

                        return oResultado;
                        }

                    // For Oracle the summary is built by the fnCriaResumoSelecaoTmp overload that
                    // takes the open connection and returns a bool, not by a SQL string run here.
                    case ServidorBD.Oracle:
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, psqlL);
                        using (OracleConnection oOraBDConnection = new OracleConnection(conexao))
                        {
                        oOraBDConnection.Open();

                        // A false result means the Oracle summary table could not be prepared, so
                        // the query is not run and null is returned.
                        if (!fnCriaResumoSelecaoTmp(oOraBDConnection, tResumoSelecao)) return null;

                        OracleCommand oOracommand = new OracleCommand(psqlL, oOraBDConnection);
                        oOracommand.CommandTimeout = oOraBDConnection.ConnectionTimeout;

                        OracleDataReader oOraDataReader = oOracommand.ExecuteReader();
                        oResultado.Load(oOraDataReader);

                        oOraDataReader.Dispose();
                        oOracommand.Dispose();
                        oOraBDConnection.Close();

                        return oResultado;
                        }

                    // For MySQL the summary table is created and filled in one step by
                    // bdCriaResumoSelecaoMy on the open connection.
                    case ServidorBD.MySql:
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, psqlL);
                        using (MySqlConnection oMySqlBDConnection = new MySqlConnection(conexao))
                        {
                        oMySqlBDConnection.Open();
                        if (!bdCriaResumoSelecaoMy(oMySqlBDConnection, tResumoSelecao)) return null;                        
                        
                        MySqlCommand oMyCommand = new MySqlCommand(psqlL, oMySqlBDConnection);
                        oMyCommand.CommandTimeout = oMySqlBDConnection.ConnectionTimeout;
                        MySqlDataReader oMyDataReader = oMyCommand.ExecuteReader();
                        oResultado.Load(oMyDataReader);
                        
                        oMyDataReader.Dispose();
                        oMyCommand.Dispose();
                        oMySqlBDConnection.Close();

                        return oResultado;
                        }


                    // PostgreSQL follows the SQL Server sequence but uses the
                    // qryCriarResumoSelecaoPgSql creation statement and PgSql name rewriting.
                    case ServidorBD.PgSql:
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, psqlL);
                        using (NpgsqlConnection oPgSqlBDConnection = new NpgsqlConnection(conexao))
                        {
                        oPgSqlBDConnection.Open();

                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, bdTempNames(ServidorBD.PgSql, qryCriarResumoSelecaoPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, tResumoSelecao))) return null;

                        NpgsqlCommand oPgCommand = new NpgsqlCommand(psqlL, oPgSqlBDConnection);
                        oPgCommand.CommandTimeout = oPgSqlBDConnection.ConnectionTimeout;
                        NpgsqlDataReader oPgDataReader = oPgCommand.ExecuteReader();
                        oResultado.Load(oPgDataReader);
                        oPgDataReader.Dispose();

                        oPgCommand.Dispose();
                        oPgSqlBDConnection.Close();

                        return oResultado;
                        }
                    // An unmatched product shows msgProdutoBancoDadosInvalido and returns null
                    // without opening a connection, although in this overload the summary has
                    // already been read before the switch.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception Ex) when (Ex is SqlException || Ex is OracleException || Ex is MySqlException || Ex is PostgresException)
            {
                // Provider exceptions from any of the four drivers land here. The general catch
                // below does the same thing, so every error ends as a message carrying Ex.Message
                // and a null result.
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception Ex)
            {
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }

        /// <summary>Retorna datatable</summary>
        /// <param name="produto">Tipo do Banco de dados para que a função execute o código adequado.</param>
        /// <param name="psql">Query para retornar o resultset</param>  
        public static DataTable bdInterfaceDataReader(ServidorBD produto, String psql)
        {
            // This overload takes the product as an argument and picks the connection string from
            // the stored bdStringConexao values for that product.
            String psqlL;
            // Criar Datatable do Select efetuado
            DataTable oResultado = new DataTable();

            // Names are rewritten for the given product, so the same psql can target whichever
            // database the caller names.
            psqlL = bdTempNames(produto, psql);

            try
            {
                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        fnRegistraComandoSql(produto, bdStringConexaoSql, psqlL);
                        // The summary is read inside each branch, after logging and with that
                        // product's stored connection string, so an unknown product never reads
                        // it.
                        DataTable tResumoSelecaoSql = fnObterResumoSelecaoLocal(produto, bdStringConexaoSql);
                        using (SqlConnection oSQLBDConnection = new SqlConnection(bdStringConexaoSql))
                        {
                        oSQLBDConnection.Open();
                        // The summary table is created and then filled on this connection before
                        // the query runs, in the same order as the first overload.
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) return null;
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, tResumoSelecaoSql))) return null;

                        SqlCommand oSQLcommand = new SqlCommand(psqlL, oSQLBDConnection);
                        oSQLcommand.CommandTimeout = oSQLBDConnection.ConnectionTimeout;

                        SqlDataReader oSQLDataReader = oSQLcommand.ExecuteReader();
                        oResultado.Load(oSQLDataReader);
                        oSQLDataReader.Close();

                        oSQLcommand.Dispose();
                        oSQLBDConnection.Close();

                        return oResultado;
                        }


                    case ServidorBD.Oracle:
                        // The Oracle branch logs and reads its summary with bdStringConexaoOra,
                        // the same string used to open its connection.
                        fnRegistraComandoSql(produto, bdStringConexaoOra, psqlL);
                        DataTable tResumoSelecaoOra = fnObterResumoSelecaoLocal(produto, bdStringConexaoOra);
                        using (OracleConnection oOraBDConnection = new OracleConnection(bdStringConexaoOra))
                        {
                        oOraBDConnection.Open();
                        if (!fnCriaResumoSelecaoTmp(oOraBDConnection, tResumoSelecaoOra)) return null;

                        OracleCommand oOracommand = new OracleCommand(psqlL, oOraBDConnection);
                        oOracommand.CommandTimeout = oOraBDConnection.ConnectionTimeout;

                        OracleDataReader oOraDataReader = oOracommand.ExecuteReader();
                        oResultado.Load(oOraDataReader);

                        oOraDataReader.Dispose();
                        oOracommand.Dispose();
                        oOraBDConnection.Close();

                        return oResultado;
                        }

                    case ServidorBD.MySql:
                        // The MySQL branch uses bdStringConexaoMySql unchanged, without the
                        // fnConexaoIP rewrite that the three-argument overload applies.
                        fnRegistraComandoSql(produto, bdStringConexaoMySql, psqlL);
                        DataTable tResumoSelecaoMy = fnObterResumoSelecaoLocal(produto, bdStringConexaoMySql);
                        using (MySqlConnection oMySqlBDConnection = new MySqlConnection(bdStringConexaoMySql))
                        {
                        oMySqlBDConnection.Open();
                        if (!bdCriaResumoSelecaoMy(oMySqlBDConnection, tResumoSelecaoMy)) return null;                        
                                                
                        MySqlCommand oMyCommand = new MySqlCommand(psqlL, oMySqlBDConnection);
                        oMyCommand.CommandTimeout = oMySqlBDConnection.ConnectionTimeout;
                        MySqlDataReader oMyDataReader = oMyCommand.ExecuteReader();
                        oResultado.Load(oMyDataReader);
                        
                        oMyDataReader.Dispose();
                        oMyCommand.Dispose();
                        oMySqlBDConnection.Close();

                        return oResultado;
                        }


                    case ServidorBD.PgSql:
                        // The PostgreSQL branch uses bdStringConexaoPgSql for logging, reading the
                        // summary and opening the connection.
                        fnRegistraComandoSql(produto, bdStringConexaoPgSql, psqlL);
                        DataTable tResumoSelecaoPg = fnObterResumoSelecaoLocal(produto, bdStringConexaoPgSql);
                        using (NpgsqlConnection oPgSqlBDConnection = new NpgsqlConnection(bdStringConexaoPgSql))
                        {
                        oPgSqlBDConnection.Open();

                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, bdTempNames(ServidorBD.PgSql, qryCriarResumoSelecaoPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, tResumoSelecaoPg))) return null;

                        NpgsqlCommand oPgCommand = new NpgsqlCommand(psqlL, oPgSqlBDConnection);
                        oPgCommand.CommandTimeout = oPgSqlBDConnection.ConnectionTimeout;
                        NpgsqlDataReader oPgDataReader = oPgCommand.ExecuteReader();
                        oResultado.Load(oPgDataReader);
                        oPgDataReader.Dispose();

                        oPgCommand.Dispose();
                        oPgSqlBDConnection.Close();

                        return oResultado;
                        }
                    // A product with no matching branch gives the invalid-product message and
                    // null. Nothing has been logged or read at this point.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception Ex) when (Ex is SqlException || Ex is OracleException || Ex is MySqlException || Ex is PostgresException)
            {
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception Ex)
            {
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }



        }


        /// <summary>Retorna datatable</summary>
        /// <param name="produto">Tipo do Banco de dados para que a função execute o código adequado.</param>
        /// <param name="psql">Query para retornar o resultset</param>  
        /// <param name="conexao">String da conexão a ser usada</param>  
        public static DataTable bdInterfaceDataReader(ServidorBD produto, String psql, String conexao)
        {
            // In this overload the caller supplies both the product and the connection string.
            // psqlTmp is the query to execute, and psqlTmp2 is a drop statement.
            String psqlTmp2, psqlTmp;
            // Criar Datatable do Select efetuado
            DataTable oResultado = new DataTable();

            // The drop statement is built for every product but is executed only by the MySQL
            // branch, after the results have been loaded.
            psqlTmp2 = bdTempNames(produto, @"Drop temporary table ##resumoSelecao ");  //limpar para evitar query com nome de tabela inexistete
            psqlTmp = bdTempNames(produto, psql);

            try
            {
                // The summary is read once with the caller's product and the original connection
                // string, before any branch changes that string.
                DataTable tResumoSelecao = fnObterResumoSelecaoLocal(produto, conexao);
                switch (produto)
                {
                    case ServidorBD.SQLServer:                        
                        // The log receives the original connection string, because for MySQL and
                        // PostgreSQL the string is replaced by fnConexaoIP only after logging.
                        fnRegistraComandoSql(produto, conexao, psqlTmp);
                        using (SqlConnection oSQLBDConnection = new SqlConnection(conexao))
                        {
                        oSQLBDConnection.Open();
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) return null;
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, tResumoSelecao))) return null;

                        SqlCommand oSQLcommand = new SqlCommand(psqlTmp, oSQLBDConnection);
                        oSQLcommand.CommandTimeout = oSQLBDConnection.ConnectionTimeout;

                        SqlDataReader oSQLDataReader = oSQLcommand.ExecuteReader();
                        oResultado.Load(oSQLDataReader);
                        oSQLDataReader.Close();

                        oSQLcommand.Dispose();
                        oSQLBDConnection.Close();

                        return oResultado;
                        }


                    case ServidorBD.Oracle:                        
                        fnRegistraComandoSql(produto, conexao, psqlTmp);
                        using (OracleConnection oOraBDConnection = new OracleConnection(conexao))
                        {
                        oOraBDConnection.Open();
                        if (!fnCriaResumoSelecaoTmp(oOraBDConnection, tResumoSelecao)) return null;

                        OracleCommand oOracommand = new OracleCommand(psqlTmp, oOraBDConnection);
                        oOracommand.CommandTimeout = oOraBDConnection.ConnectionTimeout;

                        OracleDataReader oOraDataReader = oOracommand.ExecuteReader();
                        oResultado.Load(oOraDataReader);

                        oOraDataReader.Dispose();
                        oOracommand.Dispose();
                        oOraBDConnection.Close();

                        return oResultado;
                        }

                    case ServidorBD.MySql:
                        fnRegistraComandoSql(produto, conexao, psqlTmp);
                        // The new connection string is used only to open this connection. The
                        // summary above was already read with the original string.
                        conexao = fnConexaoIP(produto, conexao); // My-SQL fica driblando quando uso outro pc na rede
                        using (MySqlConnection oMySqlBDConnection = new MySqlConnection(conexao))
                        {
                        oMySqlBDConnection.Open();
                        // Creates and fills the MySQL summary table before the query; a false
                        // result skips the query and returns null.
                        if (!bdCriaResumoSelecaoMy(oMySqlBDConnection, tResumoSelecao)) return null;                        
                        
                        MySqlCommand oMyCommand = new MySqlCommand(psqlTmp, oMySqlBDConnection);
                        oMyCommand.CommandTimeout = oMySqlBDConnection.ConnectionTimeout;
                        MySqlDataReader oMyDataReader = oMyCommand.ExecuteReader();
                        oResultado.Load(oMyDataReader);

                        // The summary table is dropped after Load has consumed the rows. If the
                        // drop reports failure, null is returned and the rows already loaded are
                        // discarded.
                        if (!bdInterfaceExecuteNonQuery(oMySqlBDConnection, psqlTmp2)) return null;

                        oMyDataReader.Dispose();
                        oMyCommand.Dispose();
                        oMySqlBDConnection.Close();

                        return oResultado;
                        }


                    case ServidorBD.PgSql:
                        fnRegistraComandoSql(produto, conexao, psqlTmp);
                        // PostgreSQL also connects through the string from fnConexaoIP, but unlike
                        // MySQL it drops no temporary table afterwards.
                        conexao = fnConexaoIP(produto, conexao);
                        using (NpgsqlConnection oPgSqlBDConnection = new NpgsqlConnection(conexao))
                        {
                        oPgSqlBDConnection.Open();
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, bdTempNames(ServidorBD.PgSql, qryCriarResumoSelecaoPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, tResumoSelecao))) return null;

                        // No CommandTimeout is assigned here, so this command keeps the Npgsql
                        // default instead of the connection timeout that the other branches copy.
                        NpgsqlCommand oPgCommand = new NpgsqlCommand(psqlTmp, oPgSqlBDConnection);
                        NpgsqlDataReader oPgDataReader = oPgCommand.ExecuteReader();
                        oResultado.Load(oPgDataReader);
                        oPgDataReader.Dispose();

                        oPgCommand.Dispose();
                        oPgSqlBDConnection.Close();

                        return oResultado;
                        }
                    // An unknown product gives the invalid-product message and null, after the
                    // summary has already been read above.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception Ex) when (Ex is SqlException || Ex is OracleException || Ex is MySqlException || Ex is PostgresException)
            {
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception Ex)
            {
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }



        /// <param name="produto">Tipo do Banco de dados para que a função execute o código adequado.</param>
        /// <param name="psql">Query para retornar o resultset</param><param name="conexao">String da conexão a ser usada</param> 
        public static DataTable bdInterfaceDataReader(ServidorBD produto, String psql, String conexao, DataTable pesquisaBase)
        {
            // This overload restricts the query through a search-elements temporary table filled
            // from the first column of pesquisaBase, in addition to the selection summary.
            String psqlElementosPesquisa, psqlIncluirElementosPesquisa;
            // Criar Datatable do Select efetuado
            DataTable oResultado = new DataTable();
            // The Oracle insert has a single positional bind :1. The {0} is later replaced with
            // bdServidorTabelaTemp() so the table name carries that suffix.
            psqlIncluirElementosPesquisa = "INSERT INTO ##ElementosPesquisa{0} (codElemento) VALUES (:1)";     //ORA;
            // This delete clears the Oracle search table before it is refilled, and it is run only
            // by the Oracle branch.
            psqlElementosPesquisa = bdTempNames(produto, String.Format(@"delete from ##ElementosPesquisa{0} ", bdServidorTabelaTemp()));   
            //SQL
            String psqlInsereElementosPesquisa = bdTempNames(produto, "Insert into ##ElementosPesquisa values ('{0}')");

            // These two drop statements run only in the MySQL branch, after the results are read.
            String psqlDropElementosPesquisa = bdTempNames(produto, @"Drop temporary table ##ElementosPesquisa ");
            String psqlDropResumoSelecao = bdTempNames(produto, @"Drop temporary table ##resumoSelecao ");
            
            String psqlFinal = bdTempNames(produto, psql);
            String sInsereElementosPesquisa = "";
        

            // iVoltas starts at 0 and is passed by ref to every fnCriaElementosPesquisaTmp call in
            // a loop. The loop stops when that function returns an empty string.
            int iVoltas = 0;
            try
            {
                DataTable tResumoSelecao = fnObterResumoSelecaoLocal(produto, conexao);
                switch (produto)
                {
                    case ServidorBD.SQLServer:                        
                        fnRegistraComandoSql(produto, conexao, psqlFinal);
                        // psqlConexao is declared in this case, but switch sections share one
                        // scope, so the MySQL and PostgreSQL cases assign and reuse the same
                        // variable.
                        string psqlConexao = fnNomeServidorConexao(produto, conexao);
                        using (SqlConnection oSQLBDConnection = new SqlConnection(conexao))
                        {
                        oSQLBDConnection.Open();

                        // The order matters: create the search table, insert its batches, index
                        // it, then create and fill the summary, and only then run the query. A
                        // false from any step returns null.
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, bdTempNames(ServidorBD.SQLServer, qryCriarElementosPesquisa))) return null;
                        while ((sInsereElementosPesquisa = fnCriaElementosPesquisaTmp(psqlConexao, produto, ref iVoltas, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, sInsereElementosPesquisa)) return null;
                        }
                        // The index is created after all inserts, so it is built once over the
                        // complete search table.
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, bdTempNames(ServidorBD.SQLServer, qryCriarIndexElementosPesquisa))) return null;
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) return null;
                        if (!bdInterfaceExecuteNonQuery(oSQLBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, tResumoSelecao))) return null;

                        SqlCommand oSQLcommand = new SqlCommand(psqlFinal, oSQLBDConnection);
                        oSQLcommand.CommandTimeout = oSQLBDConnection.ConnectionTimeout;

                        SqlDataReader oSQLDataReader = oSQLcommand.ExecuteReader();
                        oResultado.Load(oSQLDataReader);
                        oSQLDataReader.Close();

                        oSQLcommand.Dispose();
                        oSQLBDConnection.Close();

                        return oResultado;
                        }


                    // Oracle fills the search table with a single array-bound insert instead of
                    // the batch loop used by the other products.
                    case ServidorBD.Oracle:                        
                        fnRegistraComandoSql(produto, conexao, psqlFinal);
                        using (OracleConnection oOraBDConnection = new OracleConnection(conexao))
                        {
                        oOraBDConnection.Open();
                        if (!fnCriaResumoSelecaoTmp(oOraBDConnection, tResumoSelecao)) return null;
                        // Runs the delete built above so rows from an earlier call do not mix with
                        // the new elements.
                        if (!bdInterfaceExecuteNonQuery(oOraBDConnection, psqlElementosPesquisa)) return null;

                        // Only column 0 of each row is used, converted to a string, and DBNull
                        // becomes an empty string. A null pesquisaBase throws here, and the
                        // general catch turns that into a message and null.
                        string[] elementosPesquisa = new String[pesquisaBase.Rows.Count];
                        for (int iCtrlAux = 0; iCtrlAux < pesquisaBase.Rows.Count; iCtrlAux++)
                        {
                            elementosPesquisa[iCtrlAux] = Convert.ToString(pesquisaBase.Rows[iCtrlAux][0]);
                        }

                        // The whole string array is bound as the value of a Varchar2 parameter,
                        // and ArrayBindCount equals its length. One ExecuteNonQuery therefore
                        // inserts one row per element, so 3 rows in pesquisaBase become 3
                        // codElemento rows in a single call.
                        OracleParameter orclTblTmp = new OracleParameter();
                        orclTblTmp.OracleDbType = OracleDbType.Varchar2;
                        orclTblTmp.Value = elementosPesquisa;
                        using (OracleCommand oraCommand = oOraBDConnection.CreateCommand())
                        {
                        // The table suffix is put in through String.Format first, and bdTempNames
                        // then rewrites the ## name for Oracle.
                        oraCommand.CommandText = bdTempNames(produto, String.Format(psqlIncluirElementosPesquisa, bdServidorTabelaTemp()));
                        oraCommand.ArrayBindCount = elementosPesquisa.Length;
                        oraCommand.Parameters.Add(orclTblTmp);
                        oraCommand.CommandTimeout = oOraBDConnection.ConnectionTimeout;
                        oraCommand.ExecuteNonQuery();

                        // The same command object is reused for the final query by replacing its
                        // CommandText after the insert.
                        oraCommand.CommandText = psqlFinal;
                        OracleDataReader oOraDataReader = oraCommand.ExecuteReader();
                        oResultado.Load(oOraDataReader);

                        oOraDataReader.Dispose();
                        oraCommand.Dispose();
                        oOraBDConnection.Close();

                        return oResultado;
                        }
                        }

                    case ServidorBD.MySql:                        
                        fnRegistraComandoSql(produto, conexao, psqlFinal);
                        // The server name is taken from the connection string before fnConexaoIP
                        // replaces it, so fnCriaElementosPesquisaTmp sees the original string.
                        psqlConexao = fnNomeServidorConexao(produto, conexao);
                        conexao = fnConexaoIP(produto, conexao); // My-SQL fica driblando quando uso outro pc na rede
                        using (MySqlConnection oMySqlBDConnection = new MySqlConnection(conexao))
                        {
                        oMySqlBDConnection.Open();

                        // MySQL uses its own creation and index statements for the search table,
                        // but fills it with the same batch loop as SQL Server.
                        if (!bdInterfaceExecuteNonQuery(oMySqlBDConnection, bdTempNames(ServidorBD.MySql, qryCriarElementosPesquisaMy))) return null;
                        while ((sInsereElementosPesquisa = fnCriaElementosPesquisaTmp(psqlConexao, produto, ref iVoltas, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(oMySqlBDConnection, sInsereElementosPesquisa)) return null;
                        }
                        if (!bdInterfaceExecuteNonQuery(oMySqlBDConnection, bdTempNames(ServidorBD.MySql, qryCriarIndexElementosPesquisaMy))) return null;
                        // The summary is created after the search table has been indexed, just
                        // before the query.
                        if (!bdCriaResumoSelecaoMy(oMySqlBDConnection, tResumoSelecao)) return null;                        
                        
                        MySqlCommand oMyCommand = new MySqlCommand(psqlFinal, oMySqlBDConnection);
                        oMyCommand.CommandTimeout = oMySqlBDConnection.ConnectionTimeout;
                        MySqlDataReader oMyDataReader = oMyCommand.ExecuteReader();
                        oResultado.Load(oMyDataReader);
                        
                        // Both temporary tables are dropped after Load. A false from either drop
                        // returns null and discards the rows already loaded.
                        if (!bdInterfaceExecuteNonQuery(oMySqlBDConnection, psqlDropElementosPesquisa)) return null;
                        if (!bdInterfaceExecuteNonQuery(oMySqlBDConnection, psqlDropResumoSelecao)) return null;

                        oMyDataReader.Dispose();
                        oMyCommand.Dispose();
                        oMySqlBDConnection.Close();

                        return oResultado;
                        }


                    case ServidorBD.PgSql:
                        // PostgreSQL takes the server name before fnConexaoIP, as the MySQL branch
                        // does, and then connects with the rewritten string.
                        fnRegistraComandoSql(produto, conexao, psqlFinal);
                        psqlConexao = fnNomeServidorConexao(produto, conexao);
                        conexao = fnConexaoIP(produto, conexao);
                        using (NpgsqlConnection oPgSqlBDConnection = new NpgsqlConnection(conexao))
                        {
                        oPgSqlBDConnection.Open();
                        // Uses the PgSql creation, index and summary statements, in the same order
                        // as SQL Server, and drops no tables afterwards.
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, bdTempNames(ServidorBD.PgSql, qryCriarElementosPesquisaPgSql))) return null;
                        while ((sInsereElementosPesquisa = fnCriaElementosPesquisaTmp(psqlConexao, produto, ref iVoltas, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, sInsereElementosPesquisa)) return null;
                        }
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, bdTempNames(ServidorBD.PgSql, qryCriarIndexElementosPesquisaPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, bdTempNames(ServidorBD.PgSql, qryCriarResumoSelecaoPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(oPgSqlBDConnection, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, tResumoSelecao))) return null;

                        NpgsqlCommand oPgCommand = new NpgsqlCommand(psqlFinal, oPgSqlBDConnection);
                        // Unlike the three-argument overload, this PostgreSQL branch copies the
                        // connection timeout to the command.
                        oPgCommand.CommandTimeout = oPgSqlBDConnection.ConnectionTimeout;
                        NpgsqlDataReader oPgDataReader = oPgCommand.ExecuteReader();
                        oResultado.Load(oPgDataReader);
                        oPgDataReader.Dispose();

                        oPgCommand.Dispose();
                        oPgSqlBDConnection.Close();

                        return oResultado;
                        }
                    // An unknown product gives the invalid-product message and null. The summary
                    // has already been read and all statements built, but nothing has been
                    // executed.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception Ex) when (Ex is SqlException || Ex is OracleException || Ex is MySqlException || Ex is PostgresException)
            {
                // Provider exceptions and, in the next catch, all other exceptions are both
                // reported with Ex.Message and end in a null result.
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception Ex)
            {
                mensagemFennotra(msgErroBD, Ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }


    }
}
