using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
// Chamada POSTGRES
using Npgsql;

// Chamada ORACLE
using Oracle.ManagedDataAccess.Client;

// Chamada MYSQL
using MySql.Data.MySqlClient;

// Chamada SQLSERVER
using System.Data.SqlClient;
using System.IO;
using System.DirectoryServices;


using System.Net;



namespace FenraTec
{
    public static partial class clUsoGeral
    {
        /// <summary>
        /// Função retorna o comentário de uma coluna RDBMS
        /// </summary>
        /// <param name="produto"></param>
        /// <param name="conexao"></param>
        /// <param name="schema">Dono da tabela/view</param>
        /// <param name="tabela">Tabela ou view</param>
        /// <param name="coluna">Colcuna</param>
        /// <returns></returns>
        public static string fnObterComentarioColuna(ServidorBD produto, string conexao, string schema, string tabela, string coluna, string servidor)
        {
            // The query text is chosen by product; each template takes the schema as {0}, the
            // table as {1} and the column as {2}.
            string sql;
            string sqlD; // Demonstração
            // In the Oracle template, {3} is appended to the view name all_col_comments. The call
            // below passes "" for it, so the query reads all_col_comments itself, filtered by
            // owner.
            string sqlOra = "SELECT comments FROM all_col_comments{3} where table_name = '{1}' and column_name = '{2}' and owner = '{0}' ";
            string sqlMy = "SELECT column_comment FROM information_schema.columns a WHERE TABLE_SCHEMA = '{0}' and table_name = '{1}' and column_name = '{2}' ";
            // PostgreSQL has no comment column in information_schema, so col_description is given
            // the table's oid (from casting 'schema.table' to regclass) and the column's
            // ordinal_position. The comment is the first of the two selected columns.
            string sqlPg = "select col_description(('{0}.{1}')::regclass::oid, ordinal_position) as column_comment,column_name from information_schema.columns WHERE table_schema = '{0}' and table_name = '{1}' and column_name = '{2}'";
            // Only the SQL Server branch replaces a null result with "". The other branches return
            // whatever bdInterfaceExecuteScalar gives.
            string comentario = "";
            switch (produto)
            {
                // The comment is read from the MS_DESCRIPTION extended property. isNull turns a
                // property with a null value into a single space.
                case ServidorBD.SQLServer:
                    // The "use {3};" prefix first switches to the database objeto.banco, because
                    // fn_listextendedproperty looks only at the current database.
                    sql = "use {3};" +
                        "SELECT isNull(value,' ') AS value " +
                        "FROM fn_listextendedproperty('MS_DESCRIPTION','schema', '{0}', 'table', '{1}', 'column','{2}');";
                    // The demo variant is the same query without the use statement. string.Format
                    // ignores the fourth argument that is still passed in.
                    sqlD = "SELECT isNull(value,' ') AS value " +
                        "FROM fn_listextendedproperty('MS_DESCRIPTION','schema', '{0}', 'table', '{1}', 'column','{2}');";
                    // Every name goes through fnAspasSql so that a quote inside a name cannot end
                    // the SQL literal early.
                    string cmd = string.Format(sql, fnAspasSql(schema), fnAspasSql(tabela), fnAspasSql(coluna), clUsoGeral.objeto.banco);
                    if (executavel == modoOperacao.Demo)
                        cmd = string.Format(sqlD, fnAspasSql(schema), fnAspasSql(tabela), fnAspasSql(coluna), clUsoGeral.objeto.banco);
                    try
                    {
                        // When the column has no MS_DESCRIPTION property, the query returns no row
                        // and the result is null, which becomes "".
                        comentario = bdInterfaceExecuteScalar(produto, conexao, cmd);
                        if (comentario == null)
                            comentario = "";
                    }
                    catch (Exception ex)
                    {
                        // A failed query gives "-". Callers can then tell an error apart from a
                        // column with no comment (""). This catch exists only in the SQL Server
                        // branch; in the other branches an exception reaches the caller.
                        comentario = "-";
                    }
                    return comentario;
                    
                case ServidorBD.Oracle:
                    // The Oracle dictionary stores unquoted identifiers in upper case, so owner,
                    // table and column are upper-cased before matching. The "" fills the {3}
                    // suffix.
                    comentario = bdInterfaceExecuteScalar(produto, conexao, string.Format(sqlOra, fnAspasSql(schema.ToUpper()), fnAspasSql(tabela.ToUpper()), fnAspasSql(coluna.ToUpper()), ""));
                    return comentario;

                case ServidorBD.MySql:
                    // The MySQL branch also upper-cases all three names before formatting them
                    // into the information_schema query.
                    comentario = bdInterfaceExecuteScalar(produto, conexao, string.Format(sqlMy, fnAspasSql(schema.ToUpper()), fnAspasSql(tabela.ToUpper()), fnAspasSql(coluna.ToUpper())));
                    return comentario;

                case ServidorBD.PgSql:
                    // PostgreSQL folds unquoted identifiers to lower case, so the names are
                    // lowered both for the regclass cast and for the information_schema filter.
                    comentario = bdInterfaceExecuteScalar(produto, conexao, string.Format(sqlPg, fnAspasSql(schema.ToLower()), fnAspasSql(tabela.ToLower()), fnAspasSql(coluna.ToLower())));
                    return comentario;

                default:
                    // An unknown product shows the invalid-product message and yields an empty
                    // comment.
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return "";
            }
            
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// d'água becomes d''água. A null value is returned unchanged.
        /// </summary>
        private static string fnAspasSql(string valor)
        {
            if (valor == null)
                return valor;

            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Fills nomeElemento in the ##ExtratoCadastro work table for element type tipoElemento and
        /// returns false at the first failed step. First the metadata gives the code column and the
        /// description column, then the server that holds them. If the description lives in another
        /// table, a chain of joins is built by following codPivot links. Finally the names are
        /// either updated in place or fetched from the source and reloaded.
        /// </summary>
        public static bool fnObterNomesElementos(string tipoElemento)
        {
            string sql;

            // Codigo, Descrição
            // tipo elemento, tabela, coluna codigo, coluna descrição
            sql = "select CO.txtNome txtCodElemento," +
                            "CO.codTabelaBD codTabCodElemento, " +
                            "CO.codColunaTabela codCodElemento, " +
                            "DE.txtNome txtDescricao, " +
                            "DE.codTabelaBD codTabDescricaoElemento, " +
                            "DE.codColunaTabela codColDescricaoElemento, " +
                            "TE.txtSigla, " +
                            "TE.txtDescricao txtDescricaoSigla," +
                            "TE.txtNome txtNomeElemento " +
                        "from fennotra.TipoElemento TE " +
                            "inner join fennotra.ColunaTabela CO " +
                                "on CO.codColunaTabela = TE.codChaveElemento " +
                            "left outer join fennotra.ColunaTabela DE " +
                                "on DE.codColunaTabela = TE.codDescricaoElemento and DE.indSituacao = 1 " +
                        "where CO.indSituacao = 1 and TE.indSituacao = 1 and TE.codTipoElemento = {0} ";
            // tipoElemento is inserted without quotes, so it must be the numeric codTipoElemento
            // as text.
            sql = string.Format(sql, tipoElemento);
            // A null DataTable means the read failed. An empty result is not checked here.
            DataTable dt = bdInterfaceDataReader(sql);
            if (dt == null)
                return false;

            string indCodElementoRaiz = "";
            // Only the first row is used. txtCodElemento and txtDescricao are column names, and
            // codTabCodElemento and codTabDescricaoElemento are table keys. The description table
            // key is empty when the left join found no active description column.
            DataRow dr = fnDataRow(dt, 0);
            string txtSigla = dr["txtSigla"].ToString();
            string txtDescricaoSigla = dr["txtDescricaoSigla"].ToString();
            string txtNome = dr["txtCodElemento"].ToString();
            string coluunaDescricao = dr["txtDescricao"].ToString();

            string tabCod = dr["codTabCodElemento"].ToString();
            string tabDsc = dr["codTabDescricaoElemento"].ToString();

            // Obtem o servidor
            // Acervo, tipoObjeto,tipoRepositorio
            sql = "select AO.codServidor from  fennotra.AcervoObjeto AO " +
                "where AO.codTipoElemento = {1} and AO.indSituacao = 1 and AO.codAcervo = {0} ";
            // {0} is the current acervo and {1} the element type. The AcervoObjeto row gives the
            // codServidor where the element's tables live.
            sql = string.Format(sql, contexto.Acervo, tipoElemento);
            DataTable tabElementoRaiz = bdInterfaceDataReader(sql);
            if (tabElementoRaiz == null)
                return false;

            if (tabElementoRaiz.Rows.Count == 0)
            {
                mensagemFennotra(msgTabelaInalcancavel, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            DataRow drElemetoRaiz = fnDataRow(tabElementoRaiz, 0);

            // The value caminhoObjeto returns for the code table on that server is the table
            // reference used in the FROM clauses below: {1} in the same-table update, and the root
            // of the join chain otherwise.
            indCodElementoRaiz = caminhoObjeto(ObjetoBD.Tabela, tabCod, ObjetoBD.Tabela, RepositorioObjeto.Fisico, drElemetoRaiz["codServidor"].ToString());

            // Connection, product and server of the current object are captured here. produto
            // selects the SQL dialect, and conexao decides below whether the source shares the
            // Fennotra connection.
            string conexao = clUsoGeral.objeto.conexao;
            ServidorBD produto = clUsoGeral.objeto.produtoBD;
            string servidor = clUsoGeral.objeto.servidor;

            // servidorBD is appended to every work-table name (##ExtratoCadastro + servidorBD), so
            // the same suffix must be used in every statement of this method.
            string servidorBD = bdServidorTabelaExtracao(tipoElemento);

            // Não há coluna descrição
            if (tabDsc.Trim() == "")
            {
                // With no description column, every row's name is set to the empty string and the
                // method succeeds.
                string sqlE = "update ##ExtratoCadastro{0} set nomeElemento = ''";
                if (!bdInterfaceExecuteNonQuery(string.Format(sqlE, servidorBD)))
                    return false;

                return true;
            }
            
            // Same-table templates: T{0} is an alias built from the table key, {1} the table
            // reference, {2} the code column, {3} the description column and {4} the work-table
            // suffix. The WHERE EXISTS limits the update to codes found in the source, so other
            // rows keep the value they already had.
            string sqlMy = "update ##ExtratoCadastro{4} EC set nomeElemento = (select T{0}.{3} from {1} T{0} where EC.codElemento = T{0}.{2} ) where exists (select T{0}.{2} from {1} T{0} where EC.codElemento = T{0}.{2} ) ";
            string sqlOra = "update ##ExtratoCadastro{4} EC set EC.nomeElemento = (select T{0}.{3} from {1} T{0} where EC.codElemento = T{0}.{2} ) where exists (select T{0}.{2} from {1} T{0} where EC.codElemento = T{0}.{2} ) ";
            // SQL Server does not accept an alias after the table name in UPDATE, so this variant
            // repeats the full work-table name in the correlated subqueries.
            string sqlSql = "update ##ExtratoCadastro{4} set nomeElemento = (select T{0}.{3} from {1} T{0} where ##ExtratoCadastro{4}.codElemento = T{0}.{2} ) where exists (select T{0}.{2} from {1} T{0} where ##ExtratoCadastro{4}.codElemento = T{0}.{2}) ";
            string sqlPg = "update ##ExtratoCadastro{4} EC set nomeElemento = (select T{0}.{3} from {1} T{0} where EC.codElemento = T{0}.{2} ) where exists (select T{0}.{2} from {1} T{0} where EC.codElemento = T{0}.{2}) ";

            // Descrição em outra tabela
            string sqlMyT = "update ##ExtratoCadastro{3} EC set EC.nomeElemento = ({0} where EC.codElemento = T{1}.{2}) where exists (select T{1}.{2} from {4} T{1} where EC.codElemento = T{1}.{2}) ";
            string sqlOraT = "update ##ExtratoCadastro{3} EC set EC.nomeElemento = ({0} where EC.codElemento = T{1}.{2}) where exists (select T{1}.{2} from {4} T{1} where EC.codElemento = T{1}.{2}) ";
            string sqlSqlT = "update ##ExtratoCadastro{3} set nomeElemento = ({0} where ##ExtratoCadastro{3}.codElemento = T{1}.{2}) where exists (select T{1}.{2} from {4} T{1} where ##ExtratoCadastro{3}.codElemento = T{1}.{2}) ";
            string sqlPgT = "update ##ExtratoCadastro{3} EC set nomeElemento = ({0} where EC.codElemento = T{1}.{2}) where exists (select T{1}.{2} from {4} T{1} where EC.codElemento = T{1}.{2}) ";

            // One join step: the key table {3} is added under alias T{4} and joined on T{1}.{2} =
            // T{4}.{5}, meaning the current source table's column equals the key table's column.
            string sqlJuncao = "inner join {3} T{4} ON T{1}.{2} = T{4}.{5} ";
            // An extra AND condition is added to the join before it, for key tables linked by more
            // than one column. {0} is passed "" below.
            string sqlJuncaoColuna = "and  {0} T{1}.{2} = T{3}.{4} ";
            // This template presets every row's name to a marker word. The matched rows are then
            // overwritten by the correlated update, and the others keep the marker.
            string sqlInexistente = "update ##ExtratoCadastro{0} set nomeElemento = '{1}' ";

            string sqlFinal = "";
            string sqlFinalTabelas = "";

            try
            {
                // The switch picks the pair of templates for the product. A product with no case
                // leaves both as "", because the switch has no default.
                switch (produto)
                {
                    case ServidorBD.MySql:
                        sqlFinal = sqlMy;
                        sqlFinalTabelas = sqlMyT;
                        break;

                    case ServidorBD.Oracle:
                        sqlFinal = sqlOra;
                        sqlFinalTabelas = sqlOraT;
                        break;

                    case ServidorBD.SQLServer:
                        sqlFinal = sqlSql;
                        sqlFinalTabelas = sqlSqlT;
                        break;

                    case ServidorBD.PgSql:
                        sqlFinal = sqlPg;
                        sqlFinalTabelas = sqlPgT;
                        break;
                }
            }
            catch (Exception)
            {
                mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            string sqlGeral, sqlTabIn="";
            string joinTabela = "";
            string selElementosTabelas  = ""; 

            // Mesma tabela -- 
            if (tabCod == tabDsc)
            {
                // Example: with tabCod 12, code column codCli, description nomeCli and servidorBD
                // 3, this gives "update ##ExtratoCadastro3 EC set nomeElemento = (select
                // T12.nomeCli from <path> T12 where EC.codElemento = T12.codCli) where exists
                // (...)".
                sqlGeral = string.Format(sqlFinal, tabCod, indCodElementoRaiz, txtNome, coluunaDescricao, servidorBD);
            }
            // Outra tabela
            else
            {
                // Busca chaves estrangeiras para obter a coluna descricao
                sqlTabIn = "select CO.txtNome, AT.codPivot  from fennotra.ColunaTabela CO " +
                    "inner join fennotra.Atributo AT " +
                    "on AT.codColunaTabela = CO.codColunaTabela and AT.indClasse = 6 and AT.indSituacao = 1 " +
                    "and CO.codTabelaBD = {0}";

                // For attribute {0} with indClasse 5, this gives the table, the column name and
                // the next codPivot. That is the target of one join step.
                string sqlPivot = "select AT.codPivot, CO.codTabelaBD, CO.txtNome from fennotra.ColunaTabela CO " +
                    "inner join fennotra.Atributo AT " +
                    "on AT.codColunaTabela = CO.codColunaTabela and AT.indClasse = 5 and AT.codAtributo = {0} and AT.indSituacao = 1 ";

                sql = string.Format(sqlTabIn, tabCod);
                DataTable dtDescricao = bdInterfaceDataReader(sql);
                // If the code table has no such column, no chain can be built and the method
                // fails.
                if (dtDescricao == null || dtDescricao.Rows.Count == 0)
                    return false;

                string tabelaFonteOrigem = tabCod;
                string colunaFonteOrigem = dtDescricao.Rows[0]["txtNome"].ToString();
                string codigoPivot = dtDescricao.Rows[0]["codPivot"].ToString();
                // Every table in the chain is aliased T<table key>. The SELECT therefore reads the
                // description from alias T<tabDsc>, which only exists if the chain below joins the
                // description table.
                string tabelaFontePivot = indCodElementoRaiz;
                // Example: "Select T20.nomeCli from <path12> T12 ". The join text is appended to
                // this, and the whole is passed as {0} of the cross-table template.
                selElementosTabelas = string.Format("Select T{0}.{1} from {2} T{3} ", tabDsc, coluunaDescricao, tabelaFontePivot, tabelaFonteOrigem);

                // Each pass follows codigoPivot to one key table, appends its join, makes that
                // table the new source and looks up its own indClasse 6 column. The loop ends when
                // a table has none, or when codPivot reads as "".
                while (codigoPivot != "")
                {
                    sql = string.Format(sqlPivot, codigoPivot);
                    DataTable dtChave = bdInterfaceDataReader(sql);

                    string txtTabelaChave = dtChave.Rows[0]["codTabelaBD"].ToString();
                    string colunaFonteChave = dtChave.Rows[0]["txtNome"].ToString();
                    codigoPivot = dtChave.Rows[0]["codPivot"].ToString();

                    // Obtem o servidor da tabela
                    // Acervo, tipoObjeto,tipoRepositorio
                    sql = "select AO.codServidor from  fennotra.AcervoObjeto AO " +
                        "where AO.codTipoElemento = {1} and AO.indSituacao = 1 and AO.codAcervo = {0} ";
                    // The server lookup uses the same acervo and element type as the root, so
                    // every table in the chain is resolved on the same server as the code table.
                    sql = string.Format(sql, contexto.Acervo, tipoElemento);
                    DataTable tabElementoInterno = bdInterfaceDataReader(sql);
                    if (tabElementoInterno.Rows.Count == 0)
                    {
                        mensagemFennotra(msgTabelaInalcancavel, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    DataRow drElementoInterno = fnDataRow(tabElementoInterno, 0);

                    string tabelaChave = caminhoObjeto(ObjetoBD.Tabela, txtTabelaChave, ObjetoBD.Tabela, RepositorioObjeto.Fisico, drElementoInterno["codServidor"].ToString());

                    // Example: with source 12, column codCidade and key table 20 with column
                    // codigo, this appends "inner join <path20> T20 ON T12.codCidade = T20.codigo
                    // ".
                    joinTabela += string.Format(sqlJuncao, tabelaFontePivot, tabelaFonteOrigem, colunaFonteOrigem, tabelaChave, txtTabelaChave, colunaFonteChave);

                    // Existem varios campos ligados
                    if (dtDescricao.Rows.Count > 1)
                    {
                        string coluna = "";
                        string txtDescricaoInterna = "";
                        // Pula o primeiro (igual acima)
                        for (int i = 1; i < dtDescricao.Rows.Count; i++)
                        {
                            codigoPivot = dtDescricao.Rows[i]["codPivot"].ToString();
                            coluna = dtDescricao.Rows[i]["txtNome"].ToString();
                            // Obtem o nome da coluna pivot
                            sql = string.Format(sqlPivot, codigoPivot);
                            dtChave = bdInterfaceDataReader(sql);
                            txtDescricaoInterna = dtChave.Rows[0]["txtNome"].ToString();

                            joinTabela += string.Format(sqlJuncaoColuna, "", tabelaFonteOrigem, coluna, txtTabelaChave, txtDescricaoInterna);
                        }
                    }

                    // The key table just joined becomes the source for the next step, both as a
                    // table key for aliases and as a path for later joins.
                    tabelaFonteOrigem = txtTabelaChave;
                    colunaFonteOrigem = colunaFonteChave;
                    tabelaFontePivot = tabelaChave;

                    // Busca nome da ultima coluna
                    sqlTabIn = "select CO.txtNome, AT.codPivot  from fennotra.ColunaTabela CO " +
                        "inner join fennotra.Atributo AT " +
                        "on AT.codColunaTabela = CO.codColunaTabela and AT.indClasse = 6 and AT.indSituacao = 1 " +
                        "and CO.codTabelaBD = {0}";

                    // This looks up the new source's own indClasse 6 column. Its codPivot decides
                    // whether the chain continues.
                    sql = string.Format(sqlTabIn, tabelaFonteOrigem);
                    dtDescricao = bdInterfaceDataReader(sql);
                    if (dtDescricao.Rows.Count > 0)
                    {
                        codigoPivot = dtDescricao.Rows[0]["codPivot"].ToString();
                        colunaFonteOrigem = dtDescricao.Rows[0]["txtNome"].ToString();
                        
                    }
                    else
                    {
                        // Não há mais PIVOT
                        codigoPivot = "";
                    }
                    
                }

                // The SELECT and the accumulated joins fill {0}. The result is one UPDATE whose
                // subquery walks the whole chain from the code table to the description table.
                sqlGeral = string.Format(sqlFinalTabelas, new object[] { selElementosTabelas + joinTabela, tabCod, txtNome, servidorBD, indCodElementoRaiz }) ;
            }


            // Apaga campos antigos

            // A conexão pode nao ser a mesma
            bool servidorResolvido = fnProdutoResolve(ServidorBDFennotra, bdStringConexao(), produto, conexao);

            if (servidorResolvido)
            {
                // The marker must be written before the real update. In the reverse order, the
                // marker would overwrite the names that were found.
                if (!bdInterfaceExecuteNonQuery(string.Format(sqlInexistente, servidorBD, clDicionario.palElementoInexistente)))
                    return false;

                if (!bdInterfaceExecuteNonQuery(sqlGeral))
                    return false;
            }
            else
            {
                // Elementos base
                sql = string.Format("select codElemento from ##ExtratoCadastro{0} order by codElemento ",servidorBD);
                DataTable baseElementos = bdInterfaceDataReader(sql);
                if (baseElementos == null)
                    return false;


                // Elementos inexistentes
                string sqlInterno = string.Format("Select T{3}.{4},T{0}.{1} from {2} T{3} {6} where T{3}.{4} in (select codElemento from ##ElementosPesquisa{5}) order by 1 ",
                    tabDsc, coluunaDescricao, indCodElementoRaiz, tabCod, txtNome, "", joinTabela);

                // baseElementos is passed to the reader together with the source product,
                // connection and server.
                DataTable tabLocalRemoto = bdInterfaceDataReader(produto, sqlInterno, conexao, servidor, baseElementos);
                if (tabLocalRemoto == null)
                    return false;

                // Não encontrou nada no remoto
                // Apaga a tabela local para não retornar falsos positivos
                if (tabLocalRemoto.Rows.Count > 0)
                {
                    // fnPovoarTabelaExtracao(DataTable) empties the work table and reloads it with
                    // the code and description pairs that were found.
                    if (!fnPovoarTabelaExtracao(tabLocalRemoto))
                        return false;

                }
                else
                {
                    if (!bdInterfaceExecuteNonQuery(string.Format("delete from ##ExtratoCadastro{0} ", servidorBD)))
                        return false;
                }

                //Insere os nao encontrados na memória com a marcação, uma vez cada, qualquer que seja a ordem das duas listas
                if (baseElementos.Rows.Count != tabLocalRemoto.Rows.Count)
                {
                    // Example: base codes 1, 2, 2, 3 and found codes 1, 3 give counts of 4 and 2.
                    // The set starts as {1, 3}, so only code 2 is inserted, once. The inserts are
                    // queued between iniciar and concluir so they run together.
                    HashSet<string> encontrados = new HashSet<string>();
                    foreach (DataRow linha in tabLocalRemoto.Rows) encontrados.Add(linha[0].ToString());
                    bdInterfaceEmTransacao.iniciar();

                    foreach (DataRow linha in baseElementos.Rows)
                    {
                        // Add também marca o código: um código repetido entra uma só vez
                        if (!encontrados.Add(linha[0].ToString())) continue;
                        // Insere em memória
                        bdInterfaceEmTransacao.incluir("Insert into ##ExtratoCadastro" + servidorBD + " (codElemento,nomeElemento) values ('" + fnAspasSql(linha[0].ToString()) + "','" + clDicionario.palElementoInexistente + "')");
                    }
                    bdInterfaceEmTransacao.concluir();
                }
                

            }

            return true;
        }

        /// <summary>
        /// Checks a connection string against the Fennotra one. Both products are set to
        /// ServidorBDFennotra, so only the strings decide.
        /// </summary>
        public static bool fnProdutoResolve(string conexao)
        {
            return fnProdutoResolve(ServidorBDFennotra, stringConexaoFennotra,ServidorBDFennotra, conexao);
        }

        /// <summary>
        /// A different product always gives false. Otherwise the strings are compared with spaces
        /// removed and case ignored, so "Server=A; Database=B" equals "server=a;database=b". The
        /// same keys in a different order do not match.
        /// </summary>
        public static bool fnProdutoResolve(ServidorBD produtoBase, string conexaoBase, ServidorBD produto, string conexao)
        {
            bool resolvido = false;
            
            if (produto != produtoBase)
            {
                return false;
            }
            // Igualando a bases
            if (conexaoBase.Replace(" ", "").ToUpper() == conexao.Replace(" ", "").ToUpper())
                resolvido = true;

            return resolvido;
         }

        /// <summary>
        /// The local machine's host name, used below in place of localhost and 127.0.0.1.
        /// </summary>
        public static string fnNomeServidorFennotra()
        {
            return Dns.GetHostName(); 
        }

        /// <summary>
        /// Extracts the server name from a connection string. In demo mode, or for the demo
        /// connection string, it returns servidorDemo without parsing.
        /// </summary>
        public static string fnNomeServidorConexao(ServidorBD produto,string p_conexao)
        {
            string strServidor = "";

            // Obtem o conteudo da conexao
            if (executavel == modoOperacao.Demo)
                return servidorDemo;
            else if (p_conexao == strConexaoDemoAz)
                return servidorDemo;

            bool achou;

            // Parentheses become separators, so an Oracle-style descriptor such as
            // "(HOST=srv)(PORT=1521)" splits into key=value parts like the other formats.
            string conexao = p_conexao.Replace(")", ";").Replace("(", ";");

            string[] option = conexao.Split(';');
            foreach (string text in option)
            {
                achou = false;
                // In each part, the element that follows a recognised key is taken as the server.
                // The first part that yields one ends both loops.
                string[] tipo = text.Split('=');

                foreach (string item in tipo)
                {
                    // Eis o servidor
                    if (achou)
                    {
                        if (item.ToUpper() == "LOCALHOST" || item == "127.0.0.1")
                            strServidor = fnNomeServidorFennotra();
                        else if (produto == ServidorBD.SQLServer)
                        {
                            // For SQL Server, a named instance is cut off: "SRV01\SQLEXPRESS"
                            // gives SRV01. A backslash at position 0 keeps the whole value.
                            int indice = item.IndexOf("\\");
                            if (indice > 0)
                            {
                                strServidor = item.Substring(0, indice);
                                if (strServidor.ToUpper() == "LOCALHOST" || strServidor == "127.0.0.1")
                                    strServidor = fnNomeServidorFennotra();
                            }
                            else
                            {
                                strServidor = item;
                            }
                        }
                        else
                            strServidor = item;

                        break;
                    }
                    else if (produto == ServidorBD.MySql)
                    {

                        // The MySQL key is SERVER. For SQL Server, SERVER or "Data Source"
                        // (DATASOURCE once spaces are removed) is matched. Any other product uses
                        // HOST.
                        if (item.Replace(" ","").ToUpper() == "SERVER")
                            achou = true;
                    }
                    else if (produto == ServidorBD.SQLServer)
                    {
                        if (item.Replace(" ", "").ToUpper() == "SERVER" || item.Replace(" ", "").ToUpper() == "DATASOURCE")
                            achou = true;
                    }
                    else
                    {

                        if (item.Replace(" ", "").ToUpper() == "HOST")
                            achou = true;
                    }
                } // foreach 


                if (achou)
                {
                    break;
                }
            }

            // When no server is found, the message is shown and "" is still returned.
            if (strServidor.Trim() == "")
                mensagemFennotra(msgServidorConexao, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            // A value written with spaces, as in "Server = localhost", arrives as " localhost" and
            // misses the earlier check. It is caught here after trimming.
            if (strServidor.Trim().ToUpper() == "LOCALHOST")
                strServidor = fnNomeServidorFennotra();

            return strServidor.Trim();

        }
        
        /// <summary>
        /// Returns conexao unchanged unless the parsed server name is LOCALHOST in any case. In
        /// that case the name in the string is replaced with the first address DNS gives for it.
        /// </summary>
        public static string fnConexaoIP(ServidorBD produto, string conexao)
        {
            string strServidor = fnNomeServidorConexao(produto, conexao);

            // Nao eh necessário a substituicao
            if (strServidor.ToUpper() != "LOCALHOST")
                return conexao;
            
            // Obtem o 1° entrada IP
            string ipAddress = Dns.GetHostAddresses(strServidor)[0].ToString();

            return conexao.Replace(strServidor,ipAddress);
        }

        /// <summary>
        /// Reads the public IP by downloading a page from an external check-IP service and taking
        /// the text between "Current IP Address: " and the next "&lt;". A download failure is shown
        /// to the user and gives "".
        /// </summary>
        public static string fnObterIPClient()
        {
            string externalIP = "Current IP Address: ";
            string externalIP2 = "";
            int posicao;
            try
            {
                externalIP2 = (new WebClient()).DownloadString("http://checkip.dyndns.org");
            }
            catch (Exception erro)
            {
                mensagemFennotra(msgErroSistema, erro.ToString(), "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return "";
            }
            posicao = externalIP2.IndexOf(externalIP);
            posicao += externalIP.Length;
            externalIP2 = externalIP2.Substring(posicao);
            posicao = externalIP2.IndexOf("<");
            externalIP2 = externalIP2.Substring(0, posicao);
            
            return externalIP2.Trim();
            
        }

        public static void fnAutorizaConexaoDemo(string ip)
        {


        }

        public static void fnCancelaConexaoDemo(string email, string ip)
        {

        }



        /// <summary>
        /// Empties ##ExtratoCadastro and loads it from a '|'-delimited file with code|name on each
        /// line. BULK INSERT, LOAD DATA INFILE and COPY FROM a file are run by the database server,
        /// so the path must be readable from that server. Oracle reads the file here instead.
        /// </summary>
        public static bool fnPovoarTabelaExtracao(string nomeArquivo, int quantidade)
        {
            string strSQLMS = "BULK INSERT ##ExtratoCadastro FROM '{0}' WITH (keepidentity, codepage = '65001', FIRSTROW = 1, FIELDTERMINATOR = '|',ROWTERMINATOR = '\n' ) ";
            string strSQLOracle = "INSERT INTO ##ExtratoCadastro{0} (codElemento,nomeElemento) VALUES (:1,:2)";
            string strMy = "LOAD Data infile '{0}' into table ##ExtratoCadastro charset utf8 fields terminated by '|' LINES TERMINATED BY '\r\n'  ignore 0 lines ";
            string strPg = "copy ##ExtratoCadastro from '{0}'  (Delimiter '|') ";
            string strPgInsert = "Delete from ##ExtratoCadastro";
            StreamReader streamRd;
            try
            {
                // The delete runs before the switch, so a failure in any load still leaves the
                // table empty.
                if (!bdInterfaceExecuteNonQuery(strPgInsert))
                    return false;

                switch (ServidorBDFennotra)
                {
                    case ServidorBD.MySql:
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strMy), nomeArquivo));

                    case ServidorBD.Oracle:
                        // The arrays are sized by quantidade and ArrayBindCount uses their length,
                        // so quantidade is expected to equal the file's line count. A file with
                        // more lines throws, and that is caught below as false.
                        string[] arrayCodElemento = new string[quantidade];
                        string[] arrayNomeElemento = new string[quantidade];
                        streamRd = new StreamReader(nomeArquivo, Encoding.UTF8);
                        string Linha = "";
                        string[] campos;
                        int i = 0;
                        while ((Linha = streamRd.ReadLine()) != null)
                        {
                            // Field 0 of each line is the code and field 1 the name.
                            campos = Linha.Split('|');
                            arrayCodElemento[i] = campos[0];
                            arrayNomeElemento[i] = campos[1];
                            i++;
                        }
                        streamRd.Close();

                        // The default connection is opened before connPadraoOra is used to create
                        // the command.
                        clUsoGeral.ConectaPadrao.abrirConexao(ServidorBDFennotra);

                        // Oracle 11g e superiores
                        OracleParameter pc1 = new OracleParameter();
                        OracleParameter pc2 = new OracleParameter();
                        pc1.OracleDbType = OracleDbType.Varchar2;
                        pc1.Value = arrayCodElemento;
                        pc2.OracleDbType = OracleDbType.Varchar2;
                        pc2.Value = arrayNomeElemento;

                        OracleCommand cmdQuery = connPadraoOra.CreateCommand();
                        // The table suffix from bdServidorTabelaTemp() is formatted into the
                        // INSERT, and bdTempNames is then applied to the statement text.
                        cmdQuery.CommandText = bdTempNames(ServidorBDFennotra, String.Format(strSQLOracle, bdServidorTabelaTemp()));
                        // With ArrayBindCount set, one execution inserts one row per array
                        // element, taking element i of each array for :1 and :2.
                        cmdQuery.ArrayBindCount = arrayCodElemento.Length;
                        cmdQuery.Parameters.Add(pc1);
                        cmdQuery.Parameters.Add(pc2);
                        cmdQuery.ExecuteNonQuery();

                        return true;

                    case ServidorBD.SQLServer:
                        // Comando Super demo somente se conecta 
                        // nesse momento e pronto não traz informações...
                        if (executavel == modoOperacao.Demo)
                            return true;

                        // The file path is formatted into the BULK INSERT text.
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strSQLMS), nomeArquivo));


                    case ServidorBD.PgSql:
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strPg), nomeArquivo));


                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                }
            }
            catch (Exception erro)
            {
                // Any exception, including file and Oracle errors, is shown with its message and
                // turned into false.
                mensagemFennotra(msgErroSistema + erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Empties ##ExtratoCadastro and reloads it from a DataTable whose column 0 and column 1
        /// become code and name. Except for Oracle, the rows are written to a UTF-8 file without
        /// BOM, which the database server then loads by path.
        /// </summary>
        public static bool fnPovoarTabelaExtracao(DataTable tabElementos)
        {
            string strSQLMS = "BULK INSERT ##ExtratoCadastro FROM '{0}' WITH (keepidentity, codepage = '65001', FIRSTROW = 1, FIELDTERMINATOR = '|',ROWTERMINATOR = '\n' ) ";
            string strSQLOracle = "INSERT INTO ##ExtratoCadastro{0} (codElemento,nomeElemento) VALUES (:1,:2)";
            string strMy = "LOAD Data infile '{0}' into table ##ExtratoCadastro charset utf8 fields terminated by '|' LINES TERMINATED BY '\r\n'  ignore 0 lines ";
            string strPg = "copy ##ExtratoCadastro from '{0}'  (Delimiter '|') ";
            string strPgInsert = "Delete from ##ExtratoCadastro";
            string strEmpty = "Delete from ##ExtratoCadastro where codElemento = '' ";
            string arquivo = "//{0}/{1}";
            // The temporary file is placed under //<local host name>/<pastaPublica>, a network
            // path the database server can use to reach a file written on this machine.
            string nomeArquivoDados = nomeArquivoTemp(string.Format(arquivo, fnNomeServidorFennotra(), pastaPublica), "G");

            try
            {
                string nomeelemento = "";
                string codElemento = "";
                if (!bdInterfaceExecuteNonQuery(strPgInsert))
                    return false;

                switch (ServidorBDFennotra)
                {
                    
                    case ServidorBD.MySql:
                        // The file is read as utf8 (LOAD ... charset utf8), so names keep their accents.
                        StreamWriter myStream = new StreamWriter(nomeArquivoDados, false, new UTF8Encoding(false));

                        // The first line is written while both fields are still "", so it becomes
                        // an empty row. strEmpty deletes rows with codElemento = '' after the
                        // load.
                        myStream.Write(nomeelemento + "|" + codElemento + "\r\n");
                        // Lines end in "\r\n" to match LINES TERMINATED BY '\r\n' in the LOAD
                        // statement.
                        for (int i = 0; i < tabElementos.Rows.Count; i++)
                        {
                            nomeelemento = tabElementos.Rows[i][0].ToString();
                            codElemento = tabElementos.Rows[i][1].ToString();
                            myStream.Write(nomeelemento + "|" + codElemento + "\r\n");
                        }
                        myStream.Flush();
                        myStream.Close();

                        if (!bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strMy), nomeArquivoDados)))
                            return false;

                        return bdInterfaceExecuteNonQuery(bdTempNames(strEmpty));

                    case ServidorBD.Oracle:
                        // One array per column is filled from the rows, and both arrays are bound
                        // together so row i gives element i of each.
                        string[] arrayCodElemento = new string[tabElementos.Rows.Count];
                        string[] arrayNomeElemento = new string[tabElementos.Rows.Count];
                        for (int i = 0; i < tabElementos.Rows.Count; i++)
                        {
                            arrayCodElemento[i] = Convert.ToString(tabElementos.Rows[i][0]);
                            arrayNomeElemento[i] = tabElementos.Rows[i][1].ToString();
                        }

                        clUsoGeral.ConectaPadrao.abrirConexao(ServidorBDFennotra);

                        // Oracle 11g e superiores
                        OracleParameter pc1 = new OracleParameter();
                        OracleParameter pc2 = new OracleParameter();
                        pc1.OracleDbType = OracleDbType.Varchar2;
                        pc1.Value = arrayCodElemento;
                        pc2.OracleDbType = OracleDbType.Varchar2;
                        pc2.Value = arrayNomeElemento;

                        OracleCommand cmdQuery = connPadraoOra.CreateCommand();
                        cmdQuery.CommandText = bdTempNames(ServidorBDFennotra, String.Format(strSQLOracle, bdServidorTabelaTemp()));
                        cmdQuery.ArrayBindCount = arrayCodElemento.Length;
                        cmdQuery.Parameters.Add(pc1);
                        cmdQuery.Parameters.Add(pc2);
                        cmdQuery.ExecuteNonQuery();

                        return true ;
                        

                    case ServidorBD.SQLServer:
                        // Comando Super demo somente se conecta 
                        // nesse momento e pronto não traz informações...
                        if (executavel == modoOperacao.Demo)
                            return true;

                        // The file is written as code|name per line. BULK INSERT reads a '\n' row
                        // terminator as carriage return plus line feed, which matches the "\r\n"
                        // written here.
                        StreamWriter myStreamSQL = new StreamWriter(nomeArquivoDados, false, new UTF8Encoding(false));
                        for (int i = 0; i < tabElementos.Rows.Count; i++)
                        {
                            myStreamSQL.Write(tabElementos.Rows[i][0].ToString() + "|" + tabElementos.Rows[i][1].ToString() + "\r\n");
                        }

                        myStreamSQL.Flush();
                        myStreamSQL.Close();

                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strSQLMS), nomeArquivoDados));
                        

