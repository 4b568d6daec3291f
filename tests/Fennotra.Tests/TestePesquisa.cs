using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>Seleção de Informação (JOBS §2.3 J17-J23) sobre o catálogo da amostra (dados/catalogo.sql).</summary>
    public class TestePesquisa : BaseTeste
    {
        public TestePesquisa()
        {
            carregarCatalogo();
        }

        /// <summary>Elementos de uma pesquisa do repositório, em ordem.</summary>
        private static string[] elementos(long codPesquisa)
        {
            return clUsoGeral.bdInterfaceDataReader("select codElemento from fennotra.ElementosPesquisa where codPesquisa = " + codPesquisa + " order by codElemento")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>Código da última pesquisa gravada.</summary>
        private static long ultimaPesquisa()
        {
            return Convert.ToInt64(clUsoGeral.bdInterfaceExecuteScalar("select max(codPesquisa) from fennotra.HistoricoPesquisa"));
        }

        /// <summary>Escolhe o arquivo no próximo OpenFileDialog (o diálogo do Mono: nome do arquivo e botão Abrir).</summary>
        private static void escolherArquivo(string caminho)
        {
            aoAbrirDialogo.Enqueue(dlg =>
            {
                Control[] todos = dlg.Controls.Cast<Control>().ToArray();
                todos.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = caminho;
                todos.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        private static T abrir<T>() where T : Form, new()
        {
            T fm = new T();
            fm.Show();
            Application.DoEvents();
            return fm;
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
            
            Assert.Single(mensagens);
            controle<TextBox>(fm, "txtNomePesquisa").Text = "Criada";
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnSalvar").PerformClick();
            Assert.Equal(new[] { "1", "3" }, elementos(ultimaPesquisa()));
            Assert.Equal("Criada", clUsoGeral.bdInterfaceExecuteScalar("select txtDescricao from fennotra.HistoricoPesquisa where codPesquisa = " + ultimaPesquisa()));
            fm.Close();
        }
        [Fact]
        public void importarPesquisaDeArquivo()
        {
            string arquivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j18-codigos.txt");
            System.IO.File.WriteAllLines(arquivo, new[] { "x;2", "x;999", "x;5", "x" });
            fmImportarPesquisa fm = abrir<fmImportarPesquisa>();
            controle<ComboBox>(fm, "cboTipoElemento").SelectedValue = "2";
            controle<TextBox>(fm, "txtColuna").Text = "2";
            escolherArquivo(arquivo);
            controle<Button>(fm, "btnImportar").PerformClick();
            Assert.Equal("4", controle<TextBox>(fm, "txtLidos").Text);
            Assert.Equal("2", controle<TextBox>(fm, "txtAceitos").Text);
            Assert.Equal("2", controle<TextBox>(fm, "txtRejeitados").Text);

            controle<Button>(fm, "btnExibir").PerformClick();
            Form exibe = Application.OpenForms.Cast<Form>().First(f => f.Name == "fmExibeElementos");
            Application.DoEvents();
            Assert.Equal(new[] { "Feijão 1 kg", "Água mineral 1,5 L", clDicionario.palElementoInexistente },
                         controle<DataGridView>(exibe, "dtgElementos").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nomeElemento"].Value.ToString()));
            exibe.Close();

            controle<TextBox>(fm, "txtNomePesquisa").Text = "Importada";
            respostaMensagem = DialogResult.Yes;
            controle<Button>(fm, "btnSalvar").PerformClick();
            Assert.Equal(new[] { "2", "5" }, elementos(ultimaPesquisa()));
            fm.Close();
        }
    }
}
