/*
 * Sends SQL text to one of four database products (SQL Server, Oracle, MySql, PostgreSQL) and
 * reports the outcome as text, a bool or a DataTable. The product is chosen by the shared
 * ServidorBDFennotra setting or by an explicit produto argument. Every entry point first rewrites
 * the text with bdTempNames, and the NonQuery paths that receive a caller's connection or a bare
 * connection string also apply bdTruncarTabela. Three connection styles are used: a connection
 * string opened and closed within the call, a connection the caller already holds open, or the
 * shared connPadrao* connections opened through ConectaPadrao.abrirConexao(stringConexaoFennotra).
 * Most NonQuery and DataReader paths pass the final text to fnRegistraComandoSql before running
 * it. Failures are never rethrown: each one is shown with mensagemFennotra and turned into null or
 * false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;
using MySql.Data.MySqlClient;
using Npgsql;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Drawing.Imaging;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        #region Banco de Dados
        /// <summary>
        /// Runs a scalar query against the product in ServidorBDFennotra, on a new connection built
        /// from conexao. It returns the first column of the first row as text, or null when there
        /// is no row, the product is unknown or an error occurs. Errors are shown in a message box
        /// and never thrown to the caller. Unlike the NonQuery and DataReader methods, nothing is
        /// logged.
        /// </summary>
        public static string bdInterfaceExecuteScalar(string conexao, string psql)
        {
            // The rewritten text in tempNames is what runs on every branch, never psql as passed.
            // It is computed outside the try, so an exception from bdTempNames reaches the caller
            // instead of the message box.
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                // The product comes from shared static state. Changing ServidorBDFennotra between
                // calls switches the driver used for the same connection string.
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // ** SQL SERVER INTERNO
                        var sqlConexao = new SqlConnection(conexao);
                        // Each call builds and opens its own connection. On success nothing stays
                        // open after the method returns.
                        sqlConexao.Open();
                        var sqlComm = new SqlCommand(tempNames, sqlConexao);
                        // ExecuteScalar runs once here, and its result is kept. Null means no row
                        // came back. A database NULL arrives as DBNull and becomes its ToString()
                        // text rather than null.
                        var valorSql = sqlComm.ExecuteScalar();
                        if (valorSql != null)
                            strY = valorSql.ToString();
                        else
                            strY = null;
                        // The command is disposed and the connection closed only after the value
                        // has been turned into text in strY, so the result no longer depends on
                        // either object.
                        sqlComm.Dispose();
                        sqlConexao.Close();
                        return strY;
                    case ServidorBD.Oracle:
                        // ** ORACLE
                        var oraConexao = new OracleConnection(conexao);
                        oraConexao.Open();
                        var oraComm = new OracleCommand(tempNames, oraConexao);
                        var valorOra = oraComm.ExecuteScalar();
                        if (valorOra != null)
                            strY = valorOra.ToString();
                        else
                            strY = null;
                        oraComm.Dispose();
                        oraConexao.Close();
                        return strY;
                    case ServidorBD.MySql:
                        // ** MySql
                        conexao = fnConexaoIP(ServidorBD.MySql, conexao);
                        var mySqlConexao = new MySqlConnection(conexao);
                        mySqlConexao.Open();
                        var mySqlComm = new MySqlCommand(tempNames, mySqlConexao);
                        var valorMySql = mySqlComm.ExecuteScalar();
                        if (valorMySql != null)
                            strY = valorMySql.ToString();
                        else
                            strY = null;
                        mySqlComm.Dispose();
                        mySqlConexao.Close();
                        return strY;
                    case ServidorBD.PgSql:
                        // ** PgSql
                        conexao = fnConexaoIP(ServidorBD.PgSql, conexao);
                        var pgSqlConnection = new NpgsqlConnection(conexao);
                        pgSqlConnection.Open();
                        var pgSqlCommand = new NpgsqlCommand(tempNames, pgSqlConnection);
                        var valorPgSql = pgSqlCommand.ExecuteScalar();
                        if (valorPgSql != null)
                            strY = valorPgSql.ToString();
                        else
                            strY = null;
                        pgSqlCommand.Dispose();
                        pgSqlConnection.Close();
                        return strY;
                    default:
                        // Any other ServidorBDFennotra value opens nothing. It shows
                        // msgProdutoBancoDadosInvalido and returns null, just as a missing row or
                        // a failure would.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return null;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException
                                         || err is MySqlException || err is PostgresException)
            {
                // Driver errors such as a failed login or bad SQL end here. The caller gets null
                // and cannot tell an error from an empty result without the message the user sees.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                // Every other exception is handled the same way, for example an ArgumentException
                // thrown by a connection constructor when the connection string is malformed.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        /// <summary>
        /// Same as the overload above, but the database product comes from produto instead of
        /// ServidorBDFennotra. This lets a caller query a database of a different product than the
        /// application's default one.
        /// </summary>
        public static string bdInterfaceExecuteScalar(ServidorBD produto, string conexao, string psql)
        {
            // Same preprocessing as the overload above. Only the source of the product differs.
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                // The switch uses the produto argument, so ServidorBDFennotra has no effect on
                // this overload.
                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        // ** SQL SERVER INTERNO
                        var sqlConexao = new SqlConnection(conexao);
                        sqlConexao.Open();
                        var sqlComm = new SqlCommand(tempNames, sqlConexao);
                        var valorSql = sqlComm.ExecuteScalar();
                        if (valorSql != null)
                            strY = valorSql.ToString();
                        else
                            strY = null;
                        sqlComm.Dispose();
                        sqlConexao.Close();
                        return strY;
                    case ServidorBD.Oracle:
                        // ** ORACLE
                        var oraConexao = new OracleConnection(conexao);
                        oraConexao.Open();
                        var oraComm = new OracleCommand(tempNames, oraConexao);
                        var valorOra = oraComm.ExecuteScalar();
                        if (valorOra != null)
                            strY = valorOra.ToString();
                        else
                            strY = null;
                        oraComm.Dispose();
                        oraConexao.Close();
                        return strY;
                    case ServidorBD.MySql:
                        // ** MySql
                        conexao = fnConexaoIP(produto, conexao);
                        var mySqlConexao = new MySqlConnection(conexao);
                        mySqlConexao.Open();
                        var mySqlComm = new MySqlCommand(tempNames, mySqlConexao);
                        var valorMySql = mySqlComm.ExecuteScalar();
                        if (valorMySql != null)
                            strY = valorMySql.ToString();
                        else
                            strY = null;
                        mySqlComm.Dispose();
                        mySqlConexao.Close();
                        return strY;
                    case ServidorBD.PgSql:
                        // ** PgSql
                        conexao = fnConexaoIP(produto, conexao);
                        var pgSqlConnection = new NpgsqlConnection(conexao);
                        pgSqlConnection.Open();
                        var pgSqlCommand = new NpgsqlCommand(tempNames, pgSqlConnection);
                        var valorPgSql = pgSqlCommand.ExecuteScalar();
                        if (valorPgSql != null)
                            strY = valorPgSql.ToString();
                        else
                            strY = null;
                        pgSqlCommand.Dispose();
                        pgSqlConnection.Close();
                        return strY;
                    default:
                        // A produto outside the four handled values shows
                        // msgProdutoBancoDadosInvalido and returns null without touching the
                        // database.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return null;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException
                                         || err is MySqlException || err is PostgresException)
            {
                // Errors are shown and turned into null, so a caller checking for null must treat
                // it as no row, an unknown product or a failure.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        /// <summary>
        /// Uses a connection the caller has already opened and owns. It is neither opened nor
        /// closed here, and it must be open before the call.
        /// </summary>
        public static string bdInterfaceExecuteScalar(SqlConnection conexao, string psql)
        {
            // The text is preprocessed by bdTempNames the same as in the string overloads. No
            // fnConexaoIP step applies, because the connection is already built.
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                // The command is bound to the caller's connection. Its state is not checked here:
                // a closed connection makes ExecuteScalar throw, and the general handler below
                // catches that.
                var sqlComm = new SqlCommand(tempNames, conexao);
                var valorSql = sqlComm.ExecuteScalar();
                if (valorSql != null)
                    strY = valorSql.ToString();
                else
                    strY = null;
                sqlComm.Dispose();
                // Only the command is disposed. The connection stays open and remains the caller's
                // to close.
                return strY;
            }
            catch (Exception err) when (err is SqlException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        /// <summary>
        /// Oracle form of the caller-owned connection overload. conexao must already be open and is
        /// left open when the method returns.
        /// </summary>
        public static string bdInterfaceExecuteScalar(OracleConnection conexao, string psql)
        {
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                var oraComm = new OracleCommand(tempNames, conexao);
                // A missing row gives null. Any returned value, including DBNull, is converted
                // with ToString().
                var valorOra = oraComm.ExecuteScalar();
                if (valorOra != null)
                    strY = valorOra.ToString();
                else
                    strY = null;
                oraComm.Dispose();
                return strY;
            }
            catch (Exception err) when (err is OracleException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        /// <summary>
        /// MySql form of the caller-owned connection overload. The connection string is not passed
        /// through fnConexaoIP here, because the connection already exists.
        /// </summary>
        public static string bdInterfaceExecuteScalar(MySqlConnection conexao, string psql)
        {
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                var mySqlComm = new MySqlCommand(tempNames, conexao);
                var valorMySql = mySqlComm.ExecuteScalar();
                if (valorMySql != null)
                    strY = valorMySql.ToString();
                else
                    strY = null;
                // Disposing the command does not close conexao. Later calls can reuse the same
                // open connection.
                mySqlComm.Dispose();
                return strY;
            }
            catch (Exception err) when (err is MySqlException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        /// <summary>
        /// PostgreSQL form of the caller-owned connection overload. Its open, close and error rules
        /// match the SQL Server one.
        /// </summary>
        public static string bdInterfaceExecuteScalar(NpgsqlConnection conexao, string psql)
        {
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                var pgSqlCommand = new NpgsqlCommand(tempNames, conexao);
                var valorPgSql = pgSqlCommand.ExecuteScalar();
                if (valorPgSql != null)
                    strY = valorPgSql.ToString();
                else
                    strY = null;
                pgSqlCommand.Dispose();
                return strY;
            }
            catch (Exception err) when (err is PostgresException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        /// <summary>
        /// Runs a statement on the shared default connection of the ServidorBDFennotra product. It
        /// returns false when ConectaPadrao.abrirConexao cannot open stringConexaoFennotra.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(string psql, object[] valores = null)
        {
            // bdTempNames runs here, and the connection overload called below runs it again on the
            // result and then applies bdTruncarTabela. The text therefore passes through
            // bdTempNames twice on this path.
            string tempNames = bdTempNames(psql);
            try
            {
                // Every branch uses stringConexaoFennotra and the matching shared connPadrao*
                // field, so this overload needs no connection argument.
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // ** SQL SERVER INTERNO 
                        if (ConectaPadrao.abrirConexao(stringConexaoFennotra))
                            return bdInterfaceExecuteNonQuery(connPadraoSql, tempNames, valores);
                        else
                            return false;
                    case ServidorBD.Oracle:
                        // ** ORACLE
                        if (ConectaPadrao.abrirConexao(stringConexaoFennotra))
                            return bdInterfaceExecuteNonQuery(connPadraoOra, tempNames, valores);
                        else
                            return false;
                    case ServidorBD.MySql:
                        // ** MySql
                        if (ConectaPadrao.abrirConexao(stringConexaoFennotra))
                            return bdInterfaceExecuteNonQuery(connPadraoMySql, tempNames, valores);
                        else
                            return false;
                    case ServidorBD.PgSql:
                        // ** PgSql
                        if (ConectaPadrao.abrirConexao(stringConexaoFennotra))
                            return bdInterfaceExecuteNonQuery(connPadraoPgSql, tempNames, valores);
                        else
                            return false;
                    default:
                        // Any unhandled ServidorBDFennotra value shows
                        // msgProdutoBancoDadosInvalido and returns false.
                        // ConectaPadrao.abrirConexao is not called in this case.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException
                                         || err is MySqlException || err is PostgresException)
            {
                // The delegated overloads catch every exception themselves. Anything that reaches
                // these handlers comes from ConectaPadrao.abrirConexao or from the switch.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Esta função executa um comando que não retorna valor, com a conexão sendo passada por parâmetro.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(string conexao, string psql)
        {
            // This overload applies bdTruncarTabela after bdTempNames. The order matters:
            // bdTruncarTabela sees the text already rewritten by bdTempNames.
            string tempNames = bdTempNames(psql);
            tempNames = bdTruncarTabela(tempNames);
            try
            {
                // The product comes from ServidorBDFennotra, while the connection comes from
                // conexao. Both must refer to the same product, or the driver will reject the
                // string.
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // ** SQL SERVER INTERNO 
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, tempNames);
                        var sqlConexao = new SqlConnection(conexao);
                        sqlConexao.Open();
                        var sqlComm = new SqlCommand(tempNames, sqlConexao);
                        // The command wait is set equal to the connection's timeout in seconds.
                        // For example, Connect Timeout=30 in the string lets the statement run for
                        // up to 30 seconds before the driver raises an error.
                        sqlComm.CommandTimeout = sqlConexao.ConnectionTimeout;
                        sqlComm.ExecuteNonQuery();
                        sqlComm.Dispose();
                        sqlConexao.Close();
                        return true;
                    case ServidorBD.Oracle:
                        // ** ORACLE
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, tempNames);
                        var oraConexao = new OracleConnection(conexao);
                        oraConexao.Open();
                        var oraComm = new OracleCommand(tempNames, oraConexao);
                        oraComm.CommandTimeout = oraConexao.ConnectionTimeout;
                        oraComm.ExecuteNonQuery();
                        oraComm.Dispose();
                        oraConexao.Close();
                        return true;
                    case ServidorBD.MySql:
                        // ** MySql
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, tempNames);
                        conexao = fnConexaoIP(ServidorBD.MySql, conexao);
                        var mySqlConexao = new MySqlConnection(conexao);
                        mySqlConexao.Open();
                        var mySqlComm = new MySqlCommand(tempNames, mySqlConexao);
                        mySqlComm.CommandTimeout = mySqlConexao.ConnectionTimeout;
                        mySqlComm.ExecuteNonQuery();
                        mySqlComm.Dispose();
                        mySqlConexao.Close();
                        return true;

                    case ServidorBD.PgSql:
                        // ** PgSql
                        fnRegistraComandoSql(ServidorBDFennotra, conexao, tempNames);
                        // On this NonQuery path the PostgreSQL string is used as given, because no
                        // fnConexaoIP call appears before the connection is built.
                        var pgSqlConnection = new NpgsqlConnection(conexao);
                        pgSqlConnection.Open();
                        var pgSqlCommand = new NpgsqlCommand(tempNames, pgSqlConnection);
                        pgSqlCommand.CommandTimeout = pgSqlConnection.ConnectionTimeout;
                        pgSqlCommand.ExecuteNonQuery();
                        pgSqlCommand.Dispose();
                        pgSqlConnection.Close();
                        return true;
                    default:
                        // Unknown products return false with msgProdutoBancoDadosInvalido. Nothing
                        // is logged, since fnRegistraComandoSql runs only inside the four
                        // branches.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException
                                         || err is MySqlException || err is PostgresException)
            {
                // Errors are shown and reported as false. If the failure comes after Open, the
                // Close calls in the branch are skipped.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Esta função executa um comando que não retorna valor, com o banco de dados sendo passado por parâmetro.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(ServidorBD produto, string conexao, string psql)
        {
            // Only bdTempNames is applied here. Unlike the string-only overload, bdTruncarTabela
            // is not called, so the same psql can run differently depending on which overload is
            // chosen.
            string tempNames = bdTempNames(psql);
            string strY;
            try
            {
                // The switch uses produto for the driver, for fnRegistraComandoSql and for
                // fnConexaoIP, so ServidorBDFennotra plays no part.
                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        // ** SQL SERVER INTERNO 
                        fnRegistraComandoSql(produto, conexao, tempNames);
                        var sqlConexao = new SqlConnection(conexao);
                        sqlConexao.Open();
                        var sqlComm = new SqlCommand(tempNames, sqlConexao);
                        sqlComm.CommandTimeout = sqlConexao.ConnectionTimeout;
                        sqlComm.ExecuteNonQuery();
                        sqlComm.Dispose();
                        sqlConexao.Close();
                        return true;
                    case ServidorBD.Oracle:
                        // ** ORACLE
                        fnRegistraComandoSql(produto, conexao, tempNames);
                        var oraConexao = new OracleConnection(conexao);
                        oraConexao.Open();
                        var oraComm = new OracleCommand(tempNames, oraConexao);
                        oraComm.CommandTimeout = oraConexao.ConnectionTimeout;
                        oraComm.ExecuteNonQuery();
                        oraComm.Dispose();
                        oraConexao.Close();
                        return true;
                    case ServidorBD.MySql:
                        // ** MySql
                        fnRegistraComandoSql(produto, conexao, tempNames);
                        // For MySql the log receives the original conexao, and only the connection
                        // is built from the fnConexaoIP result.
                        conexao = fnConexaoIP(produto, conexao);
                        var mySqlConexao = new MySqlConnection(conexao);
                        mySqlConexao.Open();
                        var mySqlComm = new MySqlCommand(tempNames, mySqlConexao);
                        mySqlComm.CommandTimeout = mySqlConexao.ConnectionTimeout;
                        mySqlComm.ExecuteNonQuery();
                        mySqlComm.Dispose();
                        mySqlConexao.Close();
                        return true;

                    case ServidorBD.PgSql:
                        // ** PgSql
                        fnRegistraComandoSql(produto, conexao, tempNames);
                        // PostgreSQL uses conexao unchanged on this path too.
                        var pgSqlConnection = new NpgsqlConnection(conexao);
                        pgSqlConnection.Open();
                        var pgSqlCommand = new NpgsqlCommand(tempNames, pgSqlConnection);
                        pgSqlCommand.CommandTimeout = pgSqlConnection.ConnectionTimeout;
                        pgSqlCommand.ExecuteNonQuery();
                        pgSqlCommand.Dispose();
                        pgSqlConnection.Close();
                        return true;
                    default:
                        // Returns false for any produto outside the four handled values.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException
                                         || err is MySqlException || err is PostgresException)
            {
                // Each failure shows one message and returns false. The caller is expected to
                // check the bool rather than catch exceptions.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Esta função executa um comando que não retorna valor, com a conexão sendo passada por parâmetro.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(SqlConnection conexao, string psql, object[] valores = null)
        {
            // Both bdTempNames and bdTruncarTabela are applied, in that order. When called from
            // the default-connection overload, bdTempNames has already run once on the text.
            string tempNames = bdTempNames(psql);
            tempNames = bdTruncarTabela(tempNames);
            try
            {
                // The log receives the live connection's ConnectionString, and the entry is
                // written before the command is executed.
                fnRegistraComandoSql(ServidorBD.SQLServer, conexao.ConnectionString, tempNames);
                var sqlComm = new SqlCommand(tempNames, conexao);
                // fnParametrosSql attaches valores to the command before it runs. Null valores,
                // the default, is passed on as is.
                fnParametrosSql(sqlComm, valores);
                // The timeout is taken from the connection's ConnectionTimeout, as in the string
                // overloads.
                sqlComm.CommandTimeout = conexao.ConnectionTimeout;
                sqlComm.ExecuteNonQuery();
                // Only the command is disposed. conexao stays open, which the default-connection
                // overload relies on to reuse connPadraoSql.
                sqlComm.Dispose();
                return true;
            }
            catch (Exception err) when (err is SqlException)
            {
                // A SqlException is shown and reported as false. The connection is left in
                // whatever state the failure produced.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Oracle form of the caller-owned connection NonQuery. Its catch adds one retry on the
        /// shared connection when the error code is ORA-00001.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(OracleConnection conexao, string psql, object[] valores = null)
        {
            string tempNames = bdTempNames(psql);
            tempNames = bdTruncarTabela(tempNames);
            try
            {
                // The log call uses ServidorBD.Oracle explicitly, whatever value
                // ServidorBDFennotra holds.
                fnRegistraComandoSql(ServidorBD.Oracle, conexao.ConnectionString, tempNames);
                var oraComm = new OracleCommand(tempNames, conexao);
                fnParametrosSql(oraComm, valores);
                oraComm.CommandTimeout = conexao.ConnectionTimeout;
                oraComm.ExecuteNonQuery();
                oraComm.Dispose();
                return true;
            }
            catch (Exception err) when (err is OracleException)  // *ORA-00001: unique constraint (OPS$ADMIN.SYS_C004405) violated "."
            {
                // The retry fires only when the message starts with ORA-00001 and conexao is a
                // different object than connPadraoOra. The reference check stops a failure on the
                // shared connection from retrying on itself.
                if (err.Message.Substring(0, 9) == "ORA-00001" && conexao != connPadraoOra)
                    if (bdInterfaceExecuteNonQuery(connPadraoOra, tempNames))
                        return true;
                // Reached when the error is not ORA-00001, when conexao is connPadraoOra, or when
                // the retry failed. In the last case the retry has already shown its own message,
                // so the user sees two.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// MySql form of the caller-owned connection NonQuery. It has no retry, and the connection
        /// is not passed through fnConexaoIP.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(MySqlConnection conexao, string psql, object[] valores = null)
        {
            string tempNames = bdTempNames(psql);
            tempNames = bdTruncarTabela(tempNames);
            try
            {
                fnRegistraComandoSql(ServidorBD.MySql, conexao.ConnectionString, tempNames);
                var mySqlComm = new MySqlCommand(tempNames, conexao);
                // valores are bound by fnParametrosSql, the same as in the other connection
                // overloads.
                fnParametrosSql(mySqlComm, valores);
                mySqlComm.CommandTimeout = conexao.ConnectionTimeout;
                mySqlComm.ExecuteNonQuery();
                mySqlComm.Dispose();
                // Returning true means ExecuteNonQuery did not throw. The affected row count is
                // discarded.
                return true;
            }
            catch (Exception err) when (err is MySqlException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// PostgreSQL form of the caller-owned connection NonQuery. It applies the same
        /// preprocessing, logging, parameter and timeout steps.
        /// </summary>
        public static bool bdInterfaceExecuteNonQuery(NpgsqlConnection conexao, string psql, object[] valores = null)
        {
            string tempNames = bdTempNames(psql);
            tempNames = bdTruncarTabela(tempNames);
            try
            {
                fnRegistraComandoSql(ServidorBD.PgSql, conexao.ConnectionString, tempNames);
                var pgSqlCommand = new NpgsqlCommand(tempNames, conexao);
                fnParametrosSql(pgSqlCommand, valores);
                pgSqlCommand.CommandTimeout = conexao.ConnectionTimeout;
                pgSqlCommand.ExecuteNonQuery();
                pgSqlCommand.Dispose();
                return true;
            }
            catch (Exception err) when (err is PostgresException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Runs a query on the shared default connection for ServidorBDFennotra and copies every
        /// row into a new DataTable. A query that returns no rows gives an empty table, while null
        /// means the connection could not be opened, the product is unknown or an error occurred.
        /// </summary>
        public static DataTable bdInterfaceDataReader(string psql, object[] valores = null)
        {
            // Only bdTempNames is applied. bdTruncarTabela is not used on the read path.
            string tempNames = bdTempNames(psql);
            // The table is created before the try so that each branch can fill and return the same
            // instance.
            var tabHistorico = new DataTable();
            try
            {
                // The shared connection is opened once, before the switch, for every product. When
                // it cannot be opened the method returns null and shows no message itself.
                if (!ConectaPadrao.abrirConexao(stringConexaoFennotra)) return null;
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // ** SQL SERVER INTERNO 
                        fnRegistraComandoSql(ServidorBDFennotra, connPadraoSql.ConnectionString, tempNames);
                        var sqlComm = new SqlCommand(tempNames, connPadraoSql);
                        fnParametrosSql(sqlComm, valores);
                        sqlComm.CommandTimeout = connPadraoSql.ConnectionTimeout;
                        // The reader comes from the shared connPadraoSql, which this method does
                        // not close.
                        SqlDataReader dr = sqlComm.ExecuteReader();
                        // Load copies the reader's columns and all of its rows into tabHistorico,
                        // so the table stays usable after the reader is closed.
                        tabHistorico.Load(dr);
                        // The reader is closed before returning. A SqlConnection without MARS
                        // allows only one open reader, and an open one would block the next
                        // command on connPadraoSql.
                        dr.Close();
                        dr.Dispose();
                        sqlComm.Dispose();
                        return tabHistorico;
                    case ServidorBD.Oracle:
                        // ** ORACLE
                        fnRegistraComandoSql(ServidorBDFennotra, connPadraoOra.ConnectionString, tempNames);
                        var oraComm = new OracleCommand(tempNames, connPadraoOra);
                        fnParametrosSql(oraComm, valores);
                        oraComm.CommandTimeout = connPadraoOra.ConnectionTimeout;
                        OracleDataReader drOra = oraComm.ExecuteReader();
                        // Oracle rows are loaded the same way, and the reader is closed so the
                        // shared connPadraoOra can be used again.
                        tabHistorico.Load(drOra);
                        drOra.Close();
                        drOra.Dispose();
                        oraComm.Dispose();
                        return tabHistorico;
                    case ServidorBD.MySql:
                        // ** MySql
                        fnRegistraComandoSql(ServidorBDFennotra, connPadraoMySql.ConnectionString, tempNames);
                        var mySqlComm = new MySqlCommand(tempNames, connPadraoMySql);
                        fnParametrosSql(mySqlComm, valores);
                        mySqlComm.CommandTimeout = connPadraoMySql.ConnectionTimeout;
                        MySqlDataReader drMySql = mySqlComm.ExecuteReader();
                        // A MySql connection also allows only one open reader, so drMySql is
                        // closed before the shared connPadraoMySql is reused.
                        tabHistorico.Load(drMySql);
                        drMySql.Close();
                        drMySql.Dispose();
                        mySqlComm.Dispose();
                        return tabHistorico;

                    case ServidorBD.PgSql:
                        // ** PgSql
                        fnRegistraComandoSql(ServidorBDFennotra, connPadraoPgSql.ConnectionString, tempNames);
                        var pgSqlCommand = new NpgsqlCommand(tempNames, connPadraoPgSql);
                        fnParametrosSql(pgSqlCommand, valores);
                        pgSqlCommand.CommandTimeout = connPadraoPgSql.ConnectionTimeout;
                        NpgsqlDataReader pgSqlReader = pgSqlCommand.ExecuteReader();
                        // The PostgreSQL reader is loaded and closed in the same order, leaving
                        // connPadraoPgSql open and free for the next command.
                        tabHistorico.Load(pgSqlReader);
                        pgSqlReader.Close();
                        pgSqlReader.Dispose();
                        pgSqlCommand.Dispose();
                        return tabHistorico;
                    default:
                        // An unknown product returns null after the shared connection has already
                        // been opened above.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return null;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException
                                         || err is MySqlException || err is PostgresException)
            {
                // Failures return null rather than an empty table, so callers can tell a failed
                // query from a query with no rows.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception err)
            {
                // Other exceptions, including ones raised inside fnRegistraComandoSql or
                // fnParametrosSql, are shown the same way and also return null.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        #endregion
    }
}
