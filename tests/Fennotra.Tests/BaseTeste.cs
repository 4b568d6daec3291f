using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using MySql.Data.MySqlClient;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>
    /// Base dos testes. Na primeira instância da execução recarrega o repositório dos arquivos de db/
    /// e deixa em clUsoGeral o estado que uma partida e um login bem-sucedidos deixariam:
    /// conexão e produto do fennotra.ini, valores de Parametros, usuário 1 ("admin"), unidade, perfil,
    /// níveis de Autoriza, acervo corrente, menu e o comando de transação. Começa atrás das verificações
    /// de licença (hash do cliente, registro, contador de uso) e não passa por nenhuma delas.
    /// </summary>
    public abstract class BaseTeste
    {
        private static readonly object trava = new object();
        private static bool iniciado;

        // Mesmos textos que fmPrincipal.qryLerConfigMy, fmApresenta.qryUsuario e qryPerfil.
        private const string qryLerConfig = "Select PA.*, date_format(datInicioUso, '%Y%m%d') datFmtIni, date_format(datFimUso, '%Y%m%d') datFmtFim from fennotra.Parametros PA ";
        private const string qryUsuario = "select US.codUsuario, US.txtNome, US.codUnidadeAuditoria, US.codPerfilUsuario, US.indVisibilidade, UA.txtSigla, UA.txtDescricao AS txtUnidade from fennotra.usuario US inner join fennotra.UnidadeAuditoria UA on UA.codUnidadeAuditoria = US.codUnidadeAuditoria where US.codLoginAcesso = 'admin' and US.indSituacao = 1 ";
        private const string qryPerfil = "SELECT * FROM fennotra.PerfilUsuario where codPerfilUsuario = {0} ";
        private const string qryAcervo = "select AC.codAcervo, AC.txtNome, AC.indVisibilidade from fennotra.UsuarioAcervo UA inner join fennotra.Acervo AC on AC.codAcervo = UA.codAcervo where UA.codUsuario = {0} and UA.indAcervoCorrente = 1 ";

        /// <summary>Linha 1 (idioma + produto) e linha 2 (conexão) do fennotra.ini gravado por db/iniciar.</summary>
        /// FENNOTRA_CONEXAO, se definida, troca a linha 2 (uma instância MariaDB própria, p.ex. noutra porta).
        public static string[] arquivoIni = lerIni();

        private static string[] lerIni()
        {
            string[] linhas = File.ReadAllLines(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FENNOTRA IS", "fennotra.ini"));
            linhas[1] = Environment.GetEnvironmentVariable("FENNOTRA_CONEXAO") ?? linhas[1];
            return linhas;
        }

        /// <summary>Textos das mensagens (MessageBox) que o vigia respondeu, na ordem em que apareceram.</summary>
        public static readonly List<string> mensagens = new List<string>();
        /// <summary>Resposta dada às mensagens (p.ex. Yes para confirmar uma exclusão).</summary>
        public static DialogResult respostaMensagem = DialogResult.OK;
        /// <summary>O que fazer com o próximo formulário modal que não é mensagem; sem ação ele é fechado.</summary>
        public static Queue<Action<Form>> aoAbrirDialogo = new Queue<Action<Form>>();
        private static readonly HashSet<Form> dialogosVistos = new HashSet<Form>();
        private static Timer vigia;

        protected BaseTeste()
        {
            if (vigia == null)
            {
                // Os diálogos modais rodam no laço de mensagens desta thread, onde este timer também dispara.
                vigia = new Timer { Interval = 100 };
                vigia.Tick += (s, e) => vigiarDialogos();
                vigia.Start();
            }
            mensagens.Clear();
            respostaMensagem = DialogResult.OK;
            aoAbrirDialogo.Clear();
            lock (trava)
            {
                if (iniciado) return;
                recarregarRepositorio();
                iniciarSessao();
                iniciado = true;
            }
        }

        /// <summary>Primeira coluna da primeira linha de uma consulta ao repositório.</summary>
        public static string valor(string sql)
        {
            return clUsoGeral.bdInterfaceExecuteScalar(sql);
        }

        /// <summary>Executa um comando no repositório, que tem de dar certo.</summary>
        public static void executar(string sql)
        {
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery(sql));
        }

        /// <summary>A linha da grade cuja coluna tem o valor dado (null se não houver).</summary>
        public static DataGridViewRow linha(DataGridView dtg, string coluna, string valor)
        {
            return dtg.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[coluna].Value?.ToString() == valor);
        }

        /// <summary>Torna corrente a linha da grade cuja coluna tem o valor dado.</summary>
        public static void selecionarLinha(DataGridView dtg, string coluna, string valor)
        {
            dtg.CurrentCell = linha(dtg, coluna, valor).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>O controle de nome dado dentro do formulário (os controles dos formulários são privados).</summary>
        public static T controle<T>(Control pai, string nome) where T : Control
        {
            return (T)pai.Controls.Find(nome, true).First();
        }

        /// <summary>Responde ao próximo diálogo de arquivo do Mono: o caminho completo na caixa do nome e o botão Abrir/Salvar.</summary>
        public static void escolherArquivo(string caminho)
        {
            aoAbrirDialogo.Enqueue(dlg =>
            {
                Control[] todos = dlg.Controls.Cast<Control>().ToArray();
                todos.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = caminho;
                todos.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
            });
        }

        private static void vigiarDialogos()
        {
            foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !dialogosVistos.Contains(f)).ToList())
            {
                dialogosVistos.Add(dlg);
                if (dlg.GetType().Name == "MessageBoxForm")
                {
                    mensagens.Add(dlg.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(dlg) as string ?? dlg.Text);
                    dlg.DialogResult = respostaMensagem;
                }
                else if (aoAbrirDialogo.Count > 0)
                    aoAbrirDialogo.Dequeue()(dlg);
                else
                    dlg.Close();
            }
        }

        /// <summary>Recria o banco fennotra com db/fennotra.sql e db/fennotra-dados.sql.</summary>
        public static void recarregarRepositorio()
        {
            using (MySqlConnection con = new MySqlConnection(arquivoIni[1]))
            {
                con.Open();
                foreach (string arquivo in new[] { "fennotra.sql", "fennotra-dados.sql" })
                    new MySqlScript(con, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", arquivo))).Execute();
            }
            // A conexão comum da sessão perdeu o banco corrente com o DROP DATABASE (as tabelas temporárias ficam),
            // e o histórico de acesso está vazio, como numa partida: nada a registrar até o próximo acesso.
            if (clUsoGeral.connPadraoMySql != null)
                new MySqlCommand("use fennotra", clUsoGeral.connPadraoMySql).ExecuteNonQuery();
            clUsoGeral.identityLiberado = false;
        }

        /// <summary>Recria o repositório e cataloga nele a amostra (dados/catalogo.sql): servidor, bancos,
        /// tabelas, colunas, tipos de elemento, dimensões, atributos, temas e objetos do acervo 1.</summary>
        public static void carregarCatalogo()
        {
            recarregarRepositorio();
            using (MySqlConnection con = new MySqlConnection(arquivoIni[1]))
            {
                con.Open();
                new MySqlScript(con, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados", "catalogo.sql"))).Execute();
            }
        }

        public static void iniciarSessao()
        {
            clUsoGeral.codIdioma = arquivoIni[0][0].ToString();
            clUsoGeral.ServidorBDFennotra = (clUsoGeral.ServidorBD)(arquivoIni[0][1] - '0');
            clUsoGeral.stringConexaoFennotra = arquivoIni[1];

            DataRow par = clUsoGeral.bdInterfaceDataReader(qryLerConfig).Rows[0];
            clUsoGeral.txtIdentificaFennotra = par["txtIdFennotra"].ToString();
            clUsoGeral.entidadeUsuaria = par["txtNomeEstabelecimento"].ToString();
            clUsoGeral.codigoEntidadeUsuaria = par["codEstabelecimento"].ToString();
            clUsoGeral.pastaPublica = par["txtPastaPublica"].ToString();
            clUsoGeral.maxUsuariosAtivos = Convert.ToInt16(par["qtdUsuarios"].ToString());
            clUsoGeral.txtDataLimiteUso = par["datFmtFim"].ToString();
            clUsoGeral.executavel = (clUsoGeral.modoOperacao)Convert.ToInt32(par["indModo"]);
            clUsoGeral.nomeEstacao = Environment.MachineName.ToLower();
            clUsoGeral.nomeEstacaoRede = "";
            clUsoGeral.nomeProdutoFennotra = clUsoGeral.bdInterfaceExecuteScalar(string.Format(
                "select txtDescricao from fennotra.tipoConstante where codTabela = 9 and codChave = {0} ", arquivoIni[0][1]));

            DataRow usr = clUsoGeral.bdInterfaceDataReader(qryUsuario).Rows[0];
            clUsoGeral.usrCancel = false;
            clUsoGeral.usrLogin = "admin";
            clUsoGeral.codUsrLogin = usr["codUsuario"].ToString();
            clUsoGeral.usrNome = usr["txtNome"].ToString();
            clUsoGeral.usrCodigoUnidade = usr["codUnidadeAuditoria"].ToString();
            clUsoGeral.usrSiglaUnidade = usr["txtSigla"].ToString();
            clUsoGeral.usrNomeUnidade = usr["txtUnidade"].ToString();
            clUsoGeral.usrCodPerfil = usr["codPerfilUsuario"].ToString();
            clUsoGeral.indVisibilidadeUsuario = (clUsoGeral.Visbilidade)Convert.ToInt32(usr["indVisibilidade"]);

            DataRow per = clUsoGeral.bdInterfaceDataReader(string.Format(qryPerfil, clUsoGeral.usrCodPerfil)).Rows[0];
            clUsoGeral.usrPerfil = per["txtNome"].ToString();
            clUsoGeral.Autoriza.frmAcesso = per["frmAcesso"].ToString();
            clUsoGeral.Autoriza.frmAmbiente = per["frmAmbiente"].ToString();
            clUsoGeral.Autoriza.frmAuditoria = per["frmAuditoria"].ToString();
            clUsoGeral.Autoriza.frmConfiguracao = per["frmConfiguracao"].ToString();
            clUsoGeral.Autoriza.frmExtracao = per["frmExtracao"].ToString();
            clUsoGeral.Autoriza.frmSelecao = per["frmSelecao"].ToString();
            clUsoGeral.Autoriza.frmRelatorios = per["frmRelatorios"].ToString();
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = "3";

            DataRow ace = clUsoGeral.bdInterfaceDataReader(string.Format(qryAcervo, clUsoGeral.codUsrLogin)).Rows[0];
            clUsoGeral.contexto.Acervo = ace["codAcervo"].ToString();
            clUsoGeral.contexto.AcervoNome = ace["txtNome"].ToString();
            clUsoGeral.indVisibilidadeAcervo = (clUsoGeral.Visbilidade)Convert.ToInt32(ace["indVisibilidade"]);

            clUsoGeral.menuFennotra = "Ambiente";
            clUsoGeral.itemMenuFennotra = "Servidor BD";
            clUsoGeral.bdInterfaceEmTransacao.iniciar();
            clUsoGeral.bdInterfaceEmTransacao.cancelar();
        }
    }
}
