/*
 * Adds helper types to clUsoGeral and manages one shared default database connection for each
 * provider. TContexto tracks a path of selections, and whenever a higher level changes, its
 * setters clear every deeper level. objeto and faixasMetrica.lstFaixa hold process-wide values,
 * and ComboItem and faixasMetrica move data between WinForms controls and lists. TabelaPDF copies
 * the visible cells of a DataGridView into an iText table and picks a page size and font size from
 * the grid's pixel width. ConectaPadrao opens the static connPadrao* connection for SQL Server,
 * Oracle, MySQL or PostgreSQL on first use, creates temporary tables on it, and closes and clears
 * it on request.
 */
using Microsoft.Win32;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using iText.IO.Font;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using MySql.Data.MySqlClient;
using static FenraTec.clUsoGeral;
using Oracle.ManagedDataAccess.Client;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        #region texto contexto
        /// <summary>
        /// Holds a selection path of paired code and name values from Acervo down to Dimensao.
        /// Setting a code property clears every level below it and Observacao, but it never clears
        /// its own name, so a path must be filled from the top down. For example, setting Tema
        /// after Atributo wipes Atributo and AtributoNome. Name setters never cascade. Because this
        /// is a struct, each copy changes on its own and the cascade touches only that copy.
        /// </summary>
        public struct TContexto
        {
            private string acervo, acervoNome;
            private string elemento, elementoNome;
            private string tema, temaNome;
            private string hiperTema, hiperTemaNome;
            private string atributo, atributoNome;
            private string dimensao, dimensaoNome;
            /// <summary>
            /// No cascade clears pesquisaBase, the projection-table fields, the selection fields or
            /// the cod* fields, except that the Acervo and Elemento setters reset PesquisaBase to
            /// "0".
            /// </summary>
            private string pesquisaBase;
            private string tabelaProjecao;
            private string conexaoTabelaProjecao;
            private string servidorTabelaProjecao;
            private ServidorBD produtoBDTabelaProjecao;

            private string observacao;
            private byte ordemSelecao;
            private clUsoGeral.ControleSelecao ultimaSelecao;

            private string codigoServidor;
            private string codigoBancoDados;
            private string codigoSchema;
            private string codigoTabela;
            private string codigoColuna;

            /// <summary>
            /// Assigning the empty strings goes through the lower setters, so the clearing repeats
            /// down the chain. For example, Elemento = "" runs Elemento's own cascade, which runs
            /// Tema's, and so on. The end state is the same: every level below Acervo is empty,
            /// Observacao is empty and PesquisaBase is "0", while AcervoNome keeps its value.
            /// </summary>
            public string Acervo
            {
                get { return acervo; }
                set
                {
                    acervo = value;
                    PesquisaBase = "0";

                    Elemento = "";
                    ElementoNome = "";
                    Tema = "";
                    TemaNome = "";
                    HiperTema = "";
                    HiperTemaNome = "";
                    Atributo = "";
                    AtributoNome = "";
                    Dimensao = "";
                    DimensaoNome = "";
                    Observacao = "";
                }
            }
            public string AcervoNome
            {
                get { return acervoNome; }
                set { acervoNome = value; }
            }
            /// <summary>
            /// Clears Tema through Observacao and resets PesquisaBase to "0". Acervo and AcervoNome
            /// are left as they are.
            /// </summary>
            public string Elemento
            {
                get { return elemento; }
                set
                {
                    elemento = value;
                    PesquisaBase = "0";

                    Tema = "";
                    TemaNome = "";
                    HiperTema = "";
                    HiperTemaNome = "";
                    Atributo = "";
                    AtributoNome = "";
                    Dimensao = "";
                    DimensaoNome = "";
                    Observacao = "";
                }
            }
            public string ElementoNome
            {
                get { return elementoNome; }
                set { elementoNome = value; }
            }

            /// <summary>
            /// Unlike Acervo and Elemento, this setter leaves PesquisaBase unchanged. It clears
            /// only HiperTema, Atributo, Dimensao, their names and Observacao.
            /// </summary>
            public string Tema
            {
                get { return tema; }
                set
                {
                    tema = value;

                    HiperTema = "";
                    HiperTemaNome = "";
                    Atributo = "";
                    AtributoNome = "";
                    Dimensao = "";
                    DimensaoNome = "";
                    Observacao = "";
                }
            }
            public string TemaNome
            {
                get { return temaNome; }
                set { temaNome = value; }
            }
            /// <summary>
            /// Clears Atributo, Dimensao, their names and Observacao. Tema and PesquisaBase keep
            /// their values.
            /// </summary>
            public string HiperTema
            {
                get { return hiperTema; }
                set
                {
                    hiperTema = value;

                    Atributo = "";
                    AtributoNome = "";
                    Dimensao = "";
                    DimensaoNome = "";
                    Observacao = "";
                }
            }
            public string HiperTemaNome
            {
                get { return hiperTemaNome; }
                set { hiperTemaNome = value; }
            }

            /// <summary>
            /// Clears only Dimensao, DimensaoNome and Observacao.
            /// </summary>
            public string Atributo
            {
                get { return atributo; }
                set
                {
                    atributo = value;

                    Dimensao = "";
                    DimensaoNome = "";
                    Observacao = "";
                }
            }
            public string AtributoNome
            {
                get { return atributoNome; }
                set { atributoNome = value; }
            }
            /// <summary>
            /// Dimensao is the bottom level, so this setter clears nothing, and Observacao survives
            /// a change of Dimensao.
            /// </summary>
            public string Dimensao
            {
                get { return dimensao; }
                set { dimensao = value; }
            }
            public string DimensaoNome
            {
                get { return dimensaoNome; }
                set { dimensaoNome = value; }
            }

            public string PesquisaBase
            {
                get { return pesquisaBase; }
                set { pesquisaBase = value; }
            }
            public string TabelaProjecao
            {
                get { return tabelaProjecao; }
                set { tabelaProjecao = value; }
            }
            public string ConexaoTabelaProjecao
            {
                get { return conexaoTabelaProjecao; }
                set { conexaoTabelaProjecao = value; }
            }
            public string ServidorTabelaProjecao
            {
                get { return servidorTabelaProjecao; }
                set { servidorTabelaProjecao = value; }
            }
            public ServidorBD ProdutoBDTabelaProjecao
            {
                get { return produtoBDTabelaProjecao; }
                set { produtoBDTabelaProjecao = value; }
            }

            public string Observacao
            {
                get { return observacao; }
                set { observacao = value; }
            }

            public byte OrdemSelecao
            {
                get { return ordemSelecao; }
                set { ordemSelecao = value; }
            }
            public ControleSelecao UltimaSelecao
            {
                get { return ultimaSelecao; }
                set { ultimaSelecao = value; }
            }

            public string codServidor
            {
                get { return codigoServidor; }
                set { codigoServidor = value; }
            }
            public string codBancoDados
            {
                get { return codigoBancoDados; }
                set { codigoBancoDados = value; }
            }
            public string codSchema
            {
                get { return codigoSchema; }
                set { codigoSchema = value; }
            }
            public string codTabela
            {
                get { return codigoTabela; }
                set { codigoTabela = value; }
            }
            public string codColuna
            {
                get { return codigoColuna; }
                set { codigoColuna = value; }
            }
        }
        #endregion texto contexto

        #region variaveis objeto
        /// <summary>
        /// Process-wide static values shared by every caller. They keep their values until they are
        /// assigned again, and nothing here resets them.
        /// </summary>
        public static class objeto
        {
            public static ServidorBD produtoBD { get; set; }

            private static string _conecta = "";
            /// <summary>
            /// The fallback copies stringConexaoFennotra at the moment of assignment, so a later
            /// change to stringConexaoFennotra does not reach a conexao value that was stored
            /// earlier.
            /// </summary>
            public static string conexao
            {
                get { return _conecta; }

                set
                {
                    // Only an empty string falls back to stringConexaoFennotra. A null value is
                    // stored as null.
                    if (value == "") _conecta = clUsoGeral.stringConexaoFennotra;
                    else _conecta = value;
                }
            }

            public static bool passagem { get; set; }

            /*
                schema = schema tabela
                servidor = nome do servidor programa            
            */
            public static string servidor { get; set; }
            public static string banco { get; set; }
            public static string schema { get; set; }
            public static string tabela { get; set; }
            public static string coluna { get; set; }
        }
        #endregion variaveis objeto

        #region combobox
        public class ComboItem
        {
            public string codItem { get; set; }
            public string txtItem { get; set; }
            public ComboItem(string codigo, string nome)
            {
                codItem = codigo;
                txtItem = nome;
            }

            /// <summary>
            /// The DataSource must be a List&lt;ComboItem&gt;, because the cast fails on any other
            /// type. The search is a linear scan whose position i stands for the combo index, so
            /// the list order has to match the combo's item order. For example, with codes "A",
            /// "B", "C" and valor "B", the loop stops at i = 1 and SelectedIndex becomes 1.
            /// </summary>
            public static void posicionaSelectedIndex(ComboBox cboTabela, string valor)
            {
                List<ComboItem> item = (List<ComboItem>)cboTabela.DataSource;

                int i = -1;
                bool encontrado = false;
                if (cboTabela.Items.Count > 0)
                {
                    foreach (var j in item)
                    {
                        i++;
                        // The comparison is exact and case-sensitive, and with duplicate codes the
                        // first match wins.
                        if (j.codItem.ToString() == valor)
                        {
                            encontrado = true;
                            break;
                        }
                    }
                }
                // If the combo has no items or no code matches, msgComboIndice is shown with the
                // combo's name and the current selection stays as it was.
                if (!encontrado)
                    mensagemFennotra(msgComboIndice, " no ComboBox: " + cboTabela.Name.ToString(), "FENNOTRA");
                else
                    cboTabela.SelectedIndex = i;
            }
        }
        #endregion combobox

        #region faixas Métrica
        /// <summary>
        /// One metric range made of a code and two operator/value pairs. The static lstFaixa is a
        /// single list shared by all callers and works as a buffer between a grid and code that
        /// edits the values.
        /// </summary>
        public class faixasMetrica
        {
            public static List<faixasMetrica> lstFaixa = new List<faixasMetrica>();

            public string txtCodigo { get; set; }
            public string operador1 { get; set; }
            public string valor1 { get; set; }
            public string operador2 { get; set; }
            public string valor2 { get; set; }
            public faixasMetrica(string codigo, string op1, string val1, string op2, string val2)
            {
                txtCodigo = codigo;
                operador1 = op1;
                valor1 = val1;
                operador2 = op2;
                valor2 = val2;
            }

            /// <summary>
            /// Clears lstFaixa and rebuilds it from every grid row in row order. The grid needs
            /// columns named txtCodigo, operador1, valor1, operador2 and valor2, and each cell must
            /// hold a value because ToString is called on it.
            /// </summary>
            public static void carregarFaixas(DataGridView dtg)
            {
                lstFaixa.Clear();
                foreach (DataGridViewRow x in dtg.Rows)
                {
                    lstFaixa.Add(new faixasMetrica(x.Cells["txtCodigo"].Value.ToString(), x.Cells["operador1"].Value.ToString()
                                                 , x.Cells["valor1"].Value.ToString(), x.Cells["operador2"].Value.ToString()
                                                 , x.Cells["valor2"].Value.ToString()));
                }
            }
            /// <summary>
            /// Writes valor1 and valor2 back by position: entry i goes to row i. Call
            /// carregarFaixas first and keep the row order unchanged in between, and the grid needs
            /// at least lstFaixa.Count rows. Codes and operators in the grid are not rewritten.
            /// </summary>
            public static void atualizaFaixas(DataGridView dtg)
            {
                faixasMetrica faixa = null;
                for (int i = 0; i < lstFaixa.Count; i++)
                {
                    faixa = lstFaixa.ElementAt(i);
                    // Only the two values are copied back, so any change to txtCodigo or the
                    // operators in lstFaixa never reaches the grid.
                    dtg.Rows[i].Cells["valor1"].Value = faixa.valor1;
                    dtg.Rows[i].Cells["valor2"].Value = faixa.valor2;
                }
            }
        }
        #endregion faixas Métrica

        #region classe Estrutura Tema

        /// <summary>
        /// Plain data record. The constructor assigns each argument to its property without any
        /// checks.
        /// </summary>
        public class EstruturaTemas
        {
            public Int16 numRota { get; set; }
            public Int16 numOrdem { get; set; }
            public Int16 nodoTema { get; set; }
            public Int16 indicadorReferencia { get; set; }
            public Int32 codAtributo { get; set; }
            public IndicadorHiperTema indHiper { get; set; }

            public EstruturaTemas(Int16 rota, Int16 ordem, Int16 nodo, Int16 referencia, Int32 atributo, IndicadorHiperTema hiper)
            {
                numRota = rota;
                numOrdem = ordem;
                nodoTema = nodo;
                indicadorReferencia = referencia;
                codAtributo = atributo;
                indHiper = hiper;
            }
        }
        #endregion classe Estrutura Tema

        #region classe Tabelas referenciadas

        /// <summary>
        /// Plain data record. The constructor takes the table code first, then the route, order,
        /// theme and hypertheme indicator.
        /// </summary>
        public class TabelasRefereciadas
        {
            public Int16 codTabela { get; set; }
            public Int16 numRota { get; set; }
            public Int16 numOrdem { get; set; }
            public Int16 codTema { get; set; }
            public IndicadorHiperTema indHipertema { get; set; }

            public TabelasRefereciadas(Int16 tabela, Int16 rota, Int16 ordem, Int16 tema, IndicadorHiperTema hiper)
            {
                codTabela = tabela;
                numRota = rota;
                numOrdem = ordem;
                codTema = tema;
                indHipertema = hiper;
            }
        }

        #endregion classe Tabelas referenciadas

        #region classe Estrutura Tabelas

        /// <summary>
        /// Plain data record. It has the same shape as EstruturaTemas but without
        /// indicadorReferencia.
        /// </summary>
        public class EstruturaTabelas
        {
            public Int16 numRota { get; set; }
            public Int16 numOrdem { get; set; }
            public Int16 nodoTabela { get; set; }
            public Int32 codAtributo { get; set; }
            public IndicadorHiperTema indHiper { get; set; }

            public EstruturaTabelas(Int16 rota, Int16 ordem, Int16 nodo, Int32 atributo, IndicadorHiperTema hiper)
            {
                numRota = rota;
                numOrdem = ordem;
                nodoTabela = nodo;
                codAtributo = atributo;
                indHiper = hiper;
            }
        }

        #endregion classe Estrutura Tabelas

        #region classe Tabela PDF

        /// <summary>
        /// Pairs an iText PageSize with the ISO 216 width and height of that sheet in millimetres.
        /// All three properties are read-only after construction.
        /// </summary>
        public class tamanhosPapel
        {
            public int largura { get; }
            public int altura { get; }
            public PageSize pagina { get; }

            public tamanhosPapel(PageSize pag, int larg, int alt)
            {
                pagina = pag;
                largura = larg;
                altura = alt;
            }
        }

        /// <summary>
        /// Builds an iText Table from the visible part of a DataGridView and chooses tamanho, the
        /// page size. The font size it settles on is written to tamanhoFonte, which is a static of
        /// clUsoGeral and not a member of this class, so it is shared with every other caller.
        /// </summary>
        public class TabelaPDF
        {
            public PageSize tamanho { get; set; }
            public PdfFont fonte { get; set; }

            public Table tabPDF { get; }

            public TabelaPDF(DataGridView dtg)
            {
                List<tamanhosPapel> papel = new List<tamanhosPapel>();
                papel.Add(new tamanhosPapel(PageSize.A0, 841, 1189));
                papel.Add(new tamanhosPapel(PageSize.A1, 594, 841));
                papel.Add(new tamanhosPapel(PageSize.A2, 420, 594));
                papel.Add(new tamanhosPapel(PageSize.A3, 297, 420));
                papel.Add(new tamanhosPapel(PageSize.A4, 210, 297));
                papel.Add(new tamanhosPapel(PageSize.A5, 148, 210));
                papel.Add(new tamanhosPapel(PageSize.B0, 1000, 1414));
                papel.Add(new tamanhosPapel(PageSize.B1, 707, 1000));
                papel.Add(new tamanhosPapel(PageSize.B2, 500, 707));
                papel.Add(new tamanhosPapel(PageSize.B3, 353, 500));
                papel.Add(new tamanhosPapel(PageSize.B4, 250, 353));
                papel.Add(new tamanhosPapel(PageSize.B5, 176, 250));
                // Sorting by width gives the order A5, B5, A4, B4, A3, B3, A2, B2, A1, B1, A0, B0.
                // The page search below therefore picks the narrowest sheet that fits.
                papel = papel.OrderBy(x => x.largura).ToList();

                int[] colWidths = new int[dtg.ColumnCount];
                int total = 0;
                int colVisivel = 0;
                // total is the sum of the pixel widths of the visible columns only, and colVisivel
                // is their count, which becomes the table's column count.
                for (int i = 0; i < dtg.ColumnCount; i++)
                {
                    if (dtg.Columns[i].Visible == true)
                    {
                        colWidths.SetValue(dtg.Columns[i].Width, i);
                        total += dtg.Columns[i].Width;
                        colVisivel++;
                    }
                }
                // iText fills cells row by row, wrapping every colVisivel cells. The header loop
                // and the data loop apply the same Visible test, so each row lines up under its
                // header.
                Table tab = new Table(colVisivel);
                for (int i = 0; i < dtg.ColumnCount; i++)
                {
                    if (dtg.Columns[i].Visible == true)
                        tab.AddCell(dtg.Columns[i].HeaderText);
                }

                for (int i = 0; i < dtg.RowCount; i++)
                {
                    for (int c = 0; c < dtg.ColumnCount; c++)
                    {
                        // The else belongs to the inner if: a hidden column adds no cell, while a
                        // visible cell with a null value adds an empty string so the row keeps its
                        // width.
                        if (dtg.Columns[c].Visible == true)
                            if (dtg.Rows[i].Cells[c].Value != null)
                                tab.AddCell(dtg.Rows[i].Cells[c].Value.ToString());
                            else
                                tab.AddCell("");
                    }
                }
                //ajustar tamanho e fonte da tabela
                //fonte inicia com 13

                int x = 0;                              //qtd de caracteres
                int y = 0;                              // largura da pagina
                int yc = 0;                             // largura da tabela
                int tbImp = 0;
                float fontPDF = 0.5f;

                tamanhoFonte = 13f;
                // The width estimate divides total pixels by 8, following the comment above, and
                // multiplies by the font size 13. For example, total = 800 gives x = 100 and yc =
                // 1300.
                x = total / 8;
                tbImp = 0;
                yc = x * Convert.ToInt32(tamanhoFonte);
                // Takes the first sheet whose largura * 4 is greater than yc. With yc = 1300, A5
                // gives 592, B5 704, A4 840, B4 1000 and A3 1188, all too small, and B3 gives
                // 1412, so tamanho is B3.
                for (tbImp = 0; tbImp < papel.Count; tbImp++)
                {
                    tamanho = papel[tbImp].pagina;
                    y = papel[tbImp].largura * 4;
                    if (yc < y)
                    {
                        break;
                    }
                }
                // When no sheet fits, the loop has run to the end, so tamanho is B0 and y is 4000.
                if (tbImp == papel.Count)
                {
                    // Lowers the font in steps of 0.5 until yc < y or the size drops below 10. yc
                    // uses the x from the previous pass, and Convert.ToInt32 rounds halves to
                    // even, so 12.5 becomes 12. For example, total = 2560 gives x = 320 and yc =
                    // 4160. The first pass sets the font to 12.5 and yc = 320 * 12 = 3840 < 4000,
                    // so the loop stops at 12.5.
                    for (int j = 0; tamanhoFonte >= 10; j++)
                    {
                        tamanhoFonte = tamanhoFonte - fontPDF;
                        yc = x * Convert.ToInt32(tamanhoFonte);
                        x = total / Convert.ToInt32(tamanhoFonte);
                        if (yc < y)
                        {
                            break;
                        }
                    }
                }

                // tabPDF holds the header cells followed by every grid row. The page size and font
                // only affect tamanho and tamanhoFonte, not the table cells.
                tabPDF = tab;

            }
        }

        #endregion classe Tabela PDF

        #region classe Ordem itens painel
        /// <summary>
        /// Records a control number with its position. Note that the constructor takes Y before X.
        /// </summary>
        public class ordemCtr
        {
            public int controle { get; set; }
            public int posY { get; set; }
            public int posX { get; set; }
            public ordemCtr(int _controle, int _posY, int _posX)
            {
                controle = _controle;
                posY = _posY;
                posX = _posX;
            }
        }
        #endregion classe Ordem itens painel

        public static partial class bdInterfaceEmTransacao
        {
        }

        /// <summary>
        /// Keeps one open connection per provider in the clUsoGeral statics connPadraoSql,
        /// connPadraoOra, connPadraoMySql and connPadraoPgSql. Opening is lazy: a provider whose
        /// reference is not null is treated as open. Closing nulls the reference, so the next open
        /// creates a new connection and creates the temporary tables again.
        /// </summary>
        public static class ConectaPadrao
        {
            /// <summary>
            /// Uses the global ServidorBDFennotra to pick the provider. The given connection string is
            /// used only when no default connection for that provider is open yet. A second call
            /// returns true and reuses the existing connection, even if strConn differs.
            /// </summary>
            public static bool abrirConexao(string strConn)
            {
                try
                {
                    switch (ServidorBDFennotra)
                    {
                        case ServidorBD.SQLServer:
                            if (clUsoGeral.connPadraoSql == null)
                            {
                                SqlConnection sqlConn = new SqlConnection(strConn);
                                sqlConn.Open();
                                // The reference is stored before criarTabelasTemporárias runs. If
                                // creating the tables throws, the connection stays stored, and
                                // later calls return true without retrying the tables. If Open
                                // throws, the reference stays null, so the next call tries again.
                                connPadraoSql = sqlConn;
                                criarTabelasTemporárias(ServidorBD.SQLServer);
                            }
                            return true;
                        case ServidorBD.Oracle:
                            if (connPadraoOra == null)
                            {
                                OracleConnection oraConn = new OracleConnection(strConn);
                                oraConn.Open();
                                connPadraoOra = oraConn;
                                criarTabelasTemporárias(ServidorBD.Oracle);
                            }
                            return true;
                        case ServidorBD.MySql:
                            if (connPadraoMySql == null)
                            {
                                MySqlConnection mySqlConn = new MySqlConnection(strConn);
                                mySqlConn.Open();
                                connPadraoMySql = mySqlConn;
                                // Sets the MySQL session so that a backslash inside a string
                                // literal is an ordinary character. It runs before the temporary
                                // tables are created, so their statements already run under that
                                // mode.
                                bdInterfaceExecuteNonQuery(mySqlConn, "set session sql_mode='no_backslash_escapes'");
                                criarTabelasTemporárias(ServidorBD.MySql);
                            }
                            return true;
                        case ServidorBD.PgSql:
                            if (connPadraoPgSql == null)
                            {
                                NpgsqlConnection pgConn = new NpgsqlConnection(strConn);
                                pgConn.Open();
                                connPadraoPgSql = pgConn;
                                criarTabelasTemporárias(ServidorBD.PgSql);
                            }
                            return true;
                        default:
                            mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA");
                            return false;
                    }
                }
                catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException ||
                       ex is PostgresException)
                {
                    // Both catch blocks report ex.Message under msgErroBD and return false, so a
                    // caller only sees the boolean.
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
                catch (Exception ex)
                {
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
            }

            /// <summary>
            /// Same lazy opening as the string overload, but the provider is given by the caller
            /// and the connection string comes from that provider's bdStringConexao* static. It
            /// does not read ServidorBDFennotra.
            /// </summary>
            public static bool abrirConexao(ServidorBD produto)
            {
                try
                {
                    switch (produto)
                    {
                        case ServidorBD.SQLServer:
                            if (clUsoGeral.connPadraoSql == null)
                            {
                                SqlConnection SqlConn = new SqlConnection(bdStringConexaoSql);
                                SqlConn.Open();
                                connPadraoSql = SqlConn;
                                criarTabelasTemporárias(ServidorBD.SQLServer);
                            }
                            return true;
                        case ServidorBD.Oracle:
                            if (connPadraoOra == null)
                            {
                                OracleConnection oraConn = new OracleConnection(bdStringConexaoOra);
                                oraConn.Open();
                                connPadraoOra = oraConn;
                                criarTabelasTemporárias(ServidorBD.Oracle);
                            }
                            return true;
                        case ServidorBD.MySql:
                            if (connPadraoMySql == null)
                            {
                                MySqlConnection mySqlConn = new MySqlConnection(bdStringConexaoMySql);
                                mySqlConn.Open();
                                connPadraoMySql = mySqlConn;
                                bdInterfaceExecuteNonQuery(mySqlConn, "set session sql_mode='no_backslash_escapes'");
                                criarTabelasTemporárias(ServidorBD.MySql);
                            }
                            return true;
                        case ServidorBD.PgSql:
                            if (connPadraoPgSql == null)
                            {
                                NpgsqlConnection pgConn = new NpgsqlConnection(bdStringConexaoPgSql);
                                pgConn.Open();
                                connPadraoPgSql = pgConn;
                                criarTabelasTemporárias(ServidorBD.PgSql);
                            }
                            return true;
                        default:
                            mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA");
                            return false;
                    }
                }
                catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException ||
                       ex is PostgresException)
                {
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
                catch (Exception)
                {
                    // Unlike the other methods here, a non-database exception is swallowed without
                    // a message, and the caller only gets false.
                    return false;
                }
            }

            /// <summary>
            /// Closes the default connection for ServidorBDFennotra and clears the reference so the
            /// next abrirConexao opens a new one. That connection must be open. A null reference
            /// throws NullReferenceException, which the general catch turns into a message and
            /// false.
            /// </summary>
            public static bool fecharConexao()
            {
                try
                {
                    switch (clUsoGeral.ServidorBDFennotra)
                    {
                        case ServidorBD.SQLServer:
                            connPadraoSql.Close();
                            connPadraoSql = null;
                            return true;
                        case ServidorBD.Oracle:
                            connPadraoOra.Close();
                            connPadraoOra = null;
                            return true;
                        case ServidorBD.MySql:
                            connPadraoMySql.Close();
                            connPadraoMySql = null;
                            return true;
                        case ServidorBD.PgSql:
                            connPadraoPgSql.Close();
                            connPadraoPgSql = null;
                            return true;
                        default:
                            mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA");
                            return false;
                    }
                }
                catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException ||
                       ex is PostgresException)
                {
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
                catch (Exception ex)
                {
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
            }

            /// <summary>
            /// Same as fecharConexao() but for the given provider, and it leaves the other
            /// providers' connections untouched. If the reference is already null, the
            /// NullReferenceException is reported through msgErroBD and false is returned.
            /// </summary>
            public static bool fecharConexao(ServidorBD produto)
            {
                try
                {
                    switch (produto)
                    {
                        case ServidorBD.SQLServer:
                            // Close runs before the reference is cleared. If Close throws, the
                            // reference is kept and the next abrirConexao still treats that
                            // provider as open.
                            connPadraoSql.Close();
                            connPadraoSql = null;
                            return true;
                        case ServidorBD.Oracle:
                            connPadraoOra.Close();
                            connPadraoOra = null;
                            return true;
                        case ServidorBD.MySql:
                            connPadraoMySql.Close();
                            connPadraoMySql = null;
                            return true;
                        case ServidorBD.PgSql:
                            connPadraoPgSql.Close();
                            connPadraoPgSql = null;
                            return true;
                        default:
                            mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA");
                            return false;
                    }
                }
                catch (Exception ex) when (ex is SqlException || ex is OracleException || ex is MySqlException ||
                       ex is PostgresException)
                {
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
                catch (Exception ex)
                {
                    mensagemFennotra(msgErroBD, ex.Message, "FENNOTRA");
                    return false;
                }
            }

        }
    }
}
