/*
 * UI tests that drive the Fennotra WinForms screens for search summaries, distributions and
 * extraction against the sample catalogue, checking grids, database rows, CSV/Excel exports and
 * printed PDFs. The constructor changes the thread culture and the temp folder for each test, and
 * Dispose restores both. The static pesquisa keeps the price search built on the first
 * construction, and later tests reuse it. A modal dialog is handled by queuing an action with
 * noDialogo before the click that opens it, then calling verificar right after that click so an
 * exception inside the dialog fails the test. Other helpers flatten grids to pipe-joined strings,
 * fire protected grid events through reflection and measure chart images pixel by pixel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>
    /// Resumo e extração sobre o catálogo da amostra (dados/catalogo.sql) e uma pesquisa
    /// feita pela Análise de Informação: os 10 produtos do tema Produtos pelo preço, em três faixas de 0 a 30.
    /// Como um usuário brasileiro, com a cultura pt-BR (vírgula decimal).
    /// </summary>
    public class TesteExtracao : BaseTeste, IDisposable
    {
        /// <summary>
        /// Code of the saved price search. It is static, so it outlives the per-test instances that
        /// xUnit creates, and the catalogue load and search creation in the constructor run only
        /// while it is still null.
        /// </summary>
        private static string pesquisa;
        /// <summary>
        /// Captured when the instance is created, before the constructor switches to pt-BR, so
        /// Dispose can put back the culture the runner had.
        /// </summary>
        private readonly CultureInfo culturaAnterior = Thread.CurrentThread.CurrentCulture;
        private readonly string pastaTempAnterior = clUsoGeral.pastaArquivosTempFennotra;
        /// <summary>
        /// First exception raised inside a queued dialog action. It is static because the action
        /// runs from the dialog's message loop, not from the test method; verificar reads it and
        /// clears it.
        /// </summary>
        private static Exception erroDialogo;

        /// <summary>
        /// Runs before every test. The culture, temp folder and authorization level are set on
        /// every run, but the catalogue and the search are built only the first time.
        /// </summary>
        public TesteExtracao()
        {
            // pt-BR parses and formats with a decimal comma, so expected strings such as "107,35"
            // and inputs such as "24,9" depend on this line.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Os PDFs impressos (fnImprimeModelo) numa pasta só destes testes
            clUsoGeral.pastaArquivosTempFennotra = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fennotra-teste-extracao")).FullName;
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = "3";
            // The search already exists from an earlier test, so the catalogue must not be loaded
            // again.
            if (pesquisa != null) return;
            carregarCatalogo();
            // O HistoricoAcesso recriado está vazio: o registro de comandos espera o próximo acesso.
            clUsoGeral.identityLiberado = false;
            // Needs the catalogue loaded above, and the search code it returns is what abrirCubo,
            // extrairPesquisa and extrairInformacaoComModelo select in their combos.
            pesquisa = criarPesquisaPorPreco();
        }

        /// <summary>
        /// Restores the globals this instance changed. The static search code is left alone so
        /// later tests can reuse it.
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culturaAnterior;
            clUsoGeral.pastaArquivosTempFennotra = pastaTempAnterior;
        }

        /// <summary>Abre o formulário como o item do menu (grupo.item no título), sem MdiParent.</summary>
        private static T abrir<T>(string grupo, string item) where T : Form, new()
        {
            // The menu group and item are set before new T() so they are already in place while
            // the form is constructed and shown.
            clUsoGeral.menuFennotra = grupo;
            clUsoGeral.itemMenuFennotra = item;
            T fm = new T();
            fm.Show();
            // Lets the form's load and show messages run before the caller looks up its controls.
            Application.DoEvents();
            return fm;
        }

        /// <summary>
        /// Selects the combo entry for codigo through the application's ComboItem helper, not by
        /// index.
        /// </summary>
        private static void escolher(Control fm, string combo, string codigo)
        {
            clUsoGeral.ComboItem.posicionaSelectedIndex(controle<ComboBox>(fm, combo), codigo);
            // Pumps messages so whatever the selection change triggers finishes before the next
            // step.
            Application.DoEvents();
        }

        private static void clicar(Control fm, string botao)
        {
            // PerformClick runs the handler synchronously; a modal dialog it opens blocks here
            // until the queued noDialogo action closes it.
            controle<Button>(fm, botao).PerformClick();
            Application.DoEvents();
        }

        /// <summary>O que fazer no próximo diálogo, fora do tique do vigia (assim ele responde as mensagens
        /// que a ação abrir); o diálogo é fechado ao fim e um erro da ação volta ao teste por verificar().</summary>
        private static void noDialogo(Action<Form> acao)
        {
            // BeginInvoke posts the action to the dialog's own message loop. The dialog is already
            // running when the action executes, and controls are touched on its UI thread.
            aoAbrirDialogo.Enqueue(dlg => dlg.BeginInvoke((Action)(() =>
            {
                // Only the first error is kept (??), so a later failure cannot hide the cause. The
                // finally closes a still-visible dialog so the modal call that opened it can
                // return even after a failure.
                try { acao(dlg); }
                catch (Exception erro) { erroDialogo = erroDialogo ?? erro; }
                finally { if (dlg.Visible) dlg.Close(); }
            })));
        }

        /// <summary>
        /// Must be called right after the click that opened the queued dialog. Otherwise an error
        /// left in the static field would surface in a later, unrelated test.
        /// </summary>
        private static void verificar()
        {
            // Read and clear happen before the throw, so one failure is reported once and not
            // again by the next test.
            Exception erro = erroDialogo;
            erroDialogo = null;
            if (erro != null) throw new Exception("Erro no diálogo", erro);
        }

        /// <summary>Escolhe o arquivo no próximo SaveFileDialog (o do Mono: nome do arquivo e botão Save).</summary>
        private static string salvarComo(string nome)
        {
            // The file goes in the test temp folder set by the constructor.
            string caminho = Path.Combine(clUsoGeral.pastaArquivosTempFennotra, nome);
            // A file left by an earlier run is removed first, so the assertions can only pass on
            // what this export writes. File.Delete does not throw when the file is absent.
            File.Delete(caminho);
            // Hands the path to escolherArquivo before the export button opens the save dialog.
            escolherArquivo(caminho);
            return caminho;
        }

        /// <summary>Linhas da grade, células separadas por '|'.</summary>
        private static string[] linhas(DataGridView dtg)
        {
            // A null cell value becomes an empty string, so empty cells show as adjacent
            // separators, as in "2|Bebidas|2|1||3" where Bebidas has no product in band 003.
            return dtg.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()))).ToArray();
        }

        /// <summary>Eventos da grade que o mouse e o teclado dão (CellClick, CellDoubleClick, KeyPress).</summary>
        private static void evento(DataGridView dtg, string metodo, EventArgs e)
        {
            // Finds the protected On... method whose single parameter is exactly e's runtime type
            // and invokes it, so the grid handles the event as if it came from the mouse or
            // keyboard. For example, a KeyPressEventArgs selects OnKeyPress(KeyPressEventArgs).
            typeof(DataGridView).GetMethod(metodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, new[] { e.GetType() }, null).Invoke(dtg, new object[] { e });
            // Pumps messages so a dialog or refresh triggered by the event runs before the caller
            // continues.
            Application.DoEvents();
        }

        /// <summary>Marca as células e tecla Ctrl-C (a multisseleção do J-Cubo).</summary>
        private static void copiarCelulas(DataGridView dtg, params int[] colunaLinha)
        {
            // Only the given cells stay selected, so the copy does not pick up the current cell or
            // an earlier selection.
            dtg.ClearSelection();
            // Arguments are read in (column, row) pairs. (2, 1, 3, 1) selects columns 2 and 3 of
            // row 1, which are the Bebidas cells for bands 001 and 002.
            for (int i = 0; i < colunaLinha.Length; i += 2) dtg[colunaLinha[i], colunaLinha[i + 1]].Selected = true;
            // Character 3 is what Ctrl+C produces as a key press, so this delivers the copy
            // keystroke to the grid.
            evento(dtg, "OnKeyPress", new KeyPressEventArgs((char)3));
        }

        private static string executar(string programa, string argumentos)
        {
            // Standard output can only be redirected with UseShellExecute off.
            ProcessStartInfo info = new ProcessStartInfo(programa, argumentos) { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process p = Process.Start(info))
            {
                // All output is read before WaitForExit. Waiting first could block forever once
                // the child fills the pipe buffer.
                string saida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return saida;
            }
        }

        /// <summary>O último PDF impresso pelo fnImprimeModelo: texto (espaços reduzidos) e número de imagens.</summary>
        private static string ultimoPdf(out int imagens)
        {
            // Print files are named from the logged-in user's code. The newest by write time is
            // taken as the one just printed, and Last throws if there is none.
            string arquivo = Directory.GetFiles(clUsoGeral.pastaArquivosTempFennotra, "jusr" + clUsoGeral.codUsrLogin + "-*.pdf")
                .OrderBy(File.GetLastWriteTime).Last();
            // pdfimages -list prints header lines and then one row per image starting with page
            // and image numbers followed by the type "image". Only those rows match, so the count
            // is the number of images.
            imagens = executar("pdfimages", "-list " + arquivo).Split('\n').Count(l => Regex.IsMatch(l, @"^\s*\d+\s+\d+\s+image"));
            // pdftotext -layout writes to standard output ("-"). Every run of whitespace, line
            // breaks included, becomes one space, so assertions can match a table row as a single
            // spaced phrase.
            return Regex.Replace(executar("pdftotext", "-layout " + arquivo + " -"), @"\s+", " ");
        }

        /// <summary>
        /// Análise de Informação como o usuário a faz: tipo PRD, tema Produtos, métrica Preço em três faixas
        /// de 0 a 30 (5, 4 e 1 produtos), todas marcadas, salva como "Preços". Devolve o código da pesquisa.
        /// </summary>
        private static string criarPesquisaPorPreco()
        {
            // Element type 2, theme 3 and attribute 17 are the codes for PRD, Produtos and Preço
            // in the sample data.
            fmAnaliseInformacao fm = abrir<fmAnaliseInformacao>("Seleção de Informação", "Análise de Informação");
            escolher(fm, "cboTipoElemento", "2");
            escolher(fm, "cboTema", "3");
            DataGridView dtg = controle<DataGridView>(fm, "dtgSelecao");
            // Making the price attribute's name cell current decides which attribute btnSelecionar
            // opens the metric dialog for.
            dtg.CurrentCell = linha(dtg, "codAtributo", "17").Cells["txtNome"];
            // Queued before btnSelecionar because that click blocks in the modal dialog. From 0 to
            // 30 in 3 bands gives width 10: 0–10, 10–20, 20–30.
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtMinimo").Text = "0";
                controle<TextBox>(dlg, "txtMaximo").Text = "30";
                controle<TextBox>(dlg, "txtFaixas").Text = "3";
                clicar(dlg, "btnFaixas");
                // Every band row is marked so the search selects all ten products.
                foreach (DataGridViewRow r in controle<DataGridView>(dlg, "dtgMetrica").Rows) r.Cells["chbSelecionar"].Value = "1";
                clicar(dlg, "btnFiltrar");
                clicar(dlg, "btnAnalise");
                clicar(dlg, "btnSalvar");
            });
            // Opens the metric dialog, where the queued action runs.
            clicar(fm, "btnSelecionar");
            verificar();
            controle<TextBox>(fm, "txtNomePesquisa").Text = "Preços";
            // Answers yes to the confirmation that the save asks.
            respostaMensagem = DialogResult.Yes;
            clicar(fm, "btnSalvar");
            fm.Close();
            // The newest saved search (codOperacao 1) is the one just stored, since the highest
            // code wins.
            return clUsoGeral.bdInterfaceExecuteScalar("select max(codPesquisa) from fennotra.HistoricoPesquisa where codOperacao = 1");
        }

        /// <summary>O J-Cubo da pesquisa: atributo Preço, linhas Categoria, colunas as faixas de preço, reprocessado na amostra.</summary>
        private static fmResumoPesquisa abrirCubo()
        {
            // The cube screen is opened and filled in order: element type, saved search,
            // summarised attribute 17 (Preço), rows by attribute 16 (Categoria), columns by
            // attribute 17 (the price bands).
            fmResumoPesquisa fm = abrir<fmResumoPesquisa>("Seleção de Informação", "Análise do J-Cubo");
            escolher(fm, "cboTipoElemento", "2");
            escolher(fm, "cboPesquisa", pesquisa);
            escolher(fm, "cboAtributo", "17");
            escolher(fm, "cboLinhas", "16");
            escolher(fm, "cboColunas", "17");
            // Answers yes to the question that btnExtrair asks before extracting.
            respostaMensagem = DialogResult.Yes;
            clicar(fm, "btnExtrair");
            return fm;
        }

        [Fact]
        public void resumirPesquisaNoJCubo()
        {
            // With the default operation each cell is a product count. Each row holds code, name,
            // bands 001–003 and the total, and the Total row adds up to the 10 products.
            fmResumoPesquisa fm = abrirCubo();
            DataGridView dtg = controle<DataGridView>(fm, "dtgExtracaoPesquisa");
            Assert.Equal(new[] { "1|Alimentos|1|1|1|3", "2|Bebidas|2|1||3", "3|Limpeza|1|1||2", "4|Papelaria|1|1||2", "Total||5|4|1|10" }, linhas(dtg));

            // Soma, média, mínimo e máximo dos preços por categoria e faixa
            ComboBox operacao = controle<ComboBox>(fm, "cboOperacao");
            // Expected grids for operation indexes 1 to 4 in order. A worked case: the Bebidas
            // mean in band 001 is (3,20 + 9,60) / 2 = 6,40.
            string[][] esperado = {
                new[] { "1|Alimentos|8,50|17,30|24,90|50,70", "2|Bebidas|12,80|12,00||24,80", "3|Limpeza|2,75|15,40||18,15", "4|Papelaria|1,80|11,90||13,70", "Total||25,85|56,60|24,90|107,35" },
                new[] { "1|Alimentos|8,50|17,30|24,90|16,90", "2|Bebidas|6,40|12,00||8,27", "3|Limpeza|2,75|15,40||9,08", "4|Papelaria|1,80|11,90||6,85", "Geral||5,17|14,15|24,90|10,74" },
                new[] { "1|Alimentos|8,50|17,30|24,90|8,50", "2|Bebidas|3,20|12,00||3,20", "3|Limpeza|2,75|15,40||2,75", "4|Papelaria|1,80|11,90||1,80", "Geral||1,80|11,90|24,90|1,80" },
                new[] { "1|Alimentos|8,50|17,30|24,90|24,90", "2|Bebidas|9,60|12,00||12,00", "3|Limpeza|2,75|15,40||15,40", "4|Papelaria|1,80|11,90||11,90", "Geral||9,60|17,30|24,90|24,90" } };
            for (int i = 0; i < esperado.Length; i++)
            {
                // Index 0 is the count shown above, so the loop starts from 1.
                operacao.SelectedIndex = i + 1;
                Application.DoEvents();
                Assert.Equal(esperado[i], linhas(dtg));
            }
            // Back to the sum, so the percentages below are shares of 107,35.
            operacao.SelectedIndex = 1;
            controle<CheckBox>(fm, "chbPercent").Checked = true;
            Application.DoEvents();
            // Each cell becomes a share of the grand sum: 8,50 / 107,35 = 7,92% and 50,70 / 107,35
            // = 47,23%.
            Assert.Equal("1|Alimentos|7,92|16,12|23,20|47,23", linhas(dtg)[0]);
            Assert.Equal("Total||24,08|52,72|23,20|100,00", linhas(dtg)[4]);

            // Exporta (CSV e Excel) e imprime o que mostra
            string csv = salvarComo("resumo.csv");
            clicar(fm, "btnExportar");
            // The CSV export writes the percentages on screen with ';' between fields and a
            // trailing ';'.
            Assert.Contains("1;Alimentos;7,92;16,12;23,20;47,23;", File.ReadAllLines(csv));
            string xls = salvarComo("resumo.xls");
            clicar(fm, "btnExcel");
            // The Excel export is tab-separated with a trailing tab; the Total row starts with an
            // empty code column.
            Assert.Contains("Total\t\t24,08\t52,72\t23,20\t100,00\t", File.ReadAllLines(xls));
            clicar(fm, "btnImprimir");
            Assert.Contains("1 Alimentos 7,92 16,12 23,20 47,23 2 Bebidas 11,92 11,18 23,10", ultimoPdf(out int imagens));
            // Percentages are switched off again so the chart and drill-down below work on plain
            // sums.
            controle<CheckBox>(fm, "chbPercent").Checked = false;
            Application.DoEvents();

            // Gráfico do total de Alimentos: colunas, depois pizza, impresso com a imagem
            dtg.CurrentCell = dtg[dtg.ColumnCount - 1, 0];
            evento(dtg, "OnCellClick", new DataGridViewCellEventArgs(dtg.ColumnCount - 1, 0));
            List<int> colunas = null;
            int[] fatias = null;
            noDialogo(dlg =>
            {
                Chart grafico = controle<Chart>(dlg, "chrSelecao");
                // Measured before switching to the pie, while the chart still has columns.
                colunas = colunasDaCor(imagemDoGrafico(grafico), paleta[0]);
                // The combo takes the chart type as the numeric value of SeriesChartType.
                escolher(dlg, "cboChart", ((int)SeriesChartType.Pie).ToString());
                fatias = fatiasDaPizza(imagemDoGrafico(grafico));
                clicar(dlg, "btnImprimir");
            });
            clicar(fm, "btnGrafico");
            verificar();
            // Four bars are expected: the 50,70 total, then 8,50, 17,30 and 24,90. The total is
            // 50,70 / 101,40 = 0,5 of the summed heights, so its bar must measure between 0,47 and
            // 0,53.
            conferirProporcoes(colunas, 50.70, 8.50, 17.30, 24.90);
            // Slice pixel counts should keep the ratio of the band values, 8,50 : 17,30 : 24,90.
            conferirProporcoes(fatias.ToList(), 8.50, 17.30, 24.90);
            Assert.Contains("Total: Alimentos 50,70", ultimoPdf(out imagens));
            // The printed chart page carries exactly one image, the chart picture.
            Assert.Equal(1, imagens);

            // Drill-down nas células de Bebidas nas faixas 001 e 002: a camada +1 só tem os 3 produtos delas; dela,
            // a camada +2 na faixa 001 (2 produtos); de volta à +1, o trabalho e o extrato recarregados dos arquivos
            copiarCelulas(dtg, 2, 1, 3, 1);
            string camadas = "";
            string[] detalhe = null, detalhe2 = null, detalheDepois = null;
            noDialogo(dlg =>
            {
                DataGridView dtg1 = controle<DataGridView>(dlg, "dtgExtracaoPesquisa");
                // The layer label of each dialog is appended, so the nested order can be checked
                // as "+1+2".
                camadas += controle<Label>(dlg, "labNumCamada").Text;
                escolher(dlg, "cboLinhas", "16");
                escolher(dlg, "cboColunas", "17");
                clicar(dlg, "btnExtrair");
                // The sum is set before reading, so detalhe holds prices, not counts.
                controle<ComboBox>(dlg, "cboOperacao").SelectedIndex = 1;
                detalhe = linhas(dtg1);
                // Row 0, column 2 of layer +1 is Bebidas in band 001, 2 products, which opens
                // layer +2.
                copiarCelulas(dtg1, 2, 0);
                // Queued inside the outer action because the inner btnDrillDown blocks until this
                // nested dialog closes.
                noDialogo(dlg2 =>
                {
                    camadas += controle<Label>(dlg2, "labNumCamada").Text;
                    escolher(dlg2, "cboLinhas", "16");
                    escolher(dlg2, "cboColunas", "17");
                    clicar(dlg2, "btnExtrair");
                    detalhe2 = linhas(controle<DataGridView>(dlg2, "dtgExtracaoPesquisa"));
                });
                clicar(dlg, "btnDrillDown");
                // Read after layer +2 closes, to show that layer +1 reloads the same summary.
                detalheDepois = linhas(dtg1);
            });
            clicar(fm, "btnDrillDown");
            verificar();
            Assert.Equal("+1+2", camadas);
            // Layer +1 keeps only the 3 selected Bebidas products: 3,20 + 9,60 = 12,80 in band 001
            // and 12,00 in band 002.
            Assert.Equal(new[] { "2|Bebidas|12,80|12,00||24,80", "Total||12,80|12,00||24,80" }, detalhe);
            // Layer +2 counts the 2 products of band 001.
            Assert.Equal(new[] { "2|Bebidas|2|||2", "Total||2|||2" }, detalhe2);
            Assert.Equal(detalhe, detalheDepois);
            // De volta ao térreo, o extrato recarregado dos arquivos mostra de novo o cubo inteiro
            Assert.Equal(0, clUsoGeral.JCubo.indNivel);
            // The ground grid again shows the full-cube sums, so the drill-down filters did not
            // leak into it.
            Assert.Equal("Total||25,85|56,60|24,90|107,35", linhas(dtg)[4]);
            // No message shown during the test may contain "Erro".
            Assert.DoesNotContain(mensagens, m => m.Contains("Erro"));

            // Answers yes to the question asked when the form closes.
            respostaMensagem = DialogResult.Yes;
            fm.Close();
        }

        /// <summary>Altura, em pixels, de cada coluna da cor dada na imagem, da esquerda para a direita (sem a
        /// amostra da cor na legenda, pequena).</summary>
        private static List<int> colunasDaCor(Bitmap imagem, Color cor)
        {
            // Each run of adjacent pixel columns holding the colour is one bar. The bar height is
            // the largest count of matching pixels in any single x of the run.
            List<int> alturas = new List<int>();
            int altura = 0, largura = 0;
            for (int x = 0; x < imagem.Width; x++)
            {
                int n = 0;
                // Only exact ARGB matches count, so anti-aliased edges and other colours are
                // ignored.
                for (int y = 0; y < imagem.Height; y++) if (imagem.GetPixel(x, y).ToArgb() == cor.ToArgb()) n++;
                // A blank x closes the current run. Runs with width or height of 20 pixels or less
                // are dropped, which removes the small legend swatch, while a bar 40 pixels wide
                // and 120 high adds 120.
                if (n > 0) { altura = Math.Max(altura, n); largura++; }
                else if (largura > 0) { if (largura > 20 && altura > 20) alturas.Add(altura); altura = 0; largura = 0; }
            }
            return alturas;
        }

        private static Bitmap imagemDoGrafico(Chart grafico)
        {
            // The stream is not disposed because a GDI+ Bitmap built from a stream needs that
            // stream open for its whole lifetime.
            MemoryStream imagem = new MemoryStream();
            grafico.SaveImage(imagem, ChartImageFormat.Png);
            return new Bitmap(imagem);
        }

        /// <summary>Cores das três primeiras séries (e fatias) do gráfico.</summary>
        private static readonly Color[] paleta = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10) };

        /// <summary>Pixels de cada uma das três primeiras cores (as fatias da pizza).</summary>
        private static int[] fatiasDaPizza(Bitmap imagem)
        {
            // One counter per palette colour, in palette order, so counts line up with the first
            // three slices.
            int[] fatias = new int[paleta.Length];
            for (int x = 0; x < imagem.Width; x++)
                for (int y = 0; y < imagem.Height; y++)
                    for (int i = 0; i < paleta.Length; i++)
                        if (imagem.GetPixel(x, y).ToArgb() == paleta[i].ToArgb()) fatias[i]++;
            return fatias;
        }

        /// <summary>As medidas da imagem guardam entre si a proporção dos valores (com folga de 3%).</summary>
        private static void conferirProporcoes(List<int> medidas, params double[] valores)
        {
            // The number of bars or slices found must equal the number of values, so a missing or
            // extra shape fails before proportions are compared.
            Assert.Equal(valores.Length, medidas.Count);
            for (int i = 0; i < valores.Length; i++)
                Assert.InRange((double)medidas[i] / medidas.Sum(), valores[i] / valores.Sum() - 0.03, valores[i] / valores.Sum() + 0.03);
        }

        [Fact]
        public void distribuirResumoPorFaixas()
        {
            fmResumoPesquisa fm = abrirCubo();
            DataGridView dtg = controle<DataGridView>(fm, "dtgExtracaoPesquisa");
            // A célula do total geral leva os 10 preços à distribuição
            copiarCelulas(dtg, dtg.ColumnCount - 1, dtg.RowCount - 1);
            string estatisticas = null, csv = null, pdfValores = null;
            string[] faixas = null, alteradas = null, valores = null;
            List<int> colunas = null;
            int[] fatias = null;
            int imagens = 0;
            noDialogo(dlg =>
            {
                // Reads the statistics as the dialog opens them. The median of the 10 sorted
                // prices is (9,60 + 11,90) / 2 = 10,75, and the mean is 107,35 / 10 = 10,735,
                // shown as 10,74.
                estatisticas = string.Join(" ", new[] { "txtMinimo", "txtMaximo", "txtMedia", "txtMediana", "txtDesvio" }.Select(t => controle<TextBox>(dlg, t).Text));
                controle<TextBox>(dlg, "txtMinimo").Text = "0";
                controle<TextBox>(dlg, "txtMaximo").Text = "30";
                controle<TextBox>(dlg, "txtFaixas").Text = "3";
                clicar(dlg, "btnFaixas");
                clicar(dlg, "btnFiltrar");
                DataGridView dtgMetrica = controle<DataGridView>(dlg, "dtgMetrica");
                faixas = linhas(dtgMetrica);

                // O gráfico desenha os totais da grade: as colunas e as fatias da imagem salva têm a proporção deles
                Chart grafico = controle<Chart>(dlg, "crtMetrica");
                // Bar heights are read before the chart type changes to pie.
                colunas = colunasDaCor(imagemDoGrafico(grafico), paleta[0]);
                escolher(dlg, "cboChart", ((int)SeriesChartType.Pie).ToString());
                fatias = fatiasDaPizza(imagemDoGrafico(grafico));

                // Faixa 001 até 12 (fmAlteraFaixas, duplo clique na grade) e nova contagem
                noDialogo(alt =>
                {
                    // Queued before the double click on band 001, which opens fmAlteraFaixas.
                    controle<DataGridView>(alt, "dtgFaixas").Rows[0].Cells["valor2"].Value = "12";
                    clicar(alt, "btnSalvar");
                });
                // Row 1 is band 001; the double click is raised on that cell.
                dtgMetrica.CurrentCell = dtgMetrica[2, 1];
                evento(dtgMetrica, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, 1));
                // Counts again with the changed limits.
                clicar(dlg, "btnFiltrar");
                alteradas = linhas(dtgMetrica);

                // Valores da faixa 001 (fmValoresDistribuicao), impressos
                dtgMetrica.Rows[1].Cells["chbSelecionar"].Value = "1";
                noDialogo(val =>
                {
                    valores = linhas(controle<DataGridView>(val, "dtgValores"));
                    clicar(val, "btnImprimir");
                    // Reads the PDF printed from the values dialog before the outer dialog prints
                    // another one.
                    pdfValores = ultimoPdf(out int semImagem);
                });
                clicar(dlg, "btnRegistros");

                // The file is prepared before btnExportar writes the distribution as CSV.
                csv = salvarComo("distribuicao.csv");
                clicar(dlg, "btnExportar");
                clicar(dlg, "btnImprimir");
            });
            clicar(fm, "btnDistribuicao");
            verificar();

            Assert.Equal("1,80 24,90 10,74 10,75 6,89", estatisticas);
            // Bands are half-open except the last, which includes 30. Band 001 holds 5 prices
            // summing to 25,85, and the Total row is marked by the final 0 in the indTotal column.
            Assert.Equal(new[] { "0| Total|>=|0|<=|30|10|10|107,35|0", "0|001|>=|0|<|10|5|5|25,85|", "0|002|>=|10|<|20|4|4|56,60|", "0|003|>=|20|<=|30|1|1|24,90|" }, faixas);
            conferirProporcoes(colunas, 107.35, 25.85, 56.60, 24.90);
            conferirProporcoes(fatias.ToList(), 25.85, 56.60, 24.90);
            // With 001 ending at 12, band 002 starts at 12. 11,90 moves into 001, giving 6 prices
            // summing to 37,75, and 002 keeps 12,00, 15,40 and 17,30 for 44,70.
            Assert.Equal(new[] { "0| Total|>=|0|<=|30|10|10|107,35|0", "0|001|>=|0|<|12|6|6|37,75|", "0|002|>=|12|<|20|3|3|44,70|", "0|003|>=|20|<=|30|1|1|24,90|" }, alteradas);
            // The first two cells of each values row are skipped; name and price are compared in
            // the order the dialog lists them.
            Assert.Equal(new[] { "Caneta azul|1,80", "Detergente 500 ml|2,75", "Água mineral 1,5 L|3,20", "Feijão 1 kg|8,50", "Refrigerante 2 L|9,60", "Caderno 96 folhas|11,90" },
                valores.Select(v => string.Join("|", v.Split('|').Skip(2))));
            Assert.Contains("Feijão 1 kg 8,50", pdfValores);
            // The CSV row of band 001 starts with 1 because that band was marked for the values
            // list.
            Assert.Contains("1;001;>=;0;<;12;6;6;37,75;;", File.ReadAllLines(csv));
            Assert.Contains("001 >= 0 < 12 6 6 37,75", ultimoPdf(out imagens));
            // The distribution printout carries one image.
            Assert.Equal(1, imagens);
            Assert.DoesNotContain(mensagens, m => m.Contains("Erro"));

            respostaMensagem = DialogResult.Yes;
            fm.Close();
        }

        [Fact]
        public void definirModeloDeExtracao()
        {
            fmModeloExtracao fm = abrir<fmModeloExtracao>("Extração de Informação", "Definição de Modelo");
            // Queued before btnIncluir opens the model dialog. Element type 1 is the client type
            // in the sample data.
            noDialogo(dlg =>
            {
                controle<TextBox>(dlg, "txtNome").Text = "Clientes de SP e MG";
                controle<TextBox>(dlg, "txtDescricao").Text = "UF e cidade dos clientes";
                escolher(dlg, "cboTipoElemento", "1");
                controle<RadioButton>(dlg, "radVigente").Checked = true;
                clicar(dlg, "btnSalvar");
            });
            clicar(fm, "btnIncluir");
            verificar();
            // Looks up the model the dialog saved by name, element type 1, acervo 1, user 1 and
            // situation 1.
            string modelo = clUsoGeral.bdInterfaceExecuteScalar("select codModeloExtracao from fennotra.ModeloExtracao where txtNome = 'Clientes de SP e MG' and codTipoElemento = 1 and codAcervo = 1 and codUsuario = 1 and indSituacao = 1");
            DataGridView dtgModelo = controle<DataGridView>(fm, "dtgModelo");
            // Making the new model current decides which model btnFuncao1 and btnFuncao2 work on.
            dtgModelo.CurrentCell = linha(dtgModelo, "codModeloExtracao", modelo).Cells["txtNome"];
            Application.DoEvents();

            // Atributos do tema Clientes: UF (dimensão, com a descrição) e Cidade (filtro)
            string[] disponiveis = null;
            noDialogo(dlg =>
            {
                // Theme 2 is Clientes; its attribute names are sorted before they are compared.
                escolher(dlg, "cboTema", "2");
                DataGridView dtg = controle<DataGridView>(dlg, "dtgSelecao");
                disponiveis = dtg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["txtNome"].Value.ToString()).OrderBy(n => n).ToArray();
                // Attribute 11 is selected with its description and attribute 12 without one.
                linha(dtg, "codAtributo", "11").Cells["chbSelecionar"].Value = "1";
                linha(dtg, "codAtributo", "11").Cells["chbDescricao"].Value = "1";
                linha(dtg, "codAtributo", "12").Cells["chbSelecionar"].Value = "1";
                clicar(dlg, "btnSalvar");
            });
            clicar(fm, "btnFuncao1");
            verificar();
            Assert.Equal(new[] { "Cidade", "Cliente", "Data de cadastro", "Situação", "UF" }, disponiveis);
            // Rows come back in numOrdem order. City (12) is stored first with order 10 and
            // operadorRelacao 1, then UF (11) with order 12, operadorRelacao 0 and description
            // flag 1.
            Assert.Equal(new[] { "12|2|10|1|0", "11|2|12|0|1" }, clUsoGeral.bdInterfaceDataReader("select codAtributo, codTema, numOrdem, operadorRelacao, indDescricao from fennotra.ModeloAtributo where codModeloExtracao = " + modelo + " order by numOrdem")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // Saving the attributes also stores their theme on the model itself.
            Assert.Equal("2", clUsoGeral.bdInterfaceExecuteScalar("select codTema from fennotra.ModeloExtracao where codModeloExtracao = " + modelo));
            Assert.Equal("Clientes|Clientes de SP e MG", dtgModelo.CurrentRow.Cells["txtTema"].Value + "|" + dtgModelo.CurrentRow.Cells["txtNome"].Value);

            // Parâmetros: as UFs SP e MG (fmModeloExtracaoDim) e as cidades Campinas e Santos (fmModeloExtracaoFil)
            DataGridView dtgAtributo = controle<DataGridView>(fm, "dtgAtributo");
            string[] ufs = null, cidades = null;
            // UF (11) opens the dimension dialog and Cidade (12) opens the filter dialog; the
            // lambda picks the grid and the codes from the current attribute.
            foreach (string atributo in new[] { "11", "12" })
            {
                dtgAtributo.CurrentCell = linha(dtgAtributo, "codAtributo", atributo).Cells["txtAtributo"];
                Application.DoEvents();
                noDialogo(dlg =>
                {
                    DataGridView dtg = controle<DataGridView>(dlg, atributo == "11" ? "dtgDimensao" : "dtgFiltro");
                    string[] marcar = atributo == "11" ? new[] { "SP", "MG" } : new[] { "Campinas", "Santos" };
                    // Every row is set to marked or unmarked, so only the listed codes end up
                    // saved.
                    foreach (DataGridViewRow r in dtg.Rows) r.Cells["chbSelecionar"].Value = marcar.Contains(r.Cells["txtCodigo"].Value.ToString()) ? "1" : "0";
                    if (atributo == "11") ufs = linhas(dtg); else cidades = linhas(dtg);
                    clicar(dlg, "btnAlterar");
                });
                clicar(fm, "btnFuncao2");
                verificar();
            }
            // The sample offers 6 UFs and 12 cities to choose from.
            Assert.Equal(6, ufs.Length);
            Assert.Equal(12, cidades.Length);
            // Saved parameters in code order. Cities have no description, while UFs carry their
            // names.
            Assert.Equal(new[] { "Campinas|", "MG|Minas Gerais", "Santos|", "SP|São Paulo" }, clUsoGeral.bdInterfaceDataReader("select PE.codCodigo, PE.txtDescricao from fennotra.ParametroExtracao PE inner join fennotra.ModeloAtributo MA on MA.codModeloAtributo = PE.codModeloAtributo where MA.codModeloExtracao = " + modelo + " order by PE.codCodigo")
                .Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());

            clicar(fm, "btnImprimir");
            // The printed model contains the name, a cut description, then type, theme, user and
            // situation.
            Assert.Matches("Clientes de SP e MG UF e cidade dos .*CLI Clientes Administrador Vigente", ultimoPdf(out int imagens));
            fm.Close();
        }

        [Fact]
        public void extrairInformacaoComModelo()
        {
            // Modelo como fmModeloExtracao o grava: tema Produtos, Categoria (com descrição, parâmetros 1 e 2) e Preço
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.ModeloExtracao (txtNome, txtDescricao, indSituacao, codTipoElemento, codAcervo, codUsuario, codUnidadeAuditoria, codTema) values ('Alimentos e bebidas', 'Categoria e preço', 1, 2, 1, 1, 1, 3)");
            // bdObterUltimoIdentity returns the identity of the row just inserted, which links the
            // attributes below.
            long modelo = clUsoGeral.bdObterUltimoIdentity("fennotra", "ModeloExtracao");
            // Categoria (16) is stored with operadorRelacao 0 and description, and Preço (17) with
            // operadorRelacao 1.
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.ModeloAtributo (codAtributo, codModeloExtracao, numOrdem, operadorRelacao, codTema, indDescricao) values (16, " + modelo + ", 10, 0, 3, 1), (17, " + modelo + ", 12, 1, 3, 0)");
            // Codes 1 and 2, with their names, become parameters of the Categoria attribute only.
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.ParametroExtracao (codCodigo, txtDescricao, codModeloAtributo) select C.codigo, C.nome, MA.codModeloAtributo from fennotra.ModeloAtributo MA, (select '1' codigo, 'Alimentos' nome union select '2', 'Bebidas') C where MA.codModeloExtracao = " + modelo + " and MA.codAtributo = 16");

            fmExtracaoInformacao fm = abrir<fmExtracaoInformacao>("Extração de Informação", "Extração de Informação");
            escolher(fm, "cboTipoElemento", "2");
            // A palavra do filtro que casa com o número de uma pesquisa de clientes não a traz para os produtos
            clUsoGeral.bdInterfaceExecuteNonQuery("insert into fennotra.HistoricoPesquisa (codOperacao, codUsuario, codTipoElemento, txtDescricao, codAcervo) values (1, 1, 1, 'Clientes de outro tipo', 1)");
            string outra = clUsoGeral.bdObterUltimoIdentity("fennotra", "HistoricoPesquisa").ToString();
            controle<TextBox>(fm, "txtPalavra").Text = outra;
            clicar(fm, "btnFiltrar");
            // With element type 2, the combo must not offer the client search.
            Assert.DoesNotContain(controle<ComboBox>(fm, "cboPesquisa").Items.Cast<clUsoGeral.ComboItem>(), i => i.codItem == outra);
            clicar(fm, "btnFiltrar");
            escolher(fm, "cboPesquisa", pesquisa);
            escolher(fm, "cboModelo", modelo.ToString());
            string[] parametros = null;
            // Queued before btnExtrair, which shows the parameters dialog.
            noDialogo(dlg => parametros = linhas(controle<DataGridView>(dlg, "dtgParametros")));
            // Answers yes to the confirmation asked on extraction.
            respostaMensagem = DialogResult.Yes;
            clicar(fm, "btnExtrair");
            verificar();
            // Each parameter row shows code, attribute, theme and description.
            Assert.Equal(new[] { "1|Categoria|Produtos|Alimentos", "2|Categoria|Produtos|Bebidas" }, parametros);

            // Os produtos da pesquisa nas categorias 1 e 2, com nome, categoria e preço da amostra
            string[] esperado = { "10|Refrigerante 2 L|2|Bebidas|9,60", "1|Arroz 5 kg|1|Alimentos|24,90", "2|Feijão 1 kg|1|Alimentos|8,50",
                                  "3|Café 500 g|1|Alimentos|17,30", "4|Suco de uva 1 L|2|Bebidas|12,00", "5|Água mineral 1,5 L|2|Bebidas|3,20" };
            DataGridView dtg = controle<DataGridView>(fm, "dtgExtracao");
            // The first cell is dropped and the rows are sorted ordinally. "10|" sorts before
            // "1|Arroz" because '0' comes before '|'.
            Assert.Equal(esperado, linhas(dtg).Select(l => l.Substring(l.IndexOf('|') + 1)).OrderBy(l => l, StringComparer.Ordinal).ToArray());

            string csv = salvarComo("extracao.csv");
            clicar(fm, "btnExportar");
            // Only data lines, which start with two numeric fields, are kept. After dropping the
            // first field, removing the trailing ';' and turning ';' into '|', they must match the
            // grid rows.
            Assert.Equal(esperado, File.ReadAllLines(csv).Where(l => Regex.IsMatch(l, @"^\d+;\d+;")).Select(l => l.Substring(l.IndexOf(';') + 1).TrimEnd(';').Replace(';', '|')).OrderBy(l => l, StringComparer.Ordinal).ToArray());
            string xls = salvarComo("extracao.xls");
            clicar(fm, "btnExcel");
            // The Excel file lists each parameter as code, theme, attribute and description.
            Assert.Contains("\t\t2\tProdutos\tCategoria\tBebidas", File.ReadAllLines(xls));
            clicar(fm, "btnImprimir");
            string pdf = ultimoPdf(out int imagens);
            Assert.Contains("Feijão 1 kg 1 Alimentos 8,50", pdf);
            // In the PDF the parameters print separated by " :: ".
            Assert.Contains("2 :: Produtos :: Categoria :: Bebidas", pdf);
            fm.Close();
        }

        [Fact]
        public void extrairPesquisa()
        {
            fmExtracaoPesquisa fm = abrir<fmExtracaoPesquisa>("Extração de Informação", "Extração da Pesquisa");
            escolher(fm, "cboTipoElemento", "2");
            escolher(fm, "cboPesquisa", pesquisa);
            // Attribute 17 shows, for each product, the price band it fell into.
            escolher(fm, "cboAtributo", "17");
            clicar(fm, "btnExtrair");
            // Cada produto com seu nome, a faixa de preço em que caiu e o preço da amostra
            string[] esperado = { "10|Refrigerante 2 L|001|9,60", "1|Arroz 5 kg|003|24,90", "2|Feijão 1 kg|001|8,50", "3|Café 500 g|002|17,30",
                                  "4|Suco de uva 1 L|002|12,00", "5|Água mineral 1,5 L|001|3,20", "6|Detergente 500 ml|001|2,75",
                                  "7|Sabão em pó 1 kg|002|15,40", "8|Caderno 96 folhas|002|11,90", "9|Caneta azul|001|1,80" };
            DataGridView dtg = controle<DataGridView>(fm, "dtgExtracaoPesquisa");
            // Cells are read by column name and rows sorted ordinally, so the column order of the
            // grid does not matter.
            Assert.Equal(esperado, dtg.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "codElemento", "nomeElemento", "codCodigo", "valAtributo" }.Select(c => r.Cells[c].Value.ToString())))
                .OrderBy(l => l, StringComparer.Ordinal).ToArray());

            string csv = salvarComo("pesquisa.csv");
            clicar(fm, "btnExportar");
            // The CSV line carries the band code, its limits formatted with two decimals, the
            // price and the attribute code.
            Assert.Contains(File.ReadAllLines(csv), l => l.EndsWith(";2;Feijão 1 kg;Produtos.Preço;001;>=0,00 AND <10,00;8,50;17;"));
            string xls = salvarComo("pesquisa.xls");
            clicar(fm, "btnExcel");
            // The last band's limit shows as <=30,00, because 30 belongs to it.
            Assert.Contains(File.ReadAllLines(xls), l => l.EndsWith("\t1\tArroz 5 kg\tProdutos.Preço\t003\t>=20,00 AND <=30,00\t24,90\t17\t"));
            clicar(fm, "btnImprimir");
            // The printed line keeps the product, band, limits and price in that order.
            Assert.Contains("Sabão em pó 1 kg 002 >=10,00 AND <20,00 15,40", ultimoPdf(out int imagens));
            fm.Close();
        }

        [Theory]
        [InlineData(true, "200", "25", "12,50")]
        [InlineData(true, "107,35", "24,9", "23,20")]
        [InlineData(false, "107,35", "24,9", "24,9")]
        [InlineData(true, "0", "25", "")]
        [InlineData(true, "", "25", "")]
        [InlineData(true, "200", "", "")]
        public void percentualSobreOTotal(bool percentual, string total, string valor, string esperado)
        {
            // calculaPercentual is private, so it is reached through reflection. 25 of 200 gives
            // "12,50", 24,9 of 107,35 gives "23,20", the unchecked case returns the value as
            // given, and a zero or empty total or an empty value gives "".
            using (fmResumoPesquisa fm = new fmResumoPesquisa())
                Assert.Equal(esperado, typeof(fmResumoPesquisa).GetMethod("calculaPercentual", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(fm, new object[] { percentual, total, valor }));
        }

        /// <summary>Os códigos que a seleção grava para a data de cadastro em cada granularidade (ano, mês, dia,
        /// pelo colunaPesquisa) dizem a granularidade de volta; sem códigos, ano.</summary>
        [Fact]
        public void granularidadeDaDataPelosCodigos()
        {
            // Rows of attribute 13 are cleared first, so with no codes left the granularity read
            // back must be 0, the year.
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("delete from ##ResumoSelecao where codAtributo = 13"));
            Assert.Equal(0, clUsoGeral.obterTipoDataPesquisa("13"));
            // For each grain 0, 1 and 2 the table is cleared and refilled, so each reading sees
            // only codes of that grain.
            for (short grao = 0; grao <= 2; grao++)
            {
                Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("delete from ##ResumoSelecao where codAtributo = 13"));
                Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, qtdRegistros, qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados) " +
                    "select distinct 1, 13, 1, " + clUsoGeral.colunaPesquisa("TB3.datCadastro", 3, grao, 0, 0, 0, clUsoGeral.ServidorBD.MySql) + ", 1, 1, 1, 1 from amostra.cliente TB3"));
                // The grain is recovered from the stored codes alone.
                Assert.Equal(grao, clUsoGeral.obterTipoDataPesquisa("13"));
            }
        }

        /// <summary>As faixas vão da grade ao fmAlteraFaixas (carregarFaixas) e voltam (atualizaFaixas) só quando
        /// encadeadas entre o mínimo e o máximo; o limite superior alterado passa a ser o inferior da seguinte.</summary>
        [Fact]
        public void alterarFaixasEncadeadas()
        {
            // No new-row line, so every grid row is a band. The column names are the ones
            // carregarFaixas and atualizaFaixas read and write.
            DataGridView dtg = new DataGridView { AllowUserToAddRows = false };
            foreach (string coluna in new[] { "txtCodigo", "operador1", "valor1", "operador2", "valor2" }) dtg.Columns.Add(coluna, coluna);
            // The Total row is added to check that carregarFaixas leaves it out.
            dtg.Rows.Add(" Total", ">=", "0", "<=", "30");
            dtg.Rows.Add("001", ">=", "0", "<", "10");
            dtg.Rows.Add("002", ">=", "10", "<", "20");
            dtg.Rows.Add("003", ">=", "20", "<=", "30");
            // Loads the grid's bands into the shared faixasMetrica before the dialog is created,
            // since the dialog shows what is loaded there.
            clUsoGeral.faixasMetrica.carregarFaixas(dtg);
            string[] carregadas = null;
            string recusada = null;
            noDialogo(dlg =>
            {
                DataGridView faixas = controle<DataGridView>(dlg, "dtgFaixas");
                carregadas = linhas(faixas);
                // The last band must end at the maximum of 30, so 25 is refused and the reason is
                // written in that row's observation cell.
                faixas.Rows[2].Cells["valor2"].Value = "25";
                clicar(dlg, "btnSalvar");
                recusada = faixas.Rows[2].Cells["txtObservacao"].Value.ToString();
                faixas.Rows[2].Cells["valor2"].Value = "30";
                // After restoring 30, raising the upper limit of band 001 to 12 keeps the bands
                // chained and is accepted.
                faixas.Rows[0].Cells["valor2"].Value = "12";
                clicar(dlg, "btnSalvar");
            });
            // ShowDialog blocks until the queued action closes the dialog, so the action must be
            // queued before this line.
            new fmAlteraFaixas().ShowDialog();
            verificar();
            // Writes the bands back. The lower limit of band 002 follows the changed upper limit
            // of 001 and becomes 12.
            clUsoGeral.faixasMetrica.atualizaFaixas(dtg);
            Assert.Equal(new[] { "001|>=|0|<|10|", "002|>=|10|<|20|", "003|>=|20|<=|30|" }, carregadas);
            Assert.Equal(clUsoGeral.msgValorInvalido, recusada);
            // Exactly two messages are shown: the refusal, then the success.
            Assert.Equal(new[] { clUsoGeral.msgValorInvalido.Trim(), clUsoGeral.msgExito.Trim() }, mensagens.Select(m => m.Trim()));
            Assert.Equal(new[] { " Total|>=|0|<=|30", "001|>=|0|<|12", "002|>=|12|<|20", "003|>=|20|<=|30" }, linhas(dtg));
        }

        /// <summary>O arquivo do botão Excel da distribuição: cabeçalho da sessão, título, colunas e linhas da grade
        /// separadas por tabulação (inclusive a coluna oculta indTotal), linha em branco e rodapé.</summary>
        [Fact]
        public void exportarDistribuicaoParaExcel()
        {
            // Os preços da amostra em ##ElementosSelecao, como fmResumoPesquisa os deixa para a distribuição
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("delete from ##ElementosSelecao"));
            // Each product's price goes in as one selected element with one record.
            Assert.True(clUsoGeral.bdInterfaceExecuteNonQuery("insert into ##ElementosSelecao (codElemento, valor, qtdRegistros, codAtributo, indRegistroSelecionado) select codProduto, valPreco, 1, 1, 1 from amostra.produto"));
            // The observation becomes the "DISTRIBUIÇÃO - Preços" title line in the file.
            clUsoGeral.contexto.Observacao = "Preços";
            fmResumoDistribuicao fm = abrir<fmResumoDistribuicao>("Seleção de Informação", "Análise do J-Cubo");
            controle<TextBox>(fm, "txtMinimo").Text = "0";
            controle<TextBox>(fm, "txtMaximo").Text = "30";
            // Two bands from 0 to 30 have width 15. Band 001 gets the 7 prices below 15, summing
            // to 49,75, and band 002 the 3 from 15 to 30, summing to 57,60.
            controle<TextBox>(fm, "txtFaixas").Text = "2";
            clicar(fm, "btnFaixas");
            clicar(fm, "btnFiltrar");
            string xls = salvarComo("distribuicao.xls");
            clicar(fm, "btnExcel");
            string[] arquivo = File.ReadAllLines(xls);
            // Expected are header lines, title, column names including the hidden indTotal, the
            // Total row and the two bands, then a blank line, the user and the server, repository
            // and station line.
            Assert.Equal(new[] {
                "Estabelecimento de teste", "TESTE - Unidade de teste", "", "Acervo - Acervo de teste", "DISTRIBUIÇÃO - Preços",
                "SEL\tFaixa\tOP\tMínimo\tOP\tMáximo\tRegistros\tElementos\tTotal\tindTotal\t",
                "0\tTotal\t>=\t0\t<=\t30\t10\t10\t107,35\t0\t",
                "0\t001\t>=\t0\t<\t15\t7\t7\t49,75\t\t",
                "0\t002\t>=\t15\t<=\t30\t3\t3\t57,60\t\t",
                "", "1 - Administrador", "MySQL/MariaDB - Repositório de teste - " + clUsoGeral.nomeEstacao }, arquivo.Take(12));
            // The last line is a timestamp, so it is matched by pattern, not by value.
            Assert.Matches(@"^Fim de Extração: \d\d/\d\d/\d{4} \d\d:\d\d:\d\d$", arquivo[12]);
            Assert.Equal(13, arquivo.Length);
            fm.Close();
        }
    }
}
