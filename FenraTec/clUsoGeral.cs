/*
 * Static helpers shared across the application. They hold session and license state in static
 * properties, check the license date and count usage, build license hashes, and build logical and
 * physical paths to database objects from the catalog tables. They also validate form fields,
 * check for duplicate names and generate SQL that selects elements by attribute intersection. Many
 * methods build SQL text with string.Format and run it through the bdInterface helpers, comparing
 * scalar results as strings. In physical mode, caminhoObjeto fills clUsoGeral.objeto before
 * calling caminhoObjetoFisico, which picks its identifier format from objeto.produtoBD, so that
 * field must be set first.
 */
namespace FenraTec
{
    #region using

    using MySql.Data.MySqlClient;
    using Npgsql;
    using Oracle.ManagedDataAccess.Client;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Net.Mail;
    using System.Security.Cryptography;
    using iText.IO.Font.Constants;
    using iText.Kernel.Colors;
    using iText.Kernel.Font;
    using iText.Layout.Element;
    using iText.IO.Image;
    using itextColor = iText.Kernel.Colors.Color;
    using iText.Kernel.Geom;
    using iText.Kernel.Pdf;
    using iText.Layout;
    using iText.Layout.Borders;
    using System.Security.Claims;
    using System.DirectoryServices;
    #endregion

    public static partial class clUsoGeral
    {
        public static TJCubo JCubo; // instancia do cubo de dados
        private static DataTable schema;
        private static MySqlConnection mySqlConn;
        private static string conexaoCorrente;

        /// <summary>
        /// Fixed ownership text that hashCliente appends to every hash input, so editing it changes
        /// every hash produced.
        /// </summary>
        public static string fennotraPropriedade
        {
            get
            {
                return "FENNOTRA é um produto da Solnodor Tecnologia da Informação CNPJ 12.345.678/0001-90 - BRASIL";
            }
        }

        /// <summary>
        /// Product name text; it feeds both the window title and every hashCliente input, so a
        /// change here alters the hashes too.
        /// </summary>
        public static string fennotraNome
        {
            get
            {
                return "FENNOTRA - Just OnLine Navigation Analysis and Selection System ";
            }
        }

        /// <summary>
        /// Version text placed straight after the name in fennotraTituloForm; the name already ends
        /// with a space, which separates the two.
        /// </summary>
        public static string fennotraVersao
        {
            get
            {
                return "2.0";
            }
        }

        /// <summary>
        /// Title is rebuilt on each read from name, version, nomeProdutoFennotra and
        /// txtIdentificaFennotra joined with " - ", and the empty setter discards any assigned
        /// value.
        /// </summary>
        public static string fennotraTituloForm
        {
            get
            {
                return fennotraNome + fennotraVersao + " - " + nomeProdutoFennotra + " - " + txtIdentificaFennotra;
            }
            set { }
        }

        public static string pastaPublica;
        public static string entidadeUsuaria { get; set; }

        public static string codigoEntidadeUsuaria { get; set; }

        public static string usrNome { get; set; }

        public static string usrPerfil { get; set; }

        public static string usrCodPerfil { get; set; }

        public static string usrLogin
        {
            get;
            set;
        }

        public static string codUsrLogin { get; set; }

        // Código do login de suporte (usuário padrão 1)
        public const string USRPAD = "1";

        public static string usrSiglaUnidade { get; set; }

        public static string usrNomeUnidade { get; set; }

        public static string usrCodigoUnidade { get; set; }

        public static Visbilidade indVisibilidadeUsuario { get; set; }

        public static Visbilidade indVisibilidadeAcervo { get; set; }

        /// <summary>
        /// Builds an uppercase "MENU.ITEM" key, e.g. menu "cadastro" and item "tabela" give
        /// "CADASTRO.TABELA"; it yields "" while menuFennotra is null.
        /// </summary>
        public static string fmtFuncionalidade
        {
            get
            {
                if (menuFennotra != null)
                    return menuFennotra.ToUpper() + "." + itemMenuFennotra.ToUpper();
                else
                    return "";
            }
        }

        public static string menuFennotra { get; set; }

        public static string itemMenuFennotra { get; set; }

        public static ServidorBD ServidorBDFennotra { get; set; }
        public static string nomeProdutoFennotra { get; set; }
        public static string stringConexaoFennotra { get; set; }
        public static string nomeEstacao { get; set; }
        public static string nomeEstacaoRede { get; set; }
        public static string txtIdentificaFennotra { get; set; }
        public static short maxUsuariosAtivos { get; set; }
        public static string codIdioma { get; set; }
        public static string txtIdioma { get; set; }
        public static string txtDataLimiteUso { get; set; }

        /// <summary>
        /// Reformats txtDataLimiteUso, which is expected as eight digits year-month-day, into
        /// day/month/year. It takes characters 7-8 as the day, 5-6 as the month and 1-4 as the
        /// year.
        /// </summary>
        public static string txtDataLimiteUsoEdt
        {
            get
            {
                return txtDataLimiteUso.Substring(6, 2) + "/" + txtDataLimiteUso.Substring(4, 2) + "/" + txtDataLimiteUso.Substring(0, 4);

            }
        }

        public static modoOperacao executavel { get; set; }

