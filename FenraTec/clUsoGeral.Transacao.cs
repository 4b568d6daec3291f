/*
 * Declares the shared enumerations and small data types of clUsoGeral, and bdInterfaceEmTransacao,
 * which runs SQL inside one explicit transaction on whichever of SQL Server, Oracle, MySQL or
 * PostgreSQL ServidorBDFennotra selects. A caller first calls iniciar, which reuses or opens that
 * provider's connection, begins a transaction and binds it to one static command. incluir,
 * executeNonQuery, executeScalar and executeDataReader then pass their text through bdTempNames
 * and run it on that same command. Finally concluir commits, or cancelar rolls back, and the
 * transaction is detached from the command. On a provider exception the execute methods roll back
 * through cancelar (incluir always, the others only while a transaction is still attached), show
 * msgErroBD and return false or null. Other exceptions are never rolled back, and only incluir and
 * executeScalar report them.
 */
#region "Using's"

using System;

using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;  // StreamWriter
using System.IO.Ports;
using Microsoft.Win32;

using iText.Kernel.Pdf; // PdfWriter
using iText.Kernel.Geom; // PageSize
using iText.Layout;  // Document
using iText.Layout.Element;
using iText.Layout.Properties;

using Oracle.ManagedDataAccess.Client;
using MySql.Data.MySqlClient;
using Npgsql;
using System.DirectoryServices;
using System.Security.Principal;

#endregion

namespace FenraTec
{
    /// <summary>
    /// Classe com métodos de uso geral.
    /// </summary>
    public static partial class clUsoGeral
    {

        #region "Variáveis"

        /// <summary>
        /// Numbering starts at 1, so a default (zero) value matches no provider and falls into the
        /// default branch of every switch below. DB2_400 (IBM DB2 for i) is only named by the
        /// schema rule of fmSchema; no connection code handles it.
        /// </summary>
        public enum ServidorBD { SQLServer = 1, Oracle = 2, MySql = 3, PgSql = 4, DB2_400 = 5 };

        /// <summary>
        /// Its first member is 0, so default(IndicadorHiperTema) is SubTema; the same holds for
        /// every enum here whose first member is 0, such as Vigencia.Nao or tipoUsuario.Comum.
        /// </summary>
        public enum IndicadorHiperTema { SubTema = 0, Tema = 1, SuperTema = 2 };

        public enum Visbilidade { AssumeAcervo = 0, Usuario = 1, MesmaUnidadeAcervo = 2, MesmoAcervo = 3 };
              
        public enum IndicadorAlteracaoSenha { Suporte = 0, Usuario = 1 };

        public enum Vigencia { Nao = 0, Sim = 1 };

        public enum tipoUsuario { Comum = 0, Super = 1 };

        /// <summary>
        /// NA is 1 here, not 0, so an unset Cardinalidade field (integer 0) is not NA and matches
        /// no member; compare Operadores below, where NA is 0 and is therefore the default.
        /// </summary>
        public enum Cardinalidade { NA = 1, Um = 2, N = 3 };

        public enum ObjetoFennotra { Elemento = 1, Dimensão = 2, Tema = 3 };

        public enum CadastroBase { Nao = 0, Sim = 1 };

        public enum Recursos { Padrao = 0, CadastroBase = 1, TodosTemas = 2 };
                
        /// <summary>
        /// Members are numbered 1 to 7 in declaration order; casting an integer outside that range
        /// still compiles and yields an unnamed value rather than an error.
        /// </summary>
        public enum ObjetoBD { Servidor = 1, BancoDados = 2, Schema = 3, Tabela = 4, Coluna = 5, Sinonimo = 6, ColSinonimo = 7 };

        public enum RepositorioObjeto { Logico = 1, Fisico = 2 };

        public enum ControleSelecao { Nova = 0, Corrente = 1, Anterior = 2 };

        /// <summary>
        /// Members run from 0 to 8 and share names with enums in this file, except that
        /// Visibilidade is spelled differently from the Visbilidade enum.
        /// </summary>
        public enum TipoConstante { Vigencia = 0, TipoColuna = 1, TipoAtributo = 2, Visibilidade = 3, ObjetoFennotra = 4, Cardinalidade = 5, CadastroBase = 6, Recursos = 7, NivelAutorizacao = 8 };

