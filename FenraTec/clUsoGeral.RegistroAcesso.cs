/*
 * Records what a user saw and did on a form for auditing, and supplies the database helpers that
 * this recording uses, for SQL Server, Oracle, MySQL and PostgreSQL. The audit database is chosen
 * by ServidorBDFennotra. fnRegistrarDadosAcesso inserts a HistoricoAcesso row and reads its
 * identity. It then walks the form's TableLayoutPanels and grids, writing each visible value as a
 * DadosFormulario row keyed by row and column, and finally stores a JPEG screenshot in
 * ImagemFormulario. The shared flag identityLiberado is cleared before that insert and set again
 * by the image step. While it is false, fnRegistraComandoSql returns without logging; once it is
 * set, each SQL text is logged in LogOperacaoBD under the latest HistoricoAcesso identity. The
 * scalar helpers rewrite "##" temporary names through bdTempNames and bind positional parameters
 * through fnParametrosSql.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;

// Pacotes de provedores de dados
// Consultar referências
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;
using MySql.Data.MySqlClient;
using Npgsql;


namespace FenraTec
{
    public static partial class clUsoGeral
    {
        // funcoes usadas para registrar linhas em grids
        public static void fnRegistraDataGridView(Int64 Id, DataGridView dtg)
        {
            // Registrar header

            for (int c = 0; c < dtg.Columns.Count; c++)
            {
                // The header goes in as row 0, keyed by the grid's own column index c, so hidden
                // columns leave gaps in the numbering rather than shifting later columns left.
                if (!dtg.Columns[c].Visible) continue;
                // A false result from an insert ends the whole method, so no detail row of this
                // grid is written after a failed header cell.
                if (!fnRegistraDadosFormulario(Id, 0, c, dtg.Columns[c].HeaderText)) return;
            }

            //Registrar detalhe

            for (int i = 0; i < dtg.Rows.Count; i++)
            {
                // At most 100 detail rows are recorded: indexes 0 to 99 become numLinha 1 to 100.
                // A grid of 250 rows therefore stores its header plus its first 100 rows only.
                if (i >= 100) return;
                for (int j = 0; j < dtg.Columns.Count; j++)
                {
                    if (!dtg.Columns[j].Visible) continue;
                    // Detail rows are shifted by one so that they never collide with the header at
                    // row 0. Convert.ToString turns a null cell value into an empty string, which
                    // is still inserted as a row.
                    if (!fnRegistraDadosFormulario(Id, i + 1, j, Convert.ToString(dtg.Rows[i].Cells[j].Value))) return;
                }
            }
        }

        /// <summary>
        /// Visits the panel cell by cell in row-major order and records visible values keyed by
        /// this panel's own row and column. Every nested panel and grid writes under the same Id
        /// with its own coordinates, so coordinates from different panels can coincide.
        /// </summary>
        public static void fnRegistraTableLayout(Int64 Id, TableLayoutPanel tbl)
        {
            Control ctlAtual = null;

            // Only panels with TabIndex from 1 to 49 are recorded. A panel outside that range is
            // skipped together with everything nested in it, because fnRegistraPaineisFormulario
            // hands a panel to this method instead of walking into it.
            if (tbl.TabIndex == 0) return;
            if (tbl.TabIndex >= 50) return;

            for (int i = 0; i < tbl.RowCount; i++)
            {
                for (int j = 0; j < tbl.ColumnCount; j++)
                {
                    // GetControlFromPosition takes the column first and the row second.
                    ctlAtual = tbl.GetControlFromPosition(j, i);

                    if (ctlAtual == null) continue;                                      // Nao esta preenchida
                    // A hidden grid or nested panel is skipped whole, contents included.
                    if (!ctlAtual.Visible) continue;                                     // Esta ocultada

                    // A control that started in an earlier row was already recorded there.
                    if (tbl.GetPositionFromControl(ctlAtual).Row != i)
                    {
                        // Jumps past the remaining columns this control spans so it is not met
                        // again in this row. For example, a control at column 1 spanning 3 columns
                        // sets j to 3, and the loop's increment moves on to column 4.
                        j += tbl.GetColumnSpan(ctlAtual) - 1;
                        continue;
                    }

                    // Types are matched by their exact runtime name. A subclass with a different
                    // name matches none of the branches below and is not recorded.
                    if (ctlAtual.GetType().Name == "Label")
                    {
                        // Labels are recorded next to the values so that the stored rows keep the
                        // captions seen on screen.
                        if (!fnRegistraDadosFormulario(Id, i, j, ctlAtual.Text)) return;
                    }
                    else
                    {
                        if (ctlAtual.GetType().Name == "CheckBox")
                        {
                            // Only checked boxes are written, with their caption text. An
                            // unchecked box leaves no row at all.
                            if (((CheckBox)ctlAtual).Checked)
                            {
                                if (!fnRegistraDadosFormulario(Id, i, j, ctlAtual.Text)) return;
                            }
                        }
                        else
                        {
                            if (ctlAtual.GetType().Name == "RadioButton")
                            {
                                // Only the selected option is written, so each group contributes
                                // the caption of the chosen button.
                                if (((RadioButton)ctlAtual).Checked)
                                {
                                    if (!fnRegistraDadosFormulario(Id, i, j, ctlAtual.Text)) return;
                                }
                            }
                            else
                            {
                                if (ctlAtual.GetType().Name == "TextBox"
                                    || ctlAtual.GetType().Name == "ComboBox")
                                {
                                    // The Text is written even when it is empty, giving a row with
                                    // an empty txtDado.
                                    if (!fnRegistraDadosFormulario(Id, i, j, ctlAtual.Text)) return;
                                }
                                else
                                {
                                    // A nested grid numbers its rows from 0 itself, not offset by
                                    // the panel cell it sits in. Because that method returns
                                    // nothing, a failure inside the grid does not stop this loop.
                                    if (ctlAtual.GetType().Name == "DataGridView")
                                        fnRegistraDataGridView(Id, (DataGridView)ctlAtual);
                                    else
                                    {
                                        // A nested panel goes through this same method, so its own
                                        // TabIndex range check applies to it as well.
                                        if (ctlAtual.GetType().Name == "TableLayoutPanel")
                                            fnRegistraTableLayout(Id, (TableLayoutPanel)ctlAtual);
                                    }
                                }

                            }
                        }
                    }

                    // Skips the remaining spanned columns after recording. The return statements
                    // above stop the whole panel, including any outer recursion level only through
                    // its own loop, as soon as one insert fails.
                    j += tbl.GetColumnSpan(ctlAtual) - 1;
                }
                // Rows covered by a tall control are still visited, so controls that start there
                // are recorded. The tall control itself is recorded only in its starting row.
            }
        }

        /// <summary>
        /// Writes one DadosFormulario row by formatting the values into the insert text. The result
        /// of bdInterfaceExecuteNonQuery is returned unchanged, and the callers abandon the rest of
        /// the grid or panel when it is false.
        /// </summary>
        public static bool fnRegistraDadosFormulario(Int64 Id, int linha, int coluna, string texto)
        {
            String sql = "insert into fennotra.DadosFormulario(numLinha,numColuna,txtDado,codHistoricoAcesso) values ({0}," +
                                                            "{1}" +
                                                            ",'{2}'" +
                                                            ",{3})";

            // A null text is stored as an empty string. Single quotes are doubled so the value
            // stays inside its literal; for example, it's becomes 'it''s'.
            String scmd = String.Format(sql, linha, coluna, (texto ?? "").Replace("'", "''"), Id);

            return bdInterfaceExecuteNonQuery(scmd);
        }

        /// <summary>
        /// Saves the image as JPEG and inserts it as a binary parameter into the provider selected
        /// by ServidorBDFennotra. Any exception is shown in a message box and reported as false.
        /// Returns false without any message when the provider is not one of the four.
        /// </summary>
        public static bool fnRegistraImagemFormulario(Int64 Id, Image imagem)
        {
            // SQL Server and MySQL bind both Id and image as parameters. Oracle and PostgreSQL
            // format Id into the text and bind only the image under the name "blob".
            String sqlSql = "insert into fennotra.ImagemFormulario (codHistoricoAcesso,txtDadosFormulario) values(@Id,@blob)";
            String sqlOra = "insert into fennotra.ImagemFormulario (codHistoricoAcesso,txtDadosFormulario) values({0},:blob )";
            String sqlMys = "insert into fennotra.ImagemFormulario (codHistoricoAcesso,txtDadosFormulario) values(@codigo,@dados)";
            String sqlPgS = "insert into fennotra.ImagemFormulario (codHistoricoAcesso,txtDadosFormulario) values({0},:blob )";

            String scmd = "";

            try
            {
                // The flag is set before the switch, so it becomes true even when the provider is
                // unknown or the insert throws. This re-enables the SQL logging that
                // fnRegistrarDadosAcesso turned off for the new event.
                identityLiberado = true;

                switch (ServidorBDFennotra)
                {
                    case clUsoGeral.ServidorBD.SQLServer:
                        MemoryStream mstSql = new MemoryStream();
                        imagem.Save(mstSql, System.Drawing.Imaging.ImageFormat.Jpeg);
                        Byte[] arrSql = new Byte[mstSql.Length];
                        arrSql = mstSql.ToArray();
                        SqlCommand cmdSql = new SqlCommand(sqlSql, connPadraoSql);
                        cmdSql.Parameters.Add("@Id", SqlDbType.BigInt).Value = Id;
                        // The JPEG bytes are sent with the binary Image type of SQL Server.
                        cmdSql.Parameters.Add("@blob", SqlDbType.Image).Value = arrSql;
                        cmdSql.ExecuteNonQuery();
                        cmdSql.Dispose();
                        return true;

                    case clUsoGeral.ServidorBD.Oracle:
                        // Id is placed in the text directly. The only parameter left to bind is
                        // the image, under :blob.
                        scmd = String.Format(sqlOra, Id);

                        MemoryStream mstOra = new MemoryStream();
                        imagem.Save(mstOra, System.Drawing.Imaging.ImageFormat.Jpeg);
                        Byte[] arrOra = new Byte[mstOra.Length];
                        arrOra = mstOra.ToArray();
                        OracleCommand cmdOra;
                        OracleParameter opBlob = new OracleParameter();
                        opBlob.OracleDbType = OracleDbType.Blob;
                        // The name is given without the colon and matches the :blob placeholder.
                        // With a single parameter, binding by position or by name both reach it.
                        opBlob.ParameterName = "blob";
                        opBlob.Value = arrOra;
                        cmdOra = new OracleCommand(scmd, connPadraoOra);
                        cmdOra.Parameters.Add(opBlob);
                        cmdOra.ExecuteNonQuery();
                        cmdOra.Dispose();
                        return true;

                    case clUsoGeral.ServidorBD.MySql:
                        // This branch writes through mySqlConn rather than connPadraoMySql. That
                        // connection is opened here on first use with bdStringConexaoMySql and
                        // then kept open. The MySQL branch of fnRegistraComandoSql also uses
                        // mySqlConn and never opens it itself.
                        if (mySqlConn == null)
                        {
                            mySqlConn = new MySqlConnection(bdStringConexaoMySql);
                            mySqlConn.Open();
                        }

                        MemoryStream mstMys = new MemoryStream();
                        imagem.Save(mstMys, System.Drawing.Imaging.ImageFormat.Jpeg);
                        Byte[] arrMys = new Byte[mstMys.Length];
                        arrMys = mstMys.ToArray();
                        MySqlCommand cmdMys;
                        MySqlParameter prmNome = new MySqlParameter("@codigo", MySqlDbType.Int64);
                        prmNome.Value = Id;
                        // MediumBlob is sized to the exact byte count of the JPEG.
                        MySqlParameter prmDados = new MySqlParameter("@dados", MySqlDbType.MediumBlob, arrMys.Length);
                        prmDados.Value = arrMys;
                        cmdMys = new MySqlCommand(sqlMys, mySqlConn);
                        cmdMys.Parameters.Add(prmNome);
                        cmdMys.Parameters.Add(prmDados);
                        cmdMys.ExecuteNonQuery();
                        cmdMys.Dispose();
                        return true;

                    case clUsoGeral.ServidorBD.PgSql:
                        scmd = String.Format(sqlPgS, Id);

                        MemoryStream mstPgS = new MemoryStream();
                        imagem.Save(mstPgS, System.Drawing.Imaging.ImageFormat.Jpeg);
                        Byte[] arrPgS = new Byte[mstPgS.Length];
                        arrPgS = mstPgS.ToArray();
                        NpgsqlCommand cmdPgS;
                        NpgsqlParameter npBlob = new NpgsqlParameter();
                        // Bytea is the PostgreSQL type for the binary image.
                        npBlob.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bytea;
                        npBlob.ParameterName = "blob";
                        npBlob.Value = arrPgS;
                        cmdPgS = new NpgsqlCommand(scmd, connPadraoPgSql);
                        cmdPgS.Parameters.Add(npBlob);
                        cmdPgS.ExecuteNonQuery();
                        cmdPgS.Dispose();
                        return true;

                    default:
                        return false;
                }
            }
            catch (Exception excp)
            {
                // Errors from encoding the image or from the insert are both shown here.
                // identityLiberado stays true in that case.
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Logs a SQL text run against database produto through conexao. The log row itself is
        /// written to the audit database chosen by ServidorBDFennotra, not to produto. The product
        /// is stored as its enum number, the server name as "Server=" plus the name found by
        /// fnNomeServidorConexao, and the SQL as a text parameter.
        /// </summary>
        public static bool fnRegistraComandoSql(clUsoGeral.ServidorBD produto, String conexao, String sql)
        {
            // Each dialect takes the timestamp from its own server function: getdate(), Sysdate,
            // sysdate() or now().
            String sqlSql = "insert into fennotra.LogOperacaoBD (datOperacao,indProduto,txtConexao,txtSQL,codHistoricoAcesso) values(getdate()," +
                                                               "{0}," +
                                                               "'{1}'," +
                                                               "@sql" +
                                                               ",{2})";

            String sqlOra = "insert into fennotra.LogOperacaoBD (datOperacao,indProduto,txtConexao,txtSQL,codHistoricoAcesso) values(Sysdate," +
                                                               "{0}," +
                                                               "'{1}'," +
                                                               ":clob" +
                                                               ",{2})";

            String sqlMys = "insert into fennotra.LogOperacaoBD (datOperacao,indProduto,txtConexao,txtSQL,codHistoricoAcesso) values(sysdate()," +
                                                               "{0}," +
                                                               "'{1}'," +
                                                               "@sql" +
                                                               ",{2})";

            String sqlPgS = "insert into fennotra.LogOperacaoBD (datOperacao,indProduto,txtConexao,txtSQL,codHistoricoAcesso) values(now()," +
                                                              "{0}," +
                                                              "'{1}'," +
                                                              ":clob" +
                                                              ",{2})";


            // String usada para comparar o comendo com o insert
            String auxSqlSql = "insert into fennotra.HistoricoAcesso";

            // These are set on every call, before the checks that may skip logging.
            servidorBDcorrente = produto;
            conexaoCorrente = conexao;

            // não conseguiu tratar este insert
            if (sql.Length > auxSqlSql.Length)
                if (sql.Substring(0, auxSqlSql.Length).ToUpper() == auxSqlSql.ToUpper())
                    return true;

            // Teste de segurança
            // Evita problemas, principalmente no IdMySQL
            if (!identityLiberado) return true;

            // Reached only when sql does not start with "insert into fennotra.HistoricoAcesso" (in
            // any case) and identityLiberado is true. A sql no longer than that prefix always
            // passes the prefix test, and a null sql throws before this try. Skipped calls return
            // true as if the text had been logged.
            try
            {
                // This identity becomes codHistoricoAcesso and ties the logged command to the
                // access event recorded last.
                Int64 proxId_HistAcess = bdObterUltimoIdentity("FENNOTRA", "HistoricoAcesso");
                // For example, a server name db01 is stored as "Server=db01".
                string aux_server = "Server=" + fnNomeServidorConexao(produto, conexao);

                // The switch selects the audit database's dialect, not that of produto.
                switch (ServidorBDFennotra)
                {
                    case clUsoGeral.ServidorBD.SQLServer:

                        // Usa interface comum de transacao (bdInterfaceEmTransacao)
                        if (!bdInterfaceEmTransacao.emTransacao)
                        {
                            string auxSqlLoc1 = String.Format(sqlSql, (int)produto, aux_server, proxId_HistAcess);

                            SqlParameter parametroSql = new SqlParameter();
                            parametroSql.ParameterName = "@sql";
                            // The Text type carries SQL of any length.
                            parametroSql.SqlDbType = SqlDbType.Text;
                            parametroSql.Value = sql;

                            SqlCommand cmd = new SqlCommand(auxSqlLoc1, connPadraoSql);
                            cmd.Parameters.Add(parametroSql);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                        else
                        {
                            // Inside a transaction, the interface's own command is reused: its
                            // parameters are cleared and its text replaced. The log insert
                            // therefore runs on that command, and afterwards the command still
                            // holds the log text and parameter.
                            bdInterfaceEmTransacao.cmdSql.Parameters.Clear();
                            
                            string auxSqlLoc1 = String.Format(sqlSql, (int)produto, aux_server, proxId_HistAcess);

                            SqlParameter parametroSql = new SqlParameter();
                            parametroSql.ParameterName = "@sql";
                            parametroSql.SqlDbType = SqlDbType.Text;
                            parametroSql.Value = sql;

                            bdInterfaceEmTransacao.cmdSql.CommandText = auxSqlLoc1;
                            bdInterfaceEmTransacao.cmdSql.Parameters.Add(parametroSql);
                            bdInterfaceEmTransacao.cmdSql.ExecuteNonQuery();
                        }

                        return true;

                    case clUsoGeral.ServidorBD.Oracle:
                        // The product, server text and identity are placed into the text; only the
                        // SQL itself is bound, as a CLOB.
                        sqlOra = String.Format(sqlOra, (int)produto, aux_server, proxId_HistAcess);

                        MemoryStream mstOra = new MemoryStream();
                        char[] arrOra = new char[sql.Length];
                        arrOra = sql.ToCharArray();
                        OracleCommand cmdOra;

                        OracleParameter opClob = new OracleParameter();
                        opClob.OracleDbType = OracleDbType.Clob;
                        opClob.ParameterName = "clob";
                        // The SQL is passed as a char array to the CLOB parameter.
                        opClob.Value = arrOra;
                        cmdOra = new OracleCommand(sqlOra, connPadraoOra);
                        cmdOra.Parameters.Add(opClob);
                        cmdOra.ExecuteNonQuery();
                        cmdOra.Dispose();
                        return true;

                    case clUsoGeral.ServidorBD.MySql:
                        sqlMys = String.Format(sqlMys, (int)produto, aux_server, proxId_HistAcess);

                        MySqlParameter prmComando = new MySqlParameter();
                        prmComando.ParameterName = "@sql";
                        prmComando.MySqlDbType = MySqlDbType.Text;
                        prmComando.Value = sql;

                        MySqlCommand cmdMys;

                        // Uses mySqlConn, the connection opened by fnRegistraImagemFormulario, and
                        // not connPadraoMySql.
                        cmdMys = new MySqlCommand(sqlMys, mySqlConn);
                        cmdMys.Parameters.Add(prmComando);

                        cmdMys.ExecuteNonQuery();
                        cmdMys.Dispose();
                        return true;

                    case clUsoGeral.ServidorBD.PgSql:
                        sqlPgS = String.Format(sqlPgS, (int)produto, aux_server, proxId_HistAcess);

                        MemoryStream mstPgS = new MemoryStream();
                        char[] arrPgS = new char[sql.Length];
                        arrPgS = sql.ToCharArray();
                        NpgsqlCommand cmdPgS;

                        NpgsqlParameter npClob = new NpgsqlParameter();
                        // The SQL goes to a PostgreSQL text column, bound as a char array.
                        npClob.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
                        npClob.ParameterName = "clob";
                        npClob.Value = arrPgS;
                        cmdPgS = new NpgsqlCommand(sqlPgS, connPadraoPgSql);
                        cmdPgS.Parameters.Add(npClob);
                        cmdPgS.ExecuteNonQuery();
                        cmdPgS.Dispose();
                        return true;

                    default:
                        // An unknown audit provider returns false without showing a message.
                        return false;
                }
            }
            catch (Exception excp)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns the stored screenshot for an access event as an Image. It returns null when
        /// there is no row, when the provider is unknown, or after showing any error. Id is
        /// formatted into the query text.
        /// </summary>
        public static Image fnRecuperaImagemFormulario(Int64 Id)
        {
            string sqlSql = "Select txtDadosFormulario from fennotra.ImagemFormulario where codHistoricoAcesso = {0} ";
            string sqlOra = "Select txtDadosFormulario from fennotra.ImagemFormulario where codHistoricoAcesso = {0} ";
            string sqlMys = "Select txtDadosFormulario from fennotra.ImagemFormulario where codHistoricoAcesso = {0} ";
            string sqlPgS = "Select txtDadosFormulario from fennotra.ImagemFormulario where codHistoricoAcesso = {0} ";

            try
            {
                switch (ServidorBDFennotra)
                {
                    case clUsoGeral.ServidorBD.SQLServer:
                        string scmdSql = String.Format(sqlSql, Id);

                        SqlCommand cmdSql = new SqlCommand(scmdSql, connPadraoSql);
                        SqlDataReader rdrSql = cmdSql.ExecuteReader();
                        // When Read finds no row, the method returns null.
                        if (!rdrSql.Read())
                        {
                            rdrSql.Close();
                            return null;
                        }
                        if (!rdrSql.HasRows)
                        {
                            rdrSql.Close();
                            return null;
                        }

                        // A NULL column cannot be cast to byte[]. The exception is caught below,
                        // shown, and null is returned.
                        byte[] arrBlobSql = (byte[])(rdrSql["txtDadosFormulario"]);
                        MemoryStream mstrSql = new MemoryStream(arrBlobSql);
                        rdrSql.Close();
                        cmdSql.Dispose();
                        // The stream is left open because an Image from FromStream needs its
                        // stream for as long as the image lives.
                        return Image.FromStream(mstrSql);

                    case clUsoGeral.ServidorBD.Oracle:
                        string scmdOra = String.Format(sqlOra, Id);

                        OracleCommand cmdOra = new OracleCommand(scmdOra, connPadraoOra);

                        OracleDataReader rdrOra = cmdOra.ExecuteReader();
                        if (!rdrOra.Read())
                        {
                            rdrOra.Close();
                            return null;
                        }
                        if (!rdrOra.HasRows)
                        {
                            rdrOra.Close();
                            return null;
                        }

                        // Oracle reads through OracleBlob: the array is sized to its Length and
                        // then filled by Read.
                        Oracle.ManagedDataAccess.Types.OracleBlob olbOra = rdrOra.GetOracleBlob(0);
                        byte[] arrBlobOra = new byte[olbOra.Length];
                        olbOra.Read(arrBlobOra, 0, arrBlobOra.Length);
                        MemoryStream mstrOra = new MemoryStream(arrBlobOra);
                        rdrOra.Close();
                        cmdOra.Dispose();

                        return Image.FromStream(mstrOra);

                    case clUsoGeral.ServidorBD.MySql:
                        string scmdMys = String.Format(sqlMys, Id);

                        // Reading uses connPadraoMySql, while the MySQL insert of the image used
                        // mySqlConn.
                        MySqlCommand cmdMys = new MySqlCommand(scmdMys, connPadraoMySql);
                        MySqlDataReader rdrMys = cmdMys.ExecuteReader();
                        if (!rdrMys.Read())
                        {
                            rdrMys.Close();
                            return null;
                        }
                        if (!rdrMys.HasRows)
                        {
                            rdrMys.Close();
                            return null;
                        }

                        byte[] arrBlobMys = (byte[])(rdrMys["txtDadosFormulario"]);
                        MemoryStream mstrMys = new MemoryStream(arrBlobMys);
                        rdrMys.Close();
                        cmdMys.Dispose();
                        return Image.FromStream(mstrMys);

                    case clUsoGeral.ServidorBD.PgSql:
                        string scmdPgS = String.Format(sqlPgS, Id);

                        NpgsqlCommand cmdPgS = new NpgsqlCommand(scmdPgS, connPadraoPgSql);
                        NpgsqlDataReader rdrPgS = cmdPgS.ExecuteReader();
                        if (!rdrPgS.Read())
                        {
                            rdrPgS.Close();
                            return null;
                        }
                        if (!rdrPgS.HasRows)
                        {
                            rdrPgS.Close();
                            return null;
                        }

                        byte[] arrBlobPgS = (byte[])(rdrPgS["txtDadosFormulario"]);
                        MemoryStream mstrPgS = new MemoryStream(arrBlobPgS);
                        rdrPgS.Close();
                        cmdPgS.Dispose();
                        return Image.FromStream(mstrPgS);

                    default:
                        return null;
                }
            }
            catch (Exception excp)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Looks up by codOperacaoBD, the key of the log row, not by codHistoricoAcesso, and
        /// returns its txtSql text. It returns null on an unknown provider or after showing an
        /// error.
        /// </summary>
        public static String fnRecuperaOperacoesBDFormulario(Int64 Id)
        {
            string sqlSql = "Select txtSql from fennotra.LogOperacaoBD where codOperacaoBD = {0} ";
            string sqlOra = "Select txtSql from fennotra.LogOperacaoBD where codOperacaoBD = {0} ";
            string sqlMys = "Select txtSql from fennotra.LogOperacaoBD where codOperacaoBD = {0} ";
            string sqlPgS = "Select txtSql from fennotra.LogOperacaoBD where codOperacaoBD = {0} ";

            try
            {
                switch (ServidorBDFennotra)
                {
                    case clUsoGeral.ServidorBD.SQLServer:
                        string scmdSql = String.Format(sqlSql, Id);

                        SqlCommand cmdSql = new SqlCommand(scmdSql, connPadraoSql);
                        // When no row matches, ExecuteScalar gives null and ToString throws; the
                        // exception is caught, shown, and null is returned. A NULL txtSql comes
                        // back as an empty string, since DBNull converts to "".
                        string txtCmdSql = cmdSql.ExecuteScalar().ToString();
                        cmdSql.Dispose();
                        return txtCmdSql;

                    case clUsoGeral.ServidorBD.Oracle:
                        string scmdOra = String.Format(sqlOra, Id);

                        OracleCommand cmdOra = new OracleCommand(scmdOra, connPadraoOra);
                        OracleDataReader rdrOra = cmdOra.ExecuteReader();

                        if (!rdrOra.Read())
                            return null;
                        if (!rdrOra.HasRows)
                            return null;

                        // The CLOB column is read through OracleClob, whose Value gives the text.
                        Oracle.ManagedDataAccess.Types.OracleClob olbOra = rdrOra.GetOracleClob(0);
                        char[] arrBlobOra = new char[olbOra.Length];
                        rdrOra.Close();
                        cmdOra.Dispose();

                        return olbOra.Value.ToString();

                    case clUsoGeral.ServidorBD.MySql:
                        string scmdMys = String.Format(sqlMys, Id);

                        MySqlCommand cmdMys = new MySqlCommand(scmdMys, connPadraoMySql);
                        string txtCmdMys = cmdMys.ExecuteScalar().ToString();
                        cmdMys.Dispose();
                        return txtCmdMys;

                    case clUsoGeral.ServidorBD.PgSql:
                        string scmdPgS = String.Format(sqlPgS, Id);

                        NpgsqlCommand cmdPgS = new NpgsqlCommand(scmdPgS, connPadraoPgSql);
                        string txtCmdPgS = cmdPgS.ExecuteScalar().ToString();
                        cmdPgS.Dispose();
                        return txtCmdPgS;

                    default:
                        return null;
                }
            }
            catch (Exception excp)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        // função que testa a conexão com uma base de dados
        public static bool bdTestarConexao(clUsoGeral.ServidorBD produto, String conexao)
        {
            // Opens a new connection of the given product with conexao and closes it at once;
            // success means true. The shared connPadrao connections are not touched. Any failure
            // shows the database error and returns false.
            try
            {
                switch (produto)
                {
                    case clUsoGeral.ServidorBD.SQLServer:
                        SqlConnection connSql = new SqlConnection(conexao);
                        connSql.Open();
                        connSql.Close();
                        return true;

                    case clUsoGeral.ServidorBD.Oracle:
                        OracleConnection connOra = new OracleConnection(conexao);
                        connOra.Open();
                        connOra.Close();
                        return true;

                    case clUsoGeral.ServidorBD.MySql:
                        MySqlConnection connMys = new MySqlConnection(conexao);
                        connMys.Open();
                        connMys.Close();
                        return true;

                    case clUsoGeral.ServidorBD.PgSql:
                        NpgsqlConnection connPgS = new NpgsqlConnection(conexao);
                        connPgS.Open();
                        connPgS.Close();
                        return true;

                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                }
            }
            catch (Exception excp)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Gives the same text that all four provider properties below return.
        /// </summary>
        public static string bdStringConexao()
        {
            String strTmp;

            strTmp = stringConexaoFennotra;

            return strTmp;
        }

        /// <summary>
        /// The setter ignores the value. All four provider strings always read stringConexaoFennotra.
        /// </summary>
        public static string bdStringConexaoSql
        { get { return stringConexaoFennotra; } set { } }

        public static string bdStringConexaoOra
        { get { return stringConexaoFennotra; } set { } }


        public static string bdStringConexaoMySql
        {
            get { return stringConexaoFennotra; }
            set { }
        }

        public static string bdStringConexaoPgSql
        {
            get { return stringConexaoFennotra; }
            set { }
        }

        /// <summary>
        /// These are the shared connections used by the scalar helpers and by the readers. The
        /// scalar helpers call ConectaPadrao.abrirConexao before using them.
        /// </summary>
        public static SqlConnection connPadraoSql { get; set; }
        public static OracleConnection connPadraoOra { get; set; }
        public static MySqlConnection connPadraoMySql { get; set; }
        public static NpgsqlConnection connPadraoPgSql { get; set; }

        /// <summary>
        /// Maps the "##" temporary-table marker for the current audit provider. SQL Server gets a
        /// local temp "#" and the others get an "X$" prefix. For PostgreSQL the "fennotra." schema
        /// prefix is dropped first, so fennotra.##tmp becomes X$tmp. An unknown provider shows a
        /// message and returns an empty string.
        /// </summary>
        public static string bdTempNames(String sql)
        {
            switch (ServidorBDFennotra)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    // Every "##" in the text is replaced, wherever it appears. For example,
                    // "select * from ##tmp" becomes "select * from #tmp".
                    return sql.Replace("##", "#");

                case clUsoGeral.ServidorBD.Oracle:
                    return sql.Replace("##", "X$");

                case clUsoGeral.ServidorBD.MySql:
                    return sql.Replace("##", "X$");

                case clUsoGeral.ServidorBD.PgSql:
                    String tmp = sql.Replace("fennotra.##", "##");
                    return tmp.Replace("##", "X$");

                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Same mapping, but for an explicit product instead of the audit provider.
        /// </summary>
        public static string bdTempNames(clUsoGeral.ServidorBD produto, String sql)
        {
            switch (produto)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    return sql.Replace("##", "#");

                case clUsoGeral.ServidorBD.Oracle:
                    return sql.Replace("##", "X$");

                case clUsoGeral.ServidorBD.MySql:
                    return sql.Replace("##", "X$");

                // Unlike the overload above, the "fennotra." prefix is kept here, so fennotra.##tmp
                // becomes fennotra.X$tmp.
                case clUsoGeral.ServidorBD.PgSql:
                    return sql.Replace("##", "X$");

                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
        }

        public static string bdTruncarTabela(String sql)
        {
            // Turns a bare "delete from T" into "Truncate table T" and returns any other text
            // unchanged. "delete from t where x = 1" has more than three words and is kept. The
            // space collapse is single-pass, so "delete   from t" with three spaces still splits
            // into four parts and stays a delete.
            string truncate = "Truncate table {0}";

            // divide string do comando
            string[] lstSql = sql.Trim().Replace("  ", " ").Split(' ');

            // separa as tres partes chaves do comado delete
            if (lstSql.Length == 3)
            {
                // testa primeiro termo
                if (lstSql[0].ToLower() == "delete")

                    // testa segundo termo
                    if (lstSql[1].ToLower() == "from")
                        return String.Format(truncate, lstSql[2]);
            }

            // Any text that is not exactly three words of the form delete, from, table name comes
            // back as given.
            return sql;
        }

        /// <summary>
        /// Doubles single quotes for all four providers, so it's becomes it''s. Surrounding quotes
        /// are not added. An unknown provider shows a message and returns an empty string.
        /// </summary>
        public static string fnLiterais(string cmd)
        {
            switch (ServidorBDFennotra)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    return cmd.Replace("'", "''");

                case clUsoGeral.ServidorBD.Oracle:
                    return cmd.Replace("'", "''");

                case clUsoGeral.ServidorBD.MySql:
                    return cmd.Replace("'", "''");

                case clUsoGeral.ServidorBD.PgSql:
                    return cmd.Replace("'", "''");

                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Runs a query on the audit database and returns the first column of the first row as a
        /// string. It rewrites "##" names, opens the shared connection and binds any values. No row
        /// gives null, while a NULL value gives an empty string, since DBNull converts to "".
        /// </summary>
        public static string bdInterfaceExecuteScalar(string psql, object[] valores = null)
        {
            string sql = bdTempNames(psql);
            string tmp = "";

            try
            {
                ConectaPadrao.abrirConexao(stringConexaoFennotra);

                switch (ServidorBDFennotra)
                {
                    case clUsoGeral.ServidorBD.SQLServer:
                        SqlCommand cmdSql = new SqlCommand(sql, connPadraoSql);
                        // With valores null, the values stored for this exact command text are
                        // used, if there are any.
                        fnParametrosSql(cmdSql, valores);
                        object resSql = cmdSql.ExecuteScalar();
                        if (resSql != null) tmp = resSql.ToString(); else tmp = null;
                        cmdSql.Dispose();
                        return tmp;

                    case clUsoGeral.ServidorBD.Oracle:
                        OracleCommand cmdOra = new OracleCommand(sql, connPadraoOra);
                        fnParametrosSql(cmdOra, valores);
                        object resOra = cmdOra.ExecuteScalar();
                        if (resOra != null) tmp = resOra.ToString(); else tmp = null;
                        cmdOra.Dispose();
                        return tmp;

                    case clUsoGeral.ServidorBD.MySql:
                        MySqlCommand cmdMys = new MySqlCommand(sql, connPadraoMySql);
                        fnParametrosSql(cmdMys, valores);
                        object resMys = cmdMys.ExecuteScalar();
                        if (resMys != null) tmp = resMys.ToString(); else tmp = null;
                        cmdMys.Dispose();
                        return tmp;

                    case clUsoGeral.ServidorBD.PgSql:
                        NpgsqlCommand cmdPgS = new NpgsqlCommand(sql, connPadraoPgSql);
                        fnParametrosSql(cmdPgS, valores);
                        object resPgS = cmdPgS.ExecuteScalar();
                        if (resPgS != null) tmp = resPgS.ToString(); else tmp = null;
                        cmdPgS.Dispose();
                        return tmp;

                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception excp) when (excp is SqlException || excp is OracleException || excp is MySqlException || excp is PostgresException)
            {
                // Provider errors and any other exception are handled alike: a message is shown
                // and null is returned.
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception excp)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public static string bdInterfaceExecuteScalar(clUsoGeral.ServidorBD produto, string psql)
        {
            string sql = bdTempNames(produto, psql);
            string tmp = "";

            try
            {
                ConectaPadrao.abrirConexao(produto);

                switch (produto)
                {
                    case clUsoGeral.ServidorBD.SQLServer:
                        SqlCommand cmdSql = new SqlCommand(sql, connPadraoSql);
                        object resSql = cmdSql.ExecuteScalar();
                        if (resSql != null) tmp = resSql.ToString(); else tmp = null;
                        cmdSql.Dispose();
                        return tmp;

                    case clUsoGeral.ServidorBD.Oracle:
                        OracleCommand cmdOra = new OracleCommand(sql, connPadraoOra);
                        object resOra = cmdOra.ExecuteScalar();
                        if (resOra != null) tmp = resOra.ToString(); else tmp = null;
                        cmdOra.Dispose();
                        return tmp;

                    case clUsoGeral.ServidorBD.MySql:
                        MySqlCommand cmdMys = new MySqlCommand(sql, connPadraoMySql);
                        object resMys = cmdMys.ExecuteScalar();
                        if (resMys != null) tmp = resMys.ToString(); else tmp = null;
                        cmdMys.Dispose();
                        return tmp;

                    case clUsoGeral.ServidorBD.PgSql:
                        NpgsqlCommand cmdPgS = new NpgsqlCommand(sql, connPadraoPgSql);
                        object resPgS = cmdPgS.ExecuteScalar();
                        if (resPgS != null) tmp = resPgS.ToString(); else tmp = null;
                        cmdPgS.Dispose();
                        return tmp;

                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                }
            }
            catch (Exception excp) when (excp is SqlException || excp is OracleException || excp is MySqlException || excp is PostgresException)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception excp)
            {
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Passa ao comando os valores dos parâmetros @p0, @p1, ... do texto (:p0, :p1, ... no Oracle),
        /// como SqlParameter, OracleParameter, MySqlParameter ou NpgsqlParameter conforme o comando.
        /// Sem valores, o texto de um lote de fnCriaLoteTmp leva os valores guardados com ele.
        /// </summary>
        public static void fnParametrosSql(System.Data.Common.DbCommand comando, object[] valores)
        {
            // Clearing first keeps a reused command from carrying parameters from an earlier run.
            comando.Parameters.Clear();
            // The key is the command text as it stands at this call, after any rewrite the caller
            // has done. The entry is removed, so stored values are used once.
            if (valores == null && valoresLoteTmp.TryGetValue(comando.CommandText, out valores))
                valoresLoteTmp.Remove(comando.CommandText);
            if (valores == null) return;
            // Every "@p" in the text becomes ":p" for Oracle, so @p0 becomes :p0.
            if (comando is OracleCommand) comando.CommandText = comando.CommandText.Replace("@p", ":p");
            for (int i = 0; i < valores.Length; i++)
            {
                System.Data.Common.DbParameter parametro = comando.CreateParameter();
                // Parameters are positional: index i is named p0, p1 and so on for Oracle, and
                // @p0, @p1 and so on for the others.
                parametro.ParameterName = (comando is OracleCommand ? "p" : "@p") + i;
                // Null values are sent as DBNull.Value, which the providers take as SQL NULL.
                parametro.Value = valores[i] ?? DBNull.Value;
                comando.Parameters.Add(parametro);
            }
            // O MySql.Data escreve os textos com barra invertida, que a sessão com no_backslash_escapes
            // não lê; preparado, o comando leva os valores à parte (um comando só, sem ';').
            if (comando is MySqlCommand && !comando.CommandText.Contains(";")) comando.Prepare();
        }

        /// <summary>
        /// Registers an access event of a form with no specific event text, as a scroll or closing.
        /// </summary>
        public static void fnRegistrarDadosAcesso(Form formulario)
        {
            // An empty event text is stored when no button is involved.
            fnRegistrarDadosAcesso(formulario, "");
        }

        /// <summary>
        /// Registers an access event of a form; the event is the text of the button pressed.
        /// </summary>
        public static void fnRegistrarDadosAcesso(Form formulario, Button botao)
        {
            // botao must not be null; its Text becomes txtEvento.
            fnRegistrarDadosAcesso(formulario, botao.Text);
        }

        /// <summary>
        /// Registers an access event: inserts one HistoricoAcesso row with the logged user, profile,
        /// unit and collection, takes its identity, and records the form's panels and image under
        /// it. Recording the image releases the identity for fnRegistraComandoSql, so the SQL that
        /// follows is logged under this event. Errors are shown in a message box.
        /// </summary>
        public static void fnRegistrarDadosAcesso(Form formulario, string evento)
        {
            // The timestamp is put into the text as returned by fnDateTimeServidor. The ten values
            // are bound as @p0 to @p9.
            String sqlAcesso = "insert into fennotra.HistoricoAcesso (datHoraEvento,txtCodUsuario,txtPerfil,txtAcervo,txtFormulario,txtEvento,txtUnidade,codUsuario,codUnidadeAuditoria,codPerfilUsuario,codAcervo) " +
                               "values(" + fnDateTimeServidor() + ",@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9)";

            // The first six parameters are texts and the last four are integer codes, in the order of
            // the insert above. A code that is not a number (e.g. Acervo "null") is stored as NULL.
            String[] textos = { usrLogin, usrPerfil, contexto.AcervoNome, formulario.Name, evento, usrSiglaUnidade + " - " + usrNomeUnidade,
                                codUsrLogin, usrCodigoUnidade, usrCodPerfil, contexto.Acervo };
            // For example, a code of "12" becomes the integer 12, while null or "" becomes DBNull.
            object[] valores = new object[textos.Length];
            int codigo;
            for (int i = 0; i < textos.Length; i++)
            {
                if (i < 6) valores[i] = textos[i] == null ? (object)DBNull.Value : textos[i];
                else valores[i] = Int32.TryParse(textos[i], out codigo) ? (object)codigo : DBNull.Value;
            }

            // The new row is not complete until its image is recorded, so the inserts of the form data
            // below are not logged as operations of the previous event.
            identityLiberado = false;

            try
            {
                // The insert runs on the shared connection, the session in which bdObterUltimoIdentity
                // reads the identity (PostgreSQL currval needs the same session).
                if (!bdInterfaceExecuteNonQuery(sqlAcesso, valores)) return;

                // A negative identity is taken as failure. Returning here, like returning on a
                // failed insert, leaves identityLiberado false, so no SQL is logged until a later
                // image is recorded.
                Int64 Id = bdObterUltimoIdentity("FENNOTRA", "HistoricoAcesso");
                if (Id < 0) return;

                // The panels are recorded before the image, while logging is still off, so their
                // DadosFormulario inserts are not logged.
                fnRegistraPaineisFormulario(Id, formulario.Controls);

                // The bitmap covers the form's full width and height.
                Bitmap imagem = new Bitmap(formulario.Width, formulario.Height);
                formulario.DrawToBitmap(imagem, new Rectangle(0, 0, formulario.Width, formulario.Height));
                // The result is ignored. This call sets identityLiberado back to true even if
                // saving fails.
                fnRegistraImagemFormulario(Id, imagem);
                // The image has already been copied into a byte array by the save, so it can be
                // released here.
                imagem.Dispose();
            }
            catch (Exception excp)
            {
                // An exception raised before the image step leaves identityLiberado false.
                mensagemFennotra(msgErroBD, excp.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds the visible TableLayoutPanels among the controls, at any depth, and records each one
        /// with fnRegistraTableLayout, which itself handles the panels nested inside it.
        /// </summary>
        private static void fnRegistraPaineisFormulario(Int64 Id, Control.ControlCollection controles)
        {
            // Looks for TableLayoutPanels at any depth. Values outside them, such as a grid or
            // text box placed directly on the form, are not recorded.
            foreach (Control ctlAtual in controles)
            {
                // A hidden container hides its whole subtree, so nothing inside it is searched.
                if (!ctlAtual.Visible) continue;                                     // Esta ocultada

                // A panel is handed to fnRegistraTableLayout, and its children are not searched
                // here. Any other control is searched recursively through its Controls.
                if (ctlAtual.GetType().Name == "TableLayoutPanel")
                    fnRegistraTableLayout(Id, (TableLayoutPanel)ctlAtual);
                else
                    fnRegistraPaineisFormulario(Id, ctlAtual.Controls);
            }
        }

    }

}
