using System;
using System.Data;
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
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            iniciarSessao();
        }

        private static void executar(string sql)
        {
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery(sql));
        }

        private static string valor(string sql)
        {
            return clUsoGeral.bdInterfaceExecuteScalar(sql);
        }

        /// <summary>Usuário FENNOTRA na unidade e perfil 1, com senha (MD5) e indAlteracaoSenha dados.</summary>
        private static string novoUsuario(string login, string senha, int indAlteracaoSenha)
        {
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(
                "insert into fennotra.Usuario (codLoginAcesso, txtNome, txtSenha, codUnidadeAuditoria, codPerfilUsuario, indAlteracaoSenha) " +
                "values ('{0}', 'Usuário {0}', '{1}', 1, 1, {2})", login, clUsoGeral.gerarMD5(senha), indAlteracaoSenha)));
            return valor("select codUsuario from fennotra.Usuario where codLoginAcesso = '" + login + "'");
        }

        /// <summary>
        /// O que fazer com o próximo diálogo, rodado por um timer próprio depois da carga dele: dentro do tique
        /// do vigia as mensagens que a ação abrisse ficariam sem resposta, e durante a carga o Close não vale.
        /// </summary>
        public static void noDialogo(Action<Form> acao)
        {
            aoAbrirDialogo.Enqueue(dlg =>
            {
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    if (Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                    t.Dispose();
                    acao(dlg);
                };
                t.Start();
            });
        }

        private static fmApresenta login(string usuario, string senha)
        {
            fmApresenta fm = new fmApresenta { Tag = "" };
            fm.Show();
            Application.DoEvents();
            controle<TextBox>(fm, "txtLogin").Text = usuario;
            controle<TextBox>(fm, "txtSenha").Text = senha;
            controle<Button>(fm, "btnAceitar").PerformClick();
            return fm;
        }

        [Fact]
        public void loginRecusaCampoVazioUsuarioDesconhecidoESenhaErrada()
        {
            login("", "").Close();
            Assert.Equal(clUsoGeral.msgLoginInvalido, mensagens.Last());
            login("ninguem", "1234").Close();
            Assert.Equal(clUsoGeral.msgUsuarioInvalido, mensagens.Last());
            login("admin", "errada").Close();
            Assert.StartsWith(clUsoGeral.msgLoginInvalido + "\n", mensagens.Last());
            Assert.Equal("0", clUsoGeral.codUsrLogin);
            Assert.Equal(clUsoGeral.gerarMD5("fennotra"), valor("select txtSenha from fennotra.Usuario where codLoginAcesso = 'admin'"));
        }

        [Fact]
        public void loginComSenhaCertaParaNoRegistroENoContadorDoFornecedor()
        {
            // Trial (indModo 1): Registro vazio e jlogin.ini sem empresa abrem fmDadosEmpresa, que não cadastra.
            string dialogo = "";
            noDialogo(dlg => { dialogo = dlg.Name; dlg.Close(); });
            login("admin", "fennotra").Close();
            Assert.Equal("fmDadosEmpresa", dialogo);
            Assert.Contains(clUsoGeral.msgEmpresaNaoCadastrada, mensagens);
            Assert.Equal("0", clUsoGeral.codUsrLogin);

            // Modo 0: sem registro local, o contador de uso do fornecedor (inalcançável) recusa.
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
            fmApresenta fm = login("admin", "fennotra");
            Assert.Equal(clUsoGeral.msgUsuarioNaoAutorizado + ": -1", mensagens.Last());
            Assert.Equal("0", clUsoGeral.codUsrLogin);
            Assert.Equal("Administrador", clUsoGeral.usrPerfil);
            Assert.Equal("1", clUsoGeral.contexto.Acervo);
            Assert.True(fm.Visible);
        }

        /// <summary>
        /// Servidor SMTP desta máquina na porta 587 do código, com STARTTLS (certificado feito pelo openssl e aceito
        /// só por este teste) e AUTH LOGIN: recebe uma mensagem e guarda o texto do DATA.
        /// </summary>
        private sealed class CaixaSmtp : IDisposable
        {
            private readonly TcpListener escuta = new TcpListener(IPAddress.Loopback, 587);
            private readonly Thread tarefa;
            public string mensagem = "";

            public CaixaSmtp()
            {
                string pasta = Path.Combine(Path.GetTempPath(), "fennotra-smtp");
                Directory.CreateDirectory(pasta);
                Process.Start(new ProcessStartInfo("sh", "-c \"openssl req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 1 -subj /CN=127.0.0.1 && " +
                    "openssl pkcs12 -export -in c.pem -inkey k.pem -out c.pfx -passout pass:x -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1\"")
                    { WorkingDirectory = pasta, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
                X509Certificate2 cert = new X509Certificate2(Path.Combine(pasta, "c.pfx"), "x");
                ServicePointManager.ServerCertificateValidationCallback = (o, c, cadeia, erros) => c.GetCertHashString() == cert.GetCertHashString();
                escuta.Start();
                tarefa = new Thread(() => atender(cert)) { IsBackground = true };
                tarefa.Start();
            }

            private void atender(X509Certificate2 cert)
            {
                using (TcpClient cliente = escuta.AcceptTcpClient())
                {
                    Stream canal = cliente.GetStream();
                    StreamReader leitor = new StreamReader(canal);
                    StreamWriter escritor = new StreamWriter(canal) { AutoFlush = true, NewLine = "\r\n" };
                    escritor.WriteLine("220 caixa");
                    string linha;
                    bool dados = false;
                    while ((linha = leitor.ReadLine()) != null)
                    {
                        string cmd = linha.ToUpper();
                        if (dados) { if (linha == ".") { dados = false; escritor.WriteLine("250 ok"); } else mensagem += linha + "\n"; }
                        else if (cmd.StartsWith("EHLO")) escritor.WriteLine(canal is SslStream ? "250-caixa\r\n250 AUTH LOGIN" : "250-caixa\r\n250 STARTTLS");
                        else if (cmd.StartsWith("STARTTLS"))
                        {
                            escritor.WriteLine("220 tls");
                            SslStream ssl = new SslStream(canal);
                            ssl.AuthenticateAsServer(cert);
                            canal = ssl;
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
                escuta.Stop();
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void senhaEsquecidaVaiPorEmailAoServidorDosDadosCorporativos()
        {
            string cod = novoUsuario("esquecido", "1111", 1);
            executar("insert into fennotra.DadosCorporativos (EMailRemetente, SenhaRemetente, nomeServidorEmail, numPorta) values ('suporte@fennotra.local', 'segredo', '127.0.0.1', 587)");
            executar("insert into fennotra.DadosCorporativosUsr (codUsuario, txtNome, txtEmail) values ('esquecido', 'Usuário esquecido', 'esquecido@fennotra.local')");
            respostaMensagem = DialogResult.Yes;
            string texto;
            using (CaixaSmtp caixa = new CaixaSmtp())
            {
                login("esquecido", "2222").Close();
                texto = caixa.mensagem;
            }
            executar("delete from fennotra.DadosCorporativos");
            Assert.Contains("To: esquecido@fennotra.local", texto);
            string corpo = Encoding.UTF8.GetString(Convert.FromBase64String(texto.Substring(texto.IndexOf("\n\n") + 2).Replace("\n", "")));
            string senha = Regex.Match(corpo, "[0-9]+").Value;
            Assert.Equal(clUsoGeral.gerarMD5(senha), valor("select txtSenha from fennotra.Usuario where codUsuario = " + cod));
            Assert.Equal("0", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));
            Assert.StartsWith(clUsoGeral.msgExito, mensagens.Last());
        }

        [Fact]
        public void primeiroLoginPedeNovaSenha()
        {
            string cod = novoUsuario("novato", "1234", 0);
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
            noDialogo(dlg => dlg.Close());
            login("novato", "1234").Close();
            Assert.Contains(clUsoGeral.msgAlterarSenha, mensagens);
            Assert.Equal("0", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));

            string usuario = "";
            noDialogo(dlg =>
            {
                usuario = controle<TextBox>(dlg, "txtUsuario").Text;
                controle<TextBox>(dlg, "txtNovaSenha").Text = "5678";
                controle<TextBox>(dlg, "txtVerificacao").Text = "5678";
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            login("novato", "1234").Close();
            Assert.Equal("novato - Usuário novato", usuario);
            Assert.Equal(clUsoGeral.gerarMD5("5678"), valor("select txtSenha from fennotra.Usuario where codUsuario = " + cod));
            Assert.Equal("1", valor("select indAlteracaoSenha from fennotra.Usuario where codUsuario = " + cod));
            Assert.Equal(clUsoGeral.msgUsuarioNaoAutorizado + ": -1", mensagens.Last());
        }
    }
}
