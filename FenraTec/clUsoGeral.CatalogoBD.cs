/*
 * Loads query results and database catalog metadata from SQL Server, Oracle, MySQL or PostgreSQL
 * into WinForms controls and DataTables. fnCarregaGrid first fills temporary work tables with a
 * selection summary and with the search keys from pesquisaBase. It then runs the caller's query on
 * that same connection, binds the result to the grid and stores the row count in the label's Tag.
 * The combo helpers turn codItem/txtItem rows into ComboItem lists, and two helpers copy codes and
 * descriptions into the ##CodigoSelecionado work tables. The catalog and comment readers switch on
 * ServidorBD and build vendor-specific SQL, with literals escaped by fnTextoSql and SQL Server
 * database names bracketed by fnNomeSqlServer. Failures come back as false, null or an empty
 * string, often after a message box, rather than as thrown exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Npgsql;
using System.Windows.Forms;
using Oracle.ManagedDataAccess.Client;
using Oracle.ManagedDataAccess.Types;

namespace FenraTec
{
    static public partial class clUsoGeral
    {
        #region Documentação

        /// <summary>
        /// Runs the search query pqry after loading two temporary tables: the selection summary
        /// read by fnObterResumoSelecaoLocal, and one row per key taken from the first column of
        /// pesquisaBase. Each product has its own order of steps, but every branch ends the same
        /// way. It fills a new DataTable, binds it to dtg and writes the grid's row count into
        /// pesquisa.Tag. Any failed step returns false, and Tag then keeps the "0" set at the
        /// start.
        /// </summary>
        static public bool fnCarregaGrid(DataGridView dtg, string pqry, Label pesquisa, string conexao, ServidorBD produto, DataTable pesquisaBase)
        {
            // Only the PostgreSQL branch uses this statement, to empty the suffixed
            // ##ElementosPesquisa table before its inserts. Like every temporary-table statement
            // here, it passes through bdTempNames with the product.
            String sqlDeleteResume = bdTempNames(produto, "delete from ##ElementosPesquisa" + bdServidorTabelaTemp() + " ");
            // Only the MySQL branch uses this statement, after its Fill.
            String sqlDropElemento = bdTempNames(produto, "drop temporary table ##ElementosPesquisa");
            String sqlSelecaoSQLServer = bdTempNames(produto, "Insert into ##ElementosPesquisa values ('{0}')");

            //utilizados no Oracle
            String qryRemoveLinhaTemp = bdTempNames(produto, "delete from ##ElementosPesquisa{0}");

            // Oracle array-bind insert: {0} takes the bdServidorTabelaTemp() suffix and :1 is
            // bound once per array element. bdTempNames is applied only after formatting, at the
            // point of use.
            String pqryInsert = "INSERT INTO ##ElementosPesquisa{0} (codElemento) VALUES (:1)";
            // This rewritten query is the final SELECT in every branch, not only MySQL, so it may
            // join against the temporary tables loaded below.
            String pqryMySql = bdTempNames(produto, pqry);

            //Variaveis de controle
            String qryInsertElementosPesquisa = "";
            // Batch cursor passed by ref to fnCriaElementosPesquisaTmp; it starts at 0 and that
            // function advances it on each call until it returns an empty string.
            int indiceCommit = 0;



            // Reset before any work, so an early return false leaves the label with a count of 0
            // rather than the previous search's count.
            pesquisa.Tag = "0"; //zera de novo na criacao da consulta
            
            try
            {
                // The summary is read once, before the switch, and each branch then writes it into
                // its own server-side table.
                DataTable RegistrosElementosSelecionados = fnObterResumoSelecaoLocal(produto, conexao);

                // The rewritten query is handed to fnRegistraComandoSql before any connection is
                // opened, so it is passed on even if a later step fails.
                fnRegistraComandoSql(produto, conexao, pqryMySql);



                // Each case keeps one connection open from the creation of the temporary tables to
                // the final Fill, so the SELECT sees the rows written in the same session.
                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        // The server name is read from the connection string and passed to
                        // fnCriaElementosPesquisaTmp on each batch.
                        string nomeDoServidor = fnNomeServidorConexao(produto, conexao);

                        SqlConnection connection = new SqlConnection(conexao);
                        connection.Open();

                        // SQL Server order: create the summary table, insert the summary rows,
                        // create the search table, insert the keys in batches, then build the
                        // index.
                        if (!bdInterfaceExecuteNonQuery(connection, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) 
                            return false;
                        // This overload of fnCriaResumoSelecaoTmp returns SQL text, which is then
                        // executed as a single statement.
                        if (!bdInterfaceExecuteNonQuery(connection, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, RegistrosElementosSelecionados)))
                            return false;

                        if (!bdInterfaceExecuteNonQuery(connection, bdTempNames(ServidorBD.SQLServer, qryCriarElementosPesquisa)))
                            return false;

                        // Each call returns the next block of INSERT text for pesquisaBase and
                        // moves indiceCommit forward. An empty string ends the loop, and a failed
                        // block stops the whole load with false.
                        while ((qryInsertElementosPesquisa = fnCriaElementosPesquisaTmp(nomeDoServidor, produto, ref indiceCommit, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(connection, qryInsertElementosPesquisa))
                                return false;
                        }

                        // The index is created only after all keys are inserted, so the inserts do
                        // not have to maintain it.
                        if (!bdInterfaceExecuteNonQuery(connection, bdTempNames(ServidorBD.SQLServer, qryCriarIndexElementosPesquisa)))
                            return false;

                        // Called after the work tables are loaded and before the search query
                        // runs.
                        bdOtimizaBDFennotra(produto);

                        SqlCommand cmdSqlServer = new SqlCommand(pqryMySql, connection);
                        SqlDataAdapter adapterMySql = new SqlDataAdapter(cmdSqlServer);
                        DataTable dtt1 = new DataTable();
                        adapterMySql.Fill(dtt1);
                        connection.Close();

                        if (dtt1 == null)
                            return false;

                        dtg.DataSource = dtt1;
                        // The count is stored as text in Tag, for whatever reads the label later.
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;

                    // Oracle issues no CREATE statements. It writes the summary through the
                    // connection-based fnCriaResumoSelecaoTmp overload, then clears and refills
                    // the suffixed search table, so that table must already exist.
                    case ServidorBD.Oracle:
                        OracleConnection oracleCon = new OracleConnection(conexao);

                        oracleCon.Open();

                        if (!fnCriaResumoSelecaoTmp(oracleCon, RegistrosElementosSelecionados))
                            return false;

                        // DELETE FROM ##ElementosPesquisaUsr1039510
                        if (!bdInterfaceExecuteNonQuery(oracleCon, String.Format(qryRemoveLinhaTemp, bdServidorTabelaTemp())))
                            return false;


                        // One slot per pesquisaBase row; the array length becomes the
                        // ArrayBindCount below.
                        string[] arrayRegistrosParaConsulta = new string[pesquisaBase.Rows.Count]; //deve ser nova como o tamanho de pesquisa da consulta, 

                        for (int i = 0; i < pesquisaBase.Rows.Count; i++)
                        {
                            // Only column 0 of each row is used; Convert.ToString turns a DBNull
                            // into an empty string.
                            arrayRegistrosParaConsulta[i] = Convert.ToString(pesquisaBase.Rows[i][0]);
                        }

                        bdOtimizaBDFennotra(produto);

                        // A Varchar2 parameter whose Value is a string array. Together with
                        // ArrayBindCount it makes one ExecuteNonQuery insert one row per element;
                        // for example, 3 keys give 3 rows in a single round trip.
                        OracleParameter parametroOracle = new OracleParameter();
                        parametroOracle.OracleDbType = OracleDbType.Varchar2;
                        parametroOracle.Value = arrayRegistrosParaConsulta;

                        //comando INSERT 
                        OracleCommand cmdInsertOracle = oracleCon.CreateCommand();
                        // The suffix is formatted in first, and the result then goes through
                        // bdTempNames.
                        cmdInsertOracle.CommandText = bdTempNames(produto, String.Format(pqryInsert, bdServidorTabelaTemp()));
                        cmdInsertOracle.ArrayBindCount = arrayRegistrosParaConsulta.Length;
                        cmdInsertOracle.Parameters.Add(parametroOracle);

                        cmdInsertOracle.ExecuteNonQuery();

                        // The same command object is reused as the SELECT for the adapter. Its
                        // array-bound parameter is removed first.
                        cmdInsertOracle.Parameters.Clear();
                        // ArrayBindCount goes back to 0 so the SELECT runs once as an ordinary
                        // command rather than as an array-bound execution.
                        cmdInsertOracle.ArrayBindCount = 0;
                        cmdInsertOracle.CommandText = pqryMySql;
                        OracleDataAdapter adapterOracle = new OracleDataAdapter(cmdInsertOracle);

                        DataTable dtOracle = new DataTable();
                        adapterOracle.Fill(dtOracle);

                        // The adapter has already copied the rows into dtOracle, so the command
                        // and connection can be released before binding.
                        cmdInsertOracle.Dispose();
                        oracleCon.Close();

                        if (dtOracle == null)
                            return false;

                        dtg.DataSource = dtOracle;
                        pesquisa.Tag = dtg.Rows.Count.ToString(); //Numero de registros na tabela
                        return true;

                    case ServidorBD.MySql:

                        // The server name is taken from the original connection string before
                        // fnConexaoIP replaces it, so these two lines must stay in this order.
                        string nomeDoServidorMySql = fnNomeServidorConexao(produto, conexao);
                        // The MySQL connection is opened with the string returned by fnConexaoIP,
                        // not the one passed in.
                        conexao = fnConexaoIP(produto, conexao);

                        MySqlConnection connectionMySql = new MySqlConnection(conexao);
                        connectionMySql.Open();

                        // MySQL creates and fills the summary table through bdCriaResumoSelecaoMy,
                        // which reports success as bool instead of returning SQL text.
                        if (!bdCriaResumoSelecaoMy(connectionMySql, RegistrosElementosSelecionados))
                            return false;

                        if (!bdInterfaceExecuteNonQuery(connectionMySql, bdTempNames(ServidorBD.MySql, qryCriarElementosPesquisaMy)))
                            return false;

                        while ((qryInsertElementosPesquisa = fnCriaElementosPesquisaTmp(nomeDoServidorMySql, produto, ref indiceCommit, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(connectionMySql, qryInsertElementosPesquisa))
                                return false;
                        }

                        // As on SQL Server, the index is built after the batched inserts.
                        if (!bdInterfaceExecuteNonQuery(connectionMySql, bdTempNames(ServidorBD.MySql, qryCriarIndexElementosPesquisaMy)))
                            return false;

                        bdOtimizaBDFennotra(produto);

                        MySqlCommand cmdMySql = new MySqlCommand(pqryMySql, connectionMySql);
                        MySqlDataAdapter adapterMySqlRecords = new MySqlDataAdapter(cmdMySql);


                        DataTable dt = new DataTable();
                        // Rows are copied into dt before the temporary tables are dropped, so the
                        // drops below do not affect the result.
                        adapterMySqlRecords.Fill(dt);

                        // apaga tabelas temporárias que ficam sempre com o mesmo nome no MysQL
                        if (!bdInterfaceExecuteNonQuery(connectionMySql, bdTempNames(ServidorBD.MySql, sqlDropElemento)))
                            return false;
                        // Both work tables are dropped before the connection closes. If either
                        // drop fails, the method returns false before binding, so the rows already
                        // read are not shown.
                        if (!bdInterfaceExecuteNonQuery(connectionMySql, bdTempNames(ServidorBD.MySql, "drop temporary table ##ResumoSelecao")))
                            return false;


                        connectionMySql.Close();
                        connectionMySql.Dispose();

                        if (dt == null)
                            return false;

                        dtg.DataSource = dt;
                        pesquisa.Tag = dtg.Rows.Count.ToString();
                        return true;


                    // PostgreSQL order: create the summary table and insert its rows, create the
                    // search table and its index, delete any leftover rows, then insert the keys
                    // in batches.
                    case ServidorBD.PgSql:
                        string nomeDoServidorPgSql = fnNomeServidorConexao(produto, conexao);

                        NpgsqlConnection connectionPgSql = new NpgsqlConnection(conexao);
                        connectionPgSql.Open();

                        //Resumo código do elemento com o código do objeto relacional
                        if (!bdInterfaceExecuteNonQuery(connectionPgSql, bdTempNames(ServidorBD.PgSql, qryCriarResumoSelecaoPgSql)))
                            return false;

                        if (!bdInterfaceExecuteNonQuery(connectionPgSql, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, RegistrosElementosSelecionados)))
                            return false;

                        if (!bdInterfaceExecuteNonQuery(connectionPgSql, bdTempNames(ServidorBD.PgSql, qryCriarElementosPesquisaPgSql)))
                            return false;

                        // Unlike the SQL Server and MySQL branches, the index here exists before
                        // the keys are inserted.
                        if (!bdInterfaceExecuteNonQuery(connectionPgSql, bdTempNames(ServidorBD.PgSql, qryCriarIndexElementosPesquisaPgSql)))
                            return false;

                        // Empties the search table right before the batched inserts, so only this
                        // call's keys are present when the query runs.
                        if (!bdInterfaceExecuteNonQuery(connectionPgSql, string.Format(sqlDeleteResume)))
                            return false;

                        while ((qryInsertElementosPesquisa = fnCriaElementosPesquisaTmp(nomeDoServidorPgSql, produto, ref indiceCommit, pesquisaBase)) != "")
                        {
                            if (!bdInterfaceExecuteNonQuery(connectionPgSql, qryInsertElementosPesquisa))
                                return false;
                        }

                        bdOtimizaBDFennotra(produto);

                        // The same connection that created and loaded the work tables runs the
                        // search.
                        NpgsqlCommand cmdPgSql = new NpgsqlCommand(pqryMySql, connectionPgSql);

                        NpgsqlDataAdapter npadPgSql = new NpgsqlDataAdapter(cmdPgSql);

                        DataTable dtPgSql = new DataTable();

                        npadPgSql.Fill(dtPgSql);

                        connectionPgSql.Close();

                        if (dtPgSql == null)
                            return false;

                        dtg.DataSource = dtPgSql;
                        pesquisa.Tag = dtg.Rows.Count.ToString();
                        return true;

                    // An unrecognised ServidorBD value shows the invalid-product message and loads
                    // nothing.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;

                }
            }
            catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException || ex is PostgresException)
            {
                // Errors from any of the four providers show msgErroBD with the provider's message
                // and return false, leaving pesquisa.Tag at "0".
                mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                //Trata as demais exceções que forem estabelecidas
                mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any other exception gets the same message and result as a database error.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Asks for confirmation first; answering No returns false without touching the database.
        /// The key is substituted into {0} of qryExcluir, so that text must contain {0} and no
        /// other braces.
        /// </summary>
        static public bool fnExcluirTabela(string qryExcluir, string chave)
        {
            // The dialog offers only Yes and No, so any answer other than No goes on to the
            // delete.
            if (mensagemFennotra(msgConfirmaExclusao , "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.No) return false;

            // Uses the parameterless-connection overload, so the statement runs on the default
            // database.
            return bdInterfaceExecuteNonQuery(String.Format(qryExcluir, chave)); 
        }

        /// <summary>
        /// Preenche a combo box de consulta com base no select em qry.
        /// </summary>
        /// <param name="cbo">Combo box que vai ter os valores consultados nos bancos.</param>
        /// <param name="qry">Comando de consulta para obter os dados.</param>
        /// <param name="itemDefault"></param>
        /// <returns></returns>
        static public bool fnPovoarCombo(ComboBox cbo, string qry, string itemDefault = "")
        {
            // The list is built fully in memory before binding. A non-empty itemDefault becomes
            // the first entry with code "0", ahead of every database row.
            List<ComboItem> lst = new List<ComboItem>();

            if (itemDefault != "")
                lst.Add(new ComboItem("0", itemDefault));


            DataTable dtt;

            // The query must return columns named codItem and txtItem; otherwise the row indexer
            // below throws.
            dtt = bdInterfaceDataReader(qry);

            // A null result returns false before the combo is touched, so its previous items stay
            // in place.
            if (dtt == null) return false;

            {
                cbo.DisplayMember = "txtItem";
                cbo.ValueMember = "codItem";

                for (int i = 0; i < dtt.Rows.Count; ++i)
                {
                    lst.Add(new ComboItem(dtt.Rows[i]["codItem"].ToString(), dtt.Rows[i]["txtItem"].ToString()));
                }

                // Binding the list replaces the combo's items; DisplayMember and ValueMember point
                // at the ComboItem properties set just above.
                cbo.DataSource = lst;

                return true;
            }	
        }
        /// <summary>
        /// Preenche a combo box de consulta com base no select em qry.
        /// </summary>
        /// <param name="cbo">Combo box que vai ter os valores consultados nos bancos.</param>
        /// <param name="qry">Comando de consulta para obter os dados.</param>
        /// <param name="itemDefault"></param>
        /// <param name="produto"></param>
        /// <param name="conexao"></param>
        /// <returns></returns>
        static public bool fnPovoarCombo(ComboBox cbo, string qry, string itemDefault, ServidorBD produto, string conexao)
        {
            // Same steps as the overload above, except the query runs against the given product
            // and connection string instead of the default database.
            List<ComboItem> lst = new List<ComboItem>();

            if (itemDefault != "")
                lst.Add(new ComboItem("0", itemDefault));


            DataTable dtt;

            // A null result returns false and the combo keeps its current items.
            dtt = bdInterfaceDataReader(produto, qry, conexao);

            if (dtt == null) return false;

            {
                cbo.DisplayMember = "txtItem";
                cbo.ValueMember = "codItem";

                for (int i = 0; i < dtt.Rows.Count; ++i)
                {
                    lst.Add(new ComboItem(dtt.Rows[i]["codItem"].ToString(), dtt.Rows[i]["txtItem"].ToString()));
                }

                cbo.DataSource = lst;

                return true;
            }
        }

        /// <summary>
        /// Usado para criar os códigos de endereços do combo, durante a digitação de contatos e endereços.
        /// </summary>
        /// <param name="cbo">ComboBox de endereços e contatos</param>
        /// <returns></returns>
        static public bool fnCriarEnderecosCombo(ComboBox cbo)
        {

            List<ComboItem> lst = new List<ComboItem>();


            // The table is emptied first, so after a successful call it holds exactly the combo's
            // current entries.
            string qry = "delete from ##CodigoSelecionado ";
            // codigo is written unquoted, so codItem must be numeric text; the description goes
            // between single quotes after fnAspas.
            string qry1 = "insert into ##CodigoSelecionado (codigo, descricao) values ({0},'{1}') ";

            if (!bdInterfaceExecuteNonQuery(qry)) return false;

            // The combo's DataSource must be a List<ComboItem>, such as the one bound by
            // fnPovoarCombo; any other type makes this cast throw.
            lst = (List<ComboItem>)cbo.DataSource;

            // The bound list and Items have the same length, so i indexes both. A default item
            // with code "0" is copied like any other entry.
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                // The first failed insert returns false, and the rows inserted before it remain in
                // the table.
                if (!bdInterfaceExecuteNonQuery(string.Format(qry1, lst[i].codItem, fnAspas(lst[i].txtItem)))) return false;
            }

            return true;

        }

        /// <summary>
        /// Clears the work tables, then runs sql and, for each row, computes a path with
        /// caminhoObjeto from the code in column 0. Each code and path is written as a row.
        /// </summary>
        static public bool fnCriarEnderecosObjetosBD(string sql, ObjetoBD objEntrada, RepositorioObjeto tipo, ObjetoBD objSaida)
        {

            string qry = "delete from ##CodigoSelecionado ";
            string qry1 = "delete from ##CodigoSelecionado2 ";
            string qry2 = "delete from ##CodigoSelecionado3 ";

            string qry3 = "insert into ##CodigoSelecionado (codigo, descricao) values ({0},'{1}') ";
            string qry4 = "insert into ##CodigoSelecionado2 (codigo, descricao) values ({0},'{1}') ";
            string qry5 = "insert into ##CodigoSelecionado3 (codigo, descricao) values ({0},'{1}') ";


            string cami = "";

            if (!bdInterfaceExecuteNonQuery(qry)) return false;

            // On MySQL two more tables, ##CodigoSelecionado2 and ##CodigoSelecionado3, are cleared
            // here and later receive the same rows as the first table; other products use only the
            // first table.
            if (ServidorBDFennotra == ServidorBD.MySql && !bdInterfaceExecuteNonQuery(qry1)) return false;
            if (ServidorBDFennotra == ServidorBD.MySql && !bdInterfaceExecuteNonQuery(qry2)) return false;


            // The codes come from the first column of whatever sql returns; a null result returns
            // false after the tables have already been emptied.
            DataTable dtt = bdInterfaceDataReader(sql);

            if (dtt == null) return false;

            for (int i = 0; i < dtt.Rows.Count; i++)
            {
                // The path is passed through fnAspas before the "Erro" test below, so the test
                // compares the processed text.
                cami = caminhoObjeto(objEntrada, dtt.Rows[i][0].ToString(), objSaida, tipo, "");
                cami = fnAspas(cami);

                // A path equal to "Erro" stops the loop with false, and rows inserted for earlier
                // codes remain.
                if (cami == "Erro")
                {
                    return false;
                }

                // The code is written unquoted, so column 0 must hold numeric text.
                if (!bdInterfaceExecuteNonQuery(string.Format(qry3, dtt.Rows[i][0].ToString(), cami))) return false;

                if (ServidorBDFennotra == ServidorBD.MySql && !bdInterfaceExecuteNonQuery(string.Format(qry4, dtt.Rows[i][0].ToString(), cami)))
                    return false;

                if (ServidorBDFennotra == ServidorBD.MySql && !bdInterfaceExecuteNonQuery(string.Format(qry5, dtt.Rows[i][0].ToString(), cami)))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Obtem as colunas de uma determianda tabela.
        /// Foi usado somente no módulo de documentaão.
        /// </summary>
        /// <param name="produto"></param>
        /// <param name="strConexao"></param>
        /// <param name="banco"></param>
        /// <param name="schema"></param>
        /// <param name="tabela"></param>
        /// <param name="servidor"></param>
        /// <returns></returns>
        static public DataTable fnObterColunasTabelaBD(ServidorBD produto, string strConexao, string banco, string schema, string tabela, string servidor)
        {

            // Oracle reads all_tab_columns and aliases its columns to the information_schema
            // names, so the Oracle, MySQL and PostgreSQL results share one set of column names.
            // {2} is formatted as an empty string, which leaves the plain view name.
            string qryOracle = "select column_name,data_type,data_precision numeric_precision, data_scale numeric_scale, data_length as character_maximum_length  from all_tab_columns{2} where owner = '{0}' and table_name = '{1}' order by column_id ";
            string qryMySQL = "select column_name,data_type,numeric_precision, numeric_scale, character_maximum_length FROM information_schema.columns WHERE TABLE_SCHEMA = '{0}' and table_name = '{1}' order by ordinal_position ";
            string qryPostgreSQL = "select column_name,data_type,numeric_precision, numeric_scale, character_maximum_length FROM information_schema.columns WHERE TABLE_SCHEMA = '{0}' and table_name = '{1}' order by ordinal_position ";
            // Used only in the SQL Server branch, formatted with the bracketed name from
            // fnNomeSqlServer.
            string qryUse = "use {0}";

            switch (produto)
            {
                // SQL Server reads GetSchema("Columns"), whose restrictions are, in order,
                // catalog, schema and table. Its result has the SqlClient column set rather than
                // the five columns selected on the other servers.
                case ServidorBD.SQLServer:

                    SqlConnection connection = new SqlConnection(strConexao);

                    try
                    {
                        connection.Open();

                        // Outside Demo mode the connection first switches to the database; for
                        // example, banco "Vendas" becomes "use [Vendas]". The result of that call
                        // is not checked.
                        if (executavel != modoOperacao.Demo) bdInterfaceExecuteNonQuery(connection, string.Format(qryUse, fnNomeSqlServer(banco)));

                        DataTable cols = connection.GetSchema("Columns", new[] { banco, schema, tabela});

                        connection.Close();

                        return cols;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                // Oracle: the owner is banco, not schema, and the query runs through
                // bdInterfaceDataReader with the connection string.
                case ServidorBD.Oracle:
                    OracleConnection connectionOracle = new OracleConnection(strConexao);

                    try
                    {
                        connectionOracle.Open();

                        // Owner and table are trimmed and uppercased, because the Oracle
                        // dictionary stores unquoted names in upper case; for example, " hr "
                        // becomes "HR". fnTextoSql doubles any single quote.
                        DataTable lstOracle = bdInterfaceDataReader(produto, string.Format(qryOracle, fnTextoSql(produto, banco.Trim().ToUpper()), fnTextoSql(produto, tabela.Trim().ToUpper()),""), strConexao);
                        connectionOracle.Close();
                        return lstOracle;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                // MySQL matches TABLE_SCHEMA against banco and ignores schema. Names are trimmed
                // but keep their case in this overload.
                case ServidorBD.MySql:

                    try
                    {
                        //schema = banco
                        DataTable lstMySql = bdInterfaceDataReader(produto, string.Format(qryMySQL, fnTextoSql(produto, banco.Trim()), fnTextoSql(produto, tabela.Trim())), strConexao);
                        return lstMySql;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                // PostgreSQL matches against schema, and both names are lowercased to match its
                // folding of unquoted identifiers; for example, "Public" becomes "public".
                case ServidorBD.PgSql:

                    try
                    {
                        DataTable lstPg = bdInterfaceDataReader(produto, string.Format(qryPostgreSQL, fnTextoSql(produto, schema.Trim().ToLower()), fnTextoSql(produto, tabela.Trim().ToLower())), strConexao);
                        return lstPg;
                    }
                    catch (Exception ex)
                    {
                        //Trata as demais exceções que forem estabelecidas
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                // An unknown product shows the invalid-product message and returns null.
                default:
                    {
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

            }

        }

        /// <summary>
        /// Same as the table-wide overload, but with an extra filter on coluna, so the result holds
        /// at most the rows for that single column.
        /// </summary>
        static public DataTable fnObterColunasTabelaBD(ServidorBD produto, string strConexao, string banco, string schema, string tabela, string coluna, string servidor)
        {

            // {3} takes the dictionary-view suffix, which is formatted as an empty string below.
            string qryOracle = "select  column_name,data_type,data_precision NUMERIC_PRECISION, data_scale NUMERIC_SCALE, data_length as CHARACTER_MAXIMUM_LENGTH from all_tab_columns{3} where owner = '{0}' and table_name = '{1}' and column_name = '{2}' ";
            string qryMySQL = "select column_name,data_type,numeric_precision, numeric_scale, character_maximum_length FROM information_schema.columns WHERE TABLE_SCHEMA = '{0}' and table_name = '{1}' and column_name = '{2}'  ";
            string qryPostgreSQL = "select column_name,data_type,numeric_precision, numeric_scale, character_maximum_length FROM information_schema.columns WHERE TABLE_SCHEMA = '{0}' and table_name = '{1}' and column_name = '{2}'  ";
            string qryUse = "use {0}";

            switch (produto)
            {
                case ServidorBD.SQLServer:
                    SqlConnection connection = new SqlConnection(strConexao);

                    try
                    {
                        connection.Open();

                        if (executavel != modoOperacao.Demo) bdInterfaceExecuteNonQuery(connection, string.Format(qryUse, fnNomeSqlServer(banco)));

                        //às vezes irá depender da base, não poderá ser default
                        DataTable cols = connection.GetSchema("Columns", new[] { banco, schema, tabela, coluna});

                        connection.Close();

                        return cols;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.Oracle:
                    OracleConnection connectionOracle = new OracleConnection(strConexao);
                    try
                    {
                        connectionOracle.Open();

                        // Owner, table and column are all trimmed and uppercased before being
                        // compared with the Oracle dictionary.
                        DataTable dttOracle = bdInterfaceDataReader(produto, string.Format(qryOracle, fnTextoSql(produto, banco.Trim().ToUpper()), fnTextoSql(produto, tabela.Trim().ToUpper()), fnTextoSql(produto, coluna.Trim().ToUpper()), ""), strConexao);
                        connectionOracle.Close();
                        return dttOracle;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.MySql:

                    // In this overload banco, table and column are all uppercased for MySQL,
                    // whereas the table-wide overload keeps their case.
                    try
                    {
                        //nome do SCHEMA = Nome do banco
                        DataTable dttMySql = bdInterfaceDataReader(produto, string.Format(qryMySQL, fnTextoSql(produto, banco.Trim().ToUpper()), fnTextoSql(produto, tabela.Trim().ToUpper()), fnTextoSql(produto, coluna.Trim().ToUpper())), strConexao);
                        return dttMySql;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.PgSql:

                    try
                    {
                        // Schema, table and column are trimmed and lowercased for PostgreSQL.
                        DataTable dttPg = bdInterfaceDataReader(produto, string.Format(qryPostgreSQL, fnTextoSql(produto, schema.Trim().ToLower()), fnTextoSql(produto, tabela.Trim().ToLower()), fnTextoSql(produto, coluna.Trim().ToLower())), strConexao);
                        return dttPg;
                    }
                    catch (Exception ex)
                    {
                        //Trata as demais exceções que forem estabelecidas
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                default:
                    {
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
            }

        }
        /// <summary>
        /// Monta um "Catalogo" de todos os elementos de um banco, nesse caso utilizado para Documetaçaão
        /// </summary>
        /// <param name="produto"></param>
        /// <param name="strConexao"></param>
        /// <param name="servidor"></param>
        /// <param name="banco"></param>
        /// <param name="schema"></param>
        /// <returns></returns>
        static public DataTable fnObterCatalogoBD(ServidorBD produto, string strConexao, string servidor, string banco, string schema)
        {
            // Oracle lists views, tables and synonyms owned by banco. Views are labelled 'BASE
            // TABLE' like tables, while synonyms are found by table_owner, meaning synonyms that
            // point at that owner's objects. UNION removes duplicate name/type pairs.
            string qryOracle = "select table_name, table_type from(  select view_name table_name, 'BASE TABLE'  table_type from all_views{0} where owner = '{1}' union select table_name table_name, 'BASE TABLE' table_type  from ALL_TABLES{0} where owner = '{1}' union select synonym_name table_name, 'SYNONYM' table_type  from all_synonyms{0} where table_owner = '{1}') order by table_name ";
            string qryMySQL = "SELECT table_name,table_type FROM information_schema.tables WHERE TABLE_SCHEMA = '{0}' ;";
            string qryPostgreSQL = "SELECT table_name,table_type FROM information_schema.tables WHERE TABLE_SCHEMA = '{0}' ;";
            // The database name is used as a three-part prefix, so no "use" is needed. For
            // example, banco "Vendas" and schema "dbo" give "FROM
            // [Vendas].information_schema.tables a WHERE a.TABLE_SCHEMA = 'dbo'".
            string qrySQLServer = "SELECT table_name,table_type FROM {1}.information_schema.tables a WHERE a.TABLE_SCHEMA = '{0}' ; ";
            string qryUse = "use {0}";

            switch (produto)
            {
                case ServidorBD.SQLServer:

                    SqlConnection connection = new SqlConnection(strConexao);

                    try
                    {
                        DataTable dttSQLServer = bdInterfaceDataReader(produto, string.Format(qrySQLServer, fnTextoSql(produto, schema.Trim()), fnNomeSqlServer(banco)), strConexao);

                        return dttSQLServer;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.Oracle:

                    try
                    {
                        // The suffix is empty and the owner is banco, trimmed and uppercased.
                        DataTable dttOracle = bdInterfaceDataReader(produto, string.Format(qryOracle, "", fnTextoSql(produto, banco.Trim().ToUpper())), strConexao);

                        return dttOracle;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.MySql:

                    try
                    {
                        //schema = nome do banco

                        DataTable dttMySql = bdInterfaceDataReader(produto, string.Format(qryMySQL, fnTextoSql(produto, banco.Trim().ToUpper())), strConexao);
                        // MySQL filters on banco uppercased as TABLE_SCHEMA; schema is not used.
                        return dttMySql;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.PgSql:

                    try
                    {
                        // PostgreSQL filters on schema, trimmed and lowercased.
                        DataTable dttPgSql = bdInterfaceDataReader(produto, string.Format(qryPostgreSQL, fnTextoSql(produto, schema.Trim().ToLower())), strConexao);
                        return dttPgSql;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                default:
                    {
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

            }

        }

        static public DataTable fnObterCatalogoBD(ServidorBD produto, string strConexao, string servidor, string banco, string schema, string tabela)
        {
            // Same union as the full catalog query, with each branch also filtered on its own name
            // column equal to {2}, so the result has at most one row per object type.
            string qryOracle = "select table_name, table_type from(  select view_name table_name, 'BASE TABLE'  table_type from all_views{0} where owner = '{1}' and view_name = '{2}' union select table_name table_name, 'BASE TABLE' table_type  from ALL_TABLES{0} where owner = '{1}' and table_name = '{2}' union select synonym_name table_name, 'SYNONYM' table_type  from all_synonyms{0} where table_owner = '{1}' and synonym_name = '{2}') order by table_name ";
            string qryMySQL = "SELECT table_name,table_type FROM information_schema.tables a WHERE a.TABLE_SCHEMA = '{0}' and a.table_name = '{1}' ";
            string qryPostgreSQL = "SELECT table_name,table_type FROM information_schema.tables a WHERE a.TABLE_SCHEMA = '{0}' and a.table_name = '{1}' ";
            // {2} takes the bracketed database name, and {0} and {1} take the schema and table.
            string qrySQLServer = "SELECT table_name,table_type FROM {2}.information_schema.tables a WHERE a.TABLE_SCHEMA = '{0}' and a.table_name = '{1}' ";
            string qryUse = "use {0}";

            switch (produto)
            {
                case ServidorBD.SQLServer:

                    try
                    {
                        // Arguments go in the order schema, table, database to match {0}, {1} and
                        // {2} above.
                        DataTable dttSQLServer = bdInterfaceDataReader(produto, string.Format(qrySQLServer, fnTextoSql(produto, schema.Trim()), fnTextoSql(produto, tabela.Trim()), fnNomeSqlServer(banco)), strConexao);

                        return dttSQLServer;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.Oracle:

                    // Oracle: the owner is trimmed and uppercased, while the table name is only
                    // uppercased.
                    try
                    {
                        //especificos das tabelas
                        DataTable dttOracle = bdInterfaceDataReader(produto, string.Format(qryOracle, "", fnTextoSql(produto, banco.Trim().ToUpper()), fnTextoSql(produto, tabela.ToUpper())), strConexao);

                        return dttOracle;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                // MySQL: banco is the TABLE_SCHEMA, and both names are uppercased.
                case ServidorBD.MySql:

                    try
                    {
                        //Schema = banco
                        DataTable dttMySql = bdInterfaceDataReader(produto, string.Format(qryMySQL, fnTextoSql(produto, banco.Trim().ToUpper()), fnTextoSql(produto, tabela.Trim().ToUpper())), strConexao);
                        return dttMySql;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                case ServidorBD.PgSql:

                    try
                    {
                        // PostgreSQL formats qryMySQL, whose text is the same information_schema
                        // query as qryPostgreSQL, using the lowercased schema and table.
                        DataTable dttPgSql = bdInterfaceDataReader(produto, string.Format(qryMySQL, fnTextoSql(produto, schema.Trim().ToLower()), fnTextoSql(produto, tabela.Trim().ToLower())), strConexao);
                        return dttPgSql;
                    }
                    catch (Exception ex)
                    {
                        mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                // An unknown product shows the invalid-product message and returns null.
                default:
                    {
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
            }
        }

        /// <summary>
        /// Splits a comment into lines at each "\n". A null comment becomes "" and yields a
        /// one-element array holding an empty string.
        /// </summary>
        static public string[] fnObterLinhasComentario(string p_comentario)
        {
            string textocomentario = p_comentario ?? "";

            // Newlines become '^' before splitting, so a '^' already in the text also starts a new
            // line. A "\r" before "\n" stays at the end of its line; for example, "a\r\nb" gives
            // ["a\r", "b"].
            string[] semlinhas = textocomentario.Replace("\n", "^").Split('^');
            return semlinhas;
        }

        /// <summary>
        /// Returns the table's comment as one scalar through bdInterfaceExecuteScalar, using the
        /// dictionary query for each product. The database for SQL Server comes from objeto.banco
        /// rather than from a parameter.
        /// </summary>
        static public string fnObterComentarioTabela(ServidorBD produto, string conexao, string schema, string tabela, string servidor)
        {

            // Switches to the database, then reads the MS_DESCRIPTION extended property on
            // schema/table; isNull turns a NULL value into a single space.
            string qrySQLServerNormal = "use {2}; SELECT isNull(value,' ') AS value FROM fn_listextendedproperty('MS_DESCRIPTION','schema', '{0}', 'table', '{1}', null, null );";
            // The Demo variant leaves out "use"; the {2} argument is still supplied but not used.
            string qrySQLServerDemo = "SELECT isNull(value,' ') AS value FROM fn_listextendedproperty('MS_DESCRIPTION','schema', '{0}', 'table', '{1}', null, null );";

            // {2} is the dictionary-view suffix, formatted as an empty string below.
            string qryOracle = "SELECT comments FROM all_tab_comments{2} where table_name = '{0}' and owner = '{1}' ";
            // upper() on both sides makes the match case-insensitive, and the arguments are also
            // uppercased before formatting.
            string qryMySQL = "SELECT table_comment FROM information_schema.tables a WHERE upper(a.TABLE_SCHEMA) = upper('{1}') and upper(TABLE_NAME) = upper('{0}') ";
            // {1} is the schema and {0} the table. For example, schema "Public" and table
            // "Clientes" give "select obj_description('public.clientes'::regclass)". The regclass
            // cast raises an error when no such table exists.
            string qryPostgreSQL = "select obj_description('{1}.{0}'::regclass)";

            switch (produto)
            {
                case ServidorBD.SQLServer:

                    if (executavel == modoOperacao.Demo)
                        return bdInterfaceExecuteScalar(produto, conexao, string.Format(qrySQLServerDemo, fnTextoSql(produto, schema), fnTextoSql(produto, tabela), fnNomeSqlServer(objeto.banco)));
                    else
                        return bdInterfaceExecuteScalar(produto, conexao, string.Format(qrySQLServerNormal, fnTextoSql(produto, schema), fnTextoSql(produto, tabela), fnNomeSqlServer(objeto.banco)));



                case ServidorBD.Oracle:
                    return bdInterfaceExecuteScalar(produto, conexao, string.Format(qryOracle, fnTextoSql(produto, tabela.ToUpper()), fnTextoSql(produto, schema.ToUpper()),""));

                case ServidorBD.MySql:
                    return bdInterfaceExecuteScalar(produto, conexao, string.Format(qryMySQL, fnTextoSql(produto, tabela.ToUpper()), fnTextoSql(produto, schema.ToUpper())));

                case ServidorBD.PgSql:

                    return bdInterfaceExecuteScalar(produto, conexao, string.Format(qryPostgreSQL, fnTextoSql(produto, tabela.ToLower()), fnTextoSql(produto, schema.ToLower())));

                // An unknown product shows the invalid-product message and returns an empty
                // string.
                default:
                    {
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return "";
                    }
            }

        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal, and returns null unchanged.
        /// MySQL uses MySqlHelper.EscapeString; the other products double each quote, so "O'Neil"
        /// becomes "O''Neil". It does not quote identifiers.
        /// </summary>
        private static string fnTextoSql(ServidorBD produto, string valor)
        {
            if (valor == null) return null;
            return produto == ServidorBD.MySql ? MySqlHelper.EscapeString(valor) : valor.Replace("'", "''");
        }

        /// <summary>
        /// Brackets a SQL Server identifier with QuoteIdentifier, doubling any closing bracket:
        /// "Vendas" becomes "[Vendas]" and "a]b" becomes "[a]]b]". Null is returned unchanged.
        /// </summary>
        private static string fnNomeSqlServer(string nome)
        {
            if (nome == null) return null;
            return new SqlCommandBuilder().QuoteIdentifier(nome);
        }

    }
}