        /// <summary>
        /// True while today's date is on or before the limit date held in txtDataLimiteUso.
        /// </summary>
        public static bool executavelEmDia()
        {
            // Both values are fixed-width yyyyMMdd numbers, so integer order matches calendar
            // order and a plain comparison is enough.
            int x = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
            int y = Convert.ToInt32(txtDataLimiteUso);

            // Only a date strictly after the limit fails, so the limit day itself still counts as
            // valid.
            if (x > y)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Reads the company's situation code and then bumps the access date and counter for the
        /// given mode. It returns that code as an int, or -1 when the read returns null or the
        /// update fails. Both statements always go to SQL Server through strConexaoDemoAz.
        /// </summary>
        public static int atualizaUsoExec(string codEmpresa, modoOperacao exec)
        {
            string strSqlLimite = "select indSituacao from fennotra.empresa where codEmpresa = {0} ";
            string strSqlAtualizacaoLimite = "update fennotra.empresa set datUltAcesso{0} = getDate(), numAcessos{0} = numAcessos{0} + 1 where codEmpresa = {1} ";

            string comandoSql = "";

            // The mode chooses the column suffix, e.g. Demo turns the template into
            // "datUltAcessoDemo = getDate(), numAcessosDemo = numAcessosDemo + 1".
            switch (exec)
            {
                case modoOperacao.Completo:
                    comandoSql = string.Format(strSqlAtualizacaoLimite, "Full", codEmpresa);
                    break;
                case modoOperacao.Free4x3:
                    comandoSql = string.Format(strSqlAtualizacaoLimite, "Free", codEmpresa);
                    break;
                case modoOperacao.Demo:
                    comandoSql = string.Format(strSqlAtualizacaoLimite, "Demo", codEmpresa);
                    break;
            }

            // The situation is read before the update, so a company with no situation row returns
            // -1 without its counters being touched.
            string situacao = bdInterfaceExecuteScalar(ServidorBD.SQLServer, strConexaoDemoAz, string.Format(strSqlLimite, codEmpresa));
            if (situacao == null)
                return -1;

            if (!bdInterfaceExecuteNonQuery(ServidorBD.SQLServer, strConexaoDemoAz, comandoSql))
                return -1;

            // The situation read earlier is what is returned, not anything from the update;
            // Convert.ToInt32 throws if that text is not numeric.
            return Convert.ToInt32(situacao);
        }

        /// <summary>
        /// Concatenates the license fields in an order that depends on modo and passes the result
        /// to gerarMD5. Each modo uses a different order, so the same fields give different hashes
        /// under different modos.
        /// </summary>
        public static string hashCliente(string modo, string codCliente, string codEstabelecimento, string nomeEstabelecimento, string qtdUsuarios, string datInicio, string datFim)
        {
            string md5 = "";

            // Mode "0" puts datFim before qtdUsuarios and datInicio. Mode "1" puts the dates
            // before the count. Mode "2" places modo itself after the two dates.
            switch (modo)
            {
                case ("0"):
                    md5 = gerarMD5(codCliente + codEstabelecimento + nomeEstabelecimento + modo + datFim + qtdUsuarios + datInicio + fennotraNome + fennotraPropriedade);
                    break;
                case ("1"):
                    md5 = gerarMD5(codCliente + codEstabelecimento + nomeEstabelecimento + modo + datInicio + datFim + qtdUsuarios + fennotraNome + fennotraPropriedade);
                    break;
                case ("2"):
                    md5 = gerarMD5(codCliente + codEstabelecimento + nomeEstabelecimento + datInicio + datFim + modo + qtdUsuarios + fennotraNome + fennotraPropriedade);
                    break;
                // Any other modo shows a configuration message and leaves md5 as "", so callers
                // get an empty hash rather than an exception.
                default:
                    mensagemFennotra(msgConfiguracaoInvalida, "Fennotra", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;
            }

            return md5;
        }

        /// <summary>
        /// Server-level physical name: SQL Server gets the name in brackets, e.g. "SRV1" becomes
        /// "[SRV1]". The other products use an empty template, so they get "".
        /// </summary>
        public static string caminhoObjetoFisico(string servidor)
        {
            string fennotraSqlServerProperties = "[{0}]";
            string fennotraOracleProperties = "";
            string fennotraMySqlProperties = "";
            string fennotraPostgreProperties = "";

            // The product comes from the shared clUsoGeral.objeto, not from a parameter, so
            // caminhoObjeto must have set produtoBD before this is called.
            switch (objeto.produtoBD)
            {
                case ServidorBD.SQLServer:
                    return string.Format(fennotraSqlServerProperties, servidor);
                case ServidorBD.Oracle:
                    return string.Format(fennotraOracleProperties, servidor);
                case ServidorBD.MySql:
                    return string.Format(fennotraMySqlProperties, servidor);
                case ServidorBD.PgSql:
                    return string.Format(fennotraPostgreProperties, servidor);
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Database-level physical name: bracketed for SQL Server and bare for the others; only
        /// banco goes into the result.
        /// </summary>
        public static string caminhoObjetoFisico(string servidor, bool indPassagem, string banco)
        {
            string fennotraSqlServerProperties = "[{0}]";
            string fennotraOracleProperties = "{0}";
            string fennotraMySqlProperties = "{0}";
            string fennotraPostgreProperties = "{0}";

            switch (objeto.produtoBD)
            {
                case ServidorBD.SQLServer:
                    return string.Format(fennotraSqlServerProperties, banco);
                case ServidorBD.Oracle:
                    return string.Format(fennotraOracleProperties, banco);
                case ServidorBD.MySql:
                    return string.Format(fennotraMySqlProperties, banco);
                case ServidorBD.PgSql:
                    return string.Format(fennotraPostgreProperties, banco);
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Schema-level name. SQL Server gives "[banco].[schema]", Oracle and MySql give the
        /// database name alone, and PostgreSQL gives the schema name alone. This matches which
        /// level each product treats as the namespace.
        /// </summary>
        public static string caminhoObjetoFisico(string servidor, bool indPassagem, string banco, string schema)
        {
            string fennotraSqlServerProperties = "[{0}].[{1}]";
            string fennotraOracleProperties = "{0}";
            string fennotraMySqlProperties = "{0}";
            string fennotraPostgreProperties = "{0}";

            switch (objeto.produtoBD)
            {
                case ServidorBD.SQLServer:
                    return string.Format(fennotraSqlServerProperties, banco, schema);
                case ServidorBD.Oracle:
                    return string.Format(fennotraOracleProperties, banco);
                case ServidorBD.MySql:
                    return string.Format(fennotraMySqlProperties, banco);
                case ServidorBD.PgSql:
                    return string.Format(fennotraPostgreProperties, schema);
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Table-level name, e.g. banco "vendas", schema "dbo", tabela "pedido" gives
        /// "[vendas].[dbo].[pedido]" on SQL Server, "vendas.pedido" on Oracle or MySql and
        /// "dbo.pedido" on PostgreSQL.
        /// </summary>
        public static string caminhoObjetoFisico(string servidor, bool indPassagem, string banco, string schema, string tabela)
        {
            string fennotraSqlServerProperties = "[{0}].[{1}].[{2}]";
            string fennotraOracleProperties = "{0}.{1}";
            string fennotraMySqlProperties = "{0}.{1}";
            string fennotraPostgreProperties = "{0}.{1}";

            switch (objeto.produtoBD)
            {
                case ServidorBD.SQLServer:
                    return string.Format(fennotraSqlServerProperties, banco, schema, tabela);
                case ServidorBD.Oracle:
                    return string.Format(fennotraOracleProperties, banco, tabela);
                case ServidorBD.MySql:
                    return string.Format(fennotraMySqlProperties, banco, tabela);
                case ServidorBD.PgSql:
                    return string.Format(fennotraPostgreProperties, schema, tabela);
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Column-level name, built with the same per-product level choice as the table overload
        /// with the column added, e.g. "[vendas].[dbo].[pedido].[valor]" or "dbo.pedido.valor".
        /// </summary>
        public static string caminhoObjetoFisico(string servidor, bool indPassagem, string banco, string schema, string tabela, string coluna)
        {
            string fennotraSqlServerProperties = "[{0}].[{1}].[{2}].[{3}]";
            string fennotraOracleProperties = "{0}.{1}.{2}";
            string fennotraMySqlProperties = "{0}.{1}.{2}";
            string fennotraPostgreProperties = "{0}.{1}.{2}";

            switch (objeto.produtoBD)
            {
                case ServidorBD.SQLServer:
                    return string.Format(fennotraSqlServerProperties, banco, schema, tabela, coluna);
                case ServidorBD.Oracle:
                    return string.Format(fennotraOracleProperties, banco, tabela, coluna);
                case ServidorBD.MySql:
                    return string.Format(fennotraMySqlProperties, banco, tabela, coluna);
                case ServidorBD.PgSql:
                    return string.Format(fennotraPostgreProperties, schema, tabela, coluna);
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Turns a catalog key into a path. objeto says which catalog level chave identifies, and
        /// retorno says how deep the returned path goes. The Logico repository returns an alias
        /// path such as "SRV:Vendas.dbo.Pedido". Any other repository looks up real names, fills
        /// clUsoGeral.objeto and returns the product-specific physical name.
        /// </summary>
        public static string caminhoObjeto(ObjetoBD objeto, string chave, ObjetoBD retorno, RepositorioObjeto repositorio = RepositorioObjeto.Logico, string servidor = "")
        {
            // Clears the shared name fields so values from an earlier lookup do not survive into
            // this one; produtoBD, conexao and passagem are not cleared here.
            clUsoGeral.objeto.servidor = "";
            clUsoGeral.objeto.banco = "";
            clUsoGeral.objeto.schema = "";
            clUsoGeral.objeto.tabela = "";
            clUsoGeral.objeto.coluna = "";

            // The queries in this first group select txtAlias and feed the logical path; the group
            // built from txtNome below also returns product, connection text and indPassagem for
            // the physical path.
            string fennotraSqlServer = "Select txtAlias from fennotra.servidor where codServidor = {0} ";
            string complementoColunaFennotraSqlServer = "select SE.txtAlias Servidor, BD.txtAlias BancoDados, SC.txtAlias Esquema, TB.txtAlias Tabela, CO.txtAlias Coluna from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados inner join fennotra.TabelaBD tb on tb.codEsquemaBD = sc.codEsquemaBD inner join fennotra.ColunaTabela co on co.codTabelaBD = tb.codTabelaBD where co.codColunaTabela = {0}";
            string complementoTabelaFennotraSqlServer = "select SE.txtAlias Servidor, BD.txtAlias BancoDados, SC.txtAlias Esquema, TB.txtAlias Tabela from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados inner join fennotra.TabelaBD tb on tb.codEsquemaBD = sc.codEsquemaBD where tb.codTabelaBD = {0}";
            string complementoSchemaFennotraSqlServer = "select SE.txtAlias Servidor, BD.txtAlias BancoDados, SC.txtAlias Esquema from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados where sc.codEsquemaBD = {0}";
            string complementoBancodadosFennotraSqlServer = "select SE.txtAlias Servidor, BD.txtAlias BancoDados from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor where BD.codBancoDados = {0}";

            string nextFennotraSql = "Select txtNome from fennotra.servidor where codServidor = {0} ";
            string complementoColunaFennotraNext = "select SE.txtNome Servidor, BD.txtNome BancoDados, SC.txtNome Esquema, TB.txtNome Tabela, CO.txtNome Coluna, BD.indProdutoBD, BD.txtConexao, BD.indPassagem from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados inner join fennotra.TabelaBD tb on tb.codEsquemaBD = sc.codEsquemaBD inner join fennotra.ColunaTabela co on co.codTabelaBD = tb.codTabelaBD where co.codColunaTabela = {0}";
            string complementoTabelaFennotraNext = "select SE.txtNome Servidor, BD.txtNome BancoDados, SC.txtNome Esquema, TB.txtNome Tabela, BD.indProdutoBD, BD.txtConexao, BD.indPassagem  from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados inner join fennotra.TabelaBD tb on tb.codEsquemaBD = sc.codEsquemaBD where tb.codTabelaBD = {0}";
            string complementoSchemaFennotraNext = "select SE.txtNome Servidor, BD.txtNome BancoDados, SC.txtNome Esquema, BD.indProdutoBD, BD.txtConexao, BD.indPassagem from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados where sc.codEsquemaBD = {0}";
            string complementoBancodadosFennotraNext = "select SE.txtNome Servidor, BD.txtNome BancoDados, BD.indProdutoBD, BD.txtConexao, BD.indPassagem from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor where BD.codBancoDados = {0}";

            // Logical path templates: server, then a colon, then dot-separated levels, e.g. column
            // gives "SRV:Vendas.dbo.Pedido.Valor".
            string fennotraPathColumn = "{0}:{1}.{2}.{3}.{4}";
            string fennotraPathTable = "{0}:{1}.{2}.{3}";
            string fennotraPathSchema = "{0}:{1}.{2}";
            string fennotraPathDatabase = "{0}:{1}";
            string fennotraPathServer = "{0}:";
            string camingoReturno = "";
            string nomeServidor = "";
            string comandoSql = "";
            DataTable dadosSql = null;

            if (repositorio == RepositorioObjeto.Logico)
            {
                // A non-empty servidor is a server key whose alias replaces the server alias that
                // the join would give.
                if (servidor != "")
                {
                    comandoSql = string.Format(fennotraSqlServer, servidor);
                    nomeServidor = bdInterfaceExecuteScalar(comandoSql);
                }

                // This switches on the objeto parameter, which hides the static clUsoGeral.objeto
                // inside this method; the static one is reached only through the qualified name.
                switch (objeto) {
                case ObjetoBD.Coluna:
                    comandoSql = string.Format(complementoColunaFennotraSqlServer, chave);
                break;
                case ObjetoBD.Tabela:
                    comandoSql = string.Format(complementoTabelaFennotraSqlServer, chave);

                break;
                case ObjetoBD.Schema:
                    comandoSql = string.Format(complementoSchemaFennotraSqlServer, chave);
                break;
                case ObjetoBD.BancoDados:
                    comandoSql = string.Format(complementoBancodadosFennotraSqlServer, chave);
                break;
                default:
                    mensagemFennotra(msgNaoImplementada, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                break;
            }


                // A single row is expected; all fields below read Rows[0], so chave must match a
                // catalog row.
                dadosSql = bdInterfaceDataReader(comandoSql);

                if (dadosSql != null)
                {
                    // The server alias from the join is used only when no explicit server key was
                    // given.
                    nomeServidor = servidor == "" ? dadosSql.Rows[0]["Servidor"].ToString() : nomeServidor;

                    // retorno must be the same level as objeto or above it, since the query for
                    // objeto selects only columns up to its own level. For example, objeto Tabela
                    // with retorno Coluna finds no "Coluna" column.
                    switch (retorno)
                    {
                        case ObjetoBD.Coluna:
                            camingoReturno = string.Format(fennotraPathColumn, nomeServidor, dadosSql.Rows[0]["BancoDados"].ToString(), dadosSql.Rows[0]["Esquema"].ToString(), dadosSql.Rows[0]["Tabela"].ToString(), dadosSql.Rows[0]["Coluna"].ToString());
                            break;
                        case ObjetoBD.Tabela:
                            camingoReturno = string.Format(fennotraPathTable, nomeServidor, dadosSql.Rows[0]["BancoDados"].ToString(), dadosSql.Rows[0]["Esquema"].ToString(), dadosSql.Rows[0]["Tabela"].ToString());
                            break;
                        case ObjetoBD.Schema:
                            camingoReturno = string.Format(fennotraPathSchema, nomeServidor, dadosSql.Rows[0]["BancoDados"].ToString(), dadosSql.Rows[0]["Esquema"].ToString());
                            break;
                        case ObjetoBD.BancoDados:
                            camingoReturno = string.Format(fennotraPathDatabase, nomeServidor, dadosSql.Rows[0]["BancoDados"].ToString());
                            break;
                        case ObjetoBD.Servidor:
                            camingoReturno = string.Format(fennotraPathServer, nomeServidor);
                            break;
                        default:
                            mensagemFennotra(msgNaoImplementada, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            break;
                    }

                    return camingoReturno;
                }
            }
            else
            {
                // Physical branch: same lookup order as the logical one but on txtNome, plus
                // product, connection and indPassagem.
                if (servidor != "")
                {
                    comandoSql = string.Format(nextFennotraSql, servidor);
                    nomeServidor = bdInterfaceExecuteScalar(comandoSql);
                }

                switch (objeto) {
                case ObjetoBD.Coluna:

                    comandoSql = string.Format(complementoColunaFennotraNext, chave);
                    break;
                case ObjetoBD.Tabela:
                    comandoSql = string.Format(complementoTabelaFennotraNext, chave);
                    break;
                case ObjetoBD.Schema:
                    comandoSql = string.Format(complementoSchemaFennotraNext, chave);
                    break;
                case ObjetoBD.BancoDados:
                    comandoSql = string.Format(complementoBancodadosFennotraNext, chave);
                    break;
                default:
                    mensagemFennotra(msgNaoImplementada, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;
            }

            dadosSql = bdInterfaceDataReader(comandoSql);

            if (dadosSql != null)
            {
                // Only the text "0" means false; any other value, including an empty one, sets
                // passagem to true.
                bool passagem = dadosSql.Rows[0]["indPassagem"].ToString() == "0" ? false : true;


                // Stored on the shared object so later code can read the flag without repeating
                // the lookup.
                clUsoGeral.objeto.passagem = passagem;

                nomeServidor = servidor == "" ? dadosSql.Rows[0]["Servidor"].ToString() : nomeServidor;

                switch (retorno)
                {
                    case ObjetoBD.Coluna:
                        // produtoBD is assigned before caminhoObjetoFisico runs, because that
                        // method picks its format from this shared field.
                        clUsoGeral.objeto.produtoBD = (ServidorBD)Convert.ToInt16(dadosSql.Rows[0]["indProdutoBD"].ToString());
                        clUsoGeral.objeto.conexao = dadosSql.Rows[0]["txtConexao"].ToString();
                        clUsoGeral.objeto.banco = dadosSql.Rows[0]["BancoDados"].ToString();
                        clUsoGeral.objeto.schema = dadosSql.Rows[0]["Esquema"].ToString();
                        clUsoGeral.objeto.tabela = dadosSql.Rows[0]["Tabela"].ToString();
                        clUsoGeral.objeto.coluna = dadosSql.Rows[0]["Coluna"].ToString();
                        // The shared object keeps every name level, so after this call later code
                        // can reuse banco, schema, tabela and coluna without another query.
                        camingoReturno = caminhoObjetoFisico(nomeServidor, passagem, clUsoGeral.objeto.banco, clUsoGeral.objeto.schema, clUsoGeral.objeto.tabela, clUsoGeral.objeto.coluna);
                        break;
                    case ObjetoBD.Tabela:
                        clUsoGeral.objeto.produtoBD = (ServidorBD)Convert.ToInt16(dadosSql.Rows[0]["indProdutoBD"].ToString());
                        clUsoGeral.objeto.conexao = dadosSql.Rows[0]["txtConexao"].ToString();
                        clUsoGeral.objeto.banco = dadosSql.Rows[0]["BancoDados"].ToString();
                        clUsoGeral.objeto.schema = dadosSql.Rows[0]["Esquema"].ToString();
                        clUsoGeral.objeto.tabela = dadosSql.Rows[0]["Tabela"].ToString();
                        camingoReturno = caminhoObjetoFisico(nomeServidor, passagem, clUsoGeral.objeto.banco, clUsoGeral.objeto.schema, clUsoGeral.objeto.tabela);
                        break;
                    case ObjetoBD.Schema:
                        clUsoGeral.objeto.produtoBD = (ServidorBD)Convert.ToInt16(dadosSql.Rows[0]["indProdutoBD"].ToString());
                        clUsoGeral.objeto.conexao = dadosSql.Rows[0]["txtConexao"].ToString();
                        clUsoGeral.objeto.banco = dadosSql.Rows[0]["BancoDados"].ToString();
                        clUsoGeral.objeto.schema = dadosSql.Rows[0]["Esquema"].ToString();
                        camingoReturno = caminhoObjetoFisico(nomeServidor, passagem, clUsoGeral.objeto.banco, clUsoGeral.objeto.schema);
                        break;
                    case ObjetoBD.BancoDados:
                        clUsoGeral.objeto.produtoBD = (ServidorBD)Convert.ToInt16(dadosSql.Rows[0]["indProdutoBD"].ToString());
                        camingoReturno = caminhoObjetoFisico(nomeServidor, passagem, dadosSql.Rows[0]["BancoDados"].ToString());
                        clUsoGeral.objeto.conexao = dadosSql.Rows[0]["txtConexao"].ToString();
                        clUsoGeral.objeto.banco = dadosSql.Rows[0]["BancoDados"].ToString();
                        camingoReturno = caminhoObjetoFisico(nomeServidor, passagem, clUsoGeral.objeto.banco);
                        break;
                    // No catalog fields are copied for a server path; only the name is formatted,
                    // with whatever produtoBD the shared object holds.
                    case ObjetoBD.Servidor:
                        camingoReturno = caminhoObjetoFisico(nomeServidor);
                        break;
                    default:
                        mensagemFennotra(msgNaoImplementada, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                // The resolved server name is saved last, after the per-level fields.
                clUsoGeral.objeto.servidor = nomeServidor;

                return camingoReturno;
            }
        }

            // Reached when the lookup returns null, in which case "" is returned.
            return camingoReturno;
        }

        /// <summary>
        /// Checks a text box against naming rules and returns "" or the concatenated messages. A
        /// single quote, when not allowed, returns only msgCaractereInvalido at once. caixa.Tag
        /// must hold a boxed int maximum length, since it is cast directly.
        /// </summary>
        public static string validaPadraoNome(System.Windows.Forms.Label rotulo, System.Windows.Forms.TextBox caixa, bool obrigatorio = true, bool aceitaEspaco = false, bool aceitaAspa = false)
        {
            string msg = "";

            if (!aceitaAspa)
                if (caixa.Text.IndexOf("'") >= 0)
                    return msgCaractereInvalido;

            // An optional field left blank passes with no further checks, including the length
            // check.
            if (!obrigatorio && caixa.Text.Trim() == "")
                return msg;

            // A blank required field gets the required message. Otherwise a first character that
            // is a space gets the leading-space message, e.g. " abc".
            if (caixa.Text.Trim() == "")
                msg += rotulo.Text + " :" + msgCampoObrigatorio;
            else if (caixa.Text[0] == ' ')
                msg += rotulo.Text + ": " + msgNomeInicio;

            // Length is measured on the untrimmed text, so surrounding spaces count toward the Tag
            // limit.
            if ((int)caixa.Tag < caixa.Text.Length)
                msg += rotulo.Text + " : " + msgComprimentoMaximo;

            if (!aceitaEspaco)
            {
                // Trimming first and testing for an index above zero flags only inner spaces, e.g.
                // "ab cd", not spaces at either end.
                if (caixa.Text.Trim().IndexOf(' ') > 0)
                    msg += rotulo.Text + ": " + msgNomeEspaco;
            }

            return msg;
        }

        /// <summary>
        /// Same as the main overload with single quotes forbidden.
        /// </summary>
        public static string validaPadraoNome(System.Windows.Forms.Label rotulo, System.Windows.Forms.TextBox caixa, bool obrigatorio, bool aceitaEspaco)
        {
            return validaPadraoNome(rotulo, caixa, obrigatorio, aceitaEspaco, false);
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a SQL string literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        public static string fnAspas(string texto)
        {
            return (texto.Replace("'", "''"));
        }

        /// <summary>
        /// Counts active rows (indSituacao = 1) whose column matches the word case-insensitively,
        /// excluding the row whose key is valchave. The row being edited therefore never clashes
        /// with itself. The count is also limited to rows matching both filters, and msgExiste is
        /// returned when the count is not "0".
        /// </summary>
        public static string testeUnicidade(string nomeTabela, string nomeColuna, string palavra, string chave, string valchave, string nomeFiltro, string valFiltro, string nomeFiltro2, string valFiltro2)
        {
            // Only the word is quoted and escaped; filter and key values go in bare, so they must
            // already be valid SQL values such as numbers.
            string comandoSql = "select count(*) from fennotra.{0} where indSituacao = 1 and upper({1}) = upper('{2}') and {3} != {4} and {5} = {6} and {7} = {8} ";

            if (bdInterfaceExecuteScalar(string.Format(comandoSql, nomeTabela, nomeColuna, fnAspas(palavra.Trim()), chave, valchave, nomeFiltro, valFiltro.Trim(), nomeFiltro2, valFiltro2.Trim())) != "0")
                return msgExiste;
            else
                return "";
        }

        /// <summary>
        /// Same duplicate test, scoped through colunaTabela: the table is joined on colJoin to
        /// codColunaTabela, and the filter is applied to a colunaTabela column. A clash returns
        /// msgExisteDominio.
        /// </summary>
        public static string testeUnicidade(string nomeTabela, string nomeColuna, string palavra, string chave, string valchave, string nomeFiltro, string valFiltro, string colJoin)
        {
            string comandoSql = "select count(*) from fennotra.{0} T1,fennotra.colunaTabela T2 where T1.indSituacao = 1 and upper(T1.{1}) = upper('{2}') and T1.{3} != {4} and T2.codColunaTabela = T1.{5} and T2.{6} = {7}";

            if (bdInterfaceExecuteScalar(string.Format(comandoSql, nomeTabela, nomeColuna, fnAspas(palavra.Trim()), chave, valchave, colJoin, nomeFiltro, valFiltro.Trim())) != "0")
                return msgExisteDominio;
            else
                return "";
        }

        /// <summary>
        /// Same duplicate test with a single scoping filter.
        /// </summary>
        public static string testeUnicidade(string nomeTabela, string nomeColuna, string palavra, string chave, string valchave, string nomeFiltro, string valFiltro)
        {
            string comandoSql = "select count(*) from fennotra.{0} where indSituacao = 1 and upper({1}) = upper('{2}') and {3} != {4} and {5} = {6}";

            if (bdInterfaceExecuteScalar(string.Format(comandoSql, nomeTabela, nomeColuna, fnAspas(palavra.Trim()), chave, valchave, nomeFiltro, valFiltro.Trim())) != "0")
                return msgExiste;
            else
                return "";
        }

        /// <summary>
        /// Counts active rows of the given table that link through column, table and schema to the
        /// catalog. Their key must differ from valchave and nomeFiltro must equal the quoted
        /// valFiltro. Any match returns msgExisteEsquema.
        /// </summary>
        public static string testeUnicidade(string nomeTabela, string nomeColuna, string valchave, string nomeFiltro, string valFiltro)
        {
            string comandoSql = "Select count(*) from (select ESQ.codEsquemaBD from fennotra.EsquemaBD ESQ "
                + "INNER JOIN fennotra.TabelaBD TAB on ESQ.codEsquemaBD = TAB.codEsquemaBD "
                + "INNER JOIN fennotra.ColunaTabela COL on TAB.codTabelaBD = COL.codTabelaBD "
                + "INNER JOIN fennotra.{0} ELE on COL.codColunaTabela = ELE.{1} "
                + "AND upper(ELE.{1}) != upper({2}) and ELE.{3} = '{4}' and ELE.indSituacao = 1 ) X ";

            if (bdInterfaceExecuteScalar(string.Format(comandoSql, nomeTabela, nomeColuna, valchave.Trim(), nomeFiltro, fnAspas(valFiltro.Trim()))) != "0")
                return msgExisteEsquema;
            else
                return "";

        }

        /// <summary>
        /// Checks whether a column is already used by an active attribute of the same class.
        /// </summary>
        public static string testeUnicidade(int classeAtributo, string codAtributo, string codColuna)
        {
            string sqlUpdate = "select count(*) from fennotra.Atributo where indSituacao = 1 and codAtributo != {0} and codColunaTabela = {1} and indClasse = {2} ";
            string sqlInsert = "select count(*) from fennotra.Atributo where indSituacao = 1 and codColunaTabela = {0} and indClasse = {1} ";

            string resultado = "";
            // codAtributo "0" marks a new attribute, so no row is excluded. Otherwise the
            // attribute's own row is left out so saving an edit does not report itself.
            if (codAtributo != "0")
                resultado = bdInterfaceExecuteScalar(string.Format(sqlUpdate, codAtributo, codColuna, classeAtributo));
            else
                resultado = bdInterfaceExecuteScalar(string.Format(sqlInsert, codColuna, classeAtributo));

            if (resultado != "0")
                return msgColunaJaUsada;
            else
                return "";
        }

        /// <summary>
        /// Same column-reuse check scoped by pivot instead of class, always excluding the given
        /// attribute.
        /// </summary>
        public static string testeUnicidade(string codAtributo, string codColuna, string codPivot)
        {
            string comandoSql = "select count(*) from fennotra.Atributo where indSituacao = 1 and codAtributo != {0} and codColunaTabela = {1} and codPivot = {2} ";

            string resultado = "";

            resultado = bdInterfaceExecuteScalar(string.Format(comandoSql, codAtributo, codColuna, codPivot));

            if (resultado != "0")
                return msgColunaJaUsada;
            else
                return "";
        }

        /// <summary>
        /// Builds SQL that fills ##ElementosPesquisa with elements selected under every type-0
        /// attribute in ##ResumoSelecao, i.e. the intersection of their element sets. It returns ""
        /// when there is nothing to intersect, or when a MySql step fails.
        /// </summary>
        public static string gerarStringIntersecao()
        {
            string deleteTemp = "delete from ##Trabalho";
            string insereItem = "insert into ##trabalho (chave) values ({0}) ";
            string codItem = "Insert into ##ElementosPesquisa (codElemento) select distinct codElemento from ##ElementosSelecao where indRegistroSelecionado = 1 and codAtributo in (select chave from ##Trabalho)";
            string sql = "insert into ##ElementosPesquisa (codElemento) select my.codElemento from (select  distinct codElemento,codAtributo from ##ElementosSelecao ES join ##trabalho TR on tr.chave = es.codAtributo where ES.indRegistroSelecionado = 1 group by codElemento,codAtributo) my group by my.codElemento having count(*) = {0} ";
            string strSql = "";

            string interseccao = "Select codAtributo from ##ResumoSelecao where indTipo = 0 ";
            // Attributes come through the transactional interface, so they are read within the
            // same transaction as the temporary tables.
            DataTable dados = bdInterfaceEmTransacao.executeDataReader(interseccao);

            switch (ServidorBDFennotra)
            {
                case ServidorBD.SQLServer:

                    // With a base search active, the chain starts with the elements stored under
                    // attribute 0; that part does not filter on indRegistroSelecionado.
                    if (contexto.PesquisaBase != "0" && contexto.PesquisaBase != "")
                    {
                        strSql = "select distinct codElemento from ##ElementosSelecao where codAtributo = 0 ";
                    }

                    // Each attribute adds an INTERSECT term, e.g. attributes 5 and 7 give "Select
                    // ... codAtributo = 5 ... Intersect Select ... codAtributo = 7 ...".
                    foreach (DataRow d in dados.Rows)
                    {
                        strSql = (strSql == "" ? "" : strSql + " Intersect ") + string.Format("Select distinct codElemento from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1 ", d["codAtributo"].ToString());
                    }

                    // The prefix is added only when at least one term exists, so no attributes and
                    // no base search give "".
                    if (strSql != "")
                   {
                        strSql = "insert into ##ElementosPesquisa " + strSql;
                    }

                    return strSql;
                case ServidorBD.Oracle:

                    if (contexto.PesquisaBase != "0" && contexto.PesquisaBase != "")
                    {
                        strSql = "select distinct codElemento from ##ElementosSelecao where codAtributo = 0 ";
                    }

                    foreach (DataRow d in dados.Rows)
                    {
                        strSql = (strSql == "" ? "" : strSql + " Intersect ") + string.Format("Select distinct codElemento from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1 ", d["codAtributo"].ToString());
                    }


                    if (strSql != "")
                    {
                        strSql = "insert into ##ElementosPesquisa " + strSql;
                    }

                    return strSql;
                // This branch does not use INTERSECT. It loads the attribute keys into ##Trabalho
                // and counts them, and those inserts run immediately rather than being part of the
                // returned text.
                case ServidorBD.MySql:

                    int cont = 0;

                    // ##Trabalho is emptied first so keys from an earlier search do not count
                    // toward this one.
                    if (!bdInterfaceEmTransacao.incluir(deleteTemp))
                        return "";


                    if (contexto.PesquisaBase != "0" && contexto.PesquisaBase != "")
                    {
                        cont++;
                        strSql = codItem;


                        if (!bdInterfaceEmTransacao.incluir(string.Format(insereItem, "0")))
                            return "";
                    }

                    foreach (DataRow d in dados.Rows)
                    {
                        cont++;
                        // While only one key is present, the plain insert of distinct elements
                        // under the keys in ##Trabalho already is the answer.
                        strSql = codItem; 


                        if (!bdInterfaceEmTransacao.incluir(string.Format(insereItem, d["codAtributo"].ToString())))
                            return "";
                    }


                    // With several keys, an element qualifies when it appears under as many
                    // distinct attributes as there are keys, e.g. three keys give "having count(*)
                    // = 3".
                    if (cont > 1)
                        strSql = string.Format(sql, cont);

                    return strSql;
                case ServidorBD.PgSql:

                    if (contexto.PesquisaBase != "0" && contexto.PesquisaBase != "")
                    {
                        strSql = "select distinct codElemento from ##ElementosSelecao where codAtributo = 0 ";
                    }

                    foreach (DataRow d in dados.Rows)
                    {
                        strSql = (strSql == "" ? "" : strSql + " Intersect ") + string.Format("Select distinct codElemento from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1 ", d["codAtributo"].ToString());
                    }

                    if (strSql != "")
                    {
                        strSql = "insert into ##ElementosPesquisa " + strSql;
                    }

                    return strSql;
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }

        /// <summary>
        /// Returns a subquery text that counts the distinct elements selected for one attribute,
        /// for use inside a larger statement. It returns "" for an unknown product or a failed
        /// MySql step.
        /// </summary>
        public static string obterStringElementos(string atributo)
        {
            string deleteTemp = "delete from ##ElementosTrabalho";

            string countTemp = "insert into ##ElementosTrabalho (codElemento) select distinct codElemento from ##ElementosSelecao where codAtributo = {0} ";

            switch (ServidorBDFennotra)
            {
                case ServidorBD.SQLServer:
                    return string.Format("(select count(distinct codElemento) from ##ElementosSelecao where codAtributo = {0} ) ", atributo);
                case ServidorBD.Oracle:
                    return string.Format("(select count(distinct codElemento) from ##ElementosSelecao where codAtributo = {0} ) ", atributo);
                case ServidorBD.MySql:

                    // For MySql the distinct elements are first copied into ##ElementosTrabalho
                    // and the returned subquery counts that table. The copy happens now, so the
                    // text must be used before another call replaces the table's contents.
                    if (!bdInterfaceExecuteNonQuery(deleteTemp))
                        return "";

                    if (!bdInterfaceExecuteNonQuery(string.Format(countTemp, atributo)))
                        return "";

                    return "(select count(codElemento) from ##ElementosTrabalho) ";
                case ServidorBD.PgSql:
                    return string.Format("(select count(distinct codElemento) from ##ElementosSelecao where codAtributo = {0} ) ", atributo);
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return "";
            }
        }
    }
}