        /// <summary>
        /// Starts at 1, so 0 is not a named level; because the values rise from SemAcesso to
        /// AcessoTotal, a numeric test such as &gt;= Consulta matches both Consulta (2) and
        /// AcessoTotal (3).
        /// </summary>
        public enum NivelAutorizacao { SemAcesso = 1, Consulta = 2, AcessoTotal = 3 }

        /// <summary>
        /// Both this enum and RelacaoOperadores reserve 0 for NA, so an uninitialised value reads
        /// as NA rather than as an operator or a relation.
        /// </summary>
        public enum Operadores { NA = 0, Maior = 1, MaiorIgual = 2, Menor = 3, MenorIgual = 4 }
        public enum RelacaoOperadores { NA = 0, NoIntervalo = 1, ForaIntervalo = 2 };

        public enum TipoOperacaoConjunto {  Selecao = 1, Intersecao = 2, Uniao = 3, Subtracao = 4, Reexecucao = 5, Manual = 6, Importacao = 7, Derivacao = 8, Clonar = 9 }
        /// <summary>
        /// The shared names carry different numbers in TipoOperacaoConjunto: Intersecao is 1 here
        /// and 2 there, Subtracao 2 here and 4 there, and only Uniao is 3 in both. Casting
        /// TipoCombinacao.Subtracao (2) to TipoOperacaoConjunto therefore gives Intersecao, so
        /// convert by name, not by integer.
        /// </summary>
        public enum TipoCombinacao { Intersecao = 1, Subtracao = 2, Uniao = 3 }
        /// <summary>
        /// Elemento and Dimensão are 1 and 2 here as in ObjetoFennotra, so those two convert
        /// between the enums by cast; 3, however, is Filtro here but Tema there.
        /// </summary>
        public enum TipoAtributo { Elemento = 1, Dimensão = 2, Filtro = 3, Métrica = 4, Pivot = 5, Pivotado = 6 };

        public enum TipoColuna { Caracteres = 1, Numérico = 2, Date = 3 };

        // Tipos de Dados válidos para Criação de Colunas
        public class TiposDadosValidos
        {
          /// <summary>
          /// Pairs a SQL type name with one of the three TipoColuna kinds. Both properties keep
          /// public setters, so an entry can change after construction, and the constructor only
          /// assigns them without checking, so a null or empty sql is stored as given.
          /// </summary>
          public string tipoSql { get; set; }
          public TipoColuna tipoFennotra { get; set; }
          public TiposDadosValidos(string sql, TipoColuna fennotra)
          {
            this.tipoFennotra = fennotra;  this.tipoSql = sql;
          }
        }   // end

        /// <summary>
        /// AD is 0, so an unset modoAutenticacao value reads as AD.
        /// </summary>
        public enum modoAutenticacao { AD = 0, Fennotra = 1, Windows = 2, Others = 3 }

        /// <summary>
        /// Demo is 0, so an unset modoOperacao value reads as Demo.
        /// </summary>
        public enum modoOperacao { Demo = 0, Completo = 1, Free4x3 = 2 }

        /// <summary>
        /// Being a struct, TJCubo is copied on assignment, but extracao is a reference, so every
        /// copy points at the same DataTable and a row added through one copy is seen through all
        /// of them.
        /// </summary>
        public struct TJCubo
        {
          /// <summary>
          /// A short holds only -32768 to 32767, so a level outside that range cannot be stored
          /// here.
          /// </summary>
          public short indNivel;        // Ind. Nivel da Extração
          public string tipoElemento;   // Tipo do Atributo
          public string codPesquisa;
          public string atributo;       // atributo para gerar o Cubo Multidimensional
          public string tabelasExtracao;          // tabelas que serão utilizadas na extração
          public string sqlExtracaoDemo;          // sql para extração dos atributos
          public DataTable extracao;              // atributos extraidos
        } // end TJCubo

