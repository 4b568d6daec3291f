/*
 * Exercises the configuration forms against a sample MariaDB catalog. catalogarAmostra writes that
 * catalog into the fennotra repository once, and codTabela and codColuna then look codes up by
 * name under the AmostraMy server alias. Each test opens a form and queues through noDialogo what
 * to do in the modal dialog its button opens. It then calls the button handler directly and checks
 * the repository rows, the grid and the messages collected in mensagens. Handlers are queued
 * before the click, because the click returns only after the dialog is closed. Inherited shared
 * state (mensagens, aoAbrirDialogo, respostaMensagem) and clUsoGeral.executavel are changed by the
 * tests, and the one test that sets executavel restores it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using MySql.Data.MySqlClient;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>
    /// Configuração do FENNOTRA: atributos, dimensões, tipos de elemento, temas e acervos,
    /// cada um pelo seu formulário como o menu o abre, sobre as tabelas da amostra MariaDB catalogadas aqui.
    /// </summary>
    public class TesteConfiguracao : BaseTeste
    {
        /// <summary>
        /// Cataloga (uma vez por repositório) o servidor, o banco amostra, o esquema, as tabelas uf, cliente,
        /// produto e venda e algumas colunas delas. Devolve o código da tabela pedida.
        /// </summary>
        public static string catalogarAmostra(string tabela = "cliente")
        {
            // The AmostraMy alias is the once-only marker: when a Servidor row with it exists,
            // nothing is inserted and only the lookup runs. The count comes back as a string, so
            // it is compared with "0".
            if (clUsoGeral.bdInterfaceExecuteScalar("select count(*) from fennotra.Servidor where txtAlias = 'AmostraMy'") == "0")
            {
                // Connection string stored in the catalog for the sample: the repository's server
                // settings from arquivoIni[1], with database amostra and user and password app.
                // The last test reads it back as database=amostra.
                MySqlConnectionStringBuilder amostra = new MySqlConnectionStringBuilder(arquivoIni[1]) { Database = "amostra", UserID = "app", Password = "app" };
                // AllowUserVariables lets the batch use @se, @bd and @es as MySQL session
                // variables. Without it MySql.Data treats every @name as a command parameter and
                // rejects undefined ones. Only @conexao is a real parameter.
                using (MySqlConnection con = new MySqlConnection(new MySqlConnectionStringBuilder(arquivoIni[1]) { AllowUserVariables = true }.ConnectionString))
                {
                    con.Open();
                    // One batch on one connection. Each set @x = last_insert_id() keeps the key of
                    // the parent row just inserted. Each ColunaTabela insert takes codTabelaBD
                    // from last_insert_id(), which is the key of the TabelaBD row inserted by the
                    // statement before it. Some column names, such as sigUF, codCliente and
                    // codProduto, appear under several tables.
                    MySqlCommand cmd = new MySqlCommand(
                        "insert into Servidor (txtNome, txtAlias, txtDescricao) values ('127.0.0.1', 'AmostraMy', 'MariaDB local');" +
                        "set @se = last_insert_id();" +
                        "insert into BancoDados (codServidor, txtNome, txtAlias, txtDescricao, indProdutoBD, txtConexao) values (@se, 'amostra', 'Amostra MariaDB', 'Amostra', 3, @conexao);" +
                        "set @bd = last_insert_id();" +
                        "insert into EsquemaBD (codBancoDados, txtNome, txtAlias) values (@bd, 'amostra', 'amostra');" +
                        "set @es = last_insert_id();" +
                        "insert into TabelaBD (codEsquemaBD, txtNome, txtAlias, txtDescricao, indCardinalidade) values (@es, 'uf', 'uf', 'Unidades da federação', 2);" +
                        "insert into ColunaTabela (codTabelaBD, txtNome, txtAlias, txtDescricao, indTipo, tamMaximo) values " +
                        " (last_insert_id(), 'sigUF', 'sigUF', 'Sigla da UF', 1, 2), (last_insert_id(), 'nomUF', 'nomUF', 'Nome da UF', 1, 50);" +
                        "insert into TabelaBD (codEsquemaBD, txtNome, txtAlias, txtDescricao, indCardinalidade) values (@es, 'cliente', 'cliente', 'Clientes', 2);" +
                        "insert into ColunaTabela (codTabelaBD, txtNome, txtAlias, txtDescricao, indTipo, tamMaximo) values " +
                        " (last_insert_id(), 'codCliente', 'codCliente', 'Código do cliente', 2, 10), (last_insert_id(), 'nomCliente', 'nomCliente', 'Nome do cliente', 1, 100)," +
                        " (last_insert_id(), 'sigUF', 'sigUF', 'UF do cliente', 1, 2), (last_insert_id(), 'txtCidade', 'txtCidade', 'Cidade do cliente', 1, 60);" +
                        "insert into TabelaBD (codEsquemaBD, txtNome, txtAlias, txtDescricao, indCardinalidade) values (@es, 'produto', 'produto', 'Produtos', 2);" +
                        "insert into ColunaTabela (codTabelaBD, txtNome, txtAlias, txtDescricao, indTipo, tamMaximo) values " +
                        " (last_insert_id(), 'codProduto', 'codProduto', 'Código do produto', 2, 10), (last_insert_id(), 'nomProduto', 'nomProduto', 'Nome do produto', 1, 100);" +
                        "insert into TabelaBD (codEsquemaBD, txtNome, txtAlias, txtDescricao, indCardinalidade) values (@es, 'venda', 'venda', 'Vendas', 3);" +
                        "insert into ColunaTabela (codTabelaBD, txtNome, txtAlias, txtDescricao, indTipo, tamMaximo) values " +
                        " (last_insert_id(), 'codVenda', 'codVenda', 'Código da venda', 2, 10), (last_insert_id(), 'codCliente', 'codCliente', 'Cliente da venda', 2, 10)," +
                        " (last_insert_id(), 'codProduto', 'codProduto', 'Produto da venda', 2, 10), (last_insert_id(), 'valTotal', 'valTotal', 'Valor total da venda', 2, 12);", con);
                    // The whole sample connection string becomes the value of txtConexao in the
                    // BancoDados row.
                    cmd.Parameters.AddWithValue("@conexao", amostra.ConnectionString);
                    cmd.ExecuteNonQuery();
                }
            }
            // Runs on every call, whether the catalog is new or not, so each test gets the code of
            // the table it asks for; the default is cliente.
            return codTabela(tabela);
        }

        /// <summary>
        /// Finds a table by physical name only among the tables of the AmostraMy server, walking
        /// TabelaBD to EsquemaBD to BancoDados to Servidor. A same-named table under another server
        /// is not picked up.
        /// </summary>
        public static string codTabela(string tabela)
        {
            return clUsoGeral.bdInterfaceExecuteScalar("select TB.codTabelaBD from fennotra.TabelaBD TB inner join fennotra.EsquemaBD ES on ES.codEsquemaBD = TB.codEsquemaBD " +
                "inner join fennotra.BancoDados BD on BD.codBancoDados = ES.codBancoDados inner join fennotra.Servidor SE on SE.codServidor = BD.codServidor " +
                "where SE.txtAlias = 'AmostraMy' and TB.txtNome = '" + tabela + "'");
        }

        /// <summary>
        /// Scopes the column name to the table code from codTabela, which matters because sample
        /// tables share column names. For example, codColuna("venda", "codProduto") and
        /// codColuna("produto", "codProduto") return different codes.
        /// </summary>
        public static string codColuna(string tabela, string coluna)
        {
            return clUsoGeral.bdInterfaceExecuteScalar("select codColunaTabela from fennotra.ColunaTabela where codTabelaBD = " + codTabela(tabela) + " and txtNome = '" + coluna + "'");
        }

        /// <summary>
        /// Looks the combo up by name on the form or dialog and positions it on the item whose code
        /// is codigo, as a user choice would.
        /// </summary>
        private static void selecionar(Control fm, string combo, string codigo)
        {
            clUsoGeral.ComboItem.posicionaSelectedIndex(controle<ComboBox>(fm, combo), codigo);
        }

        /// <summary>Executa um comando no repositório e devolve a chave que ele gerou na tabela.</summary>
        public static string inserir(string tabela, string sql)
        {
            // A failed command fails the test here, before any key is read.
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery(sql));
            // The key is read by repository table name, so tabela must name the table the command
            // inserted into. Callers also use last_insert_id() inside their SQL to point a child
            // row at the previous insert.
            return clUsoGeral.bdObterUltimoIdentity("fennotra", tabela).ToString();
        }

        /// <summary>Clica a caixa de seleção da linha pelo tratador CellContentClick da própria grade.</summary>
        public static void marcar(Form fm, DataGridView dtg, int linha)
        {
            // The handler is non-public and found by name, the grid name plus _CellContentClick,
            // so the form's own checkbox logic runs on the chbSelecionar column. If the form has
            // no such method, GetMethod returns null and the call throws. The row index must come
            // from the same grid.
            fm.GetType().GetMethod(dtg.Name + "_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(fm, new object[] { dtg, new DataGridViewCellEventArgs(dtg.Columns["chbSelecionar"].Index, linha) });
        }

        /// <summary>
        /// O que fazer com o próximo diálogo modal, fora do tique do vigia: assim as mensagens que a ação
        /// abrir (p.ex. msgExito do Salvar) também são respondidas por ele.
        /// </summary>
        public static void noDialogo(Action<Form> acao)
        {
            // The wrapped handler is queued, not run: when it is given a dialog, BeginInvoke posts
            // acao to that dialog's message loop and returns at once. One queued entry serves one
            // dialog, so a button that opens two dialogs needs two calls, in the order the dialogs
            // open.
            aoAbrirDialogo.Enqueue(dlg => dlg.BeginInvoke(acao, dlg));
        }

        /// <summary>Inclui pelo fmAtributoMan, aberto do fmAtributo, um atributo da classe dada sobre tabela.coluna.</summary>
        private static void incluirAtributo(fmAtributo fm, string nome, string tabela, string coluna, int classe, string combo = null, string codigo = null)
        {
            // Queued before the click because btnIncluir_Click opens the modal fmAtributoMan and
            // returns only after the handler closes it.
            noDialogo(dlg =>
            {
                // Table, then column, then class. combo and codigo are optional and name one more
                // combo, such as cboPivot or cboTipoElemento, with the code to pick in it.
                selecionar(dlg, "cboTabela", codTabela(tabela));
                selecionar(dlg, "cboColuna", codColuna(tabela, coluna));
                selecionar(dlg, "cboClasse", classe.ToString());
                if (combo != null) selecionar(dlg, combo, codigo);
                controle<TextBox>(dlg, "txtNome").Text = nome;
                // The save's message is what the calling test then finds in mensagens; closing the
                // dialog lets the click return.
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Builds three attributes: class 5 on produto.codProduto, class 6 on venda.codProduto
        /// pointing at the first through cboPivot, and class 1 on venda.codVenda tied to a new
        /// element type. It then checks which of them deletion refuses.
        /// </summary>
        [Fact]
        public void atributosComAsDependenciasQueRecusamAExclusao()
        {
            catalogarAmostra();
            // The element type's key column is venda.codVenda, the same column the class 1
            // attribute is built on.
            string codTipo = inserir("TipoElemento", "insert into fennotra.TipoElemento (txtSigla, txtNome, codChaveElemento) values ('VNDJ7', 'Venda J7', " + codColuna("venda", "codVenda") + ")");
            fmAtributo fm = new fmAtributo { Tag = "0" };
            fm.Show();
            // Show raises the form's Load; DoEvents then processes the window messages left
            // pending before the handlers are called directly.
            Application.DoEvents();

            incluirAtributo(fm, "Produto pivot J7", "produto", "codProduto", 5);
            // The first attribute's key, read by class and name, is what the second one selects in
            // cboPivot.
            string codPivot = clUsoGeral.bdInterfaceExecuteScalar("select codAtributo from fennotra.Atributo where indClasse = 5 and txtNome = 'Produto pivot J7'");
            incluirAtributo(fm, "Produto da venda J7", "venda", "codProduto", 6, "cboPivot", codPivot);
            incluirAtributo(fm, "Venda J7", "venda", "codVenda", 1, "cboTipoElemento", codTipo);
            // Exactly three messages, one per save, so nothing else was shown during the three
            // inclusions.
            Assert.Equal(new[] { clUsoGeral.msgExito, clUsoGeral.msgExito, clUsoGeral.msgExito }, mensagens);
            // The other two codes are found by what the dialog should have saved: the pivot link
            // and column, and the element type.
            string codPivotado = clUsoGeral.bdInterfaceExecuteScalar("select codAtributo from fennotra.Atributo where codPivot = " + codPivot + " and indClasse = 6 and codColunaTabela = " + codColuna("venda", "codProduto"));
            string codElemento = clUsoGeral.bdInterfaceExecuteScalar("select codAtributo from fennotra.Atributo where codTipoElemento = " + codTipo + " and indClasse = 1 and txtNome = 'Venda J7'");
            DataGridView dtg = controle<DataGridView>(fm, "dtgAtributo");
            // Assert.Subset takes the superset first, so all three new codes must be among the
            // grid's codAtributo values; the grid may also list other attributes.
            Assert.Subset(dtg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["codAtributo"].Value.ToString()).ToHashSet(), new[] { codPivot, codPivotado, codElemento }.ToHashSet());

            // O pivot apontado por um pivotado e o elemento de uma tabela que um tema usa não são excluídos.
            inserir("Tema", "insert into fennotra.Tema (txtNome, codTabelaBD) values ('Vendas J7', " + codTabela("venda") + ")");
            // last_insert_id() is the key of the Tema inserted just above, which ties the class 1
            // attribute to a theme over venda.
            inserir("TemaAtributo", "insert into fennotra.TemaAtributo (codTema, codAtributo) values (last_insert_id(), " + codElemento + ")");
            // Answers Yes to any confirmation during the deletions below, so a refusal is told
            // apart by its message, not by a No.
            respostaMensagem = DialogResult.Yes;
            foreach (string cod in new[] { codPivot, codElemento })
            {
                selecionarLinha(dtg, "codAtributo", cod);
                fm.btnExcluir_Click(null, EventArgs.Empty);
                // Each refusal leaves msgDependencia as the last message and keeps the row in the
                // repository.
                Assert.Equal(clUsoGeral.msgDependencia, mensagens.Last());
                Assert.Equal("1", clUsoGeral.bdInterfaceExecuteScalar("select count(*) from fennotra.Atributo where codAtributo = " + cod));
            }
            // O pivotado sai, depois da confirmação.
            selecionarLinha(dtg, "codAtributo", codPivotado);
            // The attribute nothing depends on gets a confirmation, answered Yes above, and then
            // disappears from both the table and the grid.
            fm.btnExcluir_Click(null, EventArgs.Empty);
            Assert.Equal(clUsoGeral.msgConfirmaExclusao, mensagens.Last());
            Assert.Equal("0", clUsoGeral.bdInterfaceExecuteScalar("select count(*) from fennotra.Atributo where codAtributo = " + codPivotado));
            Assert.DoesNotContain(dtg.Rows.Cast<DataGridViewRow>(), r => r.Cells["codAtributo"].Value.ToString() == codPivotado);
            fm.Close();
        }

        /// <summary>
        /// Saves an attribute whose name holds a backslash and braces, then checks the stored text
        /// and the logged command.
        /// </summary>
        [Fact]
        public void valoresDoAtributoVaoComoParametros()
        {
            // Barra invertida e chaves no nome (o formulário recusa aspas nele): gravado e lido como foi
            // digitado, e o comando registrado no log leva os parâmetros, não o nome.
            const string nome = "Cidade de Ávila \\ {0}";
            catalogarAmostra();
            fmAtributo fm = new fmAtributo { Tag = "0" };
            fm.Show();
            Application.DoEvents();
            // Called before the insert, whose command the test then reads back from LogOperacaoBD.
            clUsoGeral.fnRegistrarDadosAcesso(fm);
            incluirAtributo(fm, nome, "cliente", "nomCliente", 3);
            Assert.Equal(new[] { clUsoGeral.msgExito }, mensagens);
            Assert.Equal(nome, valor("select txtNome from fennotra.Atributo where indClasse = 3 and codColunaTabela = " + codColuna("cliente", "nomCliente")));
            // The newest logged Atributo insert, by codOperacaoBD descending, is the one just
            // made.
            string comando = valor("select txtSQL from fennotra.LogOperacaoBD where txtSQL like 'Insert into fennotra.Atributo%' order by codOperacaoBD desc limit 1");
            Assert.StartsWith("Insert into fennotra.Atributo (txtNome, codColunaTabela", comando);
            Assert.Contains("values (@p0, @p1,", comando);
            // "vila" is part of the name, so this fails if the name itself was written into the
            // logged SQL text; txtNome is the first column, matching @p0.
            Assert.DoesNotContain("vila", comando);
            fm.Close();
        }

        /// <summary>
        /// Saves a dimension over uf twice with the same name through one dialog and checks that
        /// only the first save is kept.
        /// </summary>
        [Fact]
        public void dimensaoIncluidaPeloFormulario()
        {
            catalogarAmostra();
            fmDimensao fm = new fmDimensao();
            fm.Show();
            Application.DoEvents();
            noDialogo(dlg =>
            {
                selecionar(dlg, "cboTabela", codTabela("uf"));
                selecionar(dlg, "cboCodigo", codColuna("uf", "sigUF"));
                selecionar(dlg, "cboDescricao", codColuna("uf", "nomUF"));
                // A segunda inclusão com o mesmo nome é recusada.
                for (int i = 0; i < 2; i++)
                {
                    controle<TextBox>(dlg, "txtNome").Text = "UF J8";
                    controle<TextBox>(dlg, "txtDescricao").Text = "Unidade da federação";
                    controle<TextBox>(dlg, "txtAliasCodigo").Text = "Sigla";
                    controle<TextBox>(dlg, "txtAliasDescricao").Text = "Nome";
                    controle<Button>(dlg, "btnSalvar").PerformClick();
                }
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);

            Assert.Equal(new[] { clUsoGeral.msgExito, clUsoGeral.msgExiste }, mensagens);
            // Rows[0] is the one dimension with that name, since the second save was refused.
            var dados = clUsoGeral.bdInterfaceDataReader("select codCodigoTabela, codDescricaoCodigo, codChaveTabela, indSituacao from fennotra.Dimensao where txtNome = 'UF J8'").Rows[0];
            Assert.Equal(codColuna("uf", "sigUF"), dados["codCodigoTabela"].ToString());
            Assert.Equal(codColuna("uf", "nomUF"), dados["codDescricaoCodigo"].ToString());
            // The key column is never picked in the dialog, yet it is expected to equal the sigUF
            // code chosen in cboCodigo.
            Assert.Equal(codColuna("uf", "sigUF"), dados["codChaveTabela"].ToString());
            Assert.Contains(controle<DataGridView>(fm, "dtgDimensao").Rows.Cast<DataGridViewRow>(), r => r.Cells["txtNome"].Value.ToString() == "UF J8");
            fm.Close();
        }

        /// <summary>
        /// Includes an element type over cliente, then checks that the word filter lists it
        /// alongside a type that has no description column.
        /// </summary>
        [Fact]
        public void tipoDeElementoIncluidoPeloFormulario()
        {
            catalogarAmostra();
            fmElemento fm = new fmElemento();
            fm.Show();
            Application.DoEvents();
            noDialogo(dlg =>
            {
                selecionar(dlg, "cboTabela", codTabela("cliente"));
                selecionar(dlg, "cboCodigo", codColuna("cliente", "codCliente"));
                // The description column comes through the auxiliary table combo, here set to the
                // same cliente table.
                selecionar(dlg, "cboTabelaAuxiliar", codTabela("cliente"));
                selecionar(dlg, "cboDescricao", codColuna("cliente", "nomCliente"));
                controle<TextBox>(dlg, "txtSigla").Text = "CLIJ9";
                controle<TextBox>(dlg, "txtElemento").Text = "Cliente J9";
                controle<TextBox>(dlg, "txtDescricao").Text = "Cliente da amostra";
                // Marcar o combo a filtrar não desmarca a situação (Vigente)
                controle<RadioButton>(dlg, "radCboTabela").Checked = true;
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);

            Assert.Equal(new[] { clUsoGeral.msgExito }, mensagens);
            var dados = clUsoGeral.bdInterfaceDataReader("select codChaveElemento, codDescricaoElemento, indSituacao from fennotra.TipoElemento where txtSigla = 'CLIJ9'").Rows[0];
            Assert.Equal("1", dados["indSituacao"].ToString());
            Assert.Equal(codColuna("cliente", "codCliente"), dados["codChaveElemento"].ToString());
            Assert.Equal(codColuna("cliente", "nomCliente"), dados["codDescricaoElemento"].ToString());
            Assert.Contains(controle<DataGridView>(fm, "dtgElemento").Rows.Cast<DataGridViewRow>(), r => r.Cells["txtSigla"].Value.ToString() == "CLIJ9");

            // O filtro lista também o tipo sem coluna descrição, como a lista sem filtro.
            executar("insert into fennotra.TipoElemento (txtSigla, txtNome, codChaveElemento, indSituacao) values ('VNDJ9', 'Venda J9', " + codColuna("venda", "codVenda") + ", 1)");
            // Lowercase "j9" still matches both sigla values ending in J9. Assert.Equal also
            // checks their order: CLIJ9 before VNDJ9.
            controle<TextBox>(fm, "txtPalavra").Text = "j9";
            controle<Button>(fm, "btnFiltrar").PerformClick();
            Assert.Equal(new[] { "CLIJ9", "VNDJ9" }, controle<DataGridView>(fm, "dtgElemento").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["txtSigla"].Value.ToString()));
            fm.Close();
        }

        /// <summary>
        /// Creates a theme over venda through its dialog, then attaches two existing attributes
        /// through the dialog opened by btnFuncao1.
        /// </summary>
        [Fact]
        public void temaEAtributosDoTemaPeloFormulario()
        {
            catalogarAmostra();
            // Attributes of classes 4 and 3 on venda columns, inserted in this order so codValor
            // gets the smaller auto-increment key.
            string codValor = inserir("Atributo", "insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse) values ('Valor J10', " + codColuna("venda", "valTotal") + ", 4)");
            string codVenda = inserir("Atributo", "insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse) values ('Venda J10', " + codColuna("venda", "codVenda") + ", 3)");
            fmTema fm = new fmTema();
            fm.Show();
            Application.DoEvents();
            noDialogo(dlg =>
            {
                selecionar(dlg, "cboTabela", codTabela("venda"));
                controle<TextBox>(dlg, "txtTema").Text = "Vendas J10";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            // The theme, found by name, must point at the venda table chosen in cboTabela.
            string codTema = clUsoGeral.bdInterfaceExecuteScalar("select codTema from fennotra.Tema where txtNome = 'Vendas J10'");
            Assert.Equal(codTabela("venda"), clUsoGeral.bdInterfaceExecuteScalar("select codTabelaBD from fennotra.Tema where codTema = " + codTema));

            // Atributos do tema: marca os dois e salva.
            DataGridView dtg = controle<DataGridView>(fm, "dtgTema");
            // The theme row selected before btnFuncao1_Click is the one whose attributes the final
            // query checks by codTema.
            selecionarLinha(dtg, "codTema", codTema);
            noDialogo(dlg =>
            {
                DataGridView dtgAtributos = controle<DataGridView>(dlg, "dtgAtributos");
                // Only the rows for codValor and codVenda are ticked, each through the grid's own
                // click handler; other listed attributes stay unmarked.
                foreach (DataGridViewRow linha in dtgAtributos.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["codAtributo"].Value.ToString() == codValor || r.Cells["codAtributo"].Value.ToString() == codVenda))
                    marcar(dlg, dtgAtributos, linha.Index);
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnFuncao1_Click(null, EventArgs.Empty);
            Assert.Equal(clUsoGeral.msgExito, mensagens.Last());
            // group_concat ordered by codAtributo puts the smaller key first. For example, keys 41
            // and 42 give "41,42", which matches codValor + "," + codVenda because codValor was
            // inserted first. Only rows with indSituacao 1 count.
            Assert.Equal(codValor + "," + codVenda, clUsoGeral.bdInterfaceExecuteScalar(
                "select group_concat(codAtributo order by codAtributo) from fennotra.TemaAtributo where indSituacao = 1 and codTema = " + codTema));
            fm.Close();
        }

        /// <summary>
        /// Builds a theme over cliente with an element attribute and a dimension attribute, creates
        /// an acervo through its dialog, and adds the theme to it. It then checks the objects
        /// recorded per server, and finally the acervo limit in mode Free4x3.
        /// </summary>
        [Fact]
        public void acervoSeusTemasEOServidorDeCadaObjeto()
        {
            catalogarAmostra();
            string codTipo = inserir("TipoElemento", "insert into fennotra.TipoElemento (txtSigla, txtNome, codChaveElemento) values ('CLIJ11', 'Cliente J11', " + codColuna("cliente", "codCliente") + ")");
            // The dimension uses cliente.sigUF as its code, description and key column alike.
            string codDim = inserir("Dimensao", "insert into fennotra.Dimensao (txtNome, txtAliasCodigo, txtAliasDescricao, codCodigoTabela, codDescricaoCodigo, codChaveTabela) values ('UF J11', 'UF', 'UF', " +
                codColuna("cliente", "sigUF") + ", " + codColuna("cliente", "sigUF") + ", " + codColuna("cliente", "sigUF") + ")");
            string codTema = inserir("Tema", "insert into fennotra.Tema (txtNome, txtDescricao, codTabelaBD) values ('Clientes J11', 'Clientes', " + codTabela("cliente") + ")");
            inserir("Atributo", "insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse, codTipoElemento) values ('Cliente J11', " + codColuna("cliente", "codCliente") + ", 1, " + codTipo + ")");
            // last_insert_id() is the key of the Atributo inserted on the line before, so each
            // attribute in turn joins codTema.
            inserir("TemaAtributo", "insert into fennotra.TemaAtributo (codTema, codAtributo) values (" + codTema + ", last_insert_id())");
            inserir("Atributo", "insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse, codDimensao) values ('UF J11', " + codColuna("cliente", "sigUF") + ", 2, " + codDim + ")");
            inserir("TemaAtributo", "insert into fennotra.TemaAtributo (codTema, codAtributo) values (" + codTema + ", last_insert_id())");
            string codServidor = clUsoGeral.bdInterfaceExecuteScalar("select codServidor from fennotra.Servidor where txtAlias = 'AmostraMy'");

            fmAcervo fm = new fmAcervo();
            fm.Show();
            Application.DoEvents();
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtAcervo").Text = "Acervo J11";
                controle<TextBox>(dlg, "txtDescricao").Text = "Clientes da amostra";
                selecionar(dlg, "cboVisibilidade", "3");
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            fm.btnIncluir_Click(null, EventArgs.Empty);
            // Found by name and visibility 3; a null code means the dialog did not save both
            // values.
            string codAcervo = clUsoGeral.bdInterfaceExecuteScalar("select codAcervo from fennotra.Acervo where txtNome = 'Acervo J11' and indVisibilidade = 3");
            Assert.NotNull(codAcervo);

            // Temas do acervo: marca o tema; ao salvar abre-se o fmAcervoObjeto com os objetos e seus servidores.
            DataGridView dtg = controle<DataGridView>(fm, "dtgAcervo");
            selecionarLinha(dtg, "codAcervo", codAcervo);
            // Set inside the second handler below, during the click; it stays null if that dialog
            // never opens.
            string[] objetos = null;
            // Two handlers in a row: the first answers the theme dialog, and the second answers
            // the fmAcervoObjeto that saving the themes opens.
            noDialogo(dlg =>
            {
                DataGridView dtgTemas = controle<DataGridView>(dlg, "dtgTemas");
                // First throws, failing the test, if the theme is not listed.
                marcar(dlg, dtgTemas, dtgTemas.Rows.Cast<DataGridViewRow>().First(r => r.Cells["codObjeto"].Value.ToString() == codTema).Index);
                controle<Button>(dlg, "btnSalvar").PerformClick();
                dlg.Close();
            });
            noDialogo(dlg =>
            {
                // Each object becomes name@destination, sorted so the comparison does not depend
                // on grid order.
                objetos = controle<DataGridView>(dlg, "dtgObjeto").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["txtNome"].Value + "@" + r.Cells["txtDestino"].Value).OrderBy(x => x).ToArray();
                dlg.Close();
            });
            fm.btnFuncao2_Click(null, EventArgs.Empty);
            // Only the last two messages are checked, because earlier steps of this test already
            // added messages.
            Assert.Equal(new[] { clUsoGeral.msgExito, clUsoGeral.msgVerificarServidoresContexto }, mensagens.Skip(mensagens.Count - 2));
            // The one theme brings three objects, all on AmostraMy: its own name, plus the element
            // type and the dimension reached through its attributes.
            Assert.Equal(new[] { "Cliente J11@AmostraMy", "Clientes J11@AmostraMy", "UF J11@AmostraMy" }, objetos);
            // coalesce takes whichever of the three codes a row has. Ordered by indTipoObjeto,
            // codes 7, 3 and 5 would give "7:1,3:2,5:3", so the element type is 1, the dimension 2
            // and the theme 3.
            Assert.Equal(string.Join(",", codTipo + ":1", codDim + ":2", codTema + ":3"), clUsoGeral.bdInterfaceExecuteScalar(
                "select group_concat(concat(coalesce(codTipoElemento, codDimensao, codTema), ':', indTipoObjeto) order by indTipoObjeto) from fennotra.AcervoObjeto where codServidor = " + codServidor + " and codAcervo = " + codAcervo));

            // Modo Livre: com quatro acervos a inclusão é recusada antes de abrir o diálogo.
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.Acervo (txtNome, indSituacao) select 'Acervo extra J11', 0 from fennotra.TipoConstante where codTabela = 8");
            // executavel is shared state, and the finally block sets it back to Completo so later
            // tests do not run in Free4x3.
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Free4x3;
            try
            {
                // This handler fails the test if any dialog takes it.
                noDialogo(dlg => Assert.Fail("o diálogo não devia abrir"));
                fm.btnIncluir_Click(null, EventArgs.Empty);
                Assert.Equal(clUsoGeral.msgMaxAcervos, mensagens.Last());
                // The handler is still queued, which shows no dialog was opened.
                Assert.Single(aoAbrirDialogo);
            }
            finally
            {
                clUsoGeral.executavel = clUsoGeral.modoOperacao.Completo;
                // Removes the unused handler, also after a failed assertion, so it cannot answer a
                // dialog in a later test.
                aoAbrirDialogo.Clear();
                clUsoGeral.bdInterfaceExecuteNonQuery("delete from fennotra.Acervo where txtNome = 'Acervo extra J11'");
            }
            fm.Close();
        }

        /// <summary>
        /// Checks caminhoObjeto two ways: the logical path built from the catalog aliases, and the
        /// physical path built from the names.
        /// </summary>
        [Fact]
        public void caminhoObjetoLogicoPelosApelidosEFisicoPelosNomes()
        {
            string tabela = catalogarAmostra("cliente"), coluna = codColuna("cliente", "nomCliente");
            // Logical path: server alias, a colon, then bank, schema and table aliases joined by
            // dots. The third argument sets the level where the path stops.
            Assert.Equal("AmostraMy:Amostra MariaDB.amostra.cliente", clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, tabela, clUsoGeral.ObjetoBD.Tabela));
            Assert.Equal("AmostraMy:Amostra MariaDB.amostra.cliente.nomCliente", clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Coluna, coluna, clUsoGeral.ObjetoBD.Coluna));
            // Stopping at BancoDados leaves only server and bank: "AmostraMy:Amostra MariaDB".
            Assert.Equal("AmostraMy:Amostra MariaDB", clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, tabela, clUsoGeral.ObjetoBD.BancoDados));

            // Físico no MySQL/MariaDB: banco.tabela(.coluna); o objeto guarda produto, conexão e servidor.
            Assert.Equal("amostra.cliente", clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, tabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico));
            Assert.Equal(clUsoGeral.ServidorBD.MySql, clUsoGeral.objeto.produtoBD);
            Assert.Equal("127.0.0.1", clUsoGeral.objeto.servidor);
            // Lower-cased because the key casing comes from MySqlConnectionStringBuilder, which
            // built the stored string.
            Assert.Contains("database=amostra", clUsoGeral.objeto.conexao.ToLower());
            Assert.Equal("amostra.cliente.nomCliente", clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Coluna, coluna, clUsoGeral.ObjetoBD.Coluna, clUsoGeral.RepositorioObjeto.Fisico));
        }
    }
}