                    case ServidorBD.PgSql:
                        // The PostgreSQL COPY reads the same code|name layout, using '|' as the
                        // delimiter.
                        StreamWriter pgStream = new StreamWriter(nomeArquivoDados, false, new UTF8Encoding(false));
                        for (int i = 0; i < tabElementos.Rows.Count; i++)
                        {
                            // Pgsql
                            pgStream.Write(tabElementos.Rows[i][0].ToString() + "|" + tabElementos.Rows[i][1].ToString() + "\r\n");
                        }
                        pgStream.Flush();
                        pgStream.Close();

                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strPg), nomeArquivoDados));

                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                }
            }
            catch (Exception erro)
            {
                mensagemFennotra(msgErroSistema + erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Loads the extraction file written by fmResumoPesquisa (lines of indPosicao|codElemento|
        /// codAtributo|codLinha|codColuna|valor|indNivel|indSelecionado, valor with a dot) into
        /// ##ExtratoPesquisa, after removing the rows of the current level (JCubo.indNivel) so a
        /// reload does not duplicate them. numLinha is the number of lines in the file.
        /// </summary>
        public static bool fnPovoarExtratoPesquisa(string nomeArquivo, int numLinha)
        {
            string strSQLMS = "BULK INSERT ##ExtratoPesquisa FROM '{0}' WITH (codepage = '65001', FIRSTROW = 1, FIELDTERMINATOR = '|',ROWTERMINATOR = '\n' ) ";
            string strSQLOracle = "INSERT INTO ##ExtratoPesquisa (indPosicao,codElemento,codAtributo,codLinha,codColuna,valor,indNivel,indSelecionado) VALUES (:1,:2,:3,:4,:5,:6,:7,:8)";
            string strMy = "LOAD Data infile '{0}' into table ##ExtratoPesquisa charset utf8 fields terminated by '|' LINES TERMINATED BY '\r\n'  ignore 0 lines ";
            string strPg = "copy ##ExtratoPesquisa from '{0}'  (Delimiter '|') ";
            // Only rows of the current level are removed, so rows of other levels stay.
            // JCubo.indNivel is passed as the value of @p0.
            string strLimpaNivel = "Delete from ##ExtratoPesquisa where indNivel = @p0 ";
            StreamReader streamRd;
            try
            {
                if (!bdInterfaceExecuteNonQuery(strLimpaNivel, new object[] { JCubo.indNivel }))
                    return false;

                switch (ServidorBDFennotra)
                {
                    case ServidorBD.MySql:
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strMy), nomeArquivo));

                    case ServidorBD.Oracle:
                        // The Oracle path keeps one string array per file field, plus a decimal
                        // array for valor (field 5). Each array has numLinha slots, one per line.
                        string[][] arrayCampos = new string[8][];
                        for (int c = 0; c < 8; c++) arrayCampos[c] = new string[numLinha];
                        decimal[] arrayValor = new decimal[numLinha];
                        streamRd = new StreamReader(nomeArquivo, Encoding.UTF8);
                        string Linha = "";
                        string[] campos;
                        int i = 0;
                        while ((Linha = streamRd.ReadLine()) != null)
                        {
                            campos = Linha.Split('|');
                            for (int c = 0; c < 8; c++) arrayCampos[c][i] = campos[c];
                            // Parsing with InvariantCulture reads "12.5" as 12.5 whatever the
                            // machine's culture. NumberStyles.Float accepts a sign, a decimal
                            // point and an exponent, but no thousands separator.
                            arrayValor[i] = Decimal.Parse(campos[5], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                            i++;
                        }
                        streamRd.Close();

                        clUsoGeral.ConectaPadrao.abrirConexao(ServidorBDFennotra);

                        OracleCommand cmdQuery = connPadraoOra.CreateCommand();
                        cmdQuery.CommandText = bdTempNames(ServidorBDFennotra, strSQLOracle);
                        // numLinha must equal the number of lines read, because it sets how many
                        // rows the single execution inserts.
                        cmdQuery.ArrayBindCount = numLinha;
                        // Parameters are added in the order :1 to :8, so index c matches the
                        // column order of the INSERT.
                        for (int c = 0; c < 8; c++)
                        {
                            OracleParameter pc = new OracleParameter();
                            // valor goes as a decimal, so the dot in the file does not depend on the session's NLS setting
                            if (c == 5)
                            {
                                pc.DbType = DbType.Decimal;
                                pc.Value = arrayValor;
                            }
                            else
                            {
                                pc.OracleDbType = OracleDbType.Varchar2;
                                pc.Value = arrayCampos[c];
                            }
                            cmdQuery.Parameters.Add(pc);
                        }
                        cmdQuery.ExecuteNonQuery();

                        return true;

                    case ServidorBD.SQLServer:
                        // Comando Super demo somente se conecta 
                        // nesse momento e pronto não traz informações...
                        if (executavel == modoOperacao.Demo)
                            return true;

                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strSQLMS), nomeArquivo));

                    case ServidorBD.PgSql:
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strPg), nomeArquivo));

                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                }
            }
            catch (Exception erro)
            {
                mensagemFennotra(msgErroSistema + erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Loads the work file written by fmResumoPesquisa (one key per line) into ##Trabalho, after
        /// emptying it. linhas is the number of lines in the file.
        /// </summary>
        public static bool fnPovoarTrabalho(string nomeArquivo, int linhas)
        {
            // The work table has one column, so the statements give no field terminator and each
            // line is one key.
            string strSQLMS = "BULK INSERT ##Trabalho FROM '{0}' WITH (codepage = '65001', FIRSTROW = 1, ROWTERMINATOR = '\n' ) ";
            string strSQLOracle = "INSERT INTO ##Trabalho (chave) VALUES (:1)";
            string strMy = "LOAD Data infile '{0}' into table ##Trabalho charset utf8 LINES TERMINATED BY '\r\n'  ignore 0 lines ";
            string strPg = "copy ##Trabalho from '{0}' ";
            string strLimpa = "Delete from ##Trabalho";
            StreamReader streamRd;
            try
            {
                // The table is emptied first, so the file replaces its contents instead of adding
                // to them.
                if (!bdInterfaceExecuteNonQuery(strLimpa))
                    return false;

                switch (ServidorBDFennotra)
                {
                    case ServidorBD.MySql:
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strMy), nomeArquivo));

                    case ServidorBD.Oracle:
                        // There is one key per line in a linhas-sized array. The line count must
                        // not exceed linhas, or the loop throws and the method returns false.
                        string[] arrayChave = new string[linhas];
                        streamRd = new StreamReader(nomeArquivo, Encoding.UTF8);
                        string Linha = "";
                        int i = 0;
                        while ((Linha = streamRd.ReadLine()) != null)
                        {
                            arrayChave[i] = Linha;
                            i++;
                        }
                        streamRd.Close();

                        clUsoGeral.ConectaPadrao.abrirConexao(ServidorBDFennotra);

                        OracleParameter pc1 = new OracleParameter();
                        pc1.OracleDbType = OracleDbType.Varchar2;
                        pc1.Value = arrayChave;

                        OracleCommand cmdQuery = connPadraoOra.CreateCommand();
                        cmdQuery.CommandText = bdTempNames(ServidorBDFennotra, strSQLOracle);
                        // One execution inserts all keys, with each array element bound to :1 in
                        // turn.
                        cmdQuery.ArrayBindCount = arrayChave.Length;
                        cmdQuery.Parameters.Add(pc1);
                        cmdQuery.ExecuteNonQuery();

                        return true;

                    case ServidorBD.SQLServer:
                        // Comando Super demo somente se conecta 
                        // nesse momento e pronto não traz informações...
                        if (executavel == modoOperacao.Demo)
                            return true;

                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strSQLMS), nomeArquivo));

                    case ServidorBD.PgSql:
                        return bdInterfaceExecuteNonQuery(String.Format(bdTempNames(ServidorBDFennotra, strPg), nomeArquivo));

                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                }
            }
            catch (Exception erro)
            {
                mensagemFennotra(msgErroSistema + erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }


        
    }
}