        /// <summary>
        /// All callers share one static connection, command and transaction per provider, so only
        /// one transaction can be open at a time. Each method picks the provider from
        /// ServidorBDFennotra and touches only that provider's members.
        /// </summary>
        public static partial class bdInterfaceEmTransacao
        {
          /// <summary>
          /// Set to true at the top of iniciar, before anything can fail, so it stays true even
          /// when iniciar returns false. concluir clears it before committing, and cancelar clears
          /// it only after its abrirConexao call returns.
          /// </summary>
          public static bool emTransacao { get; set; }
          /// <summary>
          /// Assigned from connPadraoSql the first time iniciar runs while it is null, then reused;
          /// it is the same object as the default connection, not a separate one.
          /// </summary>
          public static SqlConnection connTransacaoSql { get; set; }
          /// <summary>
          /// Replaced by every iniciar and still set after commit or rollback; the error paths test
          /// cmdSql.Transaction, not this property, to decide whether a transaction is active.
          /// </summary>
          public static SqlTransaction transaSql { get; set; }
          /// <summary>
          /// The one command used for every statement; each method overwrites CommandText before
          /// running, so two statements cannot be in progress at once.
          /// </summary>
          public static SqlCommand cmdSql { get; set; }
          /// <summary>
          /// The Oracle, MySQL and PostgreSQL triples mirror the SQL Server one; in every method
          /// only the members of the provider named by ServidorBDFennotra are touched.
          /// </summary>
          public static OracleConnection connTransacaoOra { get; set; }
          public static OracleTransaction transaOra { get; set; }
          public static OracleCommand cmdOra { get; set; }
          public static MySqlConnection connTransacaoMySql { get; set; }
          public static MySqlTransaction transaMySql { get; set; }
          public static MySqlCommand cmdMySql { get; set; }
          public static NpgsqlConnection connTransacaoPgSql { get; set; }
          public static NpgsqlTransaction transaPgSql { get; set; }
          public static NpgsqlCommand cmdPgSql { get; set; }

          /// <summary>
          /// Iniciar a transação, armazenando a conexão do sistema que suportará a transação.
          /// </summary>
          public static bool iniciar()
          {
            
            // Set before the try, so none of the failure returns below resets it.
            emTransacao = true;   // indicado no sistema que estamos em processamento transacional

            try
            {
              
              // ServidorBDFennotra is read again by every method and every catch, so it must not
              // change between iniciar and concluir or cancelar, or another provider's null
              // members would be used.
              switch (ServidorBDFennotra)
              {
                    
                case ServidorBD.SQLServer:
                
                  
                    // Only the first call opens a connection and creates the command; a later
                    // iniciar before concluir or cancelar calls BeginTransaction again on that
                    // same connection and overwrites transaSql.
                    if (connTransacaoSql == null)
                    {
                      // The next line takes connPadraoSql as the transaction connection, so this
                      // call must leave that field holding an open connection.
                      ConectaPadrao.abrirConexao(bdStringConexaoSql);
                      connTransacaoSql = connPadraoSql;
                      cmdSql = new SqlCommand();
                      cmdSql.Connection = connTransacaoSql;
                    }  // endif

                    // The command is bound to the new transaction, and its CommandTimeout is
                    // copied from the connection: for example, a connection timeout of 15 seconds
                    // also gives each statement 15 seconds.
                    transaSql = connTransacaoSql.BeginTransaction();
                    cmdSql.Transaction = transaSql;
                    cmdSql.CommandTimeout = connTransacaoSql.ConnectionTimeout;

                    break;  // SQLServer


                // Same steps as the SQL Server branch, using the Oracle connection, command and
                // transaction.
                case ServidorBD.Oracle:

                    if (connTransacaoOra == null)
                    {
                      ConectaPadrao.abrirConexao(bdStringConexaoOra);
                      connTransacaoOra = connPadraoOra;
                      cmdOra = new OracleCommand();
                      cmdOra.Connection = connTransacaoOra;                      
                    } // endif

                    transaOra = connTransacaoOra.BeginTransaction();
                    cmdOra.Transaction = transaOra;
                    cmdOra.CommandTimeout = connTransacaoOra.ConnectionTimeout;

                    break;  // Oracle

                
                case ServidorBD.MySql:
                    
                  if (connTransacaoMySql == null)
                  {
                    ConectaPadrao.abrirConexao(bdStringConexaoMySql);
                    connTransacaoMySql = connPadraoMySql;
                    cmdMySql = new MySqlCommand();
                    cmdMySql.Connection = connTransacaoMySql;  
                  } // endif

                  transaMySql = connTransacaoMySql.BeginTransaction();
                  cmdMySql.Transaction = transaMySql;
                  cmdMySql.CommandTimeout = connTransacaoMySql.ConnectionTimeout;


                  break;  // MySQL

                
                case ServidorBD.PgSql:

                    if (connTransacaoPgSql == null)
                    {
                      ConectaPadrao.abrirConexao(bdStringConexaoPgSql);
                      connTransacaoPgSql = connPadraoPgSql;
                      cmdPgSql = new NpgsqlCommand();
                      cmdPgSql.Connection = connTransacaoPgSql;
                    }  // end

                    transaPgSql = connTransacaoPgSql.BeginTransaction();
                    cmdPgSql.Transaction = transaPgSql;
                    cmdPgSql.CommandTimeout = connTransacaoPgSql.ConnectionTimeout;

                    break;  // PostgreSql

                
                default:

                  // A ServidorBDFennotra value outside the four providers is reported to the user and
                  // no transaction is started.
                  clUsoGeral.mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return false;

              } // switch - ServidorBDFennotra

            }
            catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException || ex is PostgresException)
            {
              // Detaches the transaction from the command so that later error paths find no active
              // transaction; emTransacao keeps the true set above.
              switch (ServidorBDFennotra)
              {
                  
                case ServidorBD.SQLServer: cmdSql.Transaction = null; break;
                  
                case ServidorBD.Oracle: cmdOra.Transaction = null; break;
                
                case ServidorBD.MySql: cmdMySql.Transaction = null; break;
                
                case ServidorBD.PgSql: cmdPgSql.Transaction = null; break;
                
              } // switch
              
              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return false;
            }
            catch (Exception)
            {
              // Any other exception returns false with no message and leaves emTransacao true.
              return false;
            } // end try

