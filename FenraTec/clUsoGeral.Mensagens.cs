/*
 * Gathers shared helpers of the static clUsoGeral class: setting up work tables for the selected
 * database server, looking up the data types accepted per server, showing message boxes, and
 * returning message texts in the language chosen by clUsoGeral.codIdioma. The table setup and the
 * type lookup both branch on clUsoGeral.ServidorBD and report an unsupported value through
 * mensagemFennotra. The mensagemFennotra overloads read the shared flag usrCancel. For the
 * database or system error texts they can close the application, and two of them also cancel an
 * open transaction held in bdInterfaceEmTransacao. Every message property picks its text from
 * codIdioma on each read, so a language change applies to texts read after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Runtime.Remoting.Contexts;
using Npgsql;
using System.Net.NetworkInformation;
using iText.Kernel.Pdf;
using iText.Layout;
using System.DirectoryServices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        #region limpezaAreasTrabalho
        /// <summary>
        /// Runs a fixed, server-specific sequence of queries through bdInterfaceExecuteNonQuery and
        /// returns true only when every query in that sequence returns true. Each query is nested
        /// inside the previous one, so the first false ends the sequence: the remaining queries are
        /// not run and the method returns false. Queries already run before the failing one are not
        /// undone here. For example, on SQLServer, if the third query returns false, only the first
        /// three have run and the result is false.
        /// </summary>
        public static bool criarTabelasTemporárias(clUsoGeral.ServidorBD servidor)
        {
            // localiza stays false unless the innermost statement of the chosen chain is reached,
            // so any partial run ends as false.
            bool localiza = false;
            // The server value alone decides which list of queries runs, and only one list runs
            // per call.
            switch (servidor)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                        // The chain runs strictly top to bottom in the order written, with the
                        // Extrato queries last. A query placed anywhere in it runs only if every
                        // query above it returned true, so its position is its place in the
                        // execution order.
                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarResumoSelecao))
                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarResumoAjuste))
                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosSelecao))
                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosPesquisa))
                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionado))
                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarTrabalho))
                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoAnalisado))
                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoCod))
                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoEle))
                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoEleAtb))
                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoValor))
                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosPesquisa))
                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoSelecionadoCodigo))
                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoChave))
                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexResumoSelecao))
                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexAtrResumoSelecao))
                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexResumoAjuste))
                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexAtrResumoAjuste))
                                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoCodigo))
                                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexTrabalho))
                                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarExtratoCadastro))
																											if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoCadastro))
																												if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarExtratoPesquisa))
																													if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaEle))
																														if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaAtr))
																															if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaLin))
																																if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaCol))
																																	localiza = true;
                    // True here means all SQL Server queries ran and each returned true.
                    return localiza;

                // For Oracle no query runs at all and success is reported at once, so a true
                // result from this branch does not mean any query was executed on that server.
                case clUsoGeral.ServidorBD.Oracle:
                        return true;

                case clUsoGeral.ServidorBD.MySql:
                        // MySQL runs its own sequence of My-suffixed queries. This includes the
                        // My2 and My3 variants and the ElementosTrabalho queries, which the SQL
                        // Server and PostgreSQL chains in this method do not run.
                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarResumoSelecaoMy))
                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarResumoAjusteMy))
                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosSelecaoMy))
                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosPesquisaMy))
                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoAnalisadoMy))
                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarTrabalhoMy))
                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionadoMy))
                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionadoMy2))
                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionadoMy3))
                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoCodMy))
                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoEleMy))
                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoEleAtbMy))
                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoValorMy))
                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosPesquisaMy))
                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoCodigoMy))
                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoChaveMy))
                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexResumoSelecaoMy))
                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexAtrResumoSelecaoMy))
                                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexResumoAjusteMy))
                                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexAtrResumoAjusteMy))
                                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoAnalisadoMy2))
                                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoAnalisadoMy3))
                                                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoCodigoMy2))
                                                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoCodigoMy3))
                                                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexTrabalhoMy))
                                                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosTrabalhoMy))
                                                                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosTrabalhoEleMy))
                                                                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosTrabalhoEleAtrMy))
                                                                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosTrabalhoCodMy))
																											if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarExtratoCadastroMy))
																												if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoCadastroMy))
																													if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarExtratoPesquisaMy))
																														if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaEleMy))
																															if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaAtrMy))
																																if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaLinMy))
																																	if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaColMy))
																																		localiza = true;
                    // False here means some MySQL query returned false and every query after it
                    // was skipped.
                    return localiza;

                case clUsoGeral.ServidorBD.PgSql:
                        // PostgreSQL follows the same pattern with its own ordered list, ending
                        // with the Extrato queries and their indexes.
                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarResumoSelecaoPgSql))
                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarResumoAjustePgSql))
                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosSelecaoPgSql))
                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarElementosPesquisaPgSql))
                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionadoPgSql))
                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarTrabalhoPgSql))
                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoCodPgSql))
                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoElePgSql))
                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoEleAtbPgSql))
                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosSelecaoValorPgSql))
                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexElementosPesquisaPgSql))
                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoAnalisadoPgSql))
                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoCodigoPgSql))
                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexCodigoAnalisadoChavePgSql))
                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexResumoSelecaoPgSql))
                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexAtrResumoSelecaoPgSql))
                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexResumoAjustePgSql))
                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexAtrResumoAjustePgSql))
                                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexTrabalhoPgSql))
                                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarExtratoCadastroPgSql))
                                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoCadastroPgSql))
                                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarExtratoPesquisaPgSql))
                                                                                                                if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaEle))
                                                                                                                    if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaAtr))
                                                                                                                        if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaLin))
                                                                                                                            if (clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarIndexExtratoPesquisaCol))
                                                                                                                                localiza = true;
                    // Same result rule as the two chains above: true only when the whole
                    // PostgreSQL chain returned true.
                    return localiza;
                // Any ServidorBD value other than the four handled ones shows an error box and
                // returns false without running a query.
                default:
                    // With a string, a string, buttons and an icon, only the two-string overload
                    // of mensagemFennotra fits the arguments. As a result, "FENNOTRA" becomes the
                    // box title and no complemento is added.
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }
        }
        #endregion limpezaAreasTrabalho

        #region retornos Rápidos

        /// <summary>
        /// Picks the accepted-types list for the given server from four static members, one per
        /// server, so the same server always maps to the same member.
        /// </summary>
        public static List<clUsoGeral.TiposDadosValidos> tiposAceitosFennotra(clUsoGeral.ServidorBD produto)
        {
            switch (produto)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    return tiposSQLAceitosFennotra;
                case clUsoGeral.ServidorBD.Oracle:
                    return tiposORAAceitosFennotra;
                case clUsoGeral.ServidorBD.MySql:
                    return tiposMySqlAceitosFennotra;
                case clUsoGeral.ServidorBD.PgSql:
                    return tiposPgSqlAceitosFennotra;
                // An unsupported server gets an error box and null, so any caller that iterates
                // the result must test for null first.
                default:
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
            }
        }
        #endregion retornos Rápidos

        #region Mensagens

        /// <summary>
        /// Only switches the cursor to the wait cursor; nothing here turns it back. The caller sets
        /// Cursor.Current to another cursor, such as Cursors.Default, once its work ends.
        /// </summary>
        public static void mensagemAguarde()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Shows mensagem followed directly by complemento in one box titled assunto. Only mensagem
        /// is compared with msgErroBD and msgErroSistema, so the fixed error text goes in mensagem
        /// and any detail in complemento. This overload is picked for calls with three strings
        /// only, three strings and buttons, or all six arguments. A call with exactly three
        /// strings, buttons and icon binds to the next overload, because C# prefers a candidate
        /// that needs no default arguments filled in.
        /// </summary>
        public static DialogResult mensagemFennotra(string mensagem, string complemento, string assunto, MessageBoxButtons botao = MessageBoxButtons.OK, MessageBoxIcon icone = MessageBoxIcon.Error, MessageBoxDefaultButton defbot = MessageBoxDefaultButton.Button1)
        {
            // usrCancel takes priority over every other case. Whatever the message and requested
            // buttons, an Abort/Retry/Ignore error box is shown and the application is asked to
            // exit.
            if (clUsoGeral.usrCancel)
            {
                // The button the user picks is ignored here; all three choices lead to the exit
                // below.
                MessageBox.Show(mensagem + complemento, assunto, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                // Application.Exit asks the message loops to end but does not stop this method.
                // That is why it still returns Abort, so the caller can stop its own work.
                Application.Exit();
                return DialogResult.Abort;
            }
            else if
                (
                    mensagem == clUsoGeral.msgErroBD ||
                    mensagem == clUsoGeral.msgErroSistema
                )
            {
                // The comparison is by string value, so this branch applies only when mensagem is
                // exactly the current msgErroBD or msgErroSistema text. With codIdioma "1", for
                // example, mensagem must be "J044 - Operação Cancelada por Erro de Banco de Dados:
                // " followed by a newline. Abort requests the exit; Retry and Ignore both fall
                // through.
                if (MessageBox.Show(mensagem + complemento, assunto, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error) == DialogResult.Abort)
                    Application.Exit();
                // The open transaction is cancelled after the box closes whichever button was
                // chosen, so Retry and Ignore cancel it as well. The emTransacao test keeps
                // cancelar from being called when no transaction is open.
                if (clUsoGeral.bdInterfaceEmTransacao.emTransacao)
                    clUsoGeral.bdInterfaceEmTransacao.cancelar();
                // Returns OK for all three buttons, so a caller cannot tell Retry from Ignore by
                // the result.
                return DialogResult.OK;
            }
            else
                return MessageBox.Show(mensagem + complemento, assunto, botao, icone, defbot);
        }

        /// <summary>
        /// Behaves like the overload above, except that the box is shown without a default-button
        /// argument. A call passing three strings, buttons and icon lands here rather than above,
        /// because C# overload resolution prefers the candidate that needs no optional parameters
        /// filled in.
        /// </summary>
        public static DialogResult mensagemFennotra(string mensagem, string complemento, string assunto, MessageBoxButtons botao, MessageBoxIcon icone)
        {
            // Same usrCancel rule as above: fixed Abort/Retry/Ignore buttons, exit requested,
            // Abort returned.
            if (clUsoGeral.usrCancel)
            {
                MessageBox.Show(mensagem + complemento, assunto, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                Application.Exit();
                return DialogResult.Abort;
            }
            else if
                (
                    mensagem == clUsoGeral.msgErroBD ||
                    mensagem == clUsoGeral.msgErroSistema
                )
            {
                // Same value comparison as above, followed by the same transaction cancel
                // whichever button was picked.
                if (MessageBox.Show(mensagem + complemento, assunto, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error) == DialogResult.Abort)
                    Application.Exit();
                if (clUsoGeral.bdInterfaceEmTransacao.emTransacao)
                    clUsoGeral.bdInterfaceEmTransacao.cancelar();
                return DialogResult.OK;
            }
            else
                return MessageBox.Show(mensagem + complemento, assunto, botao, icone);
        }

        /// <summary>
        /// Shows mensagem alone, with assunto as the title, for callers that have no complemento.
        /// The default branches in this file call it as mensagemFennotra(text, "FENNOTRA", OK,
        /// Error), so the default icon here is Error.
        /// </summary>
        public static DialogResult mensagemFennotra(string mensagem, string assunto, MessageBoxButtons botao = MessageBoxButtons.OK, MessageBoxIcon icone = MessageBoxIcon.Error)
        {
            // usrCancel wins here as well, and the box shows mensagem alone.
            if (clUsoGeral.usrCancel)
            {
                MessageBox.Show(mensagem, assunto, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                Application.Exit();
                return DialogResult.Abort;
            }
            else if
            (
                mensagem == clUsoGeral.msgErroBD ||
                mensagem == clUsoGeral.msgErroSistema
            )
            {
                // Unlike the two overloads above, this error branch does not cancel a transaction
                // in bdInterfaceEmTransacao. A caller that reports msgErroBD through this overload
                // leaves any open transaction as it is.
                if (MessageBox.Show(mensagem, assunto, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error) == DialogResult.Abort)
                    Application.Exit();
                // Retry and Ignore both return OK here too.
                return DialogResult.OK;
            }
            else
                return MessageBox.Show(mensagem, assunto, botao, icone);
        }

        /// <summary>
        /// Handles a key that leaves the program. For F4 it asks for confirmation with
        /// msgSairSistema and returns true; for any other key it shows nothing and returns false.
        /// The comparison is exact, so modifiers change the result: Alt+F4 arrives as Keys.F4
        /// combined with Keys.Alt, which is not equal to Keys.F4, and returns false.
        /// </summary>
        public static bool abortarFennotra(Keys keyData)
        {
            if (keyData == Keys.F4)
            {
                // Only a Yes answer requests the exit; the box always uses the title "FENNOTRA".
                if (MessageBox.Show(msgSairSistema, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    Application.Exit();
                // True is returned whether the user answered Yes or No. A key handler that passes
                // this value on therefore reports F4 as handled in both cases.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Like the other message properties, this getter chooses its text from codIdioma on each
        /// read and caches nothing.
        /// </summary>
        public static string msgApresenta
        {
            get
            {

                // The text starts with a fixed code such as J001, which stays the same in every
                // language, and ends with a newline so that text joined after it by mensagemFennotra
                // starts on a new line.
                switch (clUsoGeral.codIdioma)
                {
                    // Code "1" gives the Portuguese text, "2" Spanish and "3" English, the layout
                    // the properties below repeat.
                    case "1":
                        return "J001: Informe os seus dados de acesso para trabalhar com o FENNOTRA \n";

                    case "2":
                        return "J001: Ingrese sus datos de acceso para trabajar con FENNOTRA \n";

                    case "3":
                        return "J001: Enter your access data to work with FENNOTRA \n";

                    // An unknown or null codIdioma falls back to msgNaoImplementada, so a code
                    // such as "4" yields the J021 text instead of J001.
                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J002 covers a wrong login and a wrong password in one text, so the message does not say
        /// which of the two failed.
        /// </summary>
        public static string msgLoginInvalido
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J002 - Login ou Senha inválidos! \n";

                    case "2":
                        return "J002:- Login o contraseña no válidos! \n";

                    case "3":
                        return "J002 - Invalid login or password! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J010 names no field. A caller that wants the field shown passes its name as complemento
        /// to mensagemFennotra, which appends it after this text.
        /// </summary>
        public static string msgCampoObrigatorio
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J010 - Campo obrigatório não informado! \n";

                    case "2":
                        return "J010 - ¡Campo obligatorio no informado! \n";

                    case "3":
                        return "J010 - Mandatory field not informed! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J011 states that the typed length exceeds the allowed maximum. The getter measures
        /// nothing and adds no numbers, so any limit shown to the user has to come from the caller.
        /// </summary>
        public static string msgComprimentoMaximo
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J011 - Comprimento digitado maior ao comprimento máximo permitido! \n";

                    case "2":
                        return "J011 - ¡Longitud ingresada mayor que la longitud máxima permitida! \n";

                    case "3":
                        return "J011 - Length entered greater than the maximum allowed length! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J012 has nearly the same wording as J043 in msgNenhumSelecionado. The codes keep the two
        /// apart, which matters when a text is compared by value.
        /// </summary>
        public static string msgSelecaoNecessaria
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J012 - Nenhum registro selecionado! \n";

                    case "2":
                        return "J012 - ¡Ningún registro seleccionado! \n";

                    case "3":
                        return "J012 - No record selected! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J013 reports text that begins with a space; this getter only supplies the wording and
        /// checks nothing.
        /// </summary>
        public static string msgNomeInicio
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J013 - Texto tem espaço como letra inícial! \n";

                    case "2":
                        return "J013 - ¡El texto tiene espacio como letra inicial! \n";

                    case "3":
                        return "J013 - Text has space as initial letter! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J014 is for fields where no space is allowed anywhere. It is stricter than J013 and
        /// J023, which only concern a leading space or repeated spaces.
        /// </summary>
        public static string msgNomeEspaco
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J014 - Texto não admite espaços! \n";

                    case "2":
                        return "J014 - ¡El texto no permite espacios! \n";

                    case "3":
                        return "J014 - Text does not allow spaces! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J015 is a question, so it fits a mensagemFennotra call with Yes/No buttons. Since it is
        /// not one of the two error texts, that call returns the user's DialogResult unchanged
        /// unless usrCancel is set.
        /// </summary>
        public static string msgConfirmaExclusao
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J015 - Confirma a Exclusão do Registro ? \n";

                    case "2":
                        return "J015 - ¿Confirma la eliminación del registro? \n";

                    case "3":
                        return "J015 - Do you confirm the record deletion ? \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J016 reports success. Through the two-string mensagemFennotra overload it is shown with
        /// the Error icon unless the caller passes another icon.
        /// </summary>
        public static string msgExito
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J016 - Operação concluída com êxito! \n";

                    case "2":
                        return "J016 - ¡Operación completada con éxito! \n";

                    case "3":
                        return "J016 - Operation completed successfully! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J017 reports a duplicate name in general, while J034 and J035 below name the domain and
        /// the database schema as the place of the duplicate.
        /// </summary>
        public static string msgExiste
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J017 - Nome informado em duplicidade! \n";

                    case "2":
                        return "J017 - ¡Nombre ingresado por duplicado! \n";

                    case "3":
                        return "J017 - Name informed duplicate! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J018 reports that the local server entry cannot be deleted.
        /// </summary>
        public static string msgServidorLocal
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J018 - Servidor Local não pode ser excluído! \n";

                    case "2":
                        return "J018 - ¡El servidor local no se puede eliminar! \n";

                    case "3":
                        return "J018 - Local Server cannot be deleted! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J019 reports that code, description and key must all differ from one another.
        /// </summary>
        public static string msgMesmoNome
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J019 - Código, Descrição ou Chave não podem ser iguais! \n";

                    case "2":
                        return "J019 - ¡El código, la descripción o la clave no pueden ser iguales! \n";

                    case "3":
                        return "J019 - Code, Description or Key cannot be the same! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J020 is for a combobox index that was not found, as opposed to J037, which reports a
        /// selection box holding no information.
        /// </summary>
        public static string msgComboIndice
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J020 - Índice da combobox não encontrado! \n";

                    case "2":
                        return "J020 - ¡No se encontró el índice del cuadro combinado! \n";

                    case "3":
                        return "J020 - Combobox index not found! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// Every other property falls back to this one for an unknown codIdioma. Its own default
        /// must therefore return a literal rather than read itself, since reading
        /// msgNaoImplementada there would recurse until the stack overflows.
        /// </summary>
        public static string msgNaoImplementada
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J021 - Funcionalidade não Implementada! \n";

                    case "2":
                        return "J021 - ¡Funcionalidad no implementada! \n";

                    case "3":
                        return "J021 - Functionality not implemented! \n";

                    // The fallback is the Portuguese text, the same as code "1".
                    default:
                        return "J021 - Funcionalidade não Implementada! \n";
                }
            }
        }

        /// <summary>
        /// J022 reports that table or column information was not given.
        /// </summary>
        public static string msgTabelaNaoInformada
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J022 - Informação de tabela ou coluna não informada! \n";

                    case "2":
                        return "J022 - ¡Información de tabla o columna no informada! \n";

                    case "3":
                        return "J022 - Table or column information not informed! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J023 reports more than one space between words; with J013 and J014 it makes up the three
        /// space rules worded here.
        /// </summary>
        public static string msgMaisdeUmEspaco
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J023 - Mais de um espaço entre palavras! \n";

                    case "2":
                        return "J023 - ¡Más de un espacio entre palabras! \n";

                    case "3":
                        return "J023 - More than one space between words! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J024 reports a dimension that was not given; like the others, it falls back to J021 for
        /// an unknown codIdioma.
        /// </summary>
        public static string msgDimensaoNaoInformada
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J024 - Dimensão não Informada! \n";

                    case "2":
                        return "J024 - ¡Dimensión no informada! \n";

                    case "3":
                        return "J024 - Dimension Not Informed! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgElementoNaoInformado
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J025 - Elemento não Informado! \n";

                    case "2":
                        return "";

                    case "3":
                        return "";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J026 through J028 describe filter position errors: an invalid start or end position,
        /// fields that are not numeric, and a radical that does not fit the start or end position.
        /// </summary>
        public static string msgPosicaoFiltro
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J026 - Posição Inicial / Final do Filtro Inválida! \n";

                    case "2":
                        return "J026 - Posición Incial / Final no es válida! \n";

                    case "3":
                        return "J026 - Initial / End Position invalid! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgNaoNumerico
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J027 - Campos não são Numéricos! \n";

                    case "2":
                        return "J027 - ¡Los campos no son numéricos! \n";

                    case "3":
                        return "J027 - Fields are not Numeric! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgRadicalIncompativel
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J028 - Radical e posição Inicial ou Final Incompatíveis! \n";

                    case "2":
                        return "J028 - ¡Posición inicial o final radical e incompatible! \n";

                    case "3":
                        return "J028 - Radical and Incompatible Start or End position! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J029 to J031 state the rules for Date fields in filters. Filters accept only character
        /// or Date fields, a Date field may only be a filter, and a Date field takes no radical or
        /// subfields.
        /// </summary>
        public static string msgFiltroTipoCampo
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J029 - Filtro somente para campos do Tipo Caractere ou Date! \n";

                    case "2":
                        return "J029 - ¡Filtra solo por campos de tipo Carácter o Fecha! \n";

                    case "3":
                        return "J029 - Filter only for Character or Date type fields! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgDateFiltro
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J030 - Campo Date somente admite ser filtro! \n";

                    case "2":
                        return "J030 - ¡El campo de fecha solo admite ser un filtro! \n";

                    case "3":
                        return "J030 - Date field only admits being a filter! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgDateInfoFiltro
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J031 - Campo Date não admite Radical ou Subcampos! \n";

                    case "2":
                        return "J031 - ¡El campo de fecha no permite radicales ni subcampos! \n";

                    case "3":
                        return "J031 - Date field does not allow Radicals or Subfields! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J032 restricts metrics to numeric fields, the counterpart of J029 for filters.
        /// </summary>
        public static string msgMetricaNok
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J032 - Métrica somente admite campos numéricos! \n";

                    case "2":
                        return "J032 - ¡La métrica solo admite campos numéricos! \n";

                    case "3":
                        return "J032 - Metric only admits numeric fields! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J033 reports that a filter already exists with the same parameters.
        /// </summary>
        public static string msgFiltroNok
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J033 - Filtro existente com os parâmetros dados! \n";

                    case "2":
                        return "J033 - ¡Filtro existente con los parámetros dados! \n";

                    case "3":
                        return "J033 - Existing filter with the given parameters! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J034 is the domain-level duplicate name text, narrower than the general J017.
        /// </summary>
        public static string msgExisteDominio
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J034 - Nome informado em duplicidade no domínio! \n";

                    case "2":
                        return "J034 - Nombre informado por duplicado en el dominio! \n";

                    case "3":
                        return "J034 - Name informed in duplicate in the domain! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J035 is the duplicate name text for the database schema.
        /// </summary>
        public static string msgExisteEsquema
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J035 - Nome informado em duplicidade no Schema BD! \n";

                    case "2":
                        return "J035 - ¡Nombre ingresado por duplicado en el esquema BD! \n";

                    case "3":
                        return "J035 - Name entered in duplicate in Data Base Schema! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J036 reports a column already used in the same attribute class.
        /// </summary>
        public static string msgColunaJaUsada
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J036 - Coluna já utilizada nesta classe de atributo! \n";

                    case "2":
                        return "J036 - ¡Columna ya utilizada en esta clase de atributo! \n";

                    case "3":
                        return "J036 - Column already used in this attribute class! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J037 reports a selection box that holds no information.
        /// </summary>
        public static string msgComboVazia
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J037 - Caixa de seleção não contém informação! \n";

                    case "2":
                        return "J037 - ¡La casilla de verificación no contiene información!";

                    case "3":
                        return "J037 - Checkbox does not contain information! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J038 to J042 state the pivot rules. A table needs an element type or a pivoted entry,
        /// and it may hold at most one pivot and one pivoted. Pivot and pivoted must come from
        /// different tables, and an attribute an element, pivot or pivoted depends on cannot be
        /// deleted.
        /// </summary>
        public static string msgTabelaSemElemento
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J038 - Necessária a existência de um Tipo de Elemento ou Pivotado na tabela! \n";

                    case "2":
                        return "J038 - ¡Necesario para tener un tipo de elemento o un pivote en la tabla! \n";

                    case "3":
                        return "J038 - Necessary to have an Element Type or Pivot on the table! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgMaisDeUmPivot
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J039 - Mais de um Pivot por tabela! \n";

                    case "2":
                        return "J039: ¡Más de un pivote por tabla!! \n";

                    case "3":
                        return "J039 - More than one Pivot per table! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgMaisDeUmPivotado
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J040 - Mais de um Pivotado por tabela! \n";

                    case "2":
                        return "J040 - ¡Más de un pivote por tabla! \n";

                    case "3":
                        return "J040 - More than one Pivot per table! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgMesmaTabela
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J041 - Pivotado e Pivot não podem ser da mesma tabela! \n";

                    case "2":
                        return "J041 - ¡Pivot y Pivotado no pueden ser de la misma tabla! \n";

                    case "3":
                        return "J041 - Pivot and Pivoted cannot be from the same table! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        public static string msgDependencia
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J042 - Atributo não pode ser excluído pelas dependências existentes (Elemento, Pivot ou Pivotado)! \n";

                    case "2":
                        return "J042 - ¡El atributo no puede ser eliminado por dependencias existentes (Elemento, Pivot o Pivotado)! \n";

                    case "3":
                        return "J042 - Attribute cannot be deleted by existing dependencies (Element, Pivot or Pivoted)! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J043 reports that no record is selected; see J012 for the near-identical text under
        /// another code.
        /// </summary>
        public static string msgNenhumSelecionado
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J043 - Nenhum Registro Selecionado! \n";

                    case "2":
                        return "J043 - ¡Ningún registro seleccionado! \n";

                    case "3":
                        return "J043 - No Record Selected! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// mensagemFennotra compares against this property by value, so its text must stay exactly the
        /// same as what callers pass in for the error handling to apply.
        /// </summary>
        public static string msgErroBD
        {
            // The text ends with a colon and a newline because mensagemFennotra appends
            // complemento directly after it. With codIdioma "3" and complemento "timeout", the box
            // shows "J044 - Operation Canceled due to Database Error:" and then "timeout" on the
            // next line.
            get
            {

                // Because the text depends on codIdioma, a message built before a language change
                // no longer equals this property afterwards. mensagemFennotra then treats it as an
                // ordinary message, with no exit choice and no transaction cancel.
                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J044 - Operação Cancelada por Erro de Banco de Dados: \n";

                    case "2":
                        return "J044 - Operación cancelada debido a un error de la base de datos: \n";

                    case "3":
                        return "J044 - Operation Canceled due to Database Error: \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J045 reports an invalid attribute class.
        /// </summary>
        public static string msgClasseInvalida
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J045 - Classe de Atributos Inválida! \n";

                    case "2":
                        return "J045 - ¡Clase de atributo inválida! \n";

                    case "3":
                        return "J045 - Invalid Attribute Class! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J046 states that the table and the column for the spelled-out acronym must be filled in
        /// together or both left empty (N/A).
        /// </summary>
        public static string msgCamposInconsistentes
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J046 - Tabela e Coluna de Sigla por Extenso devem estar ambas preenchidas ou vazias (N/A)! \n";

                    case "2":
                        return "J046 - ¡La tabla y la columna de acrónimo deben estar llenas o vacías (N/A)! \n";

                    case "3":
                        return "J046 - The abbreviated table and the acronym column must be free or empty (N/A)! \n";


                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J047 tells the user to close all open forms before the collection is changed; the getter
        /// only supplies the text and closes nothing.
        /// </summary>
        public static string msgFecharAnalise
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J047 - Para Alterar o Acervo é Necessário Fechar Todos os Formulários Abertos! \n";

                    case "2":
                        return "J047 - ¡Para cambiar la Colección es necesario cerrar todos los formularios abiertos! \n";

                    case "3":
                        return "J047 - To Change the Collection it is necessary to Close All Open Forms! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J048 reports that only the current selection may be altered.
        /// </summary>
        public static string msgUltimaSelecao
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J048 - Esta seleção não é a corrente e não pode ser alterada! \n";

                    case "2":
                        return "J048: esta selección no es la actual y no se puede cambiar! \n ";

                    case "3":
                        return "J048 - Esta seleção não é a corrente e não pode ser alterada! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J049 is a confirmation question warning that deleting loses the information. Like J015,
        /// it suits Yes/No buttons, whose answer mensagemFennotra returns.
        /// </summary>
        public static string msgPerdaInformacao
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J049 - Com a exclusão as informações serão perdidas. Confirma? \n";

                    case "2":
                        return "J049 - Con la exclusión, la información se perderá. ¿Confirmar? \n";

                    case "3":
                        return "J049 - With the exclusion, the information will be lost. Confirm? \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J050 covers both a word shorter than the minimum and a missing word, so an empty entry
        /// gets this text too.
        /// </summary>
        public static string msgTamMinimo
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J050 - Palavra menor que tamanho mínimo exigido ou não informada! \n";

                    case "2":
                        return "J050 - ¡Palabra menor que el tamaño mínimo requerido o no informado! \n";

                    case "3":
                        return "J050 - Word smaller than required minimum size or not informed! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J051 is the upper-bound counterpart of J050 for a word longer than the maximum.
        /// </summary>
        public static string msgTamMaximo
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J051 - Palavra maior que tamanho máximo! \n";

                    case "2":
                        return "J051 - ¡Palabra más grande que el tamaño máximo! \n";

                    case "3":
                        return "J051 - Word larger than maximum size! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }

        /// <summary>
        /// J052 reports that the collection's server was not found.
        /// </summary>
        public static string msgServidorOp
        {
            get
            {

                switch (clUsoGeral.codIdioma)
                {
                    case "1":
                        return "J052 - Servidor do Acervo não encontrado! \n";

                    case "2":
                        return "J052 - ¡No se encontró el servidor de colección! \n";

                    case "3":
                        return "J052 - Collection Server not found! \n";

                    default:
                        return clUsoGeral.msgNaoImplementada;
                }
            }
        }


        #endregion Mensagens
    }
}
