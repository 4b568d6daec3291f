/*
 * Builds a throwaway collection of four themes, links three of them through pivot attributes and
 * makes it the current collection, so the navigation forms and the theme-structure routines of
 * clUsoGeral work on it. The constructor saves the previous collection and inserts every row
 * through the shared helpers inserir, codTabela and codColuna. Dispose puts the saved collection
 * back. The helpers tema and atributo each insert an entity plus its link row and return the new
 * code. One test drives the map, structure, drawing and dictionary forms through their handlers
 * and dialogs; the other calls the structure routines directly with Clientes as the central theme.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using Xunit;
using static Fennotra.Tests.TesteConfiguracao;

namespace Fennotra.Tests
{
    /// <summary>
    /// Navegação num acervo de quatro temas da amostra: Vendas -> Clientes -> UF, ligados
    /// por atributos pivotado/pivot, e Cidades sem ligação. O acervo passa a ser o corrente durante o teste.
    /// </summary>
    public class TesteNavegacao : BaseTeste, IDisposable
    {
        /// <summary>
        /// Collection code and name current before the test, restored in Dispose because
        /// clUsoGeral.contexto outlives this test instance.
        /// </summary>
        private readonly string acervoAnterior, nomeAnterior;
        /// <summary>
        /// Repository codes, as text, of the four themes; estruturaDeTemasComHipertema converts
        /// them to short for comparison.
        /// </summary>
        private readonly string temaVendas, temaClientes, temaUF, temaCidades;

        public TesteNavegacao()
        {
            acervoAnterior = clUsoGeral.contexto.Acervo;
            nomeAnterior = clUsoGeral.contexto.AcervoNome;
            catalogarAmostra();
            // The ticks suffix keeps the collection name from repeating between runs, since these
            // rows are inserted and never deleted here.
            string sufixo = DateTime.Now.Ticks.ToString();
            string acervo = inserir("Acervo", "insert into fennotra.Acervo (txtNome) values ('Acervo J15 " + sufixo + "')");
            // Themes are built bottom-up: Clientes needs the UF pivot code and Vendas needs the
            // Clientes pivot code. Class 5 goes with each pivot attribute and 6 with each
            // attribute that carries a codPivot.
            temaUF = tema(acervo, "UF J15", "uf");
            string pivotUF = atributo(temaUF, "UF J15 pivot", "uf", "sigUF", 5, null);
            atributo(temaUF, "Nome da UF J15", "uf", "nomUF", 3, null);
            temaClientes = tema(acervo, "Clientes J15", "cliente");
            string pivotCliente = atributo(temaClientes, "Cliente J15 pivot", "cliente", "codCliente", 5, null);
            atributo(temaClientes, "UF do cliente J15", "cliente", "sigUF", 6, pivotUF);
            temaVendas = tema(acervo, "Vendas J15", "venda");
            atributo(temaVendas, "Cliente da venda J15", "venda", "codCliente", 6, pivotCliente);
            atributo(temaVendas, "Valor J15", "venda", "valTotal", 4, null);
            // Cidades reads the same cliente table but none of its attributes points to a pivot,
            // so it stays unlinked and forms a route of its own.
            temaCidades = tema(acervo, "Cidades J15", "cliente");
            atributo(temaCidades, "Cidade J15", "cliente", "txtCidade", 3, null);
            // From here on, the forms and clUsoGeral routines read the new collection.
            clUsoGeral.contexto.Acervo = acervo;
            clUsoGeral.contexto.AcervoNome = "Acervo J15 " + sufixo;
        }

        public void Dispose()
        {
            clUsoGeral.contexto.Acervo = acervoAnterior;
            clUsoGeral.contexto.AcervoNome = nomeAnterior;
        }

        private static string tema(string acervo, string nome, string tabela)
        {
            string cod = inserir("Tema", "insert into fennotra.Tema (txtNome, txtDescricao, codTabelaBD) values ('" + nome + "', 'Tema " + nome + "', " + codTabela(tabela) + ")");
            // Insert-select: the link row gets type 3 and the server aliased AmostraMy, and
            // nothing is inserted when no server has that alias.
            inserir("AcervoObjeto", "insert into fennotra.AcervoObjeto (codAcervo, indTipoObjeto, codTema, codServidor) select " + acervo + ", 3, " + cod + ", codServidor from fennotra.Servidor where txtAlias = 'AmostraMy'");
            return cod;
        }

        private static string atributo(string tema, string nome, string tabela, string coluna, int classe, string codPivot)
        {
            // A null codPivot is written as the SQL literal null, leaving the attribute unlinked.
            string cod = inserir("Atributo", "insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse, codPivot) values ('" + nome + "', " + codColuna(tabela, coluna) + ", " + classe + ", " + (codPivot ?? "null") + ")");
            inserir("TemaAtributo", "insert into fennotra.TemaAtributo (codTema, codAtributo) values (" + tema + ", " + cod + ")");
            return cod;
        }

        private static string[][] linhas(DataGridView dtg)
        {
            // IsNewRow drops the grid's blank editing row, and null cells become "", so callers
            // can join or index without null checks.
            return dtg.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString() ?? "").ToArray()).ToArray();
        }

        private static object campo(Form fm, string nome)
        {
            // Private field read by reflection; a wrong name makes GetField return null and
            // GetValue throw.
            return fm.GetType().GetField(nome, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fm);
        }

        [Fact]
        public void mapaEstruturaDesenhoEDicionarioDoAcervo()
        {
            // Mapa de Temas: uma linha por rota, do tema ao hipertema, e o tema solto noutra.
            fmTemaMapa fm = new fmTemaMapa();
            fm.Show();
            Application.DoEvents();
            DataGridView dtgMapa = controle<DataGridView>(fm, "dtgMapa");
            // Column 0 is skipped and blank cells are removed before joining, so the shorter
            // Cidades route compares equal despite its empty trailing cells.
            Assert.Equal(new[] { "Vendas J15 -> Clientes J15 -> UF J15 -> {top}", "Cidades J15 -> {top}" },
                linhas(dtgMapa).Select(l => string.Join(" ", l.Skip(1).Where(c => c != ""))));

            // Estrutura (Strut) em árvore.
            string[][] estrutura = null;
            // The callback is registered before the click that opens the modal dialog; closing the
            // dialog inside it lets the click return. Column 2 holds the order and column 3 the
            // theme name.
            noDialogo(dlg => { estrutura = linhas(controle<DataGridView>(dlg, "dtgEstruturaTemas")); dlg.Close(); });
            fm.btnFuncao2_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "Vendas J15", "Clientes J15", "UF J15", "Cidades J15" }, estrutura.Select(l => l[3]));
            Assert.Equal(new[] { "0", "1", "2", "0" }, estrutura.Select(l => l[2]));

            // Desenho: cada tema do acervo num nó; Vendas liga-se a Clientes e Clientes a UF. Imprimir captura a tela num PDF.
            string[] nos = null;
            string pasta = clUsoGeral.pastaArquivosTempFennotra;
            noDialogo(dlg =>
            {
                var temasGraf = ((System.Collections.IEnumerable)campo(dlg, "temasGraf")).Cast<fmEstruturaTemasGrafica.EstruturaGraficaTemas>().ToList();
                // Each node is paired with the node at its link coordinates, so UF and Cidades,
                // which point at themselves, show as roots; First throws if no node sits there.
                nos = temasGraf.Select(t => t.Tema + "<" + temasGraf.First(u => u.PosX == t.LnkX && u.PosY == t.LnkY).Tema).ToArray();
                controle<Button>(dlg, "btnImprimir").PerformClick();
                dlg.Close();
            });
            fm.btnFuncao1_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "UF J15<UF J15", "Clientes J15<UF J15", "Vendas J15<Clientes J15", "Cidades J15<Cidades J15" }, nos);
            // Exactly one PDF matching this user's pattern must exceed 1000 bytes.
            Assert.Single(Directory.GetFiles(pasta, "jusr" + clUsoGeral.codUsrLogin + "-*D.pdf"), f => new FileInfo(f).Length > 1000);

            // Dicionário do tema clicado no mapa.
            string[][] dicionario = null;
            // The private handler is invoked by reflection on cell (3, 0); the dictionary that
            // follows shows that this cell selects UF J15.
            fm.GetType().GetMethod("dtgMapa_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(fm, new object[] { dtgMapa, new DataGridViewCellEventArgs(3, 0) });
            noDialogo(dlg => { dicionario = linhas(controle<DataGridView>(dlg, "dtgDicionário")); dlg.Close(); });
            fm.btnFuncao3_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "UF J15|Nome da UF J15|Nome da UF" }, dicionario.Select(l => string.Join("|", l)));
            fm.Close();

            // Dicionário do Acervo pelo menu: todos os temas.
            fmAcervoDic dic = new fmAcervoDic();
            dic.Show();
            Application.DoEvents();
            // Attributes of class 5 or 6 are absent from the listing, so Clientes, with only those
            // two classes, has no row.
            Assert.Equal(new[] { "Cidades J15|Cidade J15", "UF J15|Nome da UF J15", "Vendas J15|Valor J15" },
                linhas(controle<DataGridView>(dic, "dtgDicionário")).Select(l => l[0] + "|" + l[1]));
            dic.Close();
        }

        [Fact]
        public void estruturaDeTemasComHipertema()
        {
            // Clientes como tema: Vendas fica abaixo (subtema) e UF acima (supertema); Cidades fica sozinho noutra rota.
            short vendas = Convert.ToInt16(temaVendas), clientes = Convert.ToInt16(temaClientes), uf = Convert.ToInt16(temaUF), cidades = Convert.ToInt16(temaCidades);
            var strut = new List<clUsoGeral.EstruturaTemas>();
            // Clientes is the central theme at order 1. Vendas sits below at 0 and UF above at 2,
            // while Cidades is placed on a separate route.
            Assert.True(clUsoGeral.criarEstruturaTemas(ref strut, clientes));
            Assert.Equal(new[] { vendas + ":0:SubTema", clientes + ":1:Tema", uf + ":2:SuperTema", cidades + ":0:SubTema" },
                strut.Select(x => x.nodoTema + ":" + x.numOrdem + ":" + x.indHiper));
            Assert.Equal(3, strut.Count(x => x.numRota == strut[0].numRota));

            Assert.True(clUsoGeral.temaAlcancavel(strut, vendas));
            Assert.True(clUsoGeral.temaAlcancavel(strut, uf));
            // Appearing in strut is not enough: Cidades, on another route, is reported
            // unreachable.
            Assert.False(clUsoGeral.temaAlcancavel(strut, cidades));

            // Projeção: do subtema até o tema e do tema até o supertema, pelas colunas pivotado = pivot.
            string tbVenda = "TB" + codTabela("venda"), tbCliente = "TB" + codTabela("cliente"), tbUF = "TB" + codTabela("uf");
            // The alias is "TB" plus the table code, and the join sets the upper table's pivot
            // column equal to the same-named pivoted column of the lower table.
            Assert.Equal(" amostra.venda " + tbVenda + " inner join amostra.cliente " + tbCliente + " on " + tbCliente + ".codCliente = " + tbVenda + ".codCliente ",
                clUsoGeral.gerarProjecaoTemas(strut, vendas));
            Assert.Equal(" amostra.cliente " + tbCliente + " inner join amostra.uf " + tbUF + " on " + tbUF + ".sigUF = " + tbCliente + ".sigUF ",
                clUsoGeral.gerarProjecaoTemas(strut, uf));
            // For the central theme itself only its own aliased table is produced, with no join.
            Assert.Equal(" amostra.cliente " + tbCliente + " ", clUsoGeral.gerarProjecaoTemas(strut, clientes));
            Assert.Equal(clUsoGeral.ServidorBD.MySql, clUsoGeral.contexto.ProdutoBDTabelaProjecao);
            Assert.Contains("database=amostra", clUsoGeral.contexto.ConexaoTabelaProjecao.ToLower());
        }
    }
}
