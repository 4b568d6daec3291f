using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>Seleção de Informação sobre o catálogo da amostra (dados/catalogo.sql).</summary>
    public class TestePesquisa : BaseTeste, IDisposable
    {
        public TestePesquisa()
        {
            carregarCatalogo();
            // Repositório novo, sem HistoricoAcesso: como numa sessão que ainda não registrou acesso.
            clUsoGeral.identityLiberado = false;
        }

        /// <summary>As tabelas de trabalho são da sessão compartilhada: ficam vazias para as outras classes de teste.</summary>
        public void Dispose()
        {
            foreach (string t in new[] { "Trabalho", "ResumoSelecao", "ResumoAjuste", "ElementosSelecao", "ElementosPesquisa", "CodigoAnalisado", "ExtratoCadastro" })
                clUsoGeral.bdInterfaceExecuteNonQuery("delete from ##" + t);
        }

        /// <summary>Elementos de uma pesquisa do repositório, em ordem.</summary>
        private static string[] elementos(long codPesquisa)
        {
            return coluna(clUsoGeral.bdInterfaceDataReader("select codElemento from fennotra.ElementosPesquisa where codPesquisa = " + codPesquisa + " order by codElemento"));
        }

        /// <summary>Grava no acervo uma pesquisa de códigos digitados do tipo de elemento dado, como fmCriarPesquisa a grava.</summary>
        private static long pesquisa(string acervo, string tipoElemento, string nome, params string[] codigos)
        {
            clUsoGeral.bdInterfaceExecuteNonQuery(string.Format("insert into fennotra.HistoricoPesquisa (codOperacao, datSelecao, txtSQL, indSituacao, codUsuario, " +
                "codTipoElemento, txtDescricao, qtdElementos, codAcervo, codUnidadeAuditoria) values (6, now(), '', 1, 1, {0}, '{1}', {2}, {3}, 1)", tipoElemento, nome, codigos.Length, acervo));
            long cod = ultimaPesquisa();
            foreach (string c in codigos)
                clUsoGeral.bdInterfaceExecuteNonQuery(string.Format("insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) values ('{0}', {1})", c, cod));
            return cod;
        }

        /// <summary>Código da última pesquisa gravada.</summary>
        private static long ultimaPesquisa()
        {
            return Convert.ToInt64(clUsoGeral.bdInterfaceExecuteScalar("select max(codPesquisa) from fennotra.HistoricoPesquisa"));
        }

        /// <summary>Marca a coluna chbSelecionar das linhas cuja coluna dada tem um dos valores.</summary>
        private static void marcar(Form fm, string grade, string coluna, params string[] valores)
        {
            foreach (DataGridViewRow r in controle<DataGridView>(fm, grade).Rows)
                r.Cells["chbSelecionar"].Value = valores.Contains(r.Cells[coluna].Value.ToString().Trim()) ? "1" : "0";
        }

        /// <summary>Torna corrente a linha da grade dtgSelecao do atributo dado.</summary>
        private static void atributo(Form fm, string codAtributo)
        {
            DataGridView dtg = controle<DataGridView>(fm, "dtgSelecao");
            dtg.CurrentCell = dtg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["codAtributo"].Value.ToString() == codAtributo).Cells["txtNome"];
        }

        /// <summary>Clica o botão de um diálogo depois que o vigia devolve o controle ao laço do diálogo,
        /// onde as mensagens que o clique abrir também são respondidas.</summary>
        private static void clicar(Form dlg, params string[] botoes)
        {
            dlg.BeginInvoke((Action)(() => { foreach (string b in botoes) controle<Button>(dlg, b).PerformClick(); }));
        }

        private static T abrir<T>() where T : Form, new()
        {
            T fm = new T();
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        /// <summary>Primeira coluna das linhas de uma consulta, em texto.</summary>
        private static string[] coluna(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>Valores de uma coluna de uma grade do formulário.</summary>
        private static string[] valores(Form fm, string grade, string coluna)
        {
            return controle<DataGridView>(fm, grade).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value.ToString()).ToArray();
        }

        /// <summary>Quantidade de elementos da seleção corrente, como fmAnaliseInformacao a mostra.</summary>
        private static string qtdAtual(Form fm)
        {
            return controle<Label>(fm, "labQtdAtual").Text.Split(' ')[0];
        }

        /// <summary>Em fmAnaliseInformacao, clientes (CLI) no tema Vendas: produto vendido 2, vendas de fevereiro
        /// de 2024, quantidade de 9 a 10 (duas faixas de 4 a 10, a primeira mudada para 4-9 em fmAlteraFaixas).</summary>
        private static void selecionarVendas(fmAnaliseInformacao fm)
        {
            controle<ComboBox>(fm, "cboTipoElemento").SelectedValue = "1";
            controle<ComboBox>(fm, "cboTema").SelectedValue = "1";
            atributo(fm, "4");
            aoAbrirDialogo.Enqueue(dlg => { marcar(dlg, "dtgDimensao", "txtCodigo", "2"); clicar(dlg, "btnFuncao1"); });
            controle<Button>(fm, "btnSelecionar").PerformClick();
            Assert.Equal("6", qtdAtual(fm));

            atributo(fm, "5");
            aoAbrirDialogo.Enqueue(dlg => { marcar(dlg, "dtgFiltro", "txtCodigo", "2024/02"); clicar(dlg, "btnFuncao1"); });
            controle<Button>(fm, "btnSelecionar").PerformClick();
            Assert.Equal("4", qtdAtual(fm));

            atributo(fm, "6");
            aoAbrirDialogo.Enqueue(dlg => dlg.BeginInvoke((Action)(() =>
            {
                controle<TextBox>(dlg, "txtFaixas").Text = "2";
                controle<Button>(dlg, "btnFaixas").PerformClick();
                DataGridView dtg = controle<DataGridView>(dlg, "dtgMetrica");
                evento(dtg, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 1));
                controle<Button>(dlg, "btnFiltrar").PerformClick();
                controle<Button>(dlg, "btnAnalise").PerformClick();
                foreach (DataGridViewRow r in dtg.Rows)
                    if (r.Cells["indTotal"].Value.ToString() == "1") r.Cells["chbSelecionar"].Value = r.Cells["txtCodigo"].Value.ToString() == "002" ? "1" : "0";
                controle<Button>(dlg, "btnSalvar").PerformClick();
                controle<Button>(dlg, "btnRetornar").PerformClick();
            })));
            aoAbrirDialogo.Enqueue(dlg => { controle<DataGridView>(dlg, "dtgFaixas").Rows[0].Cells["valor2"].Value = "9"; clicar(dlg, "btnSalvar", "btnRetornar"); });
            controle<Button>(fm, "btnSelecionar").PerformClick();
            Assert.Equal("2", qtdAtual(fm));
        }

        /// <summary>Salva a seleção corrente de fmAnaliseInformacao como pesquisa e devolve o seu código.</summary>
        private static long salvarSelecao(fmAnaliseInformacao fm, string nome)
        {
            controle<TextBox>(fm, "txtNomePesquisa").Text = nome;
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnSalvar").PerformClick();
            respostaMensagem = DialogResult.OK;
            return ultimaPesquisa();
        }

        /// <summary>Seleção de um atributo em ##ResumoSelecao, como as telas de seleção a deixam: a linha total
        /// (indTipo 0) e uma linha por código (indTipo 1), ou por faixa {operador1, valor1, operador2, valor2}.</summary>
        private static void resumo(string atributo, params string[] codigos)
        {
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, qtdRegistros, qtdElementos, " +
                "qtdRegistrosSelecionados, qtdElementosSelecionados) values (0, " + atributo + ", 1, ' ', 0, 0, 0, 0)");
            foreach (string c in codigos)
            {
                string[] f = c.Split(' ');
                clUsoGeral.bdInterfaceExecuteNonQuery(string.Format("insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, chave, qtdRegistros, qtdElementos, " +
                    "qtdRegistrosSelecionados, qtdElementosSelecionados, operador1, valor1, operador2, valor2) values (1, {0}, 1, '{1}', '{1}', 0, 0, 0, 0, {2})", atributo, f[0],
                    f.Length == 1 ? "null, null, null, null" : string.Format("'{0}', {1}, '{2}', {3}", f[0], f[1], f[2], f[3])));
            }
        }

        /// <summary>Dispara um evento de um controle pelo seu método On... (os tratadores dos formulários são privados).</summary>
        private static void evento(Control ctl, string metodo, EventArgs e)
        {
            ctl.GetType().GetMethod(metodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ctl, new object[] { e });
        }

        [Fact]
        public void criarPesquisaComCodigosDigitados()
        {
            fmCriarPesquisa fm = abrir<fmCriarPesquisa>();
            controle<ComboBox>(fm, "cboTipoElemento").SelectedValue = "1";
            foreach (string cod in new[] { "3", "999", "1" })
            {
                controle<TextBox>(fm, "txtPalavra").Text = cod;
                controle<Button>(fm, "btnIncluir").PerformClick();
            }
            Assert.StartsWith(clUsoGeral.msgRegistroInexistente, mensagens.Single());
            controle<TextBox>(fm, "txtNomePesquisa").Text = "Criada";
            respostaMensagem = DialogResult.Yes;
            clUsoGeral.usrCodigoUnidade = "7";     // um usuário cujo código difere do da sua unidade
            controle<Button>(fm, "btnSalvar").PerformClick();
            clUsoGeral.usrCodigoUnidade = "1";
            Assert.Equal(new[] { "1", "3" }, elementos(ultimaPesquisa()));
            Assert.Equal("Criada 1 7", clUsoGeral.bdInterfaceExecuteScalar("select concat_ws(' ', txtDescricao, codUsuario, codUnidadeAuditoria) from fennotra.HistoricoPesquisa where codPesquisa = " + ultimaPesquisa()));
            fm.Close();
        }

        [Fact]
        public void importarPesquisaDeArquivo()
        {
            string arquivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j18-codigos.txt");
            // Siglas de UF (chave caractere da amostra PostgreSQL) na segunda coluna; ZZ não existe e a última linha não tem a coluna.
            System.IO.File.WriteAllLines(arquivo, new[] { "x;PR", "x;ZZ", "x;BA", "x" });
            fmImportarPesquisa fm = abrir<fmImportarPesquisa>();
            controle<ComboBox>(fm, "cboTipoElemento").SelectedValue = "4";
            controle<TextBox>(fm, "txtColuna").Text = "2";
            escolherArquivo(arquivo);
            controle<Button>(fm, "btnImportar").PerformClick();
            Assert.Equal("4", controle<TextBox>(fm, "txtLidos").Text);
            Assert.Equal("2", controle<TextBox>(fm, "txtAceitos").Text);
            Assert.Equal("2", controle<TextBox>(fm, "txtRejeitados").Text);

            controle<Button>(fm, "btnExibir").PerformClick();
            Form exibe = Application.OpenForms.Cast<Form>().First(f => f.Name == "fmExibeElementos");
            Application.DoEvents();
            Assert.Equal(new[] { "Bahia", "Paraná", clDicionario.palElementoInexistente }, valores(exibe, "dtgElementos", "nomeElemento"));
            exibe.Close();

            controle<TextBox>(fm, "txtNomePesquisa").Text = "Importada";
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnSalvar").PerformClick();
            Assert.Equal(new[] { "BA", "PR" }, elementos(ultimaPesquisa()));
            fm.Close();

            // Chave inteira da amostra MariaDB (VND, noutra conexão): a fonte ordena como número, o repositório
            // como texto, e um código se repete; só o 88 não existe.
            System.IO.File.WriteAllLines(arquivo, new[] { "x;3", "x;8", "x;88", "x;10", "x;8" });
            fm = abrir<fmImportarPesquisa>();
            controle<ComboBox>(fm, "cboTipoElemento").SelectedValue = "3";
            controle<TextBox>(fm, "txtColuna").Text = "2";
            escolherArquivo(arquivo);
            controle<Button>(fm, "btnImportar").PerformClick();
            Assert.Equal("5|3|1", string.Join("|", new[] { "txtLidos", "txtAceitos", "txtRejeitados" }.Select(t => controle<TextBox>(fm, t).Text)));
            controle<Button>(fm, "btnExibir").PerformClick();
            exibe = Application.OpenForms.Cast<Form>().First(f => f.Name == "fmExibeElementos");
            Application.DoEvents();
            Assert.Equal(new[] { "10", "3", "8", "88" }, valores(exibe, "dtgElementos", "codElemento"));
            Assert.Equal(new[] { "88" }, controle<DataGridView>(exibe, "dtgElementos").Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells["nomeElemento"].Value.ToString() == clDicionario.palElementoInexistente).Select(r => r.Cells["codElemento"].Value.ToString()));
            exibe.Close();
            fm.Close();
        }

        [Fact]
        public void selecionarInformacaoPorAtributos()
        {
            fmAnaliseInformacao fm = abrir<fmAnaliseInformacao>();
            selecionarVendas(fm);

            // Gráfico: uma série por atributo. Registros das vendas de cada atributo na seleção final.
            int series = 0;
            aoAbrirDialogo.Enqueue(dlg => { series = controle<System.Windows.Forms.DataVisualization.Charting.Chart>(dlg, "chrSelecao").Series.Count; dlg.Close(); });
            controle<Button>(fm, "btnGrafico").PerformClick();
            Assert.Equal(3, series);
            Assert.Equal(new[] { "3", "2", "2" }, controle<DataGridView>(fm, "dtgdetalhe").Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells["indTipo"].Value.ToString() == "0").Select(r => r.Cells["colRegistro"].Value.ToString()));

            long cod = salvarSelecao(fm, "Selecionada");
            Assert.Equal(new[] { "1", "12" }, elementos(cod));
            Assert.Equal("6", clUsoGeral.bdInterfaceExecuteScalar("select count(*) from fennotra.Selecao where codPesquisa = " + cod));
            fm.Close();
        }

        [Fact]
        public void selecionarInformacaoNoPostgreSQL()
        {
            // UF no tema Clientes PostgreSQL: o resumo da seleção vai para X$ResumoSelecao da conexão PostgreSQL
            // (fnObterResumoSelecaoLocal, fnCriaResumoSelecaoTmp) e restringe as cidades listadas às UFs marcadas.
            fmAnaliseInformacao fm = abrir<fmAnaliseInformacao>();
            controle<ComboBox>(fm, "cboTipoElemento").SelectedValue = "4";
            controle<ComboBox>(fm, "cboTema").SelectedValue = "4";
            atributo(fm, "19");
            aoAbrirDialogo.Enqueue(dlg => { marcar(dlg, "dtgDimensao", "txtCodigo", "SP", "MG", "RS"); clicar(dlg, "btnFuncao1"); });
            controle<Button>(fm, "btnSelecionar").PerformClick();
            Assert.Equal("3", qtdAtual(fm));

            string[] cidades = null;
            atributo(fm, "20");
            aoAbrirDialogo.Enqueue(dlg =>
            {
                cidades = valores(dlg, "dtgFiltro", "txtCodigo");
                marcar(dlg, "dtgFiltro", "txtCodigo", "Campinas", "Pelotas");
                clicar(dlg, "btnFuncao1");
            });
            controle<Button>(fm, "btnSelecionar").PerformClick();
            Assert.Equal(new[] { "Belo Horizonte", "Campinas", "Pelotas", "Porto Alegre", "Santos", "São Paulo", "Uberlândia" }, cidades);
            Assert.Equal("2", qtdAtual(fm));
            // Clientes de SP e RS (5 registros) e os das duas cidades (2).
            Assert.Equal(new[] { "5", "2" }, valores(fm, "dtgdetalhe", "colRegistro"));

            Assert.Equal(new[] { "RS", "SP" }, elementos(salvarSelecao(fm, "Selecionada PostgreSQL")));
            fm.Close();
        }

        [Fact]
        public void historicoDePesquisas()
        {
            fmAnaliseInformacao analise = abrir<fmAnaliseInformacao>();
            selecionarVendas(analise);
            long cod = salvarSelecao(analise, "Vendas de fevereiro");
            analise.Close();

            // Lista e detalhe: os três atributos da seleção, cada um com os 2 elementos.
            fmHistoricoPesquisa fm = abrir<fmHistoricoPesquisa>();
            DataGridView hist = controle<DataGridView>(fm, "dtgHistoricoPesquisa");
            Assert.Equal(new[] { cod.ToString() }, valores(fm, "dtgHistoricoPesquisa", "codPesquisa"));
            controle<CheckBox>(fm, "chbDetalhe").Checked = true;
            DataGridView det = controle<DataGridView>(fm, "dtgDetalhePesquisa");
            Assert.Equal(new[] { "", "2", "", "2024/02", "", "002" }, valores(fm, "dtgDetalhePesquisa", "txtCodigo").Select(c => c.Trim()));

            // Reexecução: nova pesquisa (operação 5) que refaz a seleção nas tabelas da amostra.
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnReprocessar").PerformClick();
            long reexecutada = ultimaPesquisa();
            Assert.Equal("5", clUsoGeral.bdInterfaceExecuteScalar("select codOperacao from fennotra.HistoricoPesquisa where codPesquisa = " + reexecutada));
            Assert.Equal(new[] { "1", "12" }, elementos(reexecutada));

            // Renomear (duplo clique, fmDescricaoAltera) e ver o nome inteiro (fmModeloTextoObs).
            hist.CurrentCell = hist.Rows.Cast<DataGridViewRow>().First(r => r.Cells["codPesquisa"].Value.ToString() == cod.ToString()).Cells["txtDescricao"];
            aoAbrirDialogo.Enqueue(dlg => { controle<TextBox>(dlg, "txtDescricao").Text = "Feijão em fevereiro"; clicar(dlg, "btnSalvar"); });
            evento(hist, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("Feijão em fevereiro", clUsoGeral.bdInterfaceExecuteScalar("select txtDescricao from fennotra.HistoricoPesquisa where codPesquisa = " + cod));
            string texto = null;
            aoAbrirDialogo.Enqueue(dlg => { texto = controle<TextBox>(dlg, "txtTexto").Text; dlg.Close(); });
            evento(controle<Label>(fm, "labHistorico"), "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("Feijão em fevereiro", texto);

            // Gráfico (uma série por atributo), elementos da pesquisa (fmExibeElementos) e exportação do detalhe.
            int series = 0;
            aoAbrirDialogo.Enqueue(dlg => { series = controle<System.Windows.Forms.DataVisualization.Charting.Chart>(dlg, "chrSelecao").Series.Count; dlg.Close(); });
            controle<Button>(fm, "btnGrafico").PerformClick();
            Assert.Equal(3, series);
            det.CurrentCell = det.Rows[0].Cells["txtDescricaoCod"];
            string[] nomes = null;
            aoAbrirDialogo.Enqueue(dlg => { nomes = valores(dlg, "dtgElementos", "nomeElemento"); dlg.Close(); });
            controle<Button>(fm, "btnVerElementos").PerformClick();
            Assert.Equal(new[] { "Ana Souza", "Marcos Ribeiro" }, nomes);
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j20-exportada.csv");
            System.IO.File.Delete(csv);
            escolherArquivo(csv);
            controle<Button>(fm, "btnExportar").PerformClick();
            Assert.Contains("2;2024/02;;100.00;", System.IO.File.ReadAllLines(csv));
            fm.Close();
        }

        [Theory]
        [InlineData("1", new[] { "RS", "SP" })]
        [InlineData("2", new[] { "PE", "PR" })]
        [InlineData("3", new[] { "BA", "PE", "PR", "RS", "SP" })]
        public void combinarPesquisas(string combinacao, string[] esperados)
        {
            // Siglas de UF (códigos que não são números). B = {BA,RS,SP} e, depois, A = {PE,PR,RS,SP}:
            // a grade lista A primeiro, e a subtração é A - B.
            pesquisa("1", "4", "B", "BA", "RS", "SP");
            pesquisa("1", "4", "A", "PE", "PR", "RS", "SP");
            fmHistoricoPesquisa fm = abrir<fmHistoricoPesquisa>();
            foreach (DataGridViewRow r in controle<DataGridView>(fm, "dtgHistoricoPesquisa").Rows)
                r.Cells["chbSelecionar"].Value = "1";
            controle<ComboBox>(fm, "cboCombinacao").SelectedValue = combinacao;
            respostaMensagem = DialogResult.Yes;
            // fmCombinaPesquisa fecha ao gravar; se nada foi gravado, o teste a fecha e falha adiante.
            aoAbrirDialogo.Enqueue(dlg => dlg.BeginInvoke((Action)(() => { controle<Button>(dlg, "btnSalvar").PerformClick(); if (!dlg.IsDisposed) dlg.Close(); })));
            controle<Button>(fm, "btnExecutar").PerformClick();
            Assert.Equal(esperados, elementos(ultimaPesquisa()));
            fm.Close();
        }

        [Fact]
        public void derivarPesquisaDeOutroTipo()
        {
            // Clientes 1 e 2 -> produtos que compraram (tema Vendas): 2 e 8 (cliente 1), 4, 10 e 2 (cliente 2).
            long cod = pesquisa("1", "1", "Clientes 1 e 2", "1", "2");
            fmDerivaElemento fm = abrir<fmDerivaElemento>();
            controle<ComboBox>(fm, "cboTipoElementoDe").SelectedValue = "1";
            controle<ComboBox>(fm, "cboTipoElementoPara").SelectedValue = "2";
            controle<ComboBox>(fm, "cboPesquisa").SelectedValue = cod.ToString();
            controle<ComboBox>(fm, "cboReferencia").SelectedValue = "1";
            controle<Button>(fm, "btnDerivar").PerformClick();
            Assert.Equal("4", controle<TextBox>(fm, "txtElementosPara").Text);
            string[] nomes = null;
            aoAbrirDialogo.Enqueue(dlg => { nomes = valores(dlg, "dtgElementos", "nomeElemento"); dlg.Close(); });
            controle<Button>(fm, "btnExibirPara").PerformClick();
            Assert.Equal(new[] { "Refrigerante 2 L", "Feijão 1 kg", "Suco de uva 1 L", "Caderno 96 folhas" }, nomes);
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnSalvar").PerformClick();
            long derivada = ultimaPesquisa();
            Assert.Equal(new[] { "10", "2", "4", "8" }, elementos(derivada));
            Assert.Equal("2", clUsoGeral.bdInterfaceExecuteScalar("select codTipoElemento from fennotra.HistoricoPesquisa where codPesquisa = " + derivada));
            fm.Close();
        }

        [Fact]
        public void clonarPesquisasDeOutroAcervo()
        {
            // O usuário (visibilidade 1) vê as suas pesquisas de outros acervos e copia a marcada para o corrente.
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.Acervo (codAcervo, txtNome, txtDescricao, indVisibilidade, indSituacao) values (2, 'Outro acervo', 'Outro', 1, 1)");
            long cod = pesquisa("2", "2", "Produtos do outro acervo", "3", "7");
            pesquisa("2", "2", "Outra", "9");
            fmClonarPesquisa fm = abrir<fmClonarPesquisa>();
            controle<ComboBox>(fm, "cboPesquisa").SelectedValue = "2";
            marcar(fm, "dtgHistoricoPesquisa", "codPesquisa", cod.ToString());
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnFuncao3").PerformClick();
            long clone = ultimaPesquisa();
            Assert.Equal(new[] { "3", "7" }, elementos(clone));
            DataRow hp = clUsoGeral.bdInterfaceDataReader("select codAcervo, codTipoElemento, codOperacao from fennotra.HistoricoPesquisa where codPesquisa = " + clone).Rows[0];
            Assert.Equal(new[] { "1", "2", "9" }, hp.ItemArray.Select(v => v.ToString()));
            fm.Close();
        }

        [Fact]
        public void restricoesDosAtributosSelecionados()
        {
            // Vendas: produto vendido (dimensão numérica) 2 ou 3, data da venda (filtro de data, por mês)
            // 2024/02 e valor total (métrica) de 10 a 40 ou a partir de 80. Clientes: UF (dimensão de
            // caracteres) RS ou SP, cidade (filtro de caracteres) e data de cadastro (filtro de data, por ano).
            clUsoGeral.bdInterfaceExecuteNonQuery("delete from ##ResumoSelecao");
            resumo("4", "2", "3");
            resumo("5", "2024/02");
            resumo("7", ">= 10 < 40", "N/A 0 >= 80");
            resumo("11", "RS", "SP");
            resumo("12", "Campinas", "Pelotas", "Santos");
            resumo("13", "2023");
            resumo("19", "RS", "SP");
            resumo("20", "Campinas", "Pelotas", "Santos");
            resumo("21", "2023");
            // No MariaDB as restrições vão como listas de valores; o atributo analisado (6, 14) fica de fora.
            string vendas = clUsoGeral.geraRestricoesAtributos(clUsoGeral.ServidorBD.MySql, "6");
            Assert.Equal(new[] { "5", "15" }, coluna(clUsoGeral.bdInterfaceDataReader("select codVenda from amostra.venda TB5 where " + vendas + " order by codVenda")));
            string clientes = clUsoGeral.geraRestricoesAtributos(clUsoGeral.ServidorBD.MySql, "14");
            Assert.Equal(new[] { "7", "9" }, coluna(clUsoGeral.bdInterfaceDataReader("select codCliente from amostra.cliente TB3 where " + clientes + " order by codCliente")));
            // No PostgreSQL elas leem X$ResumoSelecao da conexão do tema, preenchida com o resumo do repositório.
            string pg = clUsoGeral.bdInterfaceExecuteScalar("select txtConexao from fennotra.BancoDados where codBancoDados = 2");
            string clientesPg = clUsoGeral.geraRestricoesAtributos(clUsoGeral.ServidorBD.PgSql, "22");
            Assert.Contains("##resumoSelecao", clientesPg);
            Assert.Equal(new[] { "7", "9" }, coluna(clUsoGeral.bdInterfaceDataReader(clUsoGeral.ServidorBD.PgSql,
                "select codcliente from public.cliente TB7 where " + clientesPg + " order by codcliente", pg)));
        }

        [Theory]
        [InlineData(1, 0, 0, 0, 0, "TB1.coluna", "TB1.coluna")]
        [InlineData(1, 0, 0, 2, 4, "substr(TB1.coluna,2,3)", "substr(TB1.coluna,2,3)")]
        [InlineData(1, 0, 1, 2, 4, "TB1.coluna", "TB1.coluna")]
        [InlineData(2, 0, 0, 1, 2, "substr(TB1.coluna,1,2)", "substr(TB1.coluna,1,2)")]
        [InlineData(3, 0, 0, 0, 0, "date_format(TB1.coluna,'%Y')", "to_char(TB1.coluna,'yyyy')")]
        [InlineData(3, 1, 0, 0, 0, "date_format(TB1.coluna,'%Y/%m')", "to_char(TB1.coluna,'yyyy/MM')")]
        [InlineData(3, 2, 0, 0, 0, "date_format(TB1.coluna,'%Y/%m/%d')", "to_char(TB1.coluna,'yyyy/MM/dd')")]
        public void colunaPesquisaPorTipoDeColuna(int indTipo, int data, int radical, int posInicial, int posFinal, string my, string pg)
        {
            Assert.Equal(my, clUsoGeral.colunaPesquisa("TB1.coluna", indTipo, data, radical, posInicial, posFinal, clUsoGeral.ServidorBD.MySql));
            Assert.Equal(pg, clUsoGeral.colunaPesquisa("TB1.coluna", indTipo, data, radical, posInicial, posFinal, clUsoGeral.ServidorBD.PgSql));
        }

        [Fact]
        public void lotesDasTabelasDeTrabalho()
        {
            // 1001 linhas de 6 colunas: lotes de 333 linhas (até 2000 parâmetros), o último de 2, e nenhum depois;
            // aspas e decimal passam como parâmetros.
            DataTable linhas = new DataTable();
            foreach (string c in new[] { "codAtributo", "indRegistroSelecionado", "qtdRegistros", "codigo", "valor", "codElemento" })
                linhas.Columns.Add(c, c == "valor" ? typeof(decimal) : c.StartsWith("cod") && c != "codAtributo" ? typeof(string) : typeof(int));
            for (int i = 0; i < 1001; i++)
                linhas.Rows.Add(99, 1, 1, "d'Ávila", 1.5m, i.ToString());
            int posicao = 0;
            List<string> lotes = new List<string>();
            string lote;
            while ((lote = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBD.MySql, ref posicao, linhas)) != "")
                lotes.Add(lote);
            Assert.Equal(4, lotes.Count);
            Assert.Equal(1001, posicao);
            foreach (string l in lotes)
                Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery(l));
            DataRow r = clUsoGeral.bdInterfaceDataReader("select count(*), count(distinct codElemento), max(codigo), sum(valor) from ##ElementosSelecao where codAtributo = 99").Rows[0];
            Assert.Equal(new[] { "1001", "1001", "d'Ávila", "1501.50" }, r.ItemArray.Select(v => v.ToString()));

            // Pesquisa base de 1001 elementos e o resumo da seleção nas tabelas temporárias da conexão PostgreSQL.
            clUsoGeral.bdInterfaceExecuteNonQuery("delete from ##ResumoSelecao");
            resumo("19", "RS", "SP");
            DataTable pesquisaBase = new DataTable();
            pesquisaBase.Columns.Add("codElemento");
            for (int i = 0; i < 1001; i++)
                pesquisaBase.Rows.Add("E" + i);
            string pg = clUsoGeral.bdInterfaceExecuteScalar("select txtConexao from fennotra.BancoDados where codBancoDados = 2");
            DataRow t = clUsoGeral.bdInterfaceDataReader(clUsoGeral.ServidorBD.PgSql, "select (select count(distinct codElemento) from ##ElementosPesquisa), " +
                "(select count(*) from ##ResumoSelecao), (select string_agg(codigo, ',' order by codigo) from ##ResumoSelecao where indTipo = 1)", pg, pesquisaBase).Rows[0];
            Assert.Equal(new[] { "1001", "3", "RS,SP" }, t.ItemArray.Select(v => v.ToString()));
        }
    }
}
