using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>Catálogo (menu Ambiente): servidores, bancos, esquemas, tabelas, colunas, exportação e importação.</summary>
    public class TesteCatalogo : BaseTeste
    {
        private static string escalar(string sql) => clUsoGeral.bdInterfaceExecuteScalar(sql);

        private static T abrir<T>(T fm, string tag = null) where T : Form
        {
            if (tag != null) fm.Tag = tag;
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        // A ação corre depois, no laço do diálogo, para que o vigia responda às mensagens que ela abrir.
        private static void noDialogo(Action<Form> acao) =>
            aoAbrirDialogo.Enqueue(dlg => dlg.BeginInvoke(new Action(() => acao(dlg))));

        private static string[] coluna(Form fm, string grade, string col) =>
            controle<DataGridView>(fm, grade).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value?.ToString()).ToArray();

        // Clica Imprimir e devolve o texto do PDF que fnImprimeModelo gravou na pasta temporária.
        private static string textoImpresso(Form fm)
        {
            DateTime antes = DateTime.Now.AddSeconds(-1);
            controle<Button>(fm, "btnImprimir").PerformClick();
            string pdf = Directory.GetFiles(Path.GetTempPath(), "jusr" + clUsoGeral.codUsrLogin + "-*.pdf")
                .Where(a => File.GetLastWriteTime(a) >= antes).OrderBy(File.GetLastWriteTime).Last();
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }

        [Fact]
        public void servidorIncluiAlteraConsultaFiltraExclui()
        {
            const string qryAcessos = "select count(*) from fennotra.HistoricoAcesso where txtFormulario = 'fmServidor' and txtEvento = 'Retornar'";
            int acessos = int.Parse(escalar(qryAcessos));
            fmServidor fm = abrir(new fmServidor());
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtNome").Text = "SRVJ2";
                controle<TextBox>(dlg, "txtAlias").Text = "srvj2";
                controle<TextBox>(dlg, "txtDescricao").Text = "Servidor do J2";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            string cod = escalar("select codServidor from fennotra.Servidor where txtNome = 'SRVJ2'");
            Assert.Contains("SRVJ2", coluna(fm, "dtgServidor", "txtNome"));

            // Alterar: a linha corrente abre no diálogo, que grava e se fecha.
            DataGridView dtg = controle<DataGridView>(fm, "dtgServidor");
            Action selecionar = () => dtg.CurrentCell = dtg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["codServidor"].Value.ToString() == cod).Cells[1];
            string lido = null;
            selecionar();
            noDialogo(dlg =>
            {
                lido = controle<TextBox>(dlg, "txtAlias").Text;
                controle<TextBox>(dlg, "txtDescricao").Text = "Servidor alterado";
                controle<RadioButton>(dlg, "radNaoVigente").Checked = true;
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            fm.btnAlterar_Click(null, EventArgs.Empty);
            Assert.Equal("srvj2", lido);
            Assert.Equal("Servidor alterado|0", escalar("select concat(txtDescricao, '|', indSituacao) from fennotra.Servidor where codServidor = " + cod));

            // Consultar abre o mesmo diálogo com a linha lida do repositório.
            selecionar();
            noDialogo(dlg => { lido = controle<TextBox>(dlg, "txtDescricao").Text; dlg.Close(); });
            controle<Button>(fm, "btnConsultar").PerformClick();
            Assert.Equal("Servidor alterado", lido);

            // Filtrar pela palavra (nome, descrição ou alias, sem distinguir caixa).
            controle<TextBox>(fm, "txtPalavra").Text = "SRVJ";
            controle<Button>(fm, "btnFiltrar").PerformClick();
            Assert.Equal(new[] { "SRVJ2" }, coluna(fm, "dtgServidor", "txtNome"));

            // Imprimir grava em PDF a grade filtrada.
            Assert.Contains("SRVJ2", textoImpresso(fm));

            // Excluir pede confirmação.
            respostaMensagem = DialogResult.Yes;
            selecionar();
            controle<Button>(fm, "btnExcluir").PerformClick();
            Assert.Equal("0", escalar("select count(*) from fennotra.Servidor where codServidor = " + cod));
            Assert.DoesNotContain("SRVJ2", coluna(fm, "dtgServidor", "txtNome"));
            fm.Close();
            Assert.All(mensagens, m => Assert.Matches("^J01[56] ", m));   // êxito e confirmação da exclusão, nada mais
            Assert.Equal(acessos + 1, int.Parse(escalar(qryAcessos)));        // o fechamento ficou no histórico de acesso
            Assert.Empty(aoAbrirDialogo);
        }

        // Amostras: a do MariaDB na mesma instância do repositório; a do PostgreSQL, comum e só lida.
        private static readonly string conexaoMy = BaseTeste.arquivoIni[1].Replace("Database=fennotra", "Database=amostra").Replace("Uid=fennotra", "Uid=app").Replace("Pwd=fennotra", "Pwd=app");
        private const string conexaoPg = "Host=127.0.0.1;Port=5432;Database=amostra;Username=app;Password=app";

        private static string novoServidor(string nome)
        {
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.Servidor (txtNome, txtDescricao, indSituacao, txtAlias) values ('{nome}', '{nome}', 1, '{nome}')");
            return escalar($"select codServidor from fennotra.Servidor where txtNome = '{nome}'");
        }

        [Fact]
        public void bancoDeDadosTestaConexaoEIncluiNosDoisProdutos()
        {
            string srv = novoServidor("SRVJ3");
            fmBancoDados fm = abrir(new fmBancoDados(), "0");
            controle<ComboBox>(fm, "cboPesquisa").SelectedValue = srv;
            Action<string, string, string> incluir = (produto, nome, conexao) => noDialogo(dlg =>
            {
                controle<ComboBox>(dlg, "cboProdutoBD").SelectedValue = produto;
                controle<TextBox>(dlg, "txtBancoDados").Text = nome;
                controle<TextBox>(dlg, "txtAlias").Text = nome + "J3";
                controle<TextBox>(dlg, "txtStringConexao").Text = conexao.Replace("=app", "=errada");
                controle<Button>(dlg, "btnFuncao1").PerformClick();     // testar conexão: recusada
                controle<Button>(dlg, "btnSalvar").PerformClick();      // e não grava
                controle<TextBox>(dlg, "txtStringConexao").Text = conexao;
                controle<Button>(dlg, "btnFuncao1").PerformClick();     // aceita
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            incluir("3", "amostra", conexaoMy);
            fm.btnIncluir_Click(null, EventArgs.Empty);
            incluir("4", "amostrapg", conexaoPg);
            fm.btnIncluir_Click(null, EventArgs.Empty);

            Assert.Equal("amostra|3|" + conexaoMy + ",amostrapg|4|" + conexaoPg, escalar(
                "select group_concat(concat(txtNome, '|', indProdutoBD, '|', txtConexao) order by txtNome) from fennotra.BancoDados where codServidor = " + srv));
            Assert.Equal(new[] { "amostra", "amostrapg" }, coluna(fm, "dtgBancoDados", "txtNome"));
            // O erro do driver aparece na mensagem (J044) e nada se grava com a conexão errada.
            Assert.Equal("J044 J044 J016 J016 J044 J044 J016 J016", string.Join(" ", mensagens.Select(m => m.Substring(0, 4))));
            Assert.All(mensagens.Where(m => m.StartsWith("J044")), m => Assert.Contains("errada", m));
            fm.Close();
        }
    }
}
