/*
 * Cleans up one user's temporary files, checks whether a file chosen in a dialog can be opened,
 * builds database-dialect SQL fragments and single-row server lookups keyed on ServidorBDFennotra,
 * hashes text to uppercase hex MD5, sends plain-text mail using SMTP settings read from a one-row
 * settings table, checks directory credentials, and builds the EstruturaTemas route list from
 * attribute links between themes. Most failures are shown through mensagemFennotra and returned as
 * false, null or "" instead of being thrown. The two-argument criarEstruturaTemas first runs the
 * one-argument version, then relies on the sorted route layout it leaves behind to set indHiper.
 * validaUserAD reports its outcome through the shared static mensagemErroAD.
 */
using Microsoft.Win32;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace FenraTec
{
    public static partial class clUsoGeral
    {

        /// <summary>
        /// verifica bancos de dados ativos para apagar os arquivos tmp da estacao em todas as pastas  ativas
        /// </summary>
        public static void removerArquivosTmp()
        {
            // While usrCancel is set, nothing is deleted at all, not even the local temporary
            // folder handled at the end.
            if (usrCancel)
                return;
            // Returns each active server name once, even when that server hosts several active
            // databases, so each shared folder is visited only one time.
            string sql = "select distinct SE.txtNome from fennotra.Servidor SE " +
                         "inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor " +
                         "where SE.indSituacao = 1 and BD.indSituacao = 1";
            // Forward-slash network path made from a host name and the shared folder. For example,
            // host "srv1" and pastaPublica "pub" give "//srv1/pub".
            string caminho = @"//{0}/{1}";
            DataTable rsServer = bdInterfaceDataReader(sql);
            // If this query fails, the method returns before the local temporary folder is cleaned
            // as well.
            if (rsServer == null)
                return;

            string pasta;
            // A blank pastaPublica skips all shared folders, but the local cleanup below still
            // runs.
            if (pastaPublica.Trim() != "")
            {
                // Outside Demo mode the files are removed from the public folder on every active
                // server; in Demo mode only this station's own share is used.
                if (executavel != modoOperacao.Demo) //nesse caso é para apagar da estacao  local
                {
                    foreach (DataRow row in rsServer.Rows)
                    {
                        pasta = string.Format(caminho, row["txtNome"].ToString(), pastaPublica);
                        removerArquivosTmp(pasta, "tmp");
                    }
                }
                else
                {
                    // In Demo mode the host part of the path is this station's name, not a server
                    // name from the query.
                    pasta = string.Format(caminho, nomeEstacao, pastaPublica);
                    removerArquivosTmp(pasta, "tmp");
                }
            }
            // The local folder is cleaned for three extensions in every mode. Each call deletes
            // only the logged-in user's files, because the pattern used by the two-argument
            // overload limits the names it matches.
            removerArquivosTmp(pastaArquivosTempFennotra, "tmp");
            removerArquivosTmp(pastaArquivosTempFennotra, "pdf");
            removerArquivosTmp(pastaArquivosTempFennotra, "ppsx");
        }

        /// <summary>
        /// apaga os arquivos tmp com extensao recebida do diretorio tmp que equivale a pasta pesquisada
        /// </summary>
        /// <param name="pasta"></param>
        /// <param name="extensao"></param>
        public static void removerArquivosTmp(string pasta, string extensao)
        {
            // Every error is swallowed, including a missing folder, an unreachable share or a
            // locked file. Because the loop runs inside the try, the first file that fails to
            // delete also stops deletion of the remaining files in that folder.
            try
            {
                // The pattern ties deletion to the current user: codUsrLogin 12 and "tmp" give
                // "jusr12-*.tmp". With a three-letter extension, Directory.GetFiles also matches
                // longer extensions that begin the same way, such as ".tmpx".
                string[] files = Directory.GetFiles(pasta, string.Format("jusr{0}-*.{1}", codUsrLogin, extensao));
                foreach (string f in files)
                    File.Delete(f);
            }
            catch { }
        }

        /// <summary>
        /// Tries to open the selected file for reading. Any IOException counts as "in use" and
        /// shows msgArquivoUso. FileNotFoundException derives from IOException, so a missing file
        /// is also reported as in use here, unlike in the SaveFileDialog overload. Exceptions that
        /// are not IOException, such as UnauthorizedAccessException, reach the caller.
        /// </summary>
        public static bool arquivoEmUso(OpenFileDialog file)
        {
            try
            {
                using (FileStream stream = new FileStream(file.FileName, FileMode.Open, FileAccess.Read))
                {
                    // File is not locked
                    stream.Close();
                    // Opening succeeded, so the file is reported as free; the using block releases
                    // the handle either way.
                    return false;
                }
            }
            catch (IOException)
            {
                mensagemFennotra(msgArquivoUso, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }

        /// <summary>
        /// A save target that does not exist yet returns false at once, so saving a new file is
        /// never blocked. Only an existing file is test-opened, with the same IOException rule as
        /// the OpenFileDialog overload.
        /// </summary>
        public static bool arquivoEmUso(SaveFileDialog file)
        {
            try
            {
                if (!File.Exists(file.FileName))
                    return false;
                using (FileStream stream = new FileStream(file.FileName, FileMode.Open, FileAccess.Read))
                {
                    // File is not locked
                    stream.Close();
                    return false;
                }
            }
            catch (IOException)
            {
                mensagemFennotra(msgArquivoUso, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }

        /// <summary>
        /// Returns SQL text for the current date and time in the dialect of the configured server,
        /// for embedding in query strings. An unknown dialect shows an error and returns null, so
        /// callers building SQL must check for null.
        /// </summary>
        public static string fnDateTimeServidor()
        {
            switch (ServidorBDFennotra)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    return "getDate()";
                case clUsoGeral.ServidorBD.Oracle:
                    return "sysdate";
                case clUsoGeral.ServidorBD.MySql:
                    return "current_timestamp()";
                case clUsoGeral.ServidorBD.PgSql:
                    return "current_timestamp";
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
            }

        }

        /// <summary>
        /// Appends a fixed suffix to codRegistro before hashing, so the same code always gives the
        /// same 32-character uppercase hex string.
        /// </summary>
        public static string RegistroEmpresaMD5(string codRegistro)
        {
            return gerarMD5(codRegistro + "fennotra db explorer");
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of texto. The 16-byte digest is written as two lowercase hex
        /// digits per byte and then uppercased; for example, byte 0xAB becomes "ab" and then "AB".
        /// </summary>
        public static string gerarMD5(string texto)
        {
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(texto));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString("x2"));
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// envia um email aos usuarios do Fennotra
        /// </summary>
        /// <param name="unidade"></param>
        /// <param name="login"></param>
        /// <param name="textoMsg"></param>
        /// <param name="assunto"></param>
        /// <returns></returns>
        public static bool enviarMsgEmail(string unidade, string login, string textoMsg, string assunto)
        {
            // The settings table must return exactly one row. The user table is then searched by
            // login to find the recipient address.
            string sql = "select * from fennotra.DadosCorporativos ";
            string sql2 = "select * from fennotra.DadosCorporativosUsr where codUsuario = '{0}' ";
            DataTable rsDadosCorporativos = bdInterfaceDataReader(sql);
            if (rsDadosCorporativos == null)
                return false;
            // Zero rows and several rows are rejected alike, because the sender account must be
            // unambiguous.
            if (rsDadosCorporativos.Rows.Count != 1)
            {
                mensagemFennotra(msgRegistroInexistente, "fennotra.DadosCorporativos", "Fennotra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string valRemetente, valSenha, valServidor, valPorta, valDestinatario;
            // A null login becomes empty text, and single quotes are doubled so the value stays
            // inside the SQL literal. For example, a'b becomes a''b.
            sql = string.Format(sql2, (login ?? "").Replace("'", "''"));
            DataTable rsDadosCorporativosUsr = bdInterfaceDataReader(sql);
            if (rsDadosCorporativosUsr == null) return false;
            // The login must match exactly one user row, and that row's txtEmail is the recipient.
            if (rsDadosCorporativosUsr.Rows.Count != 1)
            {
                mensagemFennotra(msgUsuarioInvalido, clDicionario.fnTraduzTexto("EMail") + ": " + login, "Fennotra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            valRemetente = rsDadosCorporativos.Rows[0]["EMailRemetente"].ToString();
            valSenha = rsDadosCorporativos.Rows[0]["SenhaRemetente"].ToString();
            valServidor = rsDadosCorporativos.Rows[0]["nomeServidorEmail"].ToString();
            valPorta = rsDadosCorporativos.Rows[0]["numPorta"].ToString();
            valDestinatario = rsDadosCorporativosUsr.Rows[0]["txtEmail"].ToString();

            try
            {
                // The constructor sets the addresses. From is then replaced to add unidade as the
                // display name while keeping the same sender address.
                MailMessage msg = new MailMessage(valRemetente, valDestinatario);
                msg.From = new MailAddress(valRemetente, unidade);
                msg.Subject = assunto;
                msg.Body = textoMsg;
                msg.IsBodyHtml = false;
                // Sends over a TLS connection (EnableSsl) to port 587, logging in with the sender
                // address and stored password. Send is synchronous and blocks the calling thread
                // until the server accepts the message or fails.
                SmtpClient client = new SmtpClient(valServidor);
                client.Port = 587;
                client.Host = valServidor;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.EnableSsl = true;
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(valRemetente, valSenha);
                client.Send(msg);
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text and returns false. Such failures
                // include a malformed address, a rejected login or a network error. The method
                // returns true only after Send comes back without an exception.
                mensagemFennotra(msgErroSistema, ex.ToString(), "Fennotra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }

        /// <summary>
        /// envia um email para o sistema confirmar o email do usuario online
        /// </summary>
        /// <param name="login"></param>
        /// <param name="textoMsg"></param>
        /// <param name="assunto"></param>
        /// <returns></returns>
        public static bool enviarMsgEmailUsrDemo(string unidade, string login, string textoMsg, string assunto)
        {
            // Works like enviarMsgEmail, but the login itself is used as the recipient address, so
            // no user-table lookup is made.
            string sql = "select * from fennotra.DadosCorporativos ";
            DataTable rsDadosCorporativos = bdInterfaceDataReader(sql);
            if (rsDadosCorporativos == null)
                return false;
            if (rsDadosCorporativos.Rows.Count != 1)
            {
                mensagemFennotra(msgRegistroInexistente, "fennotra.DadosCorporativos", "Fennotra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A login that is not a valid mail address makes the MailMessage constructor throw
            // FormatException inside the try, which is reported and returns false.
            var valDestinatario = login;
            var valRemetente = rsDadosCorporativos.Rows[0]["EMailRemetente"].ToString();
            var valSenha = rsDadosCorporativos.Rows[0]["SenhaRemetente"].ToString();
            var valServidor = rsDadosCorporativos.Rows[0]["nomeServidorEmail"].ToString();
            var valPorta = rsDadosCorporativos.Rows[0]["numPorta"].ToString();

            try
            {
                MailMessage msg = new MailMessage(valRemetente, valDestinatario);
                msg.From = new MailAddress(valRemetente, unidade);
                msg.Subject = assunto;
                msg.Body = textoMsg;
                msg.IsBodyHtml = false;
                SmtpClient client = new SmtpClient(valServidor);
                client.Port = 587;
                client.Host = valServidor;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.EnableSsl = true;
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(valRemetente, valSenha);
                client.Send(msg);
            }
            catch (Exception ex)
            {
                mensagemFennotra(msgErroSistema, ex.ToString(), "Fennotra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Written by validaUserAD on every call: msgUsuarioInvalido text for an empty password, ""
        /// on success, or the exception message on failure. It is static and shared, so a later
        /// call overwrites the result of an earlier one.
        /// </summary>
        public static string mensagemErroAD { get; set; }

        /// <summary>
        /// valida os usuarios Windows locais ou no Diretorio ativo
        /// global AdDomains
        /// </summary>
        /// <param name="dominio"></param>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool validaUserAD(string dominio, string login, string password)
        {
            try
            {
                // A null or empty password is rejected before any directory call is made.
                if (string.IsNullOrEmpty(password))
                {
                    mensagemErroAD = msgUsuarioInvalido.ToString();
                    return false;
                }
                // DirectoryEntry binds lazily, so invalid credentials or an unreachable domain
                // surface only when the search below runs.
                DirectoryEntry de = new DirectoryEntry(dominio, login, password);
                DirectorySearcher ds = new DirectorySearcher(de);
                SearchResult result = null;
                // FindOne forces the bind with the given credentials; a failed bind throws and is
                // reported through the catch.
                result = ds.FindOne();
                mensagemErroAD = "";
                // Success is decided only by the absence of an exception; the search result itself
                // is not examined.
                return true;
            }
            catch (Exception ex)
            {
                mensagemErroAD = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// obtem um servidor que pode ser utilizado na consulta da tabela binaria do tema desde que ele tenha objetos daquela tabela
        /// </summary>
        /// <param name="acervo"></param>
        ///  <param name="objeto"></param>
        ///   <param name="tema"></param>
        /// <returns></returns>
        public static string obterServidorObjetoAcervoTema(string acervo, short objeto, short tema)
        {
            //Oracle tem funcao para limitar e agregar resultados
            string sql = "Select TOP 1 codServidor from fennotra.AcervoObjeto AO where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and AO.codTema ={2} ";
            string sql1 = "Select codServidor from fennotra.AcervoObjeto AO where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and AO.codTema ={2} and rownum = 1 ";
            string sql2 = "Select codServidor from fennotra.AcervoObjeto AO where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and AO.codTema ={2} limit 1 ";
            string sqlSQ = "Select codServidor from fennotra.AcervoObjeto AO where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and AO.codTema ={2} limit 1 ";
            string strTema = "Select txtNome from fennotra.Tema where codTema = {0} ";
            string servidor = "";
            // Picks the single-row syntax for the dialect: TOP 1, rownum = 1 or limit 1. Each
            // returns the codServidor of one active AcervoObjeto row for the given acervo, object
            // type and theme. Which row is returned is not fixed, because there is no ORDER BY.
            // acervo is inserted without quotes, so it must be numeric text.
            switch (ServidorBDFennotra)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    servidor = bdInterfaceExecuteScalar(string.Format(sql, acervo, objeto, tema));//TOP
                    break;
                case clUsoGeral.ServidorBD.Oracle:
                    servidor = bdInterfaceExecuteScalar(string.Format(sql1, acervo, objeto, tema)); //rownum
                    break;
                case clUsoGeral.ServidorBD.MySql:
                    servidor = bdInterfaceExecuteScalar(string.Format(sql2, acervo, objeto, tema)); //limit
                    break;
                case clUsoGeral.ServidorBD.PgSql:
                    servidor = bdInterfaceExecuteScalar(string.Format(sqlSQ, acervo, objeto, tema)); //limit
                    break;
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
            // A null result is treated as "no object". The theme's name is looked up only to
            // complete the error text, and "" is returned, the same value returned for an unknown
            // dialect.
            if (servidor == null)
            {
                var tabela = bdInterfaceExecuteScalar(string.Format(strTema, tema));
                mensagemFennotra(msgTabelaObjetoInexiste + tabela, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            return servidor;
        }

        /// <summary>
        /// obtem um servidor que pode ser utilizado na consulta da tabela de dados do tema desde que tenha arquivos desta tabela
        /// </summary>
        /// <param name="acervo"></param>
        ///  <param name="objeto"></param>
        ///   <param name="tabela"></param>
        /// <returns></returns>
        public static string obterServidorObjetoAcervoTabela(string acervo, short objeto, short tabela)
        {
            //Oracle tem funcao para limitar e agregar resultados
            string sql = "Select TOP 1 codServidor from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and TE.indSituacao = 1 and TE.codTabelaBD = {2} ";
            string sql1 = "Select codServidor from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and TE.indSituacao = 1 and TE.codTabelaBD = {2} and rownum = 1 ";
            string sql2 = "Select codServidor from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema where codAcervo = {0} and indTipoObjeto = {1} and AO.indSituacao = 1 and TE.indSituacao = 1 and TE.codTabelaBD = {2} limit 1 ";
            string strTabela = "Select txtNome from fennotra.tabelaBD where codTabelaBD = {0} ";
            string servidor = "";
            // Same pattern as obterServidorObjetoAcervoTema, except that any active theme whose
            // codTabelaBD equals tabela qualifies, through the join on Tema. MySql and PgSql share
            // the limit 1 query.
            switch (ServidorBDFennotra)
            {
                case clUsoGeral.ServidorBD.SQLServer:
                    servidor = bdInterfaceExecuteScalar(string.Format(sql, acervo, objeto, tabela));
                    break;
                case clUsoGeral.ServidorBD.Oracle:
                    servidor = bdInterfaceExecuteScalar(string.Format(sql1, acervo, objeto, tabela));
                    break;
                case clUsoGeral.ServidorBD.MySql:
                case clUsoGeral.ServidorBD.PgSql:
                    servidor = bdInterfaceExecuteScalar(string.Format(sql2, acervo, objeto, tabela));
                    break;
                default:
                    mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
            }
            // No server found: the error message is completed with the table's name from tabelaBD,
            // and "" is returned.
            if (servidor == null)
            {
                var tabela1 = bdInterfaceExecuteScalar(string.Format(strTabela, tabela));
                mensagemFennotra(msgTabelaObjetoInexiste + tabela1, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            return servidor;
        }

        /// <summary>
        /// cria a estrutura de rotas temas shp para gerar a instrução de conexão ao shp e realizar a consulta
        /// </summary>
        /// <param name="strut"></param>
        /// <returns></returns>
        public static bool criarEstruturaTemas(ref List<EstruturaTemas> strut)
        {
            // Builds one route per theme of the current acervo, then follows attribute links
            // (class 6 attribute, through codPivot, to a class 5 attribute of another theme) to
            // chain themes into ordered rings. The list is cleared first and then replaced by a
            // sorted copy, which is why it is passed by ref. Returns false after showing a message
            // when a link cannot be resolved.
            int codTema;
            int codAtributo;
            short rota = 0;
            IndicadorHiperTema tipo = IndicadorHiperTema.SubTema;
            tipo = IndicadorHiperTema.SubTema;
            // Class 6 attribute links, one row per pair, for themes that share such an attribute
            // with an active type-3 object of the acervo.
            string sql1 = @"select AT.codAtributo,AT.codPivot, TA.codTema from fennotra.Atributo AT inner join fennotra.TemaAtributo TA 
                         on AT.codAtributo = TA.codAtributo
                         where AT.indSituacao = 1 and TA.indSituacao = 1 and AT.indClasse = 6
                         and  AT.codAtributo in (select codAtributo from fennotra.TemaAtributo where indSituacao = 1
                                                   and codTema in (select codTema from fennotra.AcervoObjeto where indSituacao = 1 and codAcervo = {0} and indTipoObjeto = 3))";
            // Themes of the acervo with no class 6 link. They get attribute 0, so they become
            // single-entry routes that the main loop does not follow.
            string sql1a = @"select 0 codAtributo, 0 codPivot, codTema from fennotra.AcervoObjeto where indSituacao = 1 and codAcervo = {0} and indTipoObjeto = 3 and 
                               codTema not in (select TA.codTema from fennotra.Atributo AT inner join fennotra.TemaAtributo TA 
                                            on AT.codAtributo = TA.codAtributo
                                            where AT.indSituacao = 1 and TA.indSituacao = 1 and AT.indClasse = 6
                                            and  AT.codAtributo in (select codAtributo from fennotra.TemaAtributo where indSituacao = 1
                                                                      and codTema in (select codTema from fennotra.AcervoObjeto where indSituacao = 1 and codAcervo = {0} and indTipoObjeto = 3)))
                                and codTema in (select codTema from fennotra.Tema where indSituacao = 1)";
            // Reads the first class 6 attribute of a theme and its pivot; only the first row is
            // used below.
            string sql2 = @"select At.codAtributo, AT.codPivot from fennotra.TemaAtributo TA inner join fennotra.Atributo AT
                             on AT.codAtributo = TA.codAtributo and AT.indClasse = 6 and TA.codTema = {0} and
                            AT.indSituacao = 1 and TA.indSituacao = 1 and
                            codTema in (select codTema from fennotra.Tema where indSituacao = 1) ";
            // Finds the theme owning the class 5 attribute whose code equals the pivot; this is
            // the next node in the ring.
            string sql3 = @"select TA.codTema from fennotra.Atributo AT inner join fennotra.TemaAtributo TA 
                             on TA.codAtributo = AT.codAtributo
                            where AT.codAtributo = {0} and AT.indClasse = 5 and TA.indSituacao = 1 and AT.indSituacao = 1 ";
            string sql4 = "select txtNome from fennotra.Tema where codTema = {0} ";
            string comando = "";
            strut.Clear();
            int codPivot = 0;
            short posAte = 0;
            codTema = 0;
            comando = string.Format(sql1, contexto.Acervo);
            DataTable rs = bdInterfaceDataReader(comando), rs1;
            if (rs == null)
                return false;
            // Each linked row becomes its own route, numbered sequentially from 1 by posAte, with
            // order 0 and attribute codAtributo. Its negative reference indicator marks it as not
            // yet processed.
            foreach (DataRow row in rs.Rows)
            {
                posAte++;
                codTema = Convert.ToInt32(rs.Rows[posAte - 1]["codTema"]);
                tipo = IndicadorHiperTema.SubTema;
                strut.Add(new EstruturaTemas(posAte, 0, Convert.ToInt16(row["codTema"].ToString()), -1, Convert.ToInt32(row["codAtributo"].ToString()), tipo));
            }
            comando = string.Format(sql1a, contexto.Acervo);
            rs = bdInterfaceDataReader(comando);
            int i = 0;
            // Unlinked themes continue the same numbering after the linked ones, so route numbers
            // stay unique across both queries.
            foreach (DataRow row in rs.Rows)
            {
                posAte++;
                codTema = Convert.ToInt32(rs.Rows[i]["codTema"]);
                tipo = IndicadorHiperTema.SubTema;
                strut.Add(new EstruturaTemas(posAte, 0, Convert.ToInt16(row["codTema"].ToString()), -1, 0, tipo));
                i++;
            }
            rota = 1;
            // rota rises by one for every list position, including entries appended during the
            // loop, so it always equals pos + 1. For the original entries this equals their own
            // route number; for example, the entry at index 2 is processed with rota 3.
            for (int pos = 0; pos < strut.Count; pos++)
            {
                if (strut[pos].indicadorReferencia >= 0)
                { //processado
                    rota++;
                    continue;
                }
                // Marks the entry as processed before following its chain, so later lookups that
                // skip reference entries still find it.
                strut[pos].indicadorReferencia = 0;
                short ordem = 0;
                codTema = strut[pos].nodoTema;
                codAtributo = strut[pos].codAtributo;
                tipo = IndicadorHiperTema.SubTema;
                // Follows the chain from the current theme until the query finds no further link
                // or a branch sets codAtributo to 0.
                while (codAtributo != 0)
                {
                    ordem++;
                    comando = string.Format(sql2, codTema); //verificar se na tabela de atributos tem elemento de outro tema
                    rs = bdInterfaceDataReader(comando);
                    if (rs == null)
                        return true;
                    if (rs.Rows.Count == 0)
                    { //nao existe chave no anel, encerra
                        break;
                    }
                    codPivot = Convert.ToInt32(rs.Rows[0]["codPivot"]);
                    codAtributo = Convert.ToInt32(rs.Rows[0]["codAtributo"]);
                    comando = string.Format(sql3, codPivot);
                    rs1 = bdInterfaceDataReader(comando);
                    if (rs1 == null)
                        return false;
                    if (rs1.Rows.Count == 0)
                    {
                        var tema = bdInterfaceExecuteScalar(string.Format(sql4, codTema));
                        mensagemFennotra(msgErroGerarAtributos + tema, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    codTema = Convert.ToInt32(rs1.Rows[0]["codTema"]); //codTema do nó seguinte
                    tipo = IndicadorHiperTema.SubTema;
                    // Prefers the next theme's route-head entry (order 0); otherwise takes any
                    // non-reference entry of that theme. If neither exists, the configuration is
                    // reported as invalid.
                    EstruturaTemas eTSeg = strut.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(codTema) && x.numOrdem == 0 && !(x.indicadorReferencia > 0));
                    if (eTSeg == null) eTSeg = strut.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(codTema) && !(x.indicadorReferencia > 0)); //não  tem o tema em número de ordem menores
                    if (eTSeg == null)
                    {
                        mensagemFennotra(msgConfiguracaoInvalida, clDicionario.palTema + ": #" + codTema.ToString(), "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (eTSeg.indicadorReferencia < 0)
                        eTSeg.indicadorReferencia = 0;
                    // The next theme still heads its own route, so that route is merged into the
                    // current one. Its entries are walked by increasing order, and each is moved
                    // to route rota with the running ordem.
                    if (eTSeg.numOrdem == 0)
                    {// se outro tema mantendo-se o tema da rota do tema atual
                        if (eTSeg.indicadorReferencia == -1)
                            eTSeg.indicadorReferencia = 0;
                        int nRota = eTSeg.numRota; //nRota guarda a rota do anel alterado
                        int nOrdem = eTSeg.numOrdem;
                        // The loop bound only limits the number of steps. Progress comes from
                        // finding the entry with the next order (nOrdem) in the route being
                        // absorbed (nRota).
                        for (int pos1 = 0; pos1 < strut.Count; pos1++)
                        {//identifica se o tema já esta no anel
                            nOrdem++;
                            eTSeg.numOrdem = ordem;
                            // mudança na rota apenas para o tema que trocou de anel os demais ele mantem a rota principal
                            eTSeg.numRota = rota;
                            codAtributo = eTSeg.codAtributo;
                            codTema = eTSeg.nodoTema;
                            eTSeg = strut.FirstOrDefault(x => x.numOrdem == nOrdem && x.numRota == nRota);
                            ordem++;
                            // The absorbed route has no entry with the next order, so the ring is
                            // extended from the database, starting at the last moved theme.
                            if (eTSeg == null)
                            { //não encontrou continua montagem do anel
                                comando = string.Format(sql2, codTema); //verificar se na tabela de atributos tem elemento de outro tema
                                rs = bdInterfaceDataReader(comando);
                                if (rs == null)
                                    return true;
                                if (rs.Rows.Count == 0)
                                { //nao existe chave no anel, encerra
                                    break;
                                }
                                codPivot = Convert.ToInt32(rs.Rows[0]["codPivot"]);
                                codAtributo = Convert.ToInt32(rs.Rows[0]["codAtributo"]);
                                comando = string.Format(sql3, codPivot);
                                rs1 = bdInterfaceDataReader(comando);
                                if (rs1.Rows.Count == 0)
                                {
                                    var tema = bdInterfaceExecuteScalar(string.Format(sql4, codTema));
                                    mensagemFennotra(msgErroGerarAtributos + tema, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                codTema = Convert.ToInt32(rs1.Rows[0]["codTema"]); //codTema do nó seguinte não contempla a sub-rota que se monta
                                eTSeg = strut.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(codTema) && !(x.indicadorReferencia > 0));
                                if (eTSeg == null)
                                {
                                    var tema = bdInterfaceExecuteScalar(string.Format(sql4, codTema));
                                    mensagemFennotra(msgErroGerarAtributos + tema, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                // The next theme heads yet another route, so the walk switches to
                                // absorbing that route instead.
                                if (eTSeg.numRota != rota && eTSeg.numOrdem == 0)
                                {//não tem número de ordem está processado
                                    if (eTSeg.indicadorReferencia == -1)
                                        eTSeg.indicadorReferencia = 0;
                                    nRota = eTSeg.numRota;
                                    nOrdem = eTSeg.numOrdem;
                                    continue;
                                }
                                // The ring has reached a theme already placed in this route. A
                                // reference entry (indicator 1, attribute 0) records the closing
                                // link, and the chain ends.
                                strut.Add(new EstruturaTemas(rota, ordem, Convert.ToInt16(codTema), 1, 0, tipo)); // + 1 
                                codAtributo = 0; //força o término do loop
                                break;
                            }
                        }// for
                    }
                    else if (strut[pos].numRota != eTSeg.numRota)
                    {
                        if (strut[pos].codAtributo != 0)
                            strut.Add(new EstruturaTemas(strut[pos].numRota, ordem, Convert.ToInt16(codTema), 1, 0, tipo)); // + 1 
                        codAtributo = 0; //força o término do loop
                    }
                }// while
                rota++;
            }
            //limpar as rotas zeradas
            strut.RemoveAll(x => x.numRota == 0);
            // Sorting by route and then order makes each route a contiguous, ordered run. The
            // overload below relies on this layout when it walks by index.
            strut = strut.OrderBy(x => x.numRota).ThenBy(x => x.numOrdem).ToList();
            return true;
        }

        /// <summary>
        /// a estrutura geral vai partir do tema e gerar as rotas temas que faltaram de forma ascendete
        /// </summary>
        /// <param name="strut"></param>
        /// <param name="codTema"></param>
        /// <returns></returns>
        public static bool criarEstruturaTemas(ref List<EstruturaTemas> strut, short codTema)
        {
            // Requires codTema to have a non-reference entry after the build. If it has none,
            // FindIndex returns -1 and the list indexer throws ArgumentOutOfRangeException.
            int rota;
            if (!criarEstruturaTemas(ref strut))
                return false;
            //identifica o codTema do hypertema selecionado e marca com o tipo como superTema....
            // qdo terminar muda para o tema o parametro do hypertema 
            int indice = strut.FindIndex(x => x.nodoTema == codTema && x.indicadorReferencia == 0);
            strut[indice].indHiper = IndicadorHiperTema.Tema; // temporario
            rota = strut[indice].numRota;
            IndicadorHiperTema tipo = IndicadorHiperTema.SubTema;
            //percorre a rota montando com o supertema e tema e ajustando os codTemas de forma iterativa
            indice = strut.FindIndex(x => x.numRota == rota && x.numOrdem == 0);
            for (int i = 0; i < strut.Count; i++)
            {
                if (rota != strut[i].numRota)
                    continue;
                tipo = strut[indice].nodoTema == codTema ? IndicadorHiperTema.Tema : tipo;
                strut[indice].indHiper = tipo;
                tipo = tipo == IndicadorHiperTema.Tema ? IndicadorHiperTema.SuperTema : tipo;
                // A zero attribute or a reference entry ends the ring, so the walk stops there
                // with indice still on that entry.
                if (strut[indice].codAtributo == 0 || strut[indice].indicadorReferencia == 1)
                { //processado
                    break;
                }
                else indice++;
            }
            //caso a ultima referencia ainda seja de referencia procura pela referencia, a ultima deve ser do tema selecionado
            if (strut[indice].indicadorReferencia == 1)
            {
                int codAux = strut[indice].nodoTema;
                indice = strut.FindIndex(x => x.nodoTema == codAux && x.indicadorReferencia == 0);
                // de referencia vai continuar e encerrar no tema por isso sempre ira terminar em tema e
                // não precisa da condição indicadorReferencia para sair em razão dos defaul gerados na estrutura inicial
                while (strut[indice].codAtributo != 0)
                {//qdo o atributo for vazio é indicador de fim de anel
                    strut[indice].indHiper = IndicadorHiperTema.SuperTema;
                    indice++;
                    if (strut[indice].indicadorReferencia == 1)
                    {//tema de referencia indica o caminho da volta do anel é diferente do alvo
                        codAux = strut[indice].nodoTema;
                        indice = strut.FindIndex(x => x.nodoTema == codAux && x.indicadorReferencia == 0);
                    }
                }
            }
            return true;
        }


    }
}
