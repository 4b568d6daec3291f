/*
 * Drives the catalog forms of the Ambiente menu (servers, databases, schemas, tables, columns,
 * export and import) the way a user would, then checks both the grids and the rows written to the
 * repository. Each test first writes its starting rows directly into the repository through the
 * novo* helpers. It opens a form with abrir, queues answers for the modal dialogs with noDialogo
 * or escolherArquivo, and only then clicks the button that opens them. The timer watcher from
 * BaseTeste answers each message box with respostaMensagem and records its text in mensagens,
 * which the tests compare by the four-character code at the start. The repository is reloaded only
 * by the first instance, so each test uses names with its own suffix to keep its rows apart from
 * those of the other tests.
 */
using System;
using System.Data;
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
        /// <summary>
        /// Show is non-modal, and DoEvents lets the form's Load handler and queued messages run so
        /// the grids are filled before the test reads them. Tag is set before Show so the form
        /// already has it when it loads.
        /// </summary>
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

        /// <summary>
        /// Reads the named column of every grid row as a string, in grid order, with null for an
        /// empty cell. Order matters wherever the result is compared with Assert.Equal.
        /// </summary>
        private static string[] coluna(Form fm, string grade, string col) =>
            controle<DataGridView>(fm, grade).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value?.ToString()).ToArray();

        // Clica Imprimir e devolve o texto do PDF que fnImprimeModelo gravou na pasta temporária.
        private static string textoImpresso(Form fm)
        {
            // The one-second margin lets a PDF written in the same second as the click still pass
            // the >= filter when file timestamps are coarse.
            DateTime antes = DateTime.Now.AddSeconds(-1);
            controle<Button>(fm, "btnImprimir").PerformClick();
            // Picks the newest matching PDF for the logged-in user. If none was written since the
            // click, Last throws and the test fails.
            string pdf = Directory.GetFiles(Path.GetTempPath(), "jusr" + clUsoGeral.codUsrLogin + "-*.pdf")
                .Where(a => File.GetLastWriteTime(a) >= antes).OrderBy(File.GetLastWriteTime).Last();
            // pdftotext must be on the PATH. With "-" as its output argument it writes the text to
            // standard output.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so the child never blocks on
            // a full pipe while the test waits for it.
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }

        // Amostras: a do MariaDB na mesma instância do repositório; a do PostgreSQL, comum e só lida.
        private static readonly string conexaoMy = BaseTeste.arquivoIni[1].Replace("Database=fennotra", "Database=amostra").Replace("Uid=fennotra", "Uid=app").Replace("Pwd=fennotra", "Pwd=app");
        /// <summary>
        /// The PostgreSQL sample has a fixed local address. conexaoMy reuses the repository's
        /// connection line and swaps database and credentials by plain text replacement, so it
        /// changes only if that line contains exactly those substrings.
        /// </summary>
        private const string conexaoPg = "Host=127.0.0.1;Port=5432;Database=amostra;Username=app;Password=app";

        // Pontos de partida gravados direto no repositório, com nomes próprios de cada teste.
        private static string novoServidor(string nome)
        {
            // The name fills name, description and alias. The code is read back by name, so the
            // name must not already exist in the repository, or valor returns whichever matching
            // row comes first.
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.Servidor (txtNome, txtDescricao, indSituacao, txtAlias) values ('{nome}', '{nome}', 1, '{nome}')");
            return valor($"select codServidor from fennotra.Servidor where txtNome = '{nome}'");
        }

        /// <summary>
        /// Each database gets its own server, named "SRV" plus the job suffix, so the lookup by
        /// codServidor below finds exactly this database.
        /// </summary>
        private static string novoBanco(string nome, string job, string produto, string conexao)
        {
            // For example, job "J4" creates server SRVJ4.
            string srv = novoServidor("SRV" + job);
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.BancoDados (txtNome, txtAlias, codServidor, indProdutoBD, txtConexao) values ('{nome}', '{nome}', {srv}, {produto}, '{conexao}')");
            return valor($"select codBancoDados from fennotra.BancoDados where codServidor = {srv}");
        }

        /// <summary>
        /// The code is read back by codBancoDados alone, so the database must have no other schema
        /// yet.
        /// </summary>
        private static string novoSchema(string bd, string nome)
        {
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.EsquemaBD (codBancoDados, txtNome, txtAlias) values ({bd}, '{nome}', '{nome}')");
            return valor("select codEsquemaBD from fennotra.EsquemaBD where codBancoDados = " + bd);
        }

        /// <summary>
        /// Tables are looked up by schema and name, so a schema can hold several tables created
        /// this way.
        /// </summary>
        private static string novaTabela(string sch, string nome)
        {
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.TabelaBD (codEsquemaBD, txtNome, txtAlias, indCardinalidade) values ({sch}, '{nome}', '{nome}', 1)");
            return valor($"select codTabelaBD from fennotra.TabelaBD where codEsquemaBD = {sch} and txtNome = '{nome}'");
        }

        /// <summary>
        /// Runs a full round of include, alter, consult, filter, print and delete on one server. It
        /// also checks that closing the form adds exactly one access-history event.
        /// </summary>
        [Fact]
        public void servidorIncluiAlteraConsultaFiltraExclui()
        {
            // Counts the Retornar events before the form opens, so the check at the end can expect
            // exactly one more.
            const string qryAcessos = "select count(*) from fennotra.HistoricoAcesso where txtFormulario = 'fmServidor' and txtEvento = 'Retornar'";
            int acessos = int.Parse(valor(qryAcessos));
            fmServidor fm = abrir(new fmServidor());
            // Queued before the click because btnIncluir_Click opens the dialog modally and does
            // not return until the dialog closes. The watcher dequeues this action when the dialog
            // appears.
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtNome").Text = "SRVJ2";
                controle<TextBox>(dlg, "txtAlias").Text = "srvj2";
                controle<TextBox>(dlg, "txtDescricao").Text = "Servidor do J2";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                // The dialog is closed after saving so that btnIncluir_Click can return.
                dlg.Close();
            });
            // The handler is public and is called directly with a null sender.
            fm.btnIncluir_Click(null, EventArgs.Empty);
            string cod = valor("select codServidor from fennotra.Servidor where txtNome = 'SRVJ2'");
            Assert.Contains("SRVJ2", coluna(fm, "dtgServidor", "txtNome"));

            // Alterar: a linha corrente abre no diálogo, que grava e se fecha.
            DataGridView dtg = controle<DataGridView>(fm, "dtgServidor");
            // Selects the row by its code each time, rather than holding a row object, because
            // rows can be replaced when the grid is refilled after an action.
            Action selecionar = () => dtg.CurrentCell = dtg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["codServidor"].Value.ToString() == cod).Cells[1];
            string lido = null;
            selecionar();
            noDialogo(dlg =>
            {
                lido = controle<TextBox>(dlg, "txtAlias").Text;
                controle<TextBox>(dlg, "txtDescricao").Text = "Servidor alterado";
                // Not-current is stored as indSituacao 0, which the concatenated check below
                // expects after the pipe.
                controle<RadioButton>(dlg, "radNaoVigente").Checked = true;
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            fm.btnAlterar_Click(null, EventArgs.Empty);
            Assert.Equal("srvj2", lido);
            // Expected value is description and indSituacao joined by "|", for example "Servidor
            // alterado|0".
            Assert.Equal("Servidor alterado|0", valor("select concat(txtDescricao, '|', indSituacao) from fennotra.Servidor where codServidor = " + cod));

            // Consultar abre o mesmo diálogo com a linha lida do repositório.
            selecionar();
            noDialogo(dlg => { lido = controle<TextBox>(dlg, "txtDescricao").Text; dlg.Close(); });
            controle<Button>(fm, "btnConsultar").PerformClick();
            Assert.Equal("Servidor alterado", lido);

            // Filtrar pela palavra (nome, descrição ou alias, sem distinguir caixa).
            controle<TextBox>(fm, "txtPalavra").Text = "srvJ2";
            // The mixed-case word "srvJ2" still finds SRVJ2. Comparing against a one-element array
            // also proves that every other server was filtered out.
            controle<Button>(fm, "btnFiltrar").PerformClick();
            Assert.Equal(new[] { "SRVJ2" }, coluna(fm, "dtgServidor", "txtNome"));

            // Imprimir grava em PDF a grade filtrada.
            Assert.Contains("SRVJ2", textoImpresso(fm));

            // Excluir pede confirmação.
            respostaMensagem = DialogResult.Yes;
            // The row is selected again because filtering refilled the grid.
            selecionar();
            controle<Button>(fm, "btnExcluir").PerformClick();
            Assert.Equal("0", valor("select count(*) from fennotra.Servidor where codServidor = " + cod));
            Assert.DoesNotContain("SRVJ2", coluna(fm, "dtgServidor", "txtNome"));
            fm.Close();
            // Every recorded message must begin with J015 or J016 followed by a space. Any other
            // code fails the test.
            Assert.All(mensagens, m => Assert.Matches("^J01[56] ", m));   // êxito e confirmação da exclusão, nada mais
            Assert.Equal(acessos + 1, int.Parse(valor(qryAcessos)));        // o fechamento ficou no histórico de acesso
            // Every queued dialog action must have been consumed by a dialog, which shows that
            // each expected dialog actually opened.
            Assert.Empty(aoAbrirDialogo);
        }

        /// <summary>
        /// Includes one database of each product under a new server. Each inclusion first tries a
        /// connection string with wrong credentials, then the right one.
        /// </summary>
        [Fact]
        public void bancoDeDadosTestaConexaoEIncluiNosDoisProdutos()
        {
            string srv = novoServidor("SRVJ3");
            fmBancoDados fm = abrir(new fmBancoDados(), "0");
            // Choosing the server in the search combo makes new databases belong to it, which the
            // query by codServidor below relies on.
            controle<ComboBox>(fm, "cboPesquisa").SelectedValue = srv;
            // Builds the dialog answer for one inclusion. It does not open anything; the dialog
            // opens later, on the next btnIncluir_Click.
            Action<string, string, string> incluir = (produto, nome, conexao) => noDialogo(dlg =>
            {
                controle<ComboBox>(dlg, "cboProdutoBD").SelectedValue = produto;
                controle<TextBox>(dlg, "txtBancoDados").Text = nome;
                controle<TextBox>(dlg, "txtAlias").Text = nome + "J3";
                // Replacing "=app" changes both the user and the password values in either string.
                // This makes "errada" appear in the driver's error text, which the check below
                // looks for.
                controle<TextBox>(dlg, "txtStringConexao").Text = conexao.Replace("=app", "=errada");
                controle<Button>(dlg, "btnFuncao1").PerformClick();     // testar conexão: recusada
                controle<Button>(dlg, "btnSalvar").PerformClick();      // e não grava
                controle<TextBox>(dlg, "txtStringConexao").Text = conexao;
                controle<Button>(dlg, "btnFuncao1").PerformClick();     // aceita
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            // Product 3 is paired with the MariaDB sample and product 4 with the PostgreSQL one.
            incluir("3", "amostra", conexaoMy);
            fm.btnIncluir_Click(null, EventArgs.Empty);
            incluir("4", "amostrapg", conexaoPg);
            fm.btnIncluir_Click(null, EventArgs.Empty);

            // group_concat is ordered by name, so "amostra" comes before "amostrapg" in the
            // expected string.
            Assert.Equal("amostra|3|" + conexaoMy + ",amostrapg|4|" + conexaoPg, valor(
                "select group_concat(concat(txtNome, '|', indProdutoBD, '|', txtConexao) order by txtNome) from fennotra.BancoDados where codServidor = " + srv));
            Assert.Equal(new[] { "amostra", "amostrapg" }, coluna(fm, "dtgBancoDados", "txtNome"));
            // O erro do driver aparece na mensagem (J044) e nada se grava com a conexão errada.
            Assert.Equal("J044 J044 J016 J016 J044 J044 J016 J016", string.Join(" ", mensagens.Select(m => m.Substring(0, 4))));
            // Only the J044 messages are required to carry the wrong credential text.
            Assert.All(mensagens.Where(m => m.StartsWith("J044")), m => Assert.Contains("errada", m));
            fm.Close();
        }

        /// <summary>
        /// On a MariaDB database, the schema is included straight from the form. A second inclusion
        /// is refused, and the check against the live sample then lists missing tables and columns.
        /// </summary>
        [Fact]
        public void schemaIncluiAlteraEConfereNoCatalogoVivo()
        {
            // Suffix J4 keeps this server and database separate from those of the other tests.
            string bd = novoBanco("amostra", "J4", "3", conexaoMy);
            fmSchema fm = abrir(new fmSchema(), "0");
            controle<ComboBox>(fm, "cboPesquisa").SelectedValue = bd;
            fm.btnIncluir_Click(null, EventArgs.Empty);      // MySQL: o esquema é o próprio banco, incluído sem diálogo
            fm.btnIncluir_Click(null, EventArgs.Empty);      // só um esquema por banco
            Assert.Equal(new[] { "amostra" }, coluna(fm, "dtgSchema", "txtNome"));
            // The first click gives msgExito and the second msgSchemaOracle, in that order and
            // with nothing else.
            Assert.Equal(new[] { clUsoGeral.msgExito, clUsoGeral.msgSchemaOracle }, mensagens);
            string sch = valor("select codEsquemaBD from fennotra.EsquemaBD where codBancoDados = " + bd);

            // Alterar pelo fmSchemaMan.
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtDescricao").Text = "Amostra de vendas";
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            fm.btnAlterar_Click(null, EventArgs.Empty);
            Assert.Equal("Amostra de vendas", valor("select txtDescricao from fennotra.EsquemaBD where codEsquemaBD = " + sch));

            // Conferir: uma tabela que existe (com uma coluna que não existe) e uma que não existe.
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.TabelaBD (codEsquemaBD, txtNome, txtAlias) values ({sch}, 'cliente', 'cliente'), ({sch}, 'fornecedor', 'fornecedor')");
            // The cross join with the two-name union inserts both columns, nomCliente and
            // nomFantasia, for the cliente table only.
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.ColunaTabela (codTabelaBD, txtNome, txtAlias, indTipo) select codTabelaBD, c.n, c.n, 1 from fennotra.TabelaBD, " +
                "(select 'nomCliente' n union select 'nomFantasia') c where codEsquemaBD = " + sch + " and txtNome = 'cliente'");
            string[] conferencia = null;
            noDialogo(dlg =>
            {
                // Each result row becomes its cell values joined by "|". A null cell becomes an
                // empty field, which is how "cliente||" arises in the expected list.
                conferencia = controle<DataGridView>(dlg, "dtgTabelas").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                dlg.Close();
            });
            // btnFuncao2 opens the check dialog, whose grid the queued action captures before
            // closing it.
            controle<Button>(fm, "btnFuncao2").PerformClick();
            // Expected rows in the order the dialog's grid shows them.
            Assert.Equal(new[] { "cliente||" + clUsoGeral.msgColunaInexistente, "cliente|nomFantasia|" + clUsoGeral.msgColunaInexistente,
                                 "fornecedor||" + clUsoGeral.msgTabelaInexistente }, conferencia);
            fm.Close();
        }

        /// <summary>
        /// Imports cliente from the live catalog of a MariaDB schema and of a PostgreSQL schema,
        /// then edits the PostgreSQL copy by hand.
        /// </summary>
        [Fact]
        public void tabelasImportadasDoCatalogoVivoNosDoisProdutosEAlteradas()
        {
            // No esquema MariaDB, uma tabela já catalogada com o mesmo código do esquema.
            string schMy = valor("select greatest((select coalesce(max(codTabelaBD), 0) from fennotra.TabelaBD), (select coalesce(max(codEsquemaBD), 0) from fennotra.EsquemaBD)) + 1");
            // The schema code is one more than every existing table and schema code. For example,
            // with a highest table code of 12 and a highest schema code of 7 it becomes 13, so the
            // schema and the table estoque can both take it without a collision.
            executar($"insert into fennotra.EsquemaBD (codEsquemaBD, codBancoDados, txtNome, txtAlias) values ({schMy}, {novoBanco("amostra", "J5MY", "3", conexaoMy)}, 'amostra', 'amostra')");
            // The estoque table carries alias "Produtos", which the alias check in the dialog
            // collides with.
            executar($"insert into fennotra.TabelaBD (codTabelaBD, codEsquemaBD, txtNome, txtAlias, indCardinalidade) values ({schMy}, {schMy}, 'estoque', 'Produtos', 1)");
            string schPg = novoSchema(novoBanco("amostra", "J5PG", "4", conexaoPg), "public");
            fmTabela fm = abrir(new fmTabela(), "0");
            string[] oferecidas = null;
            foreach (string sch in new[] { schMy, schPg })
            {
                // The schema chosen here decides which sample's live catalog btnFuncao1 offers.
                controle<ComboBox>(fm, "cboPesquisa").SelectedValue = sch;
                noDialogo(dlg =>
                {
                    ComboBox cbo = controle<ComboBox>(dlg, "cboTabela");
                    // The offered names are sorted so the comparison does not depend on the order
                    // the driver returns them in.
                    oferecidas = cbo.Items.Cast<string>().OrderBy(t => t).ToArray();
                    cbo.SelectedItem = "cliente";
                    controle<TextBox>(dlg, "txtMaxElementosPesquisa").Text = "500";
                    // O alias já usado no esquema (sem distinguir caixa) é recusado.
                    if (sch == schMy)
                    {
                        // "PRODUTOS" differs from the existing "Produtos" only by case, so the
                        // save is refused. The suggested alias is then restored and saved.
                        TextBox alias = controle<TextBox>(dlg, "txtAlias");
                        string sugerido = alias.Text;
                        alias.Text = "PRODUTOS";
                        controle<Button>(dlg, "btnSalvar").PerformClick();
                        alias.Text = sugerido;
                    }
                    controle<Button>(dlg, "btnSalvar").PerformClick();
                    dlg.Close();
                });
                controle<Button>(fm, "btnFuncao1").PerformClick();
                // Both samples offer the same five tables.
                Assert.Equal(new[] { "categoria", "cliente", "produto", "uf", "venda" }, oferecidas);
                // Only the MariaDB schema also holds the pre-catalogued estoque.
                Assert.Equal(sch == schMy ? new[] { "cliente", "estoque" } : new[] { "cliente" }, coluna(fm, "dtgTabela", "txtNome").OrderBy(t => t));
                // Apart from J016 successes, only the MariaDB pass shows a message: the refused
                // alias.
                Assert.Equal(sch == schMy ? clUsoGeral.msgExiste : "", mensagens.FirstOrDefault(m => !m.StartsWith("J016")) ?? "");
                // Cleared so the next pass checks only its own messages.
                mensagens.Clear();
            }
            // Both rows have the same expected text, so the unordered group_concat cannot vary.
            // Each row records 500 and cardinality 1.
            Assert.Equal("cliente|500|1,cliente|500|1", valor("select group_concat(concat(txtNome, '|', maxElementosPesquisa, '|', indCardinalidade)) from fennotra.TabelaBD where txtNome = 'cliente' and codEsquemaBD in (" + schMy + "," + schPg + ")"));

            // À mão, no fmTabelaMan: alias e cardinalidade da tabela importada (a do PostgreSQL, na grade).
            noDialogo(dlg =>
            {
                // After the loop the grid shows the PostgreSQL schema, so Alterar edits that
                // table.
                controle<TextBox>(dlg, "txtAlias").Text = "Clientes";
                controle<ComboBox>(dlg, "cboCardinalidade").SelectedValue = "3";
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            controle<Button>(fm, "btnAlterar").PerformClick();
            Assert.Equal("Clientes|3", valor("select concat(txtAlias, '|', indCardinalidade) from fennotra.TabelaBD where codEsquemaBD = " + schPg));
            Assert.Equal(new[] { "Clientes" }, coluna(fm, "dtgTabela", "txtAlias"));
            Assert.All(mensagens, m => Assert.StartsWith("J016", m));
            fm.Close();
        }

        /// <summary>
        /// Imports the columns of venda from both samples, answering Yes so attributes are created
        /// too. It then checks the mapped types, sizes and attribute classes, and edits one alias.
        /// </summary>
        [Fact]
        public void colunasImportadasComTiposMapeadosEAlteradas()
        {
            string tabMy = novaTabela(novoSchema(novoBanco("amostra", "J6MY", "3", conexaoMy), "amostra"), "venda");
            string tabPg = novaTabela(novoSchema(novoBanco("amostra", "J6PG", "4", conexaoPg), "public"), "venda");
            fmColuna fm = abrir(new fmColuna(), "0");
            // Stays Yes for the whole test, so every question box is confirmed.
            respostaMensagem = DialogResult.Yes;        // gerar também os atributos
            string[] tipos = null;
            foreach (string tab in new[] { tabMy, tabPg })
            {
                controle<ComboBox>(fm, "cboPesquisa").SelectedValue = tab;
                noDialogo(dlg =>
                {
                    // Find plus Single fails the test unless the dialog holds exactly one grid
                    // with that name.
                    tipos = dlg.Controls.Find("dtgColuna", true).Cast<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["txtNome"].Value + ":" + r.Cells["txtTipoFennotra"].Value).ToArray();
                    // btnFuncao2 and btnFuncao3 are pressed inside the dialog, after its grid has
                    // been read.
                    controle<Button>(dlg, "btnFuncao2").PerformClick();     // marcar todas
                    controle<Button>(dlg, "btnFuncao3").PerformClick();     // salvar
                });
                controle<Button>(fm, "btnFuncao1").PerformClick();
                // Compared ignoring case because the PostgreSQL sample returns lower-case column
                // names.
                Assert.Equal(new[] { "codVenda:Numérico", "codCliente:Numérico", "codProduto:Numérico", "datVenda:Date", "qtdItens:Numérico", "valTotal:Numérico" },
                             tipos, StringComparer.OrdinalIgnoreCase);
            }
            // Tipos mapeados: inteiros e decimais numéricos (tamanho = precisão + escala), datas sem tamanho; atributos
            // de métrica (4) para os numéricos e de filtro (3) para os demais.
            Assert.Equal("codVenda 2 10 4,codCliente 2 10 4,codProduto 2 10 4,datVenda 3 - 3,qtdItens 2 10 4,valTotal 2 14 4," +
                         "codvenda 2 32 4,codcliente 2 32 4,codproduto 2 32 4,datvenda 3 - 3,qtditens 2 32 4,valtotal 2 14 4", valor(
                "select group_concat(concat_ws(' ', CO.txtNome, CO.indTipo, coalesce(CO.tamMaximo, '-'), AT.indClasse) order by CO.codColunaTabela) " +
                "from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela where CO.codTabelaBD in (" + tabMy + "," + tabPg + ")"));
            // Each table produces one J098, answered Yes through respostaMensagem, followed by one
            // J016.
            Assert.Equal(new[] { "J098", "J016", "J098", "J016" }, mensagens.Select(m => m.Substring(0, 4)));

            // À mão, no fmColunaMan: o alias de uma coluna importada.
            DataGridView dtg = controle<DataGridView>(fm, "dtgColuna");
            // The lower-case name picks the PostgreSQL table, which is the one the grid still
            // shows after the loop.
            dtg.CurrentCell = dtg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["txtNome"].Value.ToString() == "qtditens").Cells[1];
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtAlias").Text = "Quantidade";
                controle<Button>(dlg, "btnSalvar").PerformClick();
            });
            controle<Button>(fm, "btnAlterar").PerformClick();
            Assert.Equal("Quantidade", valor("select txtAlias from fennotra.ColunaTabela where codTabelaBD = " + tabPg + " and txtNome = 'qtditens'"));
            Assert.Contains("Quantidade", coluna(fm, "dtgColuna", "txtAlias"));
            fm.Close();
        }

        /// <summary>
        /// Exports one catalogued table to a CSV, edits the file by hand, then imports it into
        /// another schema and compares the resulting rows.
        /// </summary>
        [Fact]
        public void catalogoExportadoEImportadoEmOutroSchema()
        {
            // Starts from a fresh repository so the export holds only this test's objects.
            recarregarRepositorio();   // o arquivo exportado leva também o que outras classes catalogaram sobre as mesmas tabelas
            // Origin and destination are separate databases of the same product, each under its
            // own server.
            string origem = novaTabela(novoSchema(novoBanco("amostra", "J16A", "3", conexaoMy), "amostra"), "cliente");
            string schDestino = novoSchema(novoBanco("amostra", "J16B", "3", conexaoMy), "amostra");
            // The descriptions include a semicolon and a doubled quote. Per the edit below, the
            // semicolon is written to the file as ".,", and the import must restore both
            // characters.
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.ColunaTabela (codTabelaBD, txtNome, txtAlias, txtDescricao, indTipo, tamMaximo) values " +
                $"({origem}, 'codCliente', 'Código', 'Chave; do cliente', 2, 10), ({origem}, 'nomCliente', 'Nome', 'Nome d''Ávila do cliente', 1, 100)");
            // indClasse is indTipo + 2. For example, codCliente with type 2 gets 4 and nomCliente
            // with type 1 gets 3, matching the import check.
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse) select concat('Atr ', txtNome), codColunaTabela, indTipo + 2 " +
                "from fennotra.ColunaTabela where codTabelaBD = " + origem);
            // A Guid in the name keeps parallel or repeated runs from sharing the file.
            string arquivo = Path.Combine(Path.GetTempPath(), "j16-" + Guid.NewGuid().ToString("N") + ".csv");

            fmExportObjetos exp = abrir(new fmExportObjetos());
            controle<ComboBox>(exp, "cboPesquisa").SelectedValue = valor("select codEsquemaBD from fennotra.TabelaBD where codTabelaBD = " + origem);
            controle<Button>(exp, "btnFuncao1").PerformClick();      // marcar todas
            // Queued before the click because export opens the file dialog modally.
            escolherArquivo(arquivo);
            controle<Button>(exp, "btnFuncao2").PerformClick();      // exportar
            exp.Close();
            // Cabeçalho, banco e schema de origem, e cada tabela com cabeçalho, INSERT e linhas; fecha com 99.
            Assert.Equal("00;0 01;1 02;1 03;1 03;2 03;3 04;1 04;2 04;3 04;3 05;1 05;2 05;3 05;3 99;9",
                         string.Join(" ", File.ReadAllLines(arquivo).Select(l => l.Substring(7, 4))));

            // Uma descrição editada à mão no arquivo, com a aspa simples sem dobrar.
            File.WriteAllText(arquivo, File.ReadAllText(arquivo).Replace("Chave., do cliente", "Chave., d'o cliente"));
            // The same file-dialog answer is queued again for reading the file.
            fmImportObjetos imp = abrir(new fmImportObjetos());
            escolherArquivo(arquivo);
            controle<Button>(imp, "btnFuncao2").PerformClick();      // ler o arquivo
            controle<ComboBox>(imp, "cboPesquisa").SelectedValue = schDestino;
            controle<Button>(imp, "btnIncluir").PerformClick();      // criar os objetos no schema escolhido
            // Every imported line must report "Ok".
            Assert.Equal(new[] { "Ok", "Ok", "Ok", "Ok", "Ok" }, coluna(imp, "dtgImport", "txtObserva"));
            // The edited description comes back with ";" restored and the single quote intact.
            Assert.Equal("cliente codCliente Código Chave; d'o cliente 2 10 Atr codCliente 4,cliente nomCliente Nome Nome d'Ávila do cliente 1 100 Atr nomCliente 3", valor(
                "select group_concat(concat_ws(' ', TB.txtNome, CO.txtNome, CO.txtAlias, CO.txtDescricao, CO.indTipo, CO.tamMaximo, AT.txtNome, AT.indClasse) order by CO.txtNome) " +
                "from fennotra.TabelaBD TB inner join fennotra.ColunaTabela CO on CO.codTabelaBD = TB.codTabelaBD inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela where TB.codEsquemaBD = " + schDestino));
            // Export success, the question before creating the objects (answered with OK), and
            // import success.
            Assert.Equal(new[] { "J016", "J107", "J016" }, mensagens.Select(m => m.Substring(0, 4)));   // exportado, confirmar criação, importado
            imp.Close();
            // Reached only when every assertion passed; a failure leaves the temporary file
            // behind.
            File.Delete(arquivo);
        }

        /// <summary>
        /// Checks validaPadraoNome's message for each rule. The exact spacing around the colon
        /// differs from message to message and is part of what is checked.
        /// </summary>
        [Fact]
        public void validaPadraoNomeRecusaAspaVazioEspacoEComprimento()
        {
            Label rotulo = new Label { Text = "Nome" };
            // Tag 10 on the text box acts as the length limit: "abcdefghijk", with 11 characters,
            // gets msgComprimentoMaximo.
            Func<string, bool, bool, bool, string> valida = (texto, obrigatorio, aceitaEspaco, aceitaAspa) =>
                clUsoGeral.validaPadraoNome(rotulo, new TextBox { Text = texto, Tag = 10 }, obrigatorio, aceitaEspaco, aceitaAspa);
            // A quote is refused when quotes are not accepted, even though spaces are.
            Assert.Equal(clUsoGeral.msgCaractereInvalido, valida("d'Ávila", true, true, false));
            Assert.Equal("Nome :" + clUsoGeral.msgCampoObrigatorio, valida("  ", true, false, false));
            Assert.Equal("Nome: " + clUsoGeral.msgNomeInicio, valida(" cliente", true, false, false));
            Assert.Equal("Nome: " + clUsoGeral.msgNomeEspaco, valida("meu nome", true, false, false));
            Assert.Equal("Nome : " + clUsoGeral.msgComprimentoMaximo, valida("abcdefghijk", true, false, false));
            // An empty value passes when the field is optional.
            Assert.Equal("", valida("", false, false, false));             // opcional vazio
            Assert.Equal("", valida("O'Neil SA", true, true, true));       // aspa e espaço aceitos
        }

        /// <summary>
        /// Checks what testeUnicidade counts as a duplicate. It then checks that the server dialog
        /// refuses both an empty name and a repeated one.
        /// </summary>
        [Fact]
        public void unicidadeIgnoraCaixaOProprioRegistroOsNaoVigentesEOutroProduto()
        {
            string srv = novoServidor("SRVUNI");
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.Servidor (txtNome, txtAlias, indSituacao) values ('SRVVELHO', 'SRVVELHO', 0)");
            // Lower case with a trailing space still matches SRVUNI when the excluded key is "0".
            Assert.Equal(clUsoGeral.msgExiste, clUsoGeral.testeUnicidade("Servidor", "txtNome", "srvuni ", "codServidor", "0", "1", "1"));
            // Passing the record's own code excludes it, so its current name is accepted.
            Assert.Equal("", clUsoGeral.testeUnicidade("Servidor", "txtNome", "SRVUNI", "codServidor", srv, "1", "1"));
            // SRVVELHO is not current (indSituacao 0), so it does not count as a duplicate.
            Assert.Equal("", clUsoGeral.testeUnicidade("Servidor", "txtNome", "SRVVELHO", "codServidor", "0", "1", "1"));
            clUsoGeral.bdInterfaceExecuteNonQuery($"insert into fennotra.BancoDados (txtNome, txtAlias, codServidor, indProdutoBD) values ('BDUNI', 'BDUNI', {srv}, 3)");
            // With server and product 3 as filters the name repeats; with product 4 the same name
            // is free.
            Assert.Equal(clUsoGeral.msgExiste, clUsoGeral.testeUnicidade("BancoDados", "txtNome", "bduni", "codBancoDados", "0", "codServidor", srv, "indProdutoBD", "3"));
            Assert.Equal("", clUsoGeral.testeUnicidade("BancoDados", "txtNome", "bduni", "codBancoDados", "0", "codServidor", srv, "indProdutoBD", "4"));

            // No formulário: nome vazio e nome repetido são recusados e nada se grava.
            fmServidor fm = abrir(new fmServidor());
            // The first save has no name and gets the required-field message. The second uses a
            // case variant of an existing name and gets msgExiste.
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtAlias").Text = "novo";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                controle<TextBox>(dlg, "txtNome").Text = "srvUni";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            fm.Close();
            Assert.Equal(new[] { "Servidor: :" + clUsoGeral.msgCampoObrigatorio, clUsoGeral.msgExiste }, mensagens);
            // Neither attempt wrote the alias "novo".
            Assert.Equal("0", valor("select count(*) from fennotra.Servidor where txtAlias = 'novo'"));
        }

        /// <summary>
        /// For each product, checks which SQL type names map to which internal type.
        /// </summary>
        [Fact]
        public void tiposAceitosMapeadosPorProduto()
        {
            // Find returns null for a type the product does not accept, which is shown as "-".
            Func<clUsoGeral.ServidorBD, string, string> tipo = (produto, sql) =>
                clUsoGeral.tiposAceitosFennotra(produto).Find(x => x.tipoSql == sql)?.tipoFennotra.ToString() ?? "-";
            // Each expected word lines up by position with the type name in the array.
            Assert.Equal("Numérico Date Caracteres -", string.Join(" ", new[] { "DECIMAL", "TIMESTAMP", "MEDIUMTEXT", "BLOB" }.Select(t => tipo(clUsoGeral.ServidorBD.MySql, t))));
            Assert.Equal("Caracteres Numérico Date -", string.Join(" ", new[] { "CHARACTER VARYING", "DOUBLE PRECISION", "TIMESTAMP WITHOUT TIME ZONE", "BYTEA" }.Select(t => tipo(clUsoGeral.ServidorBD.PgSql, t))));
            Assert.Equal("Caracteres Numérico Date", string.Join(" ", new[] { "NVARCHAR", "MONEY", "DATETIME2" }.Select(t => tipo(clUsoGeral.ServidorBD.SQLServer, t))));
            Assert.Equal("Caracteres Numérico Date", string.Join(" ", new[] { "VARCHAR2", "NUMBER", "TIMESTAMP(6)" }.Select(t => tipo(clUsoGeral.ServidorBD.Oracle, t))));
        }
    }
}