            return true;
          }  // end iniciar

          /// <summary>
          /// Concluir a transação, confirmando os comandos executados.
          /// </summary>
          public static bool concluir()
          {

            // Cleared before the commit is tried, so the flag is false afterwards even when Commit
            // fails.
            emTransacao = false;  // indicado no sistema que não estamos mais em processamento transacional

            try
            {

              // Reopens the default connection through stringConexaoFennotra before committing,
              // the same call incluir and executeDataReader make before each statement.
              ConectaPadrao.abrirConexao(stringConexaoFennotra);

              switch (ServidorBDFennotra)
              {
                    
                case ServidorBD.SQLServer:

                  // After the commit, detaching the transaction lets later statements run outside
                  // any transaction and makes the error paths of executeScalar, executeDataReader
                  // and executeNonQuery skip cancelar.
                  transaSql.Commit();
                  cmdSql.Transaction = null;

                  break;  // SQLServer


                case ServidorBD.Oracle:
                    
                  transaOra.Commit();
                  cmdOra.Transaction = null;

                  break;  // Oracle


                case ServidorBD.MySql:


                  transaMySql.Commit();
                  cmdMySql.Transaction = null;

                  break;  // MySQL


                case ServidorBD.PgSql:

                  transaPgSql.Commit();
                  cmdPgSql.Transaction = null;

                  break;  // PostgreSql


                default:

                  clUsoGeral.mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return false;

              } // switch - ServidorBDFennotra


            }
            catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException || ex is PostgresException)
            {
              // A failed commit only detaches the transaction and reports the error; no rollback
              // is tried here.
              switch (ServidorBDFennotra)
              {
                  
                case ServidorBD.SQLServer:  cmdSql.Transaction = null; break;
                  
                case ServidorBD.Oracle:  cmdOra.Transaction = null; break;
                
                case ServidorBD.MySql:  cmdMySql.Transaction = null; break;
                
                case ServidorBD.PgSql: cmdPgSql.Transaction = null; break;

              } // switch  - ServidorBDFennotra

              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return false;
            }
            catch (Exception)
            {
              return false;
            } // end try

            return true;

          } // end concluir

