/*
 * Drives the login form and the access-administration forms (units, profiles, users, passwords,
 * collection authorization, access report) by filling their private controls and calling their
 * handlers, then checks both the grids and the repository tables. The base constructor reloads the
 * repository once per run and fills the shared session in clUsoGeral; Dispose closes every form
 * and rebuilds that session, so changes a test makes to the mode, the logged user or the limits
 * never reach the next test. Modal dialogs are answered through the base queue: noDialogo defers
 * each action to its own timer, while message boxes are logged into mensagens and answered with
 * respostaMensagem. The forgotten-password test runs CaixaSmtp, a local SMTP server that keeps the
 * mail text so the new password can be decoded from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Thread = System.Threading.Thread;
using System.Windows.Forms;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>
    /// Login (fmApresenta, atrás das verificações de fmPrincipal), unidades, perfis, usuários, senhas,
    /// autorização e escolha de acervo e relatório de acesso. Cada teste devolve a sessão do admin.
    /// </summary>
    public class TesteAcesso : BaseTeste, IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so this runs
        /// after every test whether it passed or failed.
        /// </summary>
        public void Dispose()
        {
            // The loop walks a copied list, because closing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            // Rereads Parametros, the admin user, its profile and its current collection, which
            // undoes settings that tests change directly (executavel, codUsrLogin, usrLogin,
            // maxUsuariosAtivos, indVisibilidadeUsuario, contexto.Acervo).
            iniciarSessao();
        }

        /// <summary>Usuário FENNOTRA na unidade e perfil 1, com senha (MD5) e indAlteracaoSenha dados.</summary>
        private static string novoUsuario(string login, string senha, int indAlteracaoSenha)
        {
            // Stores the hash from gerarMD5, the same function the tests use to check saved
            // passwords. indAlteracaoSenha 0 makes the first login ask for a new password (see
            // primeiroLoginPedeNovaSenha); tests that don't want that step pass 1.
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(
                "insert into fennotra.Usuario (codLoginAcesso, txtNome, txtSenha, codUnidadeAuditoria, codPerfilUsuario, indAlteracaoSenha) " +
                "values ('{0}', 'Usuário {0}', '{1}', 1, 1, {2})", login, clUsoGeral.gerarMD5(senha), indAlteracaoSenha)));
            // Returns the new user's code as text, ready to be appended to the where clauses of
            // later checks.
            return valor("select codUsuario from fennotra.Usuario where codLoginAcesso = '" + login + "'");
        }

        /// <summary>
        /// O que fazer com o próximo diálogo, rodado por um timer próprio depois da carga dele: dentro do tique
        /// do vigia as mensagens que a ação abrisse ficariam sem resposta, e durante a carga o Close não vale.
        /// </summary>
        public static void noDialogo(Action<Form> acao)
        {
            // The base watcher dequeues this wrapper as soon as the dialog is visible; the wrapper
            // only schedules the real action.
            aoAbrirDialogo.Enqueue(dlg =>
            {
                // Each dialog gets its own timer, so two queued actions never share state.
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    // While any message box is open the action waits for a later tick, so messages
                    // shown while the dialog loads are answered by the watcher first.
                    if (Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                    // The timer is disposed before the action runs: if the action clicks Save and
                    // opens a modal message, the nested message loop would otherwise tick again
                    // and run the action twice.
                    t.Dispose();
                    acao(dlg);
                };
                t.Start();
            });
        }

        private static fmApresenta login(string usuario, string senha)
        {
            // The login form is built directly, without the checks that normally run before it.
            fmApresenta fm = new fmApresenta { Tag = "" };
            fm.Show();
            // Lets Load and the first paint run before the fields are filled, so the form's
            // initialization does not overwrite them.
            Application.DoEvents();
            controle<TextBox>(fm, "txtLogin").Text = usuario;
            controle<TextBox>(fm, "txtSenha").Text = senha;
            // The click runs the whole check on this thread; any messages it raises are modal and
            // answered by the watcher, so mensagens holds them when this returns.
            controle<Button>(fm, "btnAceitar").PerformClick();
            return fm;
        }

        [Fact]
        public void loginRecusaCampoVazioUsuarioDesconhecidoESenhaErrada()
        {
            // Empty login and empty password are both rejected with the same message, before any
            // lookup of the user.
            login("", "fennotra").Close();
            Assert.Equal(clUsoGeral.msgLoginInvalido, mensagens.Last());
            login("admin", "").Close();
            Assert.Equal(clUsoGeral.msgLoginInvalido, mensagens.Last());
            login("ninguem", "1234").Close();
            // An unknown login has its own message, separate from a wrong password.
            Assert.Equal(clUsoGeral.msgUsuarioInvalido, mensagens.Last());
            login("admin", "errada").Close();
            // A wrong password gives the invalid-login text followed by a line break and more
            // text, so only the beginning is compared.
            Assert.StartsWith(clUsoGeral.msgLoginInvalido + "\n", mensagens.Last());
            // After the refused attempts the session's user code is "0", not the admin code that
            // the base setup stored.
            Assert.Equal("0", clUsoGeral.codUsrLogin);
            // Failed attempts leave the admin's stored hash as the repository script set it.
            Assert.Equal(clUsoGeral.gerarMD5("fennotra"), valor("select txtSenha from fennotra.Usuario where codLoginAcesso = 'admin'"));
        }

        [Fact]
        public void loginComSenhaCertaParaNoRegistroENoContadorDoFornecedor()
        {
            // Trial (indModo 1): Registro vazio e jlogin.ini sem empresa abrem fmDadosEmpresa, que não cadastra.
            string dialogo = "";
            // Records which form opened and closes it without filling anything in.
            noDialogo(dlg => { dialogo = dlg.Name; dlg.Close(); });
            login("admin", "fennotra").Close();
            Assert.Equal("fmDadosEmpresa", dialogo);
            Assert.Contains(clUsoGeral.msgEmpresaNaoCadastrada, mensagens);
            Assert.Equal("0", clUsoGeral.codUsrLogin);

            // Modo 0: sem registro local, o contador de uso do fornecedor (inalcançável) recusa.
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
            fmApresenta fm = login("admin", "fennotra");
            // The refusal message carries the counter result after a colon; -1 is the value this
            // run receives.
            Assert.Equal(clUsoGeral.msgUsuarioNaoAutorizado + ": -1", mensagens.Last());
            Assert.Equal("0", clUsoGeral.codUsrLogin);
            Assert.Equal("Administrador", clUsoGeral.usrPerfil);
            Assert.Equal("1", clUsoGeral.contexto.Acervo);
            // The login form stays open after this refusal; Dispose closes it.
            Assert.True(fm.Visible);
        }

        /// <summary>
        /// Servidor SMTP desta máquina na porta 587 do código, com STARTTLS (certificado feito pelo openssl e aceito
        /// só por este teste) e AUTH LOGIN: recebe uma mensagem e guarda o texto do DATA.
        /// </summary>
        private sealed class CaixaSmtp : IDisposable
        {
            /// <summary>
            /// Listens only on loopback, at port 587, the same port the test writes into
            /// DadosCorporativos.
            /// </summary>
            private readonly TcpListener escuta = new TcpListener(IPAddress.Loopback, 587);
            private readonly Thread tarefa;
            /// <summary>
            /// Accumulates the lines received after DATA, each ending in "\n"; the test reads it
            /// once the login call returns.
            /// </summary>
            public string mensagem = "";

            public CaixaSmtp()
            {
                // The certificate files are created in a fixed folder under the temp directory,
                // and each run replaces them.
                string pasta = Path.Combine(Path.GetTempPath(), "fennotra-smtp");
                Directory.CreateDirectory(pasta);
                Process.Start(new ProcessStartInfo("sh", "-c \"openssl req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 1 -subj /CN=127.0.0.1 && " +
                    "openssl pkcs12 -export -in c.pem -inkey k.pem -out c.pfx -passout pass:x -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1\"")
                    { WorkingDirectory = pasta, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
                X509Certificate2 cert = new X509Certificate2(Path.Combine(pasta, "c.pfx"), "x");
                // This replaces the validation for every TLS connection checked through
                // ServicePointManager in the process: a server certificate passes only when its
                // hash equals this one, whatever chain errors it has.
                ServicePointManager.ServerCertificateValidationCallback = (o, c, cadeia, erros) => c.GetCertHashString() == cert.GetCertHashString();
                // The listener starts before the thread, so a client that connects early waits in
                // the backlog instead of being refused.
                escuta.Start();
                // Sem cliente (o envio falhou antes), o Stop do Dispose interrompe a espera: nada a fazer.
                tarefa = new Thread(() => { try { atender(cert); } catch (Exception) { } }) { IsBackground = true };
                tarefa.Start();
            }

            /// <summary>
            /// Serves a single client and ends when that client quits or closes the connection.
            /// </summary>
            private void atender(X509Certificate2 cert)
            {
                using (TcpClient cliente = escuta.AcceptTcpClient())
                {
                    // Kept in a variable because STARTTLS replaces it with the encrypted stream.
                    Stream canal = cliente.GetStream();
                    StreamReader leitor = new StreamReader(canal);
                    // AutoFlush sends each reply at once, and the CRLF line ending is what SMTP
                    // requires.
                    StreamWriter escritor = new StreamWriter(canal) { AutoFlush = true, NewLine = "\r\n" };
                    escritor.WriteLine("220 caixa");
                    string linha;
                    bool dados = false;
                    // ReadLine returns null once the client closes the connection, which ends the
                    // loop.
                    while ((linha = leitor.ReadLine()) != null)
                    {
                        string cmd = linha.ToUpper();
                        // In data mode every line up to a lone "." is kept. For example, "Subject:
                        // a", "" and a body line give "Subject: a\n\nbody\n"; the blank line
                        // becomes the "\n\n" the test uses to find where the body starts.
                        if (dados) { if (linha == ".") { dados = false; escritor.WriteLine("250 ok"); } else mensagem += linha + "\n"; }
                        else if (cmd.StartsWith("EHLO")) escritor.WriteLine(canal is SslStream ? "250-caixa\r\n250 AUTH LOGIN" : "250-caixa\r\n250 STARTTLS");
                        else if (cmd.StartsWith("STARTTLS"))
                        {
                            // The 220 goes out over the plain stream before the handshake, because
                            // the client waits for it before starting TLS.
                            escritor.WriteLine("220 tls");
                            SslStream ssl = new SslStream(canal);
                            // Handshakes as the server with the generated certificate; the client
                            // accepts it only through the callback set in the constructor.
                            ssl.AuthenticateAsServer(cert);
                            canal = ssl;
                            // New reader and writer over the TLS stream, since the old ones are
                            // bound to the plain stream.
                            leitor = new StreamReader(canal);
                            escritor = new StreamWriter(canal) { AutoFlush = true, NewLine = "\r\n" };
                        }
                        else if (cmd.StartsWith("AUTH")) { escritor.WriteLine("334 VXNlcm5hbWU6"); leitor.ReadLine(); escritor.WriteLine("334 UGFzc3dvcmQ6"); leitor.ReadLine(); escritor.WriteLine("235 ok"); }
                        else if (cmd.StartsWith("DATA")) { escritor.WriteLine("354 dados"); dados = true; }
                        else if (cmd.StartsWith("QUIT")) { escritor.WriteLine("221 fim"); break; }
                        else escritor.WriteLine("250 ok");
                    }
                }
            }

            public void Dispose()
            {
                // If no client connected, stopping the listener makes AcceptTcpClient throw inside
                // the thread, and the catch there ends the thread.
                escuta.Stop();
                // Clears the callback so later TLS connections use the default validation again.
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void senhaEsquecidaVaiPorEmailAoServidorDosDadosCorporativos()
        {
            // Flag 1, so the check at the end shows that recovery resets it to 0.
            string cod = novoUsuario("esquecido", "1111", 1);
            // Points the mail settings at the loopback server CaixaSmtp opens, on port 587.
            executar("insert into fennotra.DadosCorporativos (EMailRemetente, SenhaRemetente, nomeServidorEmail, numPorta) values ('suporte@fennotra.local', 'segredo', '127.0.0.1', 587)");
            // Here codUsuario holds the login text, not the numeric code; the recipient is found
            // through the login.
            executar("insert into fennotra.DadosCorporativosUsr (codUsuario, txtNome, txtEmail) values ('esquecido', 'Usuário esquecido', 'esquecido@fennotra.local')");
            // Yes answers the messages the wrong password raises, which lets the attempt go on to
            // sending the mail.
            respostaMensagem = DialogResult.Yes;
            string texto;
            using (CaixaSmtp caixa = new CaixaSmtp())
            {
                // "2222" is not the password, so the login fails and goes to recovery; the mail is
                // sent before this call returns.
                login("esquecido", "2222").Close();
                texto = caixa.mensagem;
            }
            // The mail settings are deleted because the repository is reloaded only once per run,
            // and later tests would otherwise find a mail server configured.
            executar("delete from fennotra.DadosCorporativos");
            Assert.Contains("To: esquecido@fennotra.local", texto);
            // The body comes after the first blank line and is Base64 wrapped across several
            // lines, so the line breaks are removed before decoding it as UTF-8.
            string corpo = Encoding.UTF8.GetString(Convert.FromBase64String(texto.Substring(texto.IndexOf("\n\n") + 2).Replace("\n", "")));
            // The first run of digits in the decoded body is taken as the generated password.
            string senha = Regex.Match(corpo, "[0-9]+").Value;
            Assert.Equal(clUsoGeral.gerarMD5(senha), valor("select txtSenha from fennotra.Usuario where codUsuario = " + cod));
            // Flag 0 makes the next login ask for a new password, as primeiroLoginPedeNovaSenha
            // shows.
            Assert.Equal("0", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));
            Assert.StartsWith(clUsoGeral.msgExito, mensagens.Last());
        }

        [Fact]
        public void primeiroLoginPedeNovaSenha()
        {
            string cod = novoUsuario("novato", "1234", 0);
            // Demo mode, so a successful password step reaches the usage counter and not the
            // company registration dialog.
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
            // Closes the change-password dialog without saving.
            noDialogo(dlg => dlg.Close());
            login("novato", "1234").Close();
            Assert.Contains(clUsoGeral.msgAlterarSenha, mensagens);
            // Cancelling leaves the flag at 0, so the user will be asked again.
            Assert.Equal("0", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));

            string usuario = "";
            // Reads the user field the dialog shows, then saves 5678 in both password fields.
            noDialogo(dlg => { usuario = controle<TextBox>(dlg, "txtUsuario").Text; novaSenha(dlg, "5678"); });
            login("novato", "1234").Close();
            // The dialog shows the login and the name joined by " - ".
            Assert.Equal("novato - Usuário novato", usuario);
            Assert.Equal(clUsoGeral.gerarMD5("5678"), valor("select txtSenha from fennotra.Usuario where codUsuario = " + cod));
            // A saved change sets the flag to 1, so the next login does not ask again.
            Assert.Equal("1", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));
            // After the change the login goes on to the usage counter, which refuses with -1 as in
            // the Demo case above.
            Assert.Equal(clUsoGeral.msgUsuarioNaoAutorizado + ": -1", mensagens.Last());
        }

        /// <summary>
        /// Takes the row itself, not a column/value pair, and marks it Selected besides making it
        /// current.
        /// </summary>
        private static void selecionar(DataGridView dtg, DataGridViewRow r)
        {
            dtg.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            r.Selected = true;
        }

        [Fact]
        public void unidadeIncluidaAlteradaEExcluida()
        {
            fmUnidadeEmpresarial fm = new fmUnidadeEmpresarial();
            fm.Show();
            Application.DoEvents();
            // The include dialog is closed explicitly after saving.
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtSigla").Text = "UJ13";
                controle<TextBox>(dlg, "txtDescricao").Text = "Unidade do teste";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            // Calls the button handler directly; the queued action runs when the dialog opens.
            fm.btnIncluir_Click(null, EventArgs.Empty);
            DataGridView dtg = controle<DataGridView>(fm, "dtgUnidades");
            Assert.NotNull(linha(dtg, "txtSigla", "UJ13"));
            // A new unit is stored as in force (indSituacao 1).
            Assert.Equal("Unidade do teste", valor("select txtDescricao from fennotra.UnidadeAuditoria where txtSigla = 'UJ13' and indSituacao = 1"));

            selecionar(dtg, linha(dtg, "txtSigla", "UJ13"));
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtDescricao").Text = "Unidade alterada";
                // Marking it not in force is saved as indSituacao 0 and shown as "Não vigente" in
                // the grid.
                controle<RadioButton>(dlg, "radNaoVigente").Checked = true;
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            fm.btnAlterar_Click(null, EventArgs.Empty);
            Assert.Equal("Não vigente", linha(dtg, "txtSigla", "UJ13").Cells["txtSituacao"].Value.ToString());
            Assert.Equal("Unidade alterada", valor("select txtDescricao from fennotra.UnidadeAuditoria where txtSigla = 'UJ13' and indSituacao = 0"));

            selecionar(dtg, linha(dtg, "txtSigla", "UJ13"));
            // Yes confirms the exclusion question.
            respostaMensagem = DialogResult.Yes;
            fm.btnExcluir_Click(null, EventArgs.Empty);
            Assert.Null(linha(dtg, "txtSigla", "UJ13"));
            // The unit is deleted from the table, not just marked.
            Assert.Equal("0", valor("select count(*) from fennotra.UnidadeAuditoria where txtSigla = 'UJ13'"));
        }

        [Fact]
        public void perfilIncluidoComOsNiveisDosGrupos()
        {
            fmPerfil fm = new fmPerfil();
            fm.Show();
            Application.DoEvents();
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtSigla").Text = "Perfil J13";
                controle<TextBox>(dlg, "txtDescricao").Text = "Consulta sem acesso";
                foreach (string cbo in new[] { "cboAcesso", "cboAmbiente", "cboAuditoria", "cboConfigura", "cboExtracao", "cboSelecao", "cboRelatorios" })
                    controle<ComboBox>(dlg, cbo).SelectedValue = cbo == "cboAcesso" ? "1" : "2";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            DataRow per = clUsoGeral.bdInterfaceDataReader("select * from fennotra.PerfilUsuario where txtNome = 'Perfil J13'").Rows[0];
            Assert.Equal("1", per["frmAcesso"].ToString());
            Assert.Equal("2", per["frmRelatorios"].ToString());
            DataGridViewRow r = linha(controle<DataGridView>(fm, "dtgPerfil"), "txtNome", "Perfil J13");
            // In the grid, level 1 is shown as "Sem acesso" and level 2 as "Consulta".
            Assert.Equal("Sem acesso", r.Cells["frmAcesso"].Value.ToString());
            Assert.Equal("Consulta", r.Cells["frmSelecao"].Value.ToString());
        }

        /// <summary>
        /// Both fields get the same text, so the verification matches.
        /// </summary>
        private static void novaSenha(Form dlg, string senha)
        {
            controle<TextBox>(dlg, "txtNovaSenha").Text = senha;
            controle<TextBox>(dlg, "txtVerificacao").Text = senha;
            controle<Button>(dlg, "btnSalvar").PerformClick();
        }

        [Fact]
        public void usuarioIncluidoRecebeSenhaDadaNaLista()
        {
            fmUsuario fm = new fmUsuario();
            fm.Show();
            Application.DoEvents();
            // Yes answers the confirmation asked while saving the new user.
            respostaMensagem = DialogResult.Yes;
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtLoginAcesso").Text = "uj13";
                controle<TextBox>(dlg, "txtNome").Text = "Usuário J13";
                controle<ComboBox>(dlg, "cboUnidade").SelectedValue = "1";
                // Visibility 3, which the grid shows as "Mesmo acervo".
                controle<ComboBox>(dlg, "cboVisibilidade").SelectedValue = "3";
                controle<ComboBox>(dlg, "cboPerfil").SelectedValue = "1";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            DataRow usr = clUsoGeral.bdInterfaceDataReader("select * from fennotra.Usuario where codLoginAcesso = 'uj13'").Rows[0];
            Assert.Equal("Usuário J13", usr["txtNome"].ToString());
            // A new user gets authentication mode 1, the mode with a password kept in the Usuario
            // table; mode 2 users are refused by the supervisor's form below.
            Assert.Equal("1", usr["indModoAutenticacao"].ToString());
            // Flag 0: a user created here must choose a new password on first login.
            Assert.Equal("0", usr["indAlteracaoSenha"].ToString());
            DataGridView dtg = controle<DataGridView>(fm, "dtgUsuario");
            Assert.Equal("Mesmo acervo", linha(dtg, "codLoginAcesso", "uj13").Cells["txtVisibilidade"].Value.ToString());

            selecionar(dtg, linha(dtg, "codLoginAcesso", "uj13"));
            noDialogo(dlg => novaSenha(dlg, "4321"));
            // Opens the password dialog for the selected user.
            fm.btnFuncao2_Click(null, EventArgs.Empty);
            Assert.Equal(clUsoGeral.gerarMD5("4321"), valor("select txtSenha from fennotra.Usuario where codLoginAcesso = 'uj13'"));
            // A password set by the administrator keeps the flag at 0, so the user still has to
            // change it.
            Assert.Equal("0", valor("select indAlteracaoSenha from fennotra.Usuario where codLoginAcesso = 'uj13'"));
        }

        [Fact]
        public void senhaTrocadaPeloSupervisorEPeloProprioUsuario()
        {
            string cod = novoUsuario("sj13", "1111", 1);
            // Mode 2 user without a password, used for the refusal case.
            executar("insert into fennotra.Usuario (codLoginAcesso, txtNome, codUnidadeAuditoria, codPerfilUsuario, indModoAutenticacao) values ('wj13', 'Usuário Windows', 1, 1, 2)");
            // The supervisor form receives the current user code in Tag.
            fmSupervisorAltSenha sup = new fmSupervisorAltSenha { Tag = clUsoGeral.codUsrLogin };
            sup.Show();
            Application.DoEvents();
            controle<TextBox>(sup, "txtLoginUsuario").Text = "wj13";
            controle<Button>(sup, "btnSalvar").PerformClick();
            // A user in mode 2 cannot get a new password from the supervisor.
            Assert.Equal(clUsoGeral.msgUsuarioNaoFENNOTRA, mensagens.Last());
            controle<TextBox>(sup, "txtLoginUsuario").Text = "sj13";
            respostaMensagem = DialogResult.Yes;
            noDialogo(dlg => novaSenha(dlg, "2468"));
            controle<Button>(sup, "btnSalvar").PerformClick();
            // Saving with a valid login fills in the user's name before the dialog asks for the
            // new password.
            Assert.Equal("Usuário sj13", controle<TextBox>(sup, "txtNomeUsuario").Text);
            Assert.Equal(clUsoGeral.gerarMD5("2468"), valor("select txtSenha from fennotra.Usuario where codUsuario = " + cod));
            // As with the administrator, a supervisor change leaves the flag at 0.
            Assert.Equal("0", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));

            // O próprio usuário (sessão de sj13) confirma a senha atual e troca por outra.
            clUsoGeral.usrLogin = "sj13";
            clUsoGeral.codUsrLogin = cod;
            fmUsuarioAltSenha fm = new fmUsuarioAltSenha();
            fm.Show();
            Application.DoEvents();
            controle<TextBox>(fm, "txtSenhaAtual").Text = "1111";
            controle<Button>(fm, "btnSalvar").PerformClick();
            // The old password no longer counts after the supervisor's change.
            Assert.Equal(clUsoGeral.msgLoginInvalido, mensagens.Last());
            controle<TextBox>(fm, "txtSenhaAtual").Text = "2468";
            noDialogo(dlg => novaSenha(dlg, "1357"));
            controle<Button>(fm, "btnSalvar").PerformClick();
            Assert.Equal(clUsoGeral.gerarMD5("1357"), valor("select txtSenha from fennotra.Usuario where codUsuario = " + cod));
            // A change the user makes sets the flag to 1, unlike the supervisor and administrator
            // changes.
            Assert.Equal("1", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));
            // A successful change disposes the form.
            Assert.True(fm.IsDisposed);
        }

        [Fact]
        public void limiteDeUsuariosDosParametros()
        {
            fmUsuario fm = new fmUsuario();
            fm.Show();
            Application.DoEvents();
            // Counts every user row, whatever its situation.
            short total = Convert.ToInt16(valor("select count(*) from fennotra.Usuario"));
            string aberto = "";
            // A limit equal to the current count is already reached, so the include is refused
            // before any dialog opens.
            clUsoGeral.maxUsuariosAtivos = total;
            fm.btnIncluir_Click(null, EventArgs.Empty);
            Assert.Equal(clUsoGeral.msgMaxUsuarios, mensagens.Last());

            // With one slot free, the maintenance dialog opens.
            clUsoGeral.maxUsuariosAtivos = (short)(total + 1);
            noDialogo(dlg => { aberto = dlg.Name; dlg.Close(); });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            Assert.Equal("fmUsuarioMan", aberto);

            // Modo 0: o usuário padrão (1) inclui além do limite.
            aberto = "";
            clUsoGeral.maxUsuariosAtivos = total;
            // With the limit reached again, only Demo mode lets the default user include.
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
            noDialogo(dlg => { aberto = dlg.Name; dlg.Close(); });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            Assert.Equal("fmUsuarioMan", aberto);
        }

        [Fact]
        public void visibilidadeDaListaDeUsuarios()
        {
            // A second unit, so that one user can be outside vj1's unit.
            executar("insert into fennotra.UnidadeAuditoria (txtSigla, txtDescricao) values ('VJ13', 'Outra unidade')");
            string unidade = valor("select codUnidadeAuditoria from fennotra.UnidadeAuditoria where txtSigla = 'VJ13'");
            // Códigos de acervo e de vínculo longe dos códigos dos usuários, para que não coincidam.
            string acervo = "9077";
            executar("insert into fennotra.Acervo (codAcervo, txtNome, txtDescricao) values (9077, 'Acervo VJ13', 'Visibilidade')");
            // vj1 to vj4 are created in unit 1 with the password already changed.
            string[] cod = new[] { "vj1", "vj2", "vj3", "vj4" }.Select(l => novoUsuario(l, "1234", 1)).ToArray();
            // vj3 is moved to the other unit.
            executar("update fennotra.Usuario set codUnidadeAuditoria = " + unidade + " where codUsuario = " + cod[2]);
            for (int i = 0; i < 3; i++)
                executar("insert into fennotra.UsuarioAcervo (codUsuarioAcervo, codUsuario, codAcervo, datInclusao) values (" + (907700 + i) + ", " + cod[i] + ", 9077, now())");
            // The session acts as vj1 inside collection 9077.
            clUsoGeral.codUsrLogin = cod[0];
            clUsoGeral.contexto.Acervo = acervo;

            // Os logins "vj" da lista de usuários (ou da matriz de autorização de acervos).
            Func<clUsoGeral.Visbilidade, bool, string> lista = (vis, matriz) =>
            {
                clUsoGeral.indVisibilidadeUsuario = vis;
                // The authorization matrix and the user list apply the same visibility rules; both
                // are checked.
                Form fm = matriz ? (Form)new fmUsuarioAcervo() : new fmUsuario();
                fm.Show();
                Application.DoEvents();
                // Distinct is needed because a user can appear on more than one row of the matrix.
                string logins = string.Join(",", controle<DataGridView>(fm, matriz ? "dtgUsuarioAcervo" : "dtgUsuario").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["codLoginAcesso"].Value.ToString()).Where(l => l.StartsWith("vj")).Distinct().OrderBy(l => l));
                fm.Close();
                return logins;
            };
            foreach (bool matriz in new[] { false, true })
            {
                clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
                // "Usuario" shows only the user itself.
                Assert.Equal("vj1", lista(clUsoGeral.Visbilidade.Usuario, matriz));
                // "MesmoAcervo" shows everyone linked to the collection: vj1, vj2 and vj3, but not
                // vj4.
                Assert.Equal("vj1,vj2,vj3", lista(clUsoGeral.Visbilidade.MesmoAcervo, matriz));
                // "MesmaUnidadeAcervo" also requires vj1's unit, which excludes vj3.
                Assert.Equal("vj1,vj2", lista(clUsoGeral.Visbilidade.MesmaUnidadeAcervo, matriz));
                // "AssumeAcervo" shows nobody and raises the undefined-collection message.
                Assert.Equal("", lista(clUsoGeral.Visbilidade.AssumeAcervo, matriz));
                Assert.Equal(clUsoGeral.msgAcervoIndefinido, mensagens.Last());
                clUsoGeral.executavel = clUsoGeral.modoOperacao.Completo;
                // In Completo mode even "Usuario" lists all four.
                Assert.Equal("vj1,vj2,vj3,vj4", lista(clUsoGeral.Visbilidade.Usuario, matriz));
            }
        }

        [Fact]
        public void autorizacaoDeAcervoMarcadaEDesmarcada()
        {
            string cod = novoUsuario("aj12", "1234", 1);
            executar("insert into fennotra.Acervo (txtNome, txtDescricao) values ('Acervo J12', 'Autorização')");
            string acervo = valor("select codAcervo from fennotra.Acervo where txtNome = 'Acervo J12'");
            fmUsuarioAcervo fm = new fmUsuarioAcervo();
            fm.Show();
            Application.DoEvents();
            DataGridView dtg = controle<DataGridView>(fm, "dtgUsuarioAcervo");
            // The row is looked up again on every use because saving reloads the grid; Single
            // fails if the pair is missing or appears twice.
            Func<DataGridViewRow> par = () => dtg.Rows.Cast<DataGridViewRow>()
                .Single(r => r.Cells["codLoginAcesso"].Value.ToString() == "aj12" && r.Cells["txtAcervo"].Value.ToString() == "Acervo J12");
            // Query template with the column to read as {0}, for the link between this user and
            // this collection.
            string vinculo = "select {0} from fennotra.UsuarioAcervo where codUsuario = " + cod + " and codAcervo = " + acervo;

            // O clique na coluna de seleção (dtgUsuarioAcervo_CellContentClick) e Salvar.
            clUsoGeral.usrClickGrid(dtg, new DataGridViewCellEventArgs(dtg.Columns["chbSelecionar"].Index, par().Index), "chbSelecionar");
            fm.btnAlterar_Click(null, EventArgs.Empty);
            Assert.Equal(clUsoGeral.msgExito, mensagens.Last());
            Assert.Equal("1", valor(string.Format(vinculo, "indSituacao")));
            // Authorizing a collection does not make it the user's current one.
            Assert.Equal("0", valor(string.Format(vinculo, "indAcervoCorrente")));
            Assert.Equal("1", par().Cells["chbSelecionar"].Value.ToString());

            clUsoGeral.usrClickGrid(dtg, new DataGridViewCellEventArgs(dtg.Columns["chbSelecionar"].Index, par().Index), "chbSelecionar");
            fm.btnAlterar_Click(null, EventArgs.Empty);
            Assert.Equal("0", valor(string.Format(vinculo, "indSituacao")));
            // Unmarking keeps the link row, with indSituacao 0 and an exclusion date.
            Assert.NotEqual("", valor(string.Format(vinculo, "datExclusao")));
            Assert.Equal("0", par().Cells["chbSelecionar"].Value.ToString());
        }

        [Fact]
        public void relatorioDeAcessoMostraEventosImagemESql()
        {
            // Um evento de outro trabalho (fechar a lista de unidades) e o SQL que vem depois dele (abrir os perfis).
            fmUnidadeEmpresarial unidades = new fmUnidadeEmpresarial();
            unidades.Show();
            Application.DoEvents();
            unidades.Close();
            // The code of the closing event is read before the profiles form runs its queries.
            string evento = valor("select max(codHistoricoAcesso) from fennotra.HistoricoAcesso");
            new fmPerfil().Show();
            Application.DoEvents();
            // The SQL run while opening the profiles is stored under that last event.
            Assert.NotEqual("0", valor("select count(*) from fennotra.DadosFormulario where codHistoricoAcesso = " + evento));

            // O evento mais recente vem na primeira linha, a corrente (a lista de perfis ainda registra a rolagem da grade).
            fmRegistroAcesso fm = new fmRegistroAcesso();
            fm.Show();
            Application.DoEvents();
            DataGridView eventos = controle<DataGridView>(fm, "dtgEventos");
            Assert.Equal(valor("select max(codHistoricoAcesso) from fennotra.HistoricoAcesso"), eventos.CurrentRow.Cells["codHistoricoAcesso"].Value.ToString());
            DataGridViewRow r = eventos.Rows.Cast<DataGridViewRow>().First(l => l.Cells["codHistoricoAcesso"].Value.ToString() == evento);
            eventos.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Making the row current and pumping messages loads its image and description.
            Application.DoEvents();
            Assert.Equal("fmUnidadeEmpresarial", r.Cells["txtFormulario"].Value.ToString());
            Assert.Equal("admin", r.Cells["txtCodUsuario"].Value.ToString());
            PictureBox imagem = controle<PictureBox>(fm, "pbxEvento");
            Assert.NotNull(imagem.Image);
            // The description shows the SQL recorded for the event.
            Assert.Contains("fennotra.PerfilUsuario", controle<TextBox>(fm, "labDescricao").Text);

            string sql = "", id = "";
            // The detail dialog is cast to its model type to read its public label.
            noDialogo(dlg => { sql = controle<TextBox>(dlg, "txtSql").Text; id = ((Modelos.fmModeloAlteracaoDetalhe)dlg).labFuncionalidade.Text; dlg.Close(); });
            fm.btnFuncao2_Click(null, EventArgs.Empty);
            Assert.Contains("fennotra.PerfilUsuario", sql);
            // The label shows "ID: " followed by the event code.
            Assert.Equal("ID: " + evento, id);

            Image expandida = null;
            noDialogo(dlg => { expandida = controle<PictureBox>(dlg, "pbxExpande").Image; dlg.Close(); });
            // OnDoubleClick is protected, so it is called through reflection to raise DoubleClick
            // on the picture.
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(imagem, new object[] { EventArgs.Empty });
            // The expanded view shows the same Image instance, not a copy.
            Assert.Same(imagem.Image, expandida);
        }
    }
}
