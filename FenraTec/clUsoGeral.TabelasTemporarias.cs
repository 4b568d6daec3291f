using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using System.Drawing.Imaging;
using System.DirectoryServices;
using System.Net.Sockets;

namespace FenraTec
{
    public static partial class clUsoGeral
    {

        #region DESCRIÇÃO: Rotinas de execução de comandos Sql nos diversos produtos de banco de dados

        /// Descrição: Execução de comandos Sql que retornam Tabelas de dados
        /// Parametros de Entrada: produto   - produto de banco de dados
        /// Parametros de Entrada: psql - QUERY para execução
        /// Parametros de Entrada: conexao - Conexão de execução do comando Sql
        /// Parametros de Entrada: servidorConexao - Servidor de execução do comando Sql
        /// Parametros de Retorno: DataTable com o resultado da query ou nulo enquanto ocorrencia de exceção.
        public static DataTable bdInterfaceDataReader(ServidorBD produto, string psql, string conexao, string servidorConexao, DataTable pesquisaBase)
        {
            // Variaveis locais
            DataTable pesquisa = new DataTable();
            // Positional parameter :1 is array-bound below, so one ExecuteNonQuery inserts every
            // searched item instead of one round trip per row.
            string qryInsereElementosPesquisaOra = "INSERT INTO ##ElementosPesquisa (codElemento) VALUES (:1)";
            string qryLimpaElementosPesquisa = bdTempNames(produto, "delete from ##ElementosPesquisa ");
            string qryDropElementosPesquisa = bdTempNames(produto, "Drop temporary table ##ElementosPesquisa ");
            string qryDropResumoSelecao = bdTempNames(produto, "Drop temporary table ##resumoSelecao ");
            string psqlTemp = bdTempNames(produto, psql);
            string sql = "";
            int linhas = 0;
            try
            {
                // The selection summary is read once, before the product switch, so every branch
                // loads the same rows into its temporary summary table.
                DataTable resumo = fnObterResumoSelecaoLocal(produto, conexao);
                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        fnRegistraComandoSql(produto, conexao, psqlTemp);
                        string txt = fnNomeServidorConexao(produto, conexao);
                        using (SqlConnection connSql = new SqlConnection(conexao))
                        {
                        connSql.Open();
                        // Any statement that reports failure ends the search with null, the same
                        // result the catch blocks give, so callers only need to test for null.
                        if (!bdInterfaceExecuteNonQuery(connSql, bdTempNames(ServidorBD.SQLServer, qryCriarElementosPesquisa))) return null;
                        // fnCriaElementosPesquisaTmp returns one batch of INSERT text per call and
                        // an empty string when no rows are left; linhas is passed by ref so each
                        // call continues where the last one stopped.
                        while ((sql = fnCriaElementosPesquisaTmp(txt, produto, ref linhas, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(connSql, sql)) return null;
                        }
                        // The index is created after the bulk load, so it is built once over the
                        // full set instead of on every insert.
                        if (!bdInterfaceExecuteNonQuery(connSql, bdTempNames(ServidorBD.SQLServer, qryCriarIndexElementosPesquisa))) return null;
                        if (!bdInterfaceExecuteNonQuery(connSql, bdTempNames(ServidorBD.SQLServer, qryCriarElementosSelecao))) return null;
                        if (!bdInterfaceExecuteNonQuery(connSql, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) return null;
                        if (!bdInterfaceExecuteNonQuery(connSql, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, resumo))) return null;
                        SqlCommand sqlCmdSql = new SqlCommand(psqlTemp, connSql);
                        // CommandTimeout reuses the connection's timeout in seconds, so the search
                        // query waits as long as the connection was allowed to take to open.
                        sqlCmdSql.CommandTimeout = connSql.ConnectionTimeout;
                        SqlDataReader readerSql = sqlCmdSql.ExecuteReader();
                        pesquisa.Load(readerSql);
                        readerSql.Close();
                        sqlCmdSql.Dispose();
                        connSql.Close();
                        return pesquisa;
                        }
                    case ServidorBD.Oracle:
                        fnRegistraComandoSql(produto, conexao, psqlTemp);
                        using (OracleConnection connOra = new OracleConnection(conexao))
                        {
                        connOra.Open();
                        // On Oracle the summary is loaded through its own overload on the open
                        // connection, and the items table is emptied rather than created.
                        if (!fnCriaResumoSelecaoTmp(connOra, resumo)) return null;
                        if (!bdInterfaceExecuteNonQuery(connOra, qryLimpaElementosPesquisa)) return null;
                        // Only the first column of pesquisaBase is used, and each value is turned
                        // into a string to match the Varchar2 parameter.
                        string[] elementos = new string[pesquisaBase.Rows.Count];
                        for (int i = 0; i < pesquisaBase.Rows.Count; i++)
                        {
                            elementos[i] = Convert.ToString(pesquisaBase.Rows[i][0]);
                        }
                        OracleParameter sqlParamOra = new OracleParameter();
                        sqlParamOra.OracleDbType = OracleDbType.Varchar2;
                        sqlParamOra.Value = elementos;
                        using (OracleCommand sqlCmdOra = connOra.CreateCommand())
                        {
                        sqlCmdOra.CommandText = bdTempNames(ServidorBD.Oracle, string.Format(qryInsereElementosPesquisaOra, servidorConexao));
                        // ArrayBindCount must equal the array length; the command runs once per
                        // array element.
                        sqlCmdOra.ArrayBindCount = elementos.Length;
                        sqlCmdOra.Parameters.Add(sqlParamOra);
                        sqlCmdOra.ExecuteNonQuery();
                        // The same command object is reused for the search, so its parameter and
                        // bind count are cleared before the query runs.
                        sqlCmdOra.Parameters.Clear();
                        sqlCmdOra.ArrayBindCount = 0;
                        sqlCmdOra.CommandText = psqlTemp;
                        sqlCmdOra.CommandTimeout = connOra.ConnectionTimeout;
                        using (OracleDataReader readerOra = sqlCmdOra.ExecuteReader())
                        {
                        pesquisa.Load(readerOra);
                        readerOra.Dispose();
                        sqlCmdOra.Dispose();
                        connOra.Close();
                        return pesquisa;
                        }
                        }
                        }
                    case ServidorBD.MySql:
                        fnRegistraComandoSql(produto, conexao, psqlTemp);
                        // The server name is read from the connection string before fnConexaoIP
                        // replaces it, so the name matches the text the caller passed in.
                        string txtMy = fnNomeServidorConexao(produto, conexao);
                        conexao = fnConexaoIP(produto, conexao);
                        using (MySqlConnection connSqlMy = new MySqlConnection(conexao))
                        {
                        connSqlMy.Open();
                        if (!bdInterfaceExecuteNonQuery(connSqlMy, bdTempNames(ServidorBD.MySql, qryCriarElementosPesquisaMy))) return null;
                        // On MySQL the summary table is created before the items are loaded, and
                        // bdCriaResumoSelecaoMy fills it afterwards, only when it is still empty.
                        if (!bdInterfaceExecuteNonQuery(connSqlMy, bdTempNames(ServidorBD.MySql, qryCriarResumoSelecaoMy))) return null;
                        while ((sql = fnCriaElementosPesquisaTmp(txtMy, produto, ref linhas, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(connSqlMy, sql)) return null;
                        }
                        if (!bdInterfaceExecuteNonQuery(connSqlMy, bdTempNames(ServidorBD.MySql, qryCriarIndexElementosPesquisaMy))) return null;
                        if (!bdCriaResumoSelecaoMy(connSqlMy, resumo)) return null;

                        MySqlCommand sqlCmdMySql = new MySqlCommand(psqlTemp, connSqlMy);
                        sqlCmdMySql.CommandTimeout = connSqlMy.ConnectionTimeout;
                        MySqlDataReader readerMySql = sqlCmdMySql.ExecuteReader();
                        pesquisa.Load(readerMySql);
                        // Only the MySQL branch drops its temporary tables here; the other
                        // products leave them on their connection.
                        if (!bdInterfaceExecuteNonQuery(connSqlMy, qryDropElementosPesquisa)) return null;
                        if (!bdInterfaceExecuteNonQuery(connSqlMy, qryDropResumoSelecao)) return null;
                        readerMySql.Dispose();
                        sqlCmdMySql.Dispose();
                        connSqlMy.Close();
                        return pesquisa;
                        }
                    case ServidorBD.PgSql:
                        fnRegistraComandoSql(produto, conexao, psqlTemp);
                        // As with MySQL, the server name is taken before the connection string is
                        // rewritten.
                        string txtPgSql = fnNomeServidorConexao(produto, conexao);
                        conexao = fnConexaoIP(produto, conexao);
                        using (NpgsqlConnection connPgSql = new NpgsqlConnection(conexao))
                        {
                        connPgSql.Open();
                        if (!bdInterfaceExecuteNonQuery(connPgSql, bdTempNames(ServidorBD.PgSql, qryCriarElementosPesquisaPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(connPgSql, bdTempNames(ServidorBD.PgSql, qryCriarElementosSelecaoPgSql))) return null;
                        while ((sql = fnCriaElementosPesquisaTmp(txtPgSql, produto, ref linhas, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(connPgSql, sql)) return null;
                        }
                        if (!bdInterfaceExecuteNonQuery(connPgSql, bdTempNames(ServidorBD.PgSql, qryCriarIndexElementosPesquisaPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(connPgSql, bdTempNames(ServidorBD.PgSql, qryCriarResumoSelecaoPgSql))) return null;
                        if (!bdInterfaceExecuteNonQuery(connPgSql, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, resumo))) return null;
                        NpgsqlCommand sqlCmdPgSql = new NpgsqlCommand(psqlTemp, connPgSql);
                        sqlCmdPgSql.CommandTimeout = connPgSql.ConnectionTimeout;
                        NpgsqlDataReader readerPgSql = sqlCmdPgSql.ExecuteReader();
                        pesquisa.Load(readerPgSql);
                        readerPgSql.Dispose();
                        sqlCmdPgSql.Dispose();
                        connPgSql.Close();
                        return pesquisa;
                        }
                    default:
                        // An unknown product shows a message and returns null, the same failure
                        // signal as an exception.
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception exc) when (exc is SqlException || exc is OracleException || exc is MySqlException || exc is PostgresException)
            {
                // Database errors and any other exception are both reported to the user and turned
                // into a null result.
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            catch (Exception exc)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
        }

        /// Descrição: Cria e preenche a tabela temporária de resumo da seleção no MySql
        /// Parametros de Entrada: conn - conexão MySql aberta
        /// Parametros de Entrada: resumoSelecao - tabela com o resumo da seleção
        /// Parametros de Retorno: Booleano verdadeiro -> sucesso e Falso -> fracasso
        public static bool bdCriaResumoSelecaoMy(MySqlConnection conn, DataTable resumoSelecao)
        {
            // The row count decides whether the summary still needs to be filled.
            string qrySql = "SELECT count(*) FROM ##ResumoSelecao";
            string qCriaResumoSelecao = "create temporary table if not exists ##ResumoSelecao( " +
                                        "indTipo tinyint, " +
                                        "codAtributo int, " +
                                        "indGrupoSelecionado tinyint, " +
                                        "codigo varchar(100) null, " +
                                        "descricao varchar(255) null, " +
                                        "chave varchar(100), " +
                                        "qtdRegistros int not null, " +
                                        "qtdElementos int not null, " +
                                        "qtdRegistrosSelecionados int not null, " +
                                        "qtdElementosSelecionados int not null," +
                                        "valor1 numeric(19, 2) null, " +
                                        "operador1 varchar(5) null, " +
                                        "valor2 numeric(19, 2) null, " +
                                        "operador2 varchar(5) null, " +
                                        "operadorRelacao tinyint null, " +
                                        "txtSql varchar(4000), " +
                                        "txtStringConexao varchar(255) null, " +
                                        "txtServidor varchar(100) null, " +
                                        "codProdutoBD tinyint null " +
                                         ") ";
            try
            {
                // "if not exists" lets the table survive from an earlier call on the same
                // connection without an error.
                if (!bdInterfaceExecuteNonQuery(conn, bdTempNames(ServidorBD.MySql, qCriaResumoSelecao))) return false;
                string total = bdInterfaceExecuteScalar(conn, bdTempNames(ServidorBD.MySql, qrySql));
                // A null scalar means the count could not be read, which is treated as failure.
                if (total == null) return false;
                // The summary is inserted only when the table is empty, so calling this twice on
                // one connection does not duplicate its rows.
                if (total == "0")
                    if (!bdInterfaceExecuteNonQuery(conn, fnCriaResumoSelecaoTmp(ServidorBD.MySql, resumoSelecao))) return false;
                return true;
            }
            catch (MySqlException exc)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exc)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion DESCRIÇÃO: Rotinas de execução de comandos Sql nos diversos produtos de banco de dados

        #region DESCRIÇÃO: Rotinas de busca de caminho e servidor de execução de tabelas

        /// Descrição: Obter a string de extração da tabela fennotra.temp do fennotra
        /// Parametros de Entrada: Nenhum
        /// Parametros de Retorno: Retorna string vazia
        public static string bdServidorTabelaTemp()
        {
            // This always returns an empty string, whatever the state.
            return "";
        }

        /// Descrição: Obter o servidor de extração da tabela no acervo corrente
        /// Parametros de Entrada: tipoElemento - tabela ativa do acervo
        /// Parametros de Retorno: Retorna string vazia
        public static string bdServidorTabelaExtracao(string tipoElemento)
        {
            // The argument is ignored and the result is always an empty string.
            return "";
        }

        /// Descrição: Obter o servidor de extração da tabela no tipo de elemento
        /// Parametros de Entrada: tipoElemento - tipo de elemento escolhido na seleção
        /// Parametros de Retorno: Retorna o servidor ou string vazia em caso de falha.
        public static string bdServidorTabelaElemento(string tipoElemento)
        {
            string sqlAe = "select AO.codServidor from  fennotra.AcervoObjeto AO  where AO.codTipoElemento = {1} and AO.indSituacao = 1 and AO.codAcervo = {0} ";
            string sqlTel = "select CO.txtNome txtCodElemento,CO.codTabelaBD codTabCodElemento, CO.codColunaTabela codCodElemento, DE.txtNome txtDescricao, DE.codTabelaBD codTabDescricaoElemento, DE.codColunaTabela codColDescricaoElemento, TE.txtSigla, TE.txtDescricao txtDescricaoSigla, TE.txtNome txtNomeElemento from fennotra.TipoElemento TE inner join fennotra.ColunaTabela CO on CO.codColunaTabela = TE.codChaveElemento left outer join fennotra.ColunaTabela DE on DE.codColunaTabela = TE.codDescricaoElemento and DE.indSituacao = 1 where CO.indSituacao = 1 and TE.indSituacao = 1 and TE.codTipoElemento = {0} ";
            long codTipoElemento;
            // The type code must parse as an integer in invariant culture; anything else returns
            // an empty string before any SQL is built, and only the re-formatted digits are placed
            // into the query text.
            if (!long.TryParse(tipoElemento, NumberStyles.Integer, CultureInfo.InvariantCulture, out codTipoElemento)) return "";
            string tipoElementoSql = codTipoElemento.ToString(CultureInfo.InvariantCulture);
            string sqlElemento = String.Format(sqlTel, tipoElementoSql);
            DataTable dtbElemento = bdInterfaceDataReader(sqlElemento);
            // Null from the reader means the query failed; the empty string is the failure result
            // for every path of this method.
            if (dtbElemento == null) return "";
            else
            {
                // Only the first row of each result is used.
                DataRow rowElemento = fnDataRow(dtbElemento, 0);
                string codCodElemento = rowElemento["codTabCodElemento"].ToString();
                string codDescElemento = rowElemento["codTabDescricaoElemento"].ToString();
                // In sqlAe, {0} is the current collection and {1} the item type, the reverse of
                // the order they appear in the text.
                sqlElemento = String.Format(sqlAe, contexto.Acervo, tipoElementoSql);
                DataTable dtbElemento1 = bdInterfaceDataReader(sqlElemento);
                if (dtbElemento1 == null) return "";
                else if (dtbElemento1.Rows.Count == 0)
                {
                    // An item type with no active entry in the current collection has no reachable
                    // table, so the user is told and an empty string is returned.
                    mensagemFennotra(msgTabelaInalcancavel, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                else
                {
                    DataRow rowElemento1 = fnDataRow(dtbElemento1, 0);
                    string caminho = caminhoObjeto(ObjetoBD.Tabela, codCodElemento, ObjetoBD.Tabela, RepositorioObjeto.Fisico, rowElemento1["codServidor"].ToString());
                    string conexao = objeto.conexao;
                    ServidorBD produto = objeto.produtoBD;
                    return objeto.servidor;
                }
            }
        }

        #endregion DESCRIÇÃO: Rotinas de busca de caminho e servidor de execução de tabelas

        #region DESCRIÇÃO: Rotinas de otimização das tabelas temporárias por produto utilizado

        /// Descrição: Otimizar as tabelas temporárias de acordo com o serviço de banco de dados para otimizar as pesquisas
        /// Parametros de Entrada: Nenhum
        /// Parametros de Retorno: Retorna void
        public static void bdOtimizaBDFennotra()
        {
            // Uses the product of the default connection, which always passes the check in the
            // overload.
            bdOtimizaBDFennotra(ServidorBDFennotra);
        }

        /// Descrição: Otimizar as tabelas temporárias de acordo com o serviço de banco de dados para otimizar as pesquisas
        /// Parametros de Entrada: produto - produto de banco de dados
        /// Parametros de Retorno: Retorna void
        public static void bdOtimizaBDFennotra(ServidorBD produto)
        {
            // Only the product of the default connection is handled; any other value returns
            // without doing anything.
            if (produto != ServidorBDFennotra) return;
            try
            {
                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        // Inside an open transaction the statements are queued through
                        // bdInterfaceEmTransacao instead of being run at once on the default
                        // connection.
                        if (bdInterfaceEmTransacao.emTransacao)
                        {
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##ElementosSelecao ");
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##CodigoSelecionado ");
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##ElementosPesquisa ");
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##Trabalho ");
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##ResumoSelecao ");
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##ResumoAjuste ");
                            bdInterfaceEmTransacao.incluir("update statistics fennotra.##ExtratoPesquisa ");
                        }
                        else
                        {
                            // The result of each statement is not checked, so the remaining tables
                            // are still processed when one of them does not exist.
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##ElementosSelecao ");
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##CodigoSelecionado ");
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##ElementosPesquisa ");
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##Trabalho ");
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##ResumoSelecao ");
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##ResumoAjuste ");
                            bdInterfaceExecuteNonQuery(connPadraoSql, "update statistics fennotra.##ExtratoPesquisa ");
                        }
                        break;
                    case ServidorBD.Oracle:
                        // Oracle, MySQL and PostgreSQL run directly on their default connection
                        // whether or not a transaction is open.
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##ElementosSelecao compute statistics ");
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##CodigoSelecionado compute statistics ");
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##ElementosPesquisa compute statistics ");
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##Trabalho compute statistics ");
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##ResumoSelecao compute statistics ");
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##ResumoAjuste compute statistics ");
                        bdInterfaceExecuteNonQuery(connPadraoOra, "analyze table fennotra.##ExtratoPesquisa compute statistics ");
                        break;
                    case ServidorBD.MySql:
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##ElementosSelecao ");
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##CodigoSelecionado ");
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##ElementosPesquisa ");
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##Trabalho ");
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##ResumoSelecao ");
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##ResumoAjuste ");
                        bdInterfaceExecuteNonQuery(connPadraoMySql, "analyze table ##ExtratoPesquisa ");
                        break;
                    case ServidorBD.PgSql:
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##ElementosSelecao ");
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##CodigoSelecionado ");
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##ElementosPesquisa ");
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##Trabalho ");
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##ResumoSelecao ");
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##ResumoAjuste ");
                        bdInterfaceExecuteNonQuery(connPadraoPgSql, "ANALYZE ##ExtratoPesquisa ");
                        break;
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                }
            }
            catch (Exception exc) when (exc is SqlException || exc is OracleException || exc is MySqlException || exc is PostgresException)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// Descrição:  Esta função Obtém o último identity inserido de forma segura, sendo as operações bd dentro de transação.
        /// Parametros de Entrada: owner - dono da tabela
        /// Parametros de Entrada: tabela - tabela que inseriu a identity
        /// Parametros de Retorno: valor da identity
        public static long bdObterUltimoIdentity (string owner, string tabela)
        {
            // Ident_Current takes the owner and table as one dotted name and gives the last
            // identity generated for that table.
            string ctxSql = "Select Ident_Current('{0}.{1}') ";
            string sqlSeq = "select SEQUENCE_NAME from user_tab_identity_cols where table_name ='{0}' ";
            string ctxOra = "select {0}.currval from dual ";
            string seqPg = "select column_name from information_schema.columns where table_schema = '{0}' and table_name = '{1}' and substr(column_default,1,7)='nextval'";
            string ctxPg = "SELECT currval(pg_get_serial_sequence('{0}.{1}', '{2}')) ";
            string ctxMy = "SELECT column_name FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = '{0}' AND TABLE_NAME = '{1}' and COLUMN_KEY = 'PRI'";
            string ctxMySql = "select max({0}) from {1}.{2} ";
            // -1 marks "no value found"; every path that does not find a key leaves it there.
            long uIdentity = -1;
            try
            {
                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:
                        // Inside a transaction the read goes through the transaction's command, so
                        // it sees the inserts made in that same transaction.
                        if (bdInterfaceEmTransacao.emTransacao)
                            uIdentity = Convert.ToInt64(bdInterfaceEmTransacao.executeScalar(string.Format(ctxSql, owner, tabela)));
                        else
                            uIdentity = Convert.ToInt64(bdInterfaceExecuteScalar(string.Format(ctxSql, owner, tabela)));
                        break;
                    case ServidorBD.Oracle:
                        // The table name is upper-cased because Oracle stores unquoted names in
                        // upper case in its data dictionary.
                        string seqOra = bdInterfaceExecuteScalar(string.Format(sqlSeq, tabela.ToUpper()));
                        // A table without an identity column gives an empty sequence name; the
                        // value stays -1 and the error message below is shown.
                        if (seqOra == "")
                        {
                            break;
                        }
                        string sqlSeq_1 = string.Format(ctxOra, seqOra);
                        // currval returns the value last drawn from the sequence in this session.
                        uIdentity = Convert.ToInt64(bdInterfaceExecuteScalar(string.Format(sqlSeq_1)));
                        break;
                    case ServidorBD.MySql:
                        // The primary key column is found first and its maximum value is taken as
                        // the last key, for example 41 when the highest stored key is 41.
                        string chave_nome = bdInterfaceExecuteScalar(string.Format(ctxMy, owner, tabela));
                        uIdentity = Convert.ToInt64(bdInterfaceExecuteScalar(string.Format(ctxMySql, chave_nome, owner, tabela)));
                        break;
                    case ServidorBD.PgSql:
                        // Owner and table are lower-cased because PostgreSQL folds unquoted names
                        // to lower case; only a column whose default starts with nextval counts as
                        // generated.
                        if (bdInterfaceExecuteScalar(string.Format(seqPg, owner.ToLower(), tabela.ToLower())) != null)
                        {
                            if (bdInterfaceEmTransacao.emTransacao)
                            {
                                string seqPgSql = bdInterfaceExecuteScalar(string.Format(seqPg, owner.ToLower(), tabela.ToLower()));
                                uIdentity = Convert.ToInt64(bdInterfaceEmTransacao.executeScalar(string.Format(ctxPg, owner.ToLower(), tabela.ToLower(), seqPgSql.ToLower())));
                            }
                            else
                            {
                                string seqPgSql = bdInterfaceExecuteScalar(string.Format(seqPg, owner.ToLower(), tabela.ToLower()));
                                uIdentity = Convert.ToInt64(bdInterfaceExecuteScalar(string.Format(ctxPg, owner.ToLower(), tabela.ToLower(), seqPgSql.ToLower())));
                            }
                        }
                        else
                            uIdentity = -1;
                        break;
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Any negative result is reported to the user but still returned, so callers must
                // test for -1 themselves.
                if (uIdentity<0)
                {
                    mensagemFennotra(msgErroBD, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return uIdentity;
            }
            catch (Exception exc)
            {
                // Any exception, including a conversion of an empty or non-numeric scalar, is
                // shown and returns -1.
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }
        #endregion DESCRIÇÃO: Rotinas de otimização das tabelas temporárias por produto utilizado

        #region DESCRIÇÃO: Rotinas de montagem das tabelas temporárias de seleção nos servidores de execução

        // Linhas por comando insert gerado: o SQL Server aceita no máximo 1000 linhas numa cláusula values
        // e 2100 parâmetros por comando
        private const int qtdLinhasLoteTmp = 1000;
        private const int qtdParametrosLoteTmp = 2000;
        // Valores dos lotes montados por fnCriaLoteTmp, pelo texto (numerado, único) de cada lote: o comando
        // que o executar os leva (fnParametrosSql)
        private static long numeroLoteTmp = 0;
        private static Dictionary<string, object[]> valoresLoteTmp = new Dictionary<string, object[]>();

        // Colunas de ##ResumoSelecao na ordem de qryCriarResumoSelecao; em tipos, N = numérica e T = texto
        private static string[] colunasResumoSelecao = { "indTipo", "codAtributo", "indGrupoSelecionado", "codigo", "descricao", "chave",
                                                         "qtdRegistros", "qtdElementos", "qtdRegistrosSelecionados", "qtdElementosSelecionados",
                                                         "valor1", "operador1", "valor2", "operador2", "operadorRelacao",
                                                         "txtSql", "txtStringConexao", "txtServidor", "codProdutoBD" };
        private static string tiposResumoSelecao = "NNNTTTNNNNNTNTNTTTN";

        // Colunas de ##ElementosSelecao na ordem de qryCriarElementosSelecao, que é também a ordem das colunas
        // das consultas executadas no servidor do tema (ex.: qryCriarElementosSelecaoNãoBaseP1 do fmSelecionaMetrica)
        private static string[] colunasElementosSelecao = { "codAtributo", "indRegistroSelecionado", "qtdRegistros", "codigo", "valor", "codElemento" };
        private static string tiposElementosSelecao = "NNNTNT";

        /// Descrição: Obter o resumo da seleção corrente, guardado na tabela temporária ##ResumoSelecao da conexão do Fennotra
        /// Parametros de Entrada: produto - produto de banco de dados do servidor que vai receber a cópia do resumo
        /// Parametros de Entrada: conexao - conexão do servidor que vai receber a cópia do resumo
        /// Parametros de Retorno: DataTable com as colunas de ##ResumoSelecao na ordem de qryCriarResumoSelecao, ou nulo em caso de falha
        public static DataTable fnObterResumoSelecaoLocal(ServidorBD produto, string conexao)
        {
            string qryResumoSelecaoLocal = "select " + string.Join(", ", colunasResumoSelecao) + " from ##ResumoSelecao ";

            // The summary lives in a temporary table of the shared Fennotra connection. Inside an open
            // transaction it is read through the transaction's command, which also sees uncommitted changes.
            if (bdInterfaceEmTransacao.emTransacao)
                return bdInterfaceEmTransacao.executeDataReader(qryResumoSelecaoLocal);
            return bdInterfaceDataReader(qryResumoSelecaoLocal);
        }

        /// Descrição: Montar o script que preenche a tabela temporária ##ResumoSelecao no servidor de execução (SQL Server, MySql e PostgreSQL)
        /// Parametros de Entrada: produto - produto de banco de dados do servidor de execução
        /// Parametros de Entrada: resumoSelecao - resumo da seleção obtido por fnObterResumoSelecaoLocal
        /// Parametros de Retorno: script com o delete e os inserts do resumo, ou string vazia em caso de falha
        public static string fnCriaResumoSelecaoTmp(ServidorBD produto, DataTable resumoSelecao)
        {
            if (resumoSelecao == null) return "";

            // The table was just created on the target connection. The delete keeps the script a valid
            // statement when the summary has no rows; each following insert carries one batch of rows,
            // and the values of all batches go with the script.
            string script = bdTempNames(produto, "delete from ##ResumoSelecao");
            string lote = "";
            int posicao = 0;
            List<object> valores = new List<object>();
            while ((lote = fnCriaLoteTmp(produto, "##ResumoSelecao", colunasResumoSelecao, tiposResumoSelecao, ref posicao, resumoSelecao, valores)) != "")
                script += "; " + lote;

            return fnGuardarLoteTmp(script, valores);
        }

        /// Descrição: Preencher a tabela temporária ##ResumoSelecao no servidor Oracle
        /// Parametros de Entrada: conn - conexão Oracle aberta
        /// Parametros de Entrada: resumoSelecao - resumo da seleção obtido por fnObterResumoSelecaoLocal
        /// Parametros de Retorno: Booleano verdadeiro -> sucesso e Falso -> fracasso
        public static bool fnCriaResumoSelecaoTmp(OracleConnection conn, DataTable resumoSelecao)
        {
            string qryLimpaResumoSelecao = "delete from ##ResumoSelecao ";
            // Positional parameters :1 to :19 follow colunasResumoSelecao and are array-bound as text.
            // valor1 and valor2 carry a dot as decimal separator, converted with an explicit NLS setting.
            string qryInsereResumoSelecaoOra = "INSERT INTO ##ResumoSelecao (" + string.Join(", ", colunasResumoSelecao) + ") VALUES " +
                                               "(:1, :2, :3, :4, :5, :6, :7, :8, :9, :10, " +
                                               "to_number(:11, '99999999999999999D99', 'NLS_NUMERIC_CHARACTERS=''.,'''), :12, " +
                                               "to_number(:13, '99999999999999999D99', 'NLS_NUMERIC_CHARACTERS=''.,'''), :14, :15, :16, :17, :18, :19)";
            try
            {
                if (resumoSelecao == null) return false;
                if (!bdInterfaceExecuteNonQuery(conn, bdTempNames(ServidorBD.Oracle, qryLimpaResumoSelecao))) return false;
                if (resumoSelecao.Rows.Count == 0) return true;

                OracleCommand cmdOra = conn.CreateCommand();
                cmdOra.CommandText = bdTempNames(ServidorBD.Oracle, qryInsereResumoSelecaoOra);
                cmdOra.ArrayBindCount = resumoSelecao.Rows.Count;
                for (int c = 0; c < colunasResumoSelecao.Length; c++)
                {
                    string[] valores = new string[resumoSelecao.Rows.Count];
                    for (int i = 0; i < resumoSelecao.Rows.Count; i++)
                    {
                        if (resumoSelecao.Rows[i][c] == DBNull.Value) valores[i] = null;
                        else valores[i] = Convert.ToString(resumoSelecao.Rows[i][c], CultureInfo.InvariantCulture);
                    }
                    OracleParameter prmOra = new OracleParameter();
                    prmOra.OracleDbType = OracleDbType.Varchar2;
                    prmOra.Value = valores;
                    cmdOra.Parameters.Add(prmOra);
                }
                cmdOra.ExecuteNonQuery();
                cmdOra.Dispose();
                return true;
            }
            catch (OracleException exc)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exc)
            {
                mensagemFennotra(msgErroBD, exc.Message, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        /// Descrição: Montar o próximo lote de inserts da tabela temporária ##ElementosPesquisa com os elementos da pesquisa base
        /// Parametros de Entrada: servidor - nome do servidor em que o lote vai ser executado
        /// Parametros de Entrada: produto - produto de banco de dados em que o lote vai ser executado
        /// Parametros de Entrada: posicao - primeira linha do lote; volta apontando para a linha seguinte ao lote
        /// Parametros de Entrada: pesquisaBase - elementos da pesquisa base na primeira coluna
        /// Parametros de Retorno: comando insert do lote, ou string vazia quando não há mais linhas
        public static string fnCriaElementosPesquisaTmp(string servidor, ServidorBD produto, ref int posicao, DataTable pesquisaBase)
        {
            // Only the first column is used.
            List<object> valores = new List<object>();
            return fnGuardarLoteTmp(fnCriaLoteTmp(produto, "##ElementosPesquisa", new string[] { "codElemento" }, "T", ref posicao, pesquisaBase, valores), valores);
        }

        public static string fnCriaElementosPesquisaTmp(string servidor, ServidorBD produto, DataTable pesquisaBase)
        { int posicao = 0; return fnCriaElementosPesquisaTmp(servidor, produto, ref posicao, pesquisaBase); }

        /// Descrição: Montar o próximo lote de inserts da tabela temporária ##ElementosSelecao da conexão do Fennotra
        /// Parametros de Entrada: produto - produto de banco de dados do Fennotra
        /// Parametros de Entrada: posicao - primeira linha do lote; volta apontando para a linha seguinte ao lote
        /// Parametros de Entrada: elementos - linhas com as colunas de ##ElementosSelecao na ordem de colunasElementosSelecao
        /// Parametros de Retorno: comando insert do lote, ou string vazia quando não há mais linhas
        public static string fnCriaElementosSelecaoTmp(ServidorBD produto, ref int posicao, DataTable elementos)
        {
            List<object> valores = new List<object>();
            return fnGuardarLoteTmp(fnCriaLoteTmp(produto, "##ElementosSelecao", colunasElementosSelecao, tiposElementosSelecao, ref posicao, elementos, valores), valores);
        }

        /// Descrição: Montar um lote de inserts de uma tabela temporária com as linhas de um DataTable, até qtdLinhasLoteTmp linhas
        ///            e qtdParametrosLoteTmp valores por lote; os valores vão como parâmetros @p0, @p1, ...
        /// Parametros de Entrada: produto - produto de banco de dados em que o lote vai ser executado
        /// Parametros de Entrada: tabela - nome da tabela temporária (##Nome)
        /// Parametros de Entrada: colunas - colunas da tabela, na ordem das colunas do DataTable
        /// Parametros de Entrada: tipos - uma letra por coluna: N numérica, T texto
        /// Parametros de Entrada: posicao - primeira linha do lote; volta apontando para a linha seguinte ao lote
        /// Parametros de Entrada: dados - linhas a inserir
        /// Parametros de Entrada: valores - recebe os valores do lote, numerados a partir dos que já tem
        /// Parametros de Retorno: comando insert do lote, ou string vazia quando não há mais linhas
        private static string fnCriaLoteTmp(ServidorBD produto, string tabela, string[] colunas, string tipos, ref int posicao, DataTable dados, List<object> valores)
        {
            if (dados == null || posicao >= dados.Rows.Count) return "";

            int qtdLinhas = Math.Min(Math.Min(qtdLinhasLoteTmp, qtdParametrosLoteTmp / colunas.Length), dados.Rows.Count - posicao);
            string[] linhas = new string[qtdLinhas];
            for (int i = 0; i < qtdLinhas; i++)
            {
                string[] nomes = new string[colunas.Length];
                for (int c = 0; c < colunas.Length; c++)
                {
                    object valor = dados.Rows[posicao + i][c];
                    if (valor is bool) valor = (bool)valor ? 1 : 0;
                    // Numbers go as numbers (an empty text is NULL), everything else as invariant text.
                    if (valor != DBNull.Value && tipos[c] == 'N' && valor is string)
                        valor = (string)valor == "" ? DBNull.Value : (object)Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
                    else if (valor != DBNull.Value && tipos[c] == 'T')
                        valor = Convert.ToString(valor, CultureInfo.InvariantCulture);
                    nomes[c] = "@p" + valores.Count;
                    valores.Add(valor);
                }
                linhas[i] = string.Join(", ", nomes);
            }

            switch (produto)
            {
                case ServidorBD.SQLServer:
                case ServidorBD.MySql:
                case ServidorBD.PgSql:
                    posicao += qtdLinhas;
                    return "insert into " + bdTempNames(produto, tabela) + " (" + string.Join(", ", colunas) + ") values (" +
                           string.Join("), (", linhas) + ")";

                case ServidorBD.Oracle:
                    // Oracle has no multi-row values clause, so the rows are selected from dual.
                    posicao += qtdLinhas;
                    return "insert into " + bdTempNames(produto, tabela) + " (" + string.Join(", ", colunas) + ") select " +
                           string.Join(" from dual union all select ", linhas) + " from dual";

                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
        }

        /// Descrição: Guardar os valores de um lote com o seu texto, para o comando que o executar (fnParametrosSql)
        /// Parametros de Entrada: texto - comando do lote
        /// Parametros de Entrada: valores - valores dos parâmetros do texto
        /// Parametros de Retorno: o texto, numerado para que lotes iguais não se confundam
        private static string fnGuardarLoteTmp(string texto, List<object> valores)
        {
            if (valores.Count == 0) return texto;
            texto = "/* lote " + (++numeroLoteTmp) + " */ " + texto;
            valoresLoteTmp[texto] = valores.ToArray();
            return texto;
        }

        #endregion DESCRIÇÃO: Rotinas de montagem das tabelas temporárias de seleção nos servidores de execução
    }
}