          /// <summary>
          /// Cancelar a transação, desfazendo os comandos executados.
          /// </summary>
          public static bool cancelar()
          {

            try
            {
              
              // Runs before emTransacao is cleared, so if abrirConexao throws, the flag stays true
              // and nothing is rolled back.
              ConectaPadrao.abrirConexao(stringConexaoFennotra);

              emTransacao = false;  // indicado no sistema que não estamos mais em processamento transacional

              switch (ServidorBDFennotra)
              {
                
                case ServidorBD.SQLServer:

                  // Rollback discards every statement run since iniciar, including those that
                  // succeeded before the failure that led here.
                  transaSql.Rollback();
                  cmdSql.Transaction = null;

                  break;  // SQLServer

                
                case ServidorBD.Oracle:
                  
                  transaOra.Rollback();
                  cmdOra.Transaction = null;

                  break;  // Oracle

                
                case ServidorBD.MySql:

                  transaMySql.Rollback();
                  cmdMySql.Transaction = null;

                  break;  // MySql

                
                case ServidorBD.PgSql:

                  transaPgSql.Rollback();
                  cmdPgSql.Transaction = null;

                  break;  // PostgreSql
                

                default:

                  clUsoGeral.mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return false;

              } // switch - ServidorBDFennotra

            }
            catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException || ex is PostgresException)
            {
              // If Rollback itself throws a provider exception, the command is still detached and
              // the error shown; emTransacao was already set false above.
              switch (ServidorBDFennotra)
              {
                
                case ServidorBD.SQLServer:   cmdSql.Transaction = null; break;

                case ServidorBD.Oracle:   cmdOra.Transaction = null; break;

                case ServidorBD.MySql:   cmdMySql.Transaction = null; break;

                case ServidorBD.PgSql:   cmdPgSql.Transaction = null; break;

              } // switch - ServidorBDFennotra

              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return false;

            }
            catch (Exception)
            {
              return false;
            } // end try

