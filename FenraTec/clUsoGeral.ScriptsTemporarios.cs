using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Principal;
using System.DirectoryServices;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.IO;
using System.Data.Odbc;
using System.Security.Permissions;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.IO;
using iText.Kernel.Font;
using iText.Layout.Element;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using iText.Kernel.Geom;
using System.Net.Sockets;
using Oracle.ManagedDataAccess.Client;
using Npgsql;
using System.Threading;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        #region "Propriedades"
        /// <summary>
        /// Static and shared by every form in the process. It holds 0 from type initialisation
        /// until other code assigns a value, and nothing in this part of the class assigns it.
        /// </summary>
        public static int codEmpresaUsuaria = 0;  //código da empresa que esta usando o Fennotra ... ou seja o cliente final

        /// <summary>
        /// Starts as an empty string. Being static, a value written here stays for the rest of the
        /// process unless code sets it back, so any code that reads it afterwards sees that same
        /// login.
        /// </summary>
        public static string loginAcessoDemo = ""; // Preenchido quando entra com usuario demo que faz com que o programa use o servidor de demonstracao

        // Cria a componente indicadora da versão corrente do executavel
        // Formato ID: XX.Vr.Rl <sendo> X = Version Ano Mes, Vr= Edição normal, Rl= Release - correção
        public static string versaoExplorador = "ID: 2.0.01B"; // acerta a informação de versão

        // Variável que indica que o explorador está liberado para execução. Após a execução da classe atualiza_Tabelas (09/05/2018)
        public static bool executavelLiberado = true;

        // Variável que indica o nome do servidor demo
        public static string servidorDemo = fnNomeServidorFennotra();
        /// <summary>
        /// Composite format template for the two Azure SQL connection strings below. {0} becomes
        /// the host prefix placed before .database.windows.net on TCP port 1433, {1} the catalog,
        /// {2} the user and {3} the password; with {1} set to masterCatalog the text reads "Initial
        /// Catalog=master". Encrypt=True with TrustServerCertificate=False makes the client
        /// validate the server certificate. Persist Security Info=False keeps the password out of
        /// the ConnectionString value once the connection is open, and the connect attempt gives up
        /// after 30 seconds.
        /// </summary>
        private static string strConexaoParteAz = "Server=tcp:{0}.database.windows.net,1433; " +
                                                  "Initial Catalog={1}; " +
                                                  "Persist Security Info=False; " +
                                                  "User ID={2}; " +
                                                  "Password={3}; " +
                                                  "MultipleActiveResultSets=False; " +
                                                  "Encrypt=True; " +
                                                  "TrustServerCertificate=False; " +
                                                  "Connection Timeout=30;";
        /// <summary>
        /// User name written into both strConexaoDemoAz (when the config file gives no override)
        /// and strConexaoMasterAz, so both strings connect with the same login.
        /// </summary>
        private static string loginDemoAz = "demo_admin";
        /// <summary>
        /// Password paired with loginDemoAz in both strings. It is pasted into the template without
        /// quoting, so a value containing a semicolon would end the Password key early and the rest
        /// would be read as further keys.
        /// </summary>
        private static string passDemoAz = "<PASSWORD>";
        /// <summary>
        /// Catalog used only by strConexaoDemoAz, and only when the appSetting is absent;
        /// strConexaoMasterAz takes masterCatalog instead.
        /// </summary>
        private static string catalogDemoAz = "FennotraDemo";
        /// <summary>
        /// Catalog for strConexaoMasterAz. On SQL Server and Azure SQL, master is the server's
        /// system database, so a connection opened with that string does not land in the demo
        /// catalog.
        /// </summary>
        private static string masterCatalog = "master";
        /// <summary>
        /// Fills {0} of the template. Static field initialisers within one file run in textual
        /// order, so this field and the ones above must stay declared before strConexaoDemoAz and
        /// strConexaoMasterAz. If they moved below, they would still be null when string.Format
        /// runs and would format as empty text, giving an empty host, catalog, user and password.
        /// If strConexaoParteAz itself moved below, string.Format would receive a null format and
        /// the type initialiser would throw.
        /// </summary>
        private static string servidorAz = "servidor-exemplo";
        /// <summary>
        /// Built once, when the class is initialised. Changing servidorAz, catalogDemoAz,
        /// loginDemoAz or passDemoAz later at run time does not change this string. The appSetting
        /// "strConexaoDemoAz" of the .config file, when present, replaces the whole string.
        /// </summary>
        public static string strConexaoDemoAz = System.Configuration.ConfigurationManager.AppSettings["strConexaoDemoAz"] ?? string.Format(strConexaoParteAz, servidorAz, catalogDemoAz, loginDemoAz, passDemoAz);

        /// <summary>
        /// Unlike strConexaoDemoAz, this string has no appSetting override: it is always built from
        /// the template, with masterCatalog as the catalog and the same server, login and password.
        /// A config file that points strConexaoDemoAz at another server therefore leaves this
        /// string on servidorAz. It too is computed only once, during type initialisation.
        /// </summary>
        public static string strConexaoMasterAz = string.Format(strConexaoParteAz, servidorAz, masterCatalog, loginDemoAz, passDemoAz);
        #endregion "Propriedades"

        #region "Variaveis e constantes Publicas"
        // variavel interna que delimita se podemos cancelar a operacao
        public static bool usrCancel = true;
        // <-- Controles de variaveis de tela - Inicio -->

        public static int fatorGrid = 60;

        // <-- Controles de variaveis de tela - Fim -->

        // <-- Operadores Protegidos - Inicio -->
        public static string[] operadores = { "N/A", ">", ">=", "<", "<=" };
        /// <summary>
        /// Parallel to operadores: both arrays hold "N/A" at index 0, and here indices 1 and 2 hold
        /// the two range relations. The operador1 and operador2 columns of the ResumoSelecao texts
        /// are varchar(5), wide enough for any entry of operadores. The fields are arrays, so any
        /// code can overwrite an element in place, and every reader then sees the change.
        /// </summary>
        public static string[] relacaoOperador = { "N/A", "No Intervalo", "Fora do intervalo" };
        // <-- Operadores Protegidos - Fim -->
        private static string tabelaSchema = "";

        // Definição da pasta 

        public static string pastaArquivosTempFennotra = System.IO.Path.GetTempPath();


        //Definição das variaveis de ambiente para o Identity
        public static bool identityLiberado = false;

        /// <summary>
        /// Private, and assigned from ServidorBDFennotra when the type initialises. C# leaves the
        /// order of static initialisers across the parts of a partial class unspecified, so this
        /// line cannot rely on a static field initialised in another part having been set already.
        /// </summary>
        private static ServidorBD servidorBDcorrente = ServidorBDFennotra;

        //SQL Querys utilizadas; 

        //[1] Tabelas temporárias
        /* Basica tem */
        public static string qryCriarResumoSelecao = "create table ##ResumoSelecao( " +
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
            "txtServidor varchar(100), " +
            "codProdutoBD tinyint null " +
            ") ";

        /* Basica tem */
        public static string qryCriarResumoAjuste = "create table ##ResumoAjuste( " +
            "indTipo tinyint, " +
            "codAtributo int, " +
            "codigo varchar(100) null, " +
            "qtdRegistrosSelecionados int not null, " +
            "qtdElementosSelecionados int not null" +
            ") ";

        /* Basica tem */
        public static string qryCriarElementosSelecao = "create table ##ElementosSelecao (" +
            "codAtributo int, " +
            "indRegistroSelecionado tinyint, " +
            "qtdRegistros int not null, " +
            "codigo varchar(100) null, " +
            "valor numeric (19,2) null, " +
            "codElemento varchar(255) not null" +
            ") ";


        // Alterada para 255 para acomodar Unicode dentro do layout de grid. 
        /* Basica tem */
        public static string qryCriarElementosPesquisa = "create table ##ElementosPesquisa (" +
            "codElemento varchar(255) not null" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoAnalisado = "create table ##CodigoAnalisado (" +
            "codigo varchar(100), " +
            "descricao varchar(256) null, " +
            "chave varchar(100) null, " +
            "txtSQL varchar(4000) null " +
            " ) ";

        /* Basico tem */
        public static string qryCriarCodigoSelecionado = "create table ##CodigoSelecionado (" +
            "codigo int, " +
            "descricao varchar(256) null" +
            ") ";

        /* Basico tem */
        public static string qryCriarTrabalho = "create table ##Trabalho (" +
            "chave int) ";

        //Alambrado
        public static string qryCriarExtratoCadastro = "create table ##ExtratoCadastro (" +
            "codElemento varchar(256), " +
            "nomeElemento varchar(4000)" +
            ") ";

        //Alambrado
        public static string qryCriarExtratoPesquisa = "create table ##ExtratoPesquisa (" +
            "indPosicao int, " +
            "codElemento varchar(256), " +
            "codAtributo varchar(100), " +
            "codLinha varchar(100), " +
            "codColuna varchar(100),  " +
            "valor numeric (19,2), " +
            "indNivel tinyint, " +
            "indSelecionado varchar(1) " +
            ") ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoCod = "create index ##ElementosSelecaoCodTmp on ##ElementosSelecao(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoEle = "create index ##ElementosSelecaoEleTmp on ##ElementosSelecao(codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoEleAtb = "create index ##ElementosSelecaoEleAtbTmp on ##ElementosSelecao(codAtributo,codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoValor = "create index ##ElementosSelecaoValor on ##ElementosSelecao(valor) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoSelecionado = "create index ##CodigoSelecionado on ##CodigoSelecionado(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoCodigo = "create index ##CodigoAnalisadoCodTmp on ##CodigoAnalisado(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoChave = "create index ##CodigAnalisadoChaTmp on ##CodigoAnalisado(chave) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoSelecionadoCodigo = "create index ##CodigoSelecionadoCodTmp on ##CodigoSelecionado(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexElementosPesquisa = "create index ##CodigoResumoTmp on ##ElementosPesquisa(codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexResumoSelecao = "create index ##CodigoResumoTmp on ##ResumoSelecao(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexAtrResumoSelecao = "create index ##CodigoResumoTmpAtr on ##ResumoSelecao(codAtributo,codigo,indTipo) ";

        //Basico tem 
        public static string qryCriarIndexResumoAjuste = "create index ##ResumoAjuste on ##ResumoAjuste(codigo) ";

        //Basico tem 
        public static string qryCriarIndexAtrResumoAjuste = "create index ##CodigoResumoAjusteTmpAtr on ##Resumoajuste(codAtributo,codigo,indTipo) ";

        //Basico tem
        public static string qryCriarIndexTrabalho = "create index ##Trabalho on ##trabalho(chave) ";

        //Alambrado
        public static string qryCriarIndexExtratoCadastro = "create index ##ExtratoCadastro on ##ExtratoCadastro(codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaEle = "create index ##ExtratoPesquisaEle on ##ExtratoPesquisa(indNivel,codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaAtr = "create index ##ExtratoPesquisaAtr on ##ExtratoPesquisa(indNivel,codAtributo) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaLin = "create index ##ExtratoPesquisaLin on ##ExtratoPesquisa(indNivel,codLinha) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaCol = "create index ##ExtratoPesquisaCol on ##ExtratoPesquisa(indNivel,codColuna) ";



        //MySql

        //[1] Tabelas temporárias
        /* Basica tem */
        public static string qryCriarResumoSelecaoMy = "create temporary table ##ResumoSelecao( " +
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

        /* Basica tem */
        public static string qryCriarResumoAjusteMy = "create temporary table ##ResumoAjuste( " +
            "indTipo tinyint, " +
            "codAtributo int, " +
            "codigo varchar(100) null, " +
            "qtdRegistrosSelecionados int not null, " +
            "qtdElementosSelecionados int not null" +
            ") ";

        /* Basica tem */
        public static string qryCriarElementosSelecaoMy = "create temporary table ##ElementosSelecao (" +
            "codAtributo int, " +
            "indRegistroSelecionado tinyint, " +
            "qtdRegistros int not null, " +
            "codigo varchar(100) null, " +
            "valor numeric (19,2) null, " +
            "codElemento varchar(255) not null" +
            ") ";

        // Alterada para 255 para acomodar Unicode dentro do layout de grid. 
        /* Basica tem */
        public static string qryCriarElementosPesquisaMy = "create temporary table ##ElementosPesquisa (" +
            "codElemento varchar(255) not null" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoAnalisadoMy = "create temporary table ##CodigoAnalisado (" +
            "codigo varchar(100), " +
            "descricao varchar(256) null, " +
            "chave varchar(100) null, " +
            "txtSQL varchar(4000) null " +
            ") ";

        /// <summary>
        /// Same columns as ##CodigoAnalisado under another name.
        /// qryCriarIndexCodigoAnalisadoCodigoMy2 indexes it on codigo, and no chave index is
        /// defined for it. MySQL cannot open one TEMPORARY table more than once in the same query,
        /// so a query that needs two independent sets of these rows has to use separately named
        /// tables like this one and ##CodigoAnalisado3.
        /// </summary>
        public static string qryCriarCodigoAnalisadoMy2 = "create temporary table ##CodigoAnalisado2 (" +
            "codigo varchar(100), " +
            "descricao varchar(256) null, " +
            "chave varchar(100) null, " +
            "txtSQL varchar(4000) null " +
            ") ";

        /// <summary>
        /// Third copy with the same columns, indexed on codigo by
        /// qryCriarIndexCodigoAnalisadoCodigoMy3. A MySQL TEMPORARY table exists only on the
        /// connection that created it and is dropped when that connection closes, so the create,
        /// index, fill and read statements must all run on the same open connection.
        /// </summary>
        public static string qryCriarCodigoAnalisadoMy3 = "create temporary table ##CodigoAnalisado3 (" +
            "codigo varchar(100), " +
            "descricao varchar(256) null, " +
            "chave varchar(100) null, " +
            "txtSQL varchar(4000) null " +
            ") ";

        /// <summary>
        /// Single int column chave. qryCriarIndexTrabalhoMy later indexes it under the index name
        /// ##Trabalho, which MySQL accepts because index names are scoped to their table; the
        /// PostgreSQL set uses ##TrabalhoTmp instead.
        /// </summary>
        public static string qryCriarTrabalhoMy = "create temporary table ##Trabalho (" +
            "chave int) ";

        //Alambrado
        public static string qryCriarExtratoCadastroMy = "create temporary table ##ExtratoCadastro (" +
            "codElemento varchar(256), " +
            "nomeElemento varchar(4000)" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoSelecionadoMy = "create temporary table ##CodigoSelecionado (" +
            "codigo int, " +
            "descricao varchar(256) null" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoSelecionadoMy2 = "create temporary table ##CodigoSelecionado2 (" +
            "codigo int, " +
            "descricao varchar(256) null" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoSelecionadoMy3 = "create temporary table ##CodigoSelecionado3 (" +
            "codigo int, " +
            "descricao varchar(256) null" +
            ") ";

        //Alambrado
        public static string qryCriarExtratoPesquisaMy = "create temporary table ##ExtratoPesquisa (" +
            "indPosicao int, " +
            "codElemento varchar(256), " +
            "codAtributo varchar(100), " +
            "codLinha varchar(100), " +
            "codColuna varchar(100),  " +
            "valor numeric (19,2), " +
            "indNivel smallint, " +
            "indSelecionado varchar(1) " +
            ") ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoCodMy = "create index ##ElementosSelecaoCodTmp on ##ElementosSelecao(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoEleMy = "create index ##ElementosSelecaoEleTmp on ##ElementosSelecao(codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoEleAtbMy = "create index ##ElementosSelecaoEleAtbTmp on ##ElementosSelecao(codAtributo,codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoValorMy = "create index ##ElementosSelecaoValor on ##ElementosSelecao(valor) ";

        /* Basico tem */
        public static string qryCriarIndexElementosPesquisaMy = "create index ##ElementosPesquisaTmp on ##ElementosPesquisa(codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoCodigoMy = "create index ##CodigoAnalisadoCodTmp on ##CodigoAnalisado(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoChaveMy = "create index ##CodigoAnalisadoChaTmp on ##CodigoAnalisado(chave) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoCodigoMy2 = "create index ##CodigoAnalisadoCodTmp2 on ##CodigoAnalisado2(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoCodigoMy3 = "create index ##CodigoAnalisadoCodTmp3 on ##CodigoAnalisado3(codigo) ";

        /// <summary>
        /// Must run after qryCriarResumoSelecaoMy. It adds the single-column index on codigo, while
        /// qryCriarIndexAtrResumoSelecaoMy adds the composite one on (codAtributo, codigo,
        /// indTipo); a composite index led by codAtributo does not serve lookups on codigo alone,
        /// which this one covers. Its name matches the SQL Server index, which is allowed because
        /// MySQL scopes index names to their table.
        /// </summary>
        public static string qryCriarIndexResumoSelecaoMy = "create index ##CodigoResumoTmp on ##ResumoSelecao(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexAtrResumoSelecaoMy = "create index ##CodigoResumoTmpAtr on ##ResumoSelecao(codAtributo,codigo,indTipo) ";

        //Basico tem 
        public static string qryCriarIndexResumoAjusteMy = "create index ##ResumoAjuste on ##ResumoAjuste(codigo) ";

        //Basico tem 
        public static string qryCriarIndexAtrResumoAjusteMy = "create index ##CodigoResumoAjusteTmpAtr on ##Resumoajuste(codAtributo,codigo,indTipo) ";

        //Basico tem
        public static string qryCriarIndexTrabalhoMy = "create index ##Trabalho on ##Trabalho(chave) ";

        //Alambrado
        public static string qryCriarElementosTrabalhoMy = "create temporary table ##ElementosTrabalho (codElemento varchar(256),codigo varchar(256) null, qtdRegistrosSelecionados int null, codAtributo int null) ";

        //Alambrado
        public static string qryCriarIndexElementosTrabalhoCodMy = "create index ##ElementosTrabalhoCod on ##ElementosTrabalho(codigo) ";

        //Alambrado
        public static string qryCriarIndexElementosTrabalhoEleMy = "create index ##ElementosTrabalhoEle on ##ElementosTrabalho(codElemento) ";

        //Alambrado
        public static string qryCriarIndexElementosTrabalhoEleAtrMy = "create index ##ElementosTrabalhoEleATr on ##ElementosTrabalho(codAtributo,codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoCadastroMy = "create index ##ExtratoCadastroEle on ##ExtratoCadastro(codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaEleMy = "create index ##ExtratoPesquisaEle on ##ExtratoPesquisa(indNivel,codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaAtrMy = "create index ##ExtratoPesquisaAtr on ##ExtratoPesquisa(indNivel,codAtributo) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaLinMy = "create index ##ExtratoPesquisaLin on ##ExtratoPesquisa(indNivel,codLinha) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaColMy = "create index ##ExtratoPesquisaCol on ##ExtratoPesquisa(indNivel,codColuna) ";

        // PGSQL
        //[1] Tabelas temporárias
        /* Basica tem */
        public static string qryCriarResumoSelecaoPgSql = "create temp table ##ResumoSelecao( " +
            "indTipo int, " +
            "codAtributo int, " +
            "indGrupoSelecionado int, " +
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
            "operadorRelacao int null, " +
            "txtSql varchar(4000), " +
            "txtStringConexao varchar(255) null, " +
            "txtServidor varchar(100), " +
            "codProdutoBD int null " +
            ") ";

        /* Basica tem */
        public static string qryCriarResumoAjustePgSql = "create temp table ##ResumoAjuste( " +
            "indTipo int, " +
            "codAtributo int, " +
            "codigo varchar(100) null, " +
            "qtdRegistrosSelecionados int not null, " +
            "qtdElementosSelecionados int not null" +
            ") ";

        /* Basica tem */
        public static string qryCriarElementosSelecaoPgSql = "create temp table ##ElementosSelecao (" +
            "codAtributo int, " +
            "indRegistroSelecionado int, " +
            "qtdRegistros int not null, " +
            "codigo varchar(100) null, " +
            "valor numeric (19,2) null, " +
            "codElemento varchar(255) not null" +
            ") ";

        // Alterada para 255 para acomodar Unicode dentro do layout de grid. 
        /* Basica tem */
        public static string qryCriarElementosPesquisaPgSql = "create temp table ##ElementosPesquisa (" +
            "codElemento varchar(255) not null" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoSelecionadoPgSql = "create temp table ##CodigoSelecionado (" +
            "codigo int, " +
            "descricao varchar(256) null" +
            ") ";

        /* Basico tem */
        public static string qryCriarCodigoAnalisadoPgSql = "create temp table ##CodigoAnalisado (" +
            "codigo varchar(100), " +
            "descricao varchar(256) null, " +
            "chave varchar(100) null, " +
            "txtSQL varchar(4000) null " +
            ") ";

        /// <summary>
        /// Single int column chave, as in the other dialects. PostgreSQL keeps tables and indexes
        /// in one namespace per schema, so an index cannot share its table's name there. Its index,
        /// qryCriarIndexTrabalhoPgSql, is therefore named ##TrabalhoTmp, where the SQL Server and
        /// MySQL texts reuse ##Trabalho. Across the PgSQL set, no index name equals another index
        /// or table name, ##ResumoAjusteTmp included.
        /// </summary>
        public static string qryCriarTrabalhoPgSql = "create temp table ##Trabalho (" +
            "chave int) ";

        //Alambrado
        public static string qryCriarExtratoCadastroPgSql = "create temp table ##ExtratoCadastro (" +
            "codElemento varchar(256), " +
            "nomeElemento varchar(4000)" +
            ") ";

        //Alambrado
        public static string qryCriarExtratoPesquisaPgSql = "create temp table ##ExtratoPesquisa (" +
            "indPosicao int, " +
            "codElemento varchar(256), " +
            "codAtributo varchar(100), " +
            "codLinha varchar(100), " +
            "codColuna varchar(100),  " +
            "valor numeric (19,2), " +
            "indNivel smallint, " +
            "indSelecionado varchar(1) " +
            ") ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoCodPgSql = "create index ##ElementosSelecaoCodTmp on ##ElementosSelecao(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoElePgSql = "create index ##ElementosSelecaoEleTmp on ##ElementosSelecao(codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoEleAtbPgSql = "create index ##ElementosSelecaoEleAtbTmp on ##ElementosSelecao(codAtributo,codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexElementosSelecaoValorPgSql = "create index ##ElementosSelecaoValor on ##ElementosSelecao(valor) ";

        /* Basico tem */
        public static string qryCriarIndexElementosPesquisaPgSql = "create index ##ElementosPesquisaTmp on ##ElementosPesquisa(codElemento) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoCodigoPgSql = "create index ##CodigoAnalisadoCodTmp on ##CodigoAnalisado(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexCodigoAnalisadoChavePgSql = "create index ##CodigoAnalisadoChaTmp on ##CodigoAnalisado(chave) ";

        /* Basico tem */
        public static string qryCriarIndexResumoSelecaoPgSql = "create index ##CodigoResumoTmp on ##ResumoSelecao(codigo) ";

        /* Basico tem */
        public static string qryCriarIndexAtrResumoSelecaoPgSql = "create index ##CodigoResumoTmpAtr on ##ResumoSelecao(codAtributo,codigo,indTipo) ";

        //Basico tem 
        public static string qryCriarIndexResumoAjustePgSql = "create index ##ResumoAjusteTmp on ##ResumoAjuste(codigo) ";

        //Basico tem 
        public static string qryCriarIndexAtrResumoAjustePgSql = "create index ##CodigoResumoAjusteTmpAtr on ##Resumoajuste(codAtributo,codigo,indTipo) ";

        //Basico tem
        public static string qryCriarIndexTrabalhoPgSql = "create index ##TrabalhoTmp on ##trabalho(chave) ";

        //Alambrado
        public static string qryCriarIndexExtratoCadastroPgSql = "create index ##ExtratoCadastroEle on ##ExtratoCadastro(codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaElePgSql = "create index ##ExtratoPesquisaEle on ##ExtratoPesquisa(indNivel,codElemento) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaAtrPgSql = "create index ##ExtratoPesquisaAtr on ##ExtratoPesquisa(indNivel,codAtributo) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaLinPgSql = "create index ##ExtratoPesquisaLin on ##ExtratoPesquisa(indNivel,codLinha) ";

        //Alambrado
        public static string qryCriarIndexExtratoPesquisaColPgSql = "create index ##ExtratoPesquisaCol on ##ExtratoPesquisa(indNivel,codColuna) ";

        /// <summary>
        /// Process-wide holder of authorisation values: one string per form, plus a level for item
        /// groups. Each property is a static auto-property that starts as null, so code reading one
        /// before it is assigned gets null, and a value set while one form is open is seen by all
        /// others for the rest of the process.
        /// </summary>
        public static class Autoriza
        {
            /// <summary>
            /// Each of the seven frm properties holds one form's value. This class neither defines
            /// what the strings contain nor checks them, so their format is fixed by whatever code
            /// assigns them.
            /// </summary>
            public static string frmAcesso { get; set; }
            public static string frmAmbiente { get; set; }
            public static string frmAuditoria { get; set; }
            public static string frmConfiguracao { get; set; }
            public static string frmExtracao { get; set; }
            public static string frmSelecao { get; set; }
            public static string frmRelatorios { get; set; }

            /// <summary>
            /// Kept apart from the per-form entries. Like them, it is plain text with no validation
            /// here, and it stays null until assigned.
            /// </summary>
            public static string nivelAutorizacaoGrupoItens { get; set; }
        }  //  fim de classe interna

        //Início - Código novo para inclusão de novos datatypes do Oracle
        public static List<TiposDadosValidos> tiposORAAceitosFennotra = new List<TiposDadosValidos>()
        {
            new TiposDadosValidos("CHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("VARCHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("VARCHAR2", TipoColuna.Caracteres),
            new TiposDadosValidos("NCHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("NVARCHAR2", TipoColuna.Caracteres),
            new TiposDadosValidos("NUMBER", TipoColuna.Numérico),
            new TiposDadosValidos("BINARY_FLOAT", TipoColuna.Numérico),
            new TiposDadosValidos("BINARY_DOUBLE", TipoColuna.Numérico),
            new TiposDadosValidos("DATE", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(0)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(1)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(2)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(3)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(4)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(5)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(6)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(7)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(8)", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP(9)", TipoColuna.Date)
        };
        //Início - Código novo para inclusão de novos datatypes do SQL Server
        public static List<TiposDadosValidos> tiposSQLAceitosFennotra = new List<TiposDadosValidos>()
        {
            new TiposDadosValidos("CHAR", TipoColuna.Caracteres), // CASE SENSITIVE
            new TiposDadosValidos("VARCHAR", TipoColuna.Caracteres), // CASE SENSITIVE
            new TiposDadosValidos("TEXT", TipoColuna.Caracteres), // CASE SENSITIVE
            new TiposDadosValidos("NCHAR", TipoColuna.Caracteres), // CASE SENSITIVE
            new TiposDadosValidos("NVARCHAR", TipoColuna.Caracteres), // CASE SENSITIVE
            new TiposDadosValidos("NTEXT", TipoColuna.Caracteres), // CASE SENSITIVE
            new TiposDadosValidos("BIT", TipoColuna.Numérico),
            new TiposDadosValidos("TINYINT", TipoColuna.Numérico),
            new TiposDadosValidos("SMALLINT", TipoColuna.Numérico),
            new TiposDadosValidos("INT", TipoColuna.Numérico),
            new TiposDadosValidos("BIGINT", TipoColuna.Numérico),
            new TiposDadosValidos("DECIMAL", TipoColuna.Numérico),
            new TiposDadosValidos("DEC", TipoColuna.Numérico),
            new TiposDadosValidos("NUMERIC", TipoColuna.Numérico),
            new TiposDadosValidos("FLOAT", TipoColuna.Numérico),
            new TiposDadosValidos("REAL", TipoColuna.Numérico),
            new TiposDadosValidos("SMALLMONEY", TipoColuna.Numérico),
            new TiposDadosValidos("MONEY", TipoColuna.Numérico),
            new TiposDadosValidos("DATE", TipoColuna.Date),
            new TiposDadosValidos("DATETIME", TipoColuna.Date),
            new TiposDadosValidos("DATETIME2", TipoColuna.Date),
            new TiposDadosValidos("SMALLDATETIME", TipoColuna.Date),
            new TiposDadosValidos("TIME", TipoColuna.Date),
            new TiposDadosValidos("DATETIMEOFFSET", TipoColuna.Date)
        };
        //Início - Código novo para inclusão de novos datatypes do MySQL
        public static List<TiposDadosValidos> tiposMySqlAceitosFennotra = new List<TiposDadosValidos>()
        {
            new TiposDadosValidos("CHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("VARCHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("NCHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("NVARCHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("TEXT", TipoColuna.Caracteres),
            new TiposDadosValidos("TINYTEXT", TipoColuna.Caracteres),
            new TiposDadosValidos("MEDIUMTEXT", TipoColuna.Caracteres),
            new TiposDadosValidos("BIT", TipoColuna.Numérico),
            new TiposDadosValidos("TINYINT", TipoColuna.Numérico),
            new TiposDadosValidos("SMALLINT", TipoColuna.Numérico),
            new TiposDadosValidos("MEDIUMINT", TipoColuna.Numérico),
            new TiposDadosValidos("INT", TipoColuna.Numérico),
            new TiposDadosValidos("BIGINT", TipoColuna.Numérico),
            new TiposDadosValidos("DECIMAL", TipoColuna.Numérico),
            new TiposDadosValidos("FLOAT", TipoColuna.Numérico),
            new TiposDadosValidos("DOUBLE", TipoColuna.Numérico),
            new TiposDadosValidos("YEAR", TipoColuna.Numérico),
            new TiposDadosValidos("DATE", TipoColuna.Date),
            new TiposDadosValidos("DATETIME", TipoColuna.Date),
            new TiposDadosValidos("TIME", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP", TipoColuna.Date)
        };
        //Início - Código novo para inclusão de novos datatypes do PgSQL
        public static List<TiposDadosValidos> tiposPgSqlAceitosFennotra = new List<TiposDadosValidos>()
        {
            new TiposDadosValidos("BOOLEAN", TipoColuna.Numérico),
            new TiposDadosValidos("CHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("CHARACTER", TipoColuna.Caracteres),
            new TiposDadosValidos("CHARACTER VARYING", TipoColuna.Caracteres),
            new TiposDadosValidos("VARCHAR", TipoColuna.Caracteres),
            new TiposDadosValidos("TEXT", TipoColuna.Caracteres),
            new TiposDadosValidos("BIT", TipoColuna.Numérico),

            new TiposDadosValidos("SMALLINT", TipoColuna.Numérico),
            new TiposDadosValidos("INTEGER", TipoColuna.Numérico),
            new TiposDadosValidos("NUMERIC", TipoColuna.Numérico),
            new TiposDadosValidos("INT", TipoColuna.Numérico),
            new TiposDadosValidos("INT2", TipoColuna.Numérico),
            new TiposDadosValidos("INT4", TipoColuna.Numérico),
            new TiposDadosValidos("INT8", TipoColuna.Numérico),
            new TiposDadosValidos("BIGSERIAL", TipoColuna.Numérico),
            new TiposDadosValidos("SMALLSERIAL", TipoColuna.Numérico),
            new TiposDadosValidos("SERIAL", TipoColuna.Numérico),
            new TiposDadosValidos("SERIAL2", TipoColuna.Numérico),
            new TiposDadosValidos("SERIAL4", TipoColuna.Numérico),
            new TiposDadosValidos("SERIAL8", TipoColuna.Numérico),
            new TiposDadosValidos("BIGINT", TipoColuna.Numérico),
            new TiposDadosValidos("NUMERIC", TipoColuna.Numérico),
            new TiposDadosValidos("DECIMAL", TipoColuna.Numérico),
            new TiposDadosValidos("MONEY", TipoColuna.Numérico),
            new TiposDadosValidos("DOUBLE PRECISION", TipoColuna.Numérico),
            new TiposDadosValidos("FLOAT", TipoColuna.Numérico),
            new TiposDadosValidos("REAL", TipoColuna.Numérico),
            new TiposDadosValidos("FLOAT4", TipoColuna.Numérico),
            new TiposDadosValidos("FLOAT8", TipoColuna.Numérico),
            new TiposDadosValidos("DATE", TipoColuna.Date),
            new TiposDadosValidos("TIME", TipoColuna.Date),
            new TiposDadosValidos("TIMEZ", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMPZ", TipoColuna.Date),
            new TiposDadosValidos("TIME WITH TIME ZONE", TipoColuna.Date),
            new TiposDadosValidos("TIME WITHOUT TIME ZONE", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP WITH TIME ZONE", TipoColuna.Date),
            new TiposDadosValidos("TIMESTAMP WITHOUT TIME ZONE", TipoColuna.Date)
        };

        #endregion "Variaveis e constantes Publicas"
    } // Fim de classe
} // Fim de modulo