            return true;

          } // end cancelar

          /// <summary>
          /// Executar SQL de incusive, alteração e exclusão.
          /// </summary>
          public static bool incluir(string pcomando, object[] valores = null)
          {

            // The rewrite happens first, so both the recorded statement and the executed one are
            // the rewritten text.
            string cmd = bdTempNames(pcomando);

            try
            {

              ConectaPadrao.abrirConexao(stringConexaoFennotra);  // lestabe() recebe a conexão ativa e caso desative emTransação , fecha mesmo se estiver habilitada - aqui não é opção

              switch (ServidorBDFennotra)
                {
                    
                  case ServidorBD.SQLServer:
                    // The statement is recorded before it runs, so one that then fails is still
                    // recorded. valores defaults to null and is handed to fnParametrosSql as
                    // given, to bind the parameters of the command.
                    fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, cmd);
                    cmdSql.CommandText = cmd;
                    fnParametrosSql(cmdSql, valores);
                    // The affected-row count is discarded, so an update or delete that matches no
                    // rows still returns true.
                    cmdSql.ExecuteNonQuery();
                    return true;  


                  case ServidorBD.Oracle:
                    fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, cmd);
                    cmdOra.CommandText = cmd;
                    fnParametrosSql(cmdOra, valores);
                    cmdOra.ExecuteNonQuery();
                    return true;  


                  case ServidorBD.MySql:

                    fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, cmd);
                    cmdMySql.CommandText = cmd;
                    fnParametrosSql(cmdMySql, valores);
                    cmdMySql.ExecuteNonQuery();
                    return true;  


                  case ServidorBD.PgSql:
                      
                    fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, cmd);
                    cmdPgSql.CommandText = cmd;
                    fnParametrosSql(cmdPgSql, valores);
                    cmdPgSql.ExecuteNonQuery();
                    return true;  


                  default:
                      
                    clUsoGeral.mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                  
                } // switch - ServidorBDFennotra


            }
            catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException || ex is PostgresException)
            {
              // Any provider error rolls back the whole transaction here, whether or not the
              // command still holds one, and then shows the provider's message.
              switch (ServidorBDFennotra)
              {
                case ServidorBD.SQLServer:   cancelar(); break;
                
                case ServidorBD.Oracle:   cancelar(); break;
                
                case ServidorBD.MySql:   cancelar(); break;
                
                case ServidorBD.PgSql:   cancelar(); break;
              }
              
              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return false;

            }
            catch (Exception ex)
            {
              // Non-provider exceptions are reported but not rolled back, so the transaction stays
              // open for the caller to conclude or cancel.
              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return false;
            } // end try

          }  // end incluir

          /// <summary>
          /// Executar Select que retorna uma única Coluna com Valor.
          /// </summary>
          public static string executeScalar(string pcomando)
          {
                        
            // Unlike the other execute methods, this one neither reopens the connection nor
            // records the statement through fnRegistraComandoSql.
            string comando = bdTempNames(pcomando);

            try
            {

              switch (ServidorBDFennotra)
                {
                    
                  case ServidorBD.SQLServer:

                    cmdSql.CommandText = comando;
                    // A query that returns no row gives null from ExecuteScalar, and so null here;
                    // a NULL first cell gives DBNull, whose ToString is an empty string. So ""
                    // means a NULL value, while null means no row or an error.
                    return cmdSql.ExecuteScalar()?.ToString();


                  case ServidorBD.Oracle:

                    cmdOra.CommandText = comando;
                    return cmdOra.ExecuteScalar()?.ToString();


                  case ServidorBD.MySql:
                   
                    cmdMySql.CommandText = comando;
                    return cmdMySql.ExecuteScalar()?.ToString();


                  case ServidorBD.PgSql:
                      
                    cmdPgSql.CommandText = comando;
                    return cmdPgSql.ExecuteScalar()?.ToString();


                  default:
                      
                    clUsoGeral.mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return null;

                } // switch - ServidorBDFennotra


            }
            catch (Exception ex) when (ex is OracleException || ex is MySqlException || ex is SqlException || ex is PostgresException)
            {
              switch (ServidorBDFennotra)
              {
                  
                case ServidorBD.SQLServer:

                  // Rolls back only while the command still holds a transaction, that is between
                  // iniciar and concluir or cancelar; in either case the command is then detached,
                  // the error shown and null returned.
                  if (cmdSql.Transaction != null) cancelar();
                  cmdSql.Transaction = null;
                  clUsoGeral.mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return null;


                case ServidorBD.Oracle:

                  if (cmdOra.Transaction != null) cancelar();
                  cmdOra.Transaction = null;
                  clUsoGeral.mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return null;


                case ServidorBD.MySql:

                  if (cmdMySql.Transaction != null) cancelar();
                  cmdMySql.Transaction = null;
                  clUsoGeral.mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return null;


                case ServidorBD.PgSql:

                  if (cmdPgSql.Transaction != null) cancelar();
                  cmdPgSql.Transaction = null;
                  clUsoGeral.mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return null;


                default:
                  clUsoGeral.mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                  return null;

              }
            }
            catch (Exception ex)
            {
              clUsoGeral.mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return null;
            } // end try

          } // end executeScalar

          /// <summary>
          /// Executar Select que retorna Tabela.
          /// </summary>
          public static DataTable executeDataReader(string psql)
          {

            string sql = bdTempNames(psql);

            // Created before the try: on success it holds the reader's columns and rows, so an
            // empty result is a table with columns and no rows, while every failure returns null
            // instead.
            DataTable dtre = new DataTable();

            try
            {

              ConectaPadrao.abrirConexao(stringConexaoFennotra);

              switch (ServidorBDFennotra)
                {
                    
                    case ServidorBD.SQLServer:
                    
                      fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, sql);
                      cmdSql.CommandText = sql;
                      // Load reads the first result set into dtre, taking its columns from the
                      // reader's schema.
                      SqlDataReader drsql = cmdSql.ExecuteReader();
                      dtre.Load(drsql);
                      return dtre;


                    case ServidorBD.Oracle:

                      fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, sql);
                      cmdOra.CommandText = sql;
                      OracleDataReader droracle = cmdOra.ExecuteReader();
                      dtre.Load(droracle);
                      return dtre;


                    case ServidorBD.MySql:

                      fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, sql);
                      cmdMySql.CommandText = sql;
                      MySqlDataReader drmysql = cmdMySql.ExecuteReader();
                      dtre.Load(drmysql);
                      return dtre;


                    case ServidorBD.PgSql:

                      fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, sql);
                      cmdPgSql.CommandText = sql;
                      NpgsqlDataReader drpgsql = cmdPgSql.ExecuteReader();
                      dtre.Load(drpgsql);
                      return dtre;


                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return null;
                    
                } // switch - ServidorBDFennotra

            }
            catch (Exception ex) when (ex is OracleException || ex is MySqlException || ex is SqlException || ex is PostgresException)
            {

              // Rolls back while a transaction is attached; unlike executeScalar and
              // executeNonQuery, this branch leaves detaching to cancelar, which does it both on
              // success and on a provider error.
              switch (ServidorBDFennotra)
              {
                    
                  case ServidorBD.SQLServer:
                    if (cmdSql.Transaction != null) cancelar();
                    break;


                  case ServidorBD.Oracle:
                    if (cmdOra.Transaction != null) cancelar();
                    break;


                  case ServidorBD.MySql:
                    if (cmdMySql.Transaction != null) cancelar();
                    break;
                    

                  case ServidorBD.PgSql:
                    if (cmdPgSql.Transaction != null) cancelar();
                    break;
                   
              } // end switch

              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return null;
            }
            catch (Exception)
            {
              // Other exceptions return null silently, leaving any transaction open.
              return null;
            } // end try
            
          }  // end executeDataReader

          /// <summary>
          /// Executar SQL de incusive, alteração e exclusão.
          /// </summary>
          public static bool executeNonQuery(string pcomando)
          {

            string comando = bdTempNames(pcomando);

            try
            {

              // Unlike incluir, this method does not reopen the connection, and it records the
              // statement under the provider's own connection string instead of
              // stringConexaoFennotra.
              switch (ServidorBDFennotra)
                {
                    
                  case ServidorBD.SQLServer:

                    fnRegistraComandoSql(ServidorBDFennotra, bdStringConexaoSql, comando);
                    cmdSql.CommandText = comando;
                    // No parameters are bound here, unlike incluir, and the affected-row count is
                    // discarded, so true only means that no exception was thrown.
                    cmdSql.ExecuteNonQuery();
                    return true;
                      

                  case ServidorBD.Oracle:
                        
                    fnRegistraComandoSql(ServidorBDFennotra, bdStringConexaoOra, comando);
                    cmdOra.CommandText = comando;
                    cmdOra.ExecuteNonQuery();
                    return true;


                  case ServidorBD.MySql:

                    fnRegistraComandoSql(ServidorBDFennotra, bdStringConexaoMySql, comando);
                    cmdMySql.CommandText = comando;
                    cmdMySql.ExecuteNonQuery();
                    return true;
                                  

                  case ServidorBD.PgSql:

                    fnRegistraComandoSql(ServidorBDFennotra, bdStringConexaoPgSql, comando);
                    cmdPgSql.CommandText = comando;
                    cmdPgSql.ExecuteNonQuery();
                    return true;
                    

                  default:
                    
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;

                } // switch - ServidorBDFennotra

            }
            catch (Exception ex) when (ex is OracleException || ex is MySqlException || ex is SqlException || ex is PostgresException)
            {
              // Rolls back only if the command still holds a transaction, then detaches it and
              // reports the error; the method returns false either way.
              switch (ServidorBDFennotra)
              {
                  
                case ServidorBD.SQLServer:

                  if (cmdSql.Transaction != null) cancelar();
                  cmdSql.Transaction = null;
                  break;


                case ServidorBD.Oracle:

                  if (cmdOra.Transaction != null) cancelar();
                  cmdOra.Transaction = null;
                  break;

                
                case ServidorBD.MySql:

                  if (cmdMySql.Transaction != null) cancelar();
                  cmdMySql.Transaction = null;
                  break;

                case ServidorBD.PgSql:

                  if (cmdPgSql.Transaction != null) cancelar();
                  cmdPgSql.Transaction = null;
                  break;
                
              } // switch

              
              clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, ex.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return false;
            }
            catch (Exception)
            {
              // Other exceptions return false with no message and no rollback.
              return false;
            } // end try
            
          } // end executeNonQuery
        
        }  // end bdInterfaceEmTransacao

        #endregion Variáveis
    }
}
