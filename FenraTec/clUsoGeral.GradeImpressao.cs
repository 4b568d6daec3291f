/*
 * Builds printable PDF reports from a grid, opens bundled manuals and a slide show, and loads
 * query results into DataGridView controls for several database servers. Both print overloads
 * follow the same path: draw a temporary file name, turn the grid into a table and a page size
 * through TabelaPDF, write header lines, the table and footer lines, then hand the file to
 * fnAbrirArquivo, which every viewer path here also uses. The manual and presentation methods copy
 * a language-specific file from the program folder into the shared temporary folder before opening
 * the copy. The three fnCarregaGrid overloads differ in which connection they use and when they
 * log the SQL. Each overload sets the label's Tag to "0" first and sets it to the grid row count
 * only on success.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using MySql.Data.MySqlClient;
using Image = iText.Layout.Element.Image;
using MySqlX.XDevAPI.Relational;
using System.DirectoryServices.ActiveDirectory;
using Npgsql;
using iText.Kernel.Geom;
using iText.Kernel.Font;
using iText.Layout.Layout;

namespace FenraTec
{
    public static partial class clUsoGeral
    {
        /// <summary>
        /// Prints the grid as a PDF with a header (entity, unit, collection, function title and
        /// optional search line) and a footer (user, product, station and finish time), then opens
        /// the file. When the output file cannot be opened for writing, it shows a message and
        /// returns, and nothing is opened.
        /// </summary>
        public static void fnImprimeModelo(string funcionalidade, string labPesquisa, string pesquisa, DataGridView dtgModelo, string complemento)
        {
            //Janelas de Save File para salvar arquivo pdf e lançamento de parâmetro
            SaveFileDialog sfdPDF = new SaveFileDialog();

            //Cria nome para o pdf deste usuario
            string funcionalidadePDF = funcionalidade.Trim().Replace(':', ' ');
            string pastaTempFennotra = pastaArquivosTempFennotra;
            // This runs before the new name is drawn from the same folder. The letter "C" is what
            // separates this print's file names from the image print ("D"), the manuals ("E") and
            // the presentation ("J").
            removerArquivosTmp(pastaTempFennotra, "pdf");
            sfdPDF.FileName = nomeArquivoTemp(pastaTempFennotra, "C", "pdf");

            //Prepara fonte e texto da tabela conforme dtgModelo 
            //Levanta tamanho padrão do papel

            TabelaPDF modelo = new TabelaPDF(dtgModelo);
            // The wait message is shown after the grid has been turned into a table. That
            // conversion is the part whose cost grows with the number of rows.
            mensagemAguarde();

            //Gera o pdf
            PdfDocument fd;
            // An IOException from the writer, such as when the file is held by another program,
            // ends the print at this point. Nothing has been written yet at that stage.
            try
            {
                fd = new PdfDocument(new PdfWriter(sfdPDF.FileName));
            }
            catch (System.IO.IOException) 
            {
                mensagemFennotra(msgArquivoUso, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            
            // The page size comes from TabelaPDF. Because it is computed from the grid, a wide
            // grid can produce a wider page than the default.
            fd.SetDefaultPageSize(modelo.tamanho);

            Document layout = new Document(fd);
            // The font size is the shared tamanhoFonte value, so both print overloads use the same
            // size. The margins are 20 points on every side, in iText's 1/72-inch units.
            layout.SetFontSize(tamanhoFonte);
            layout.SetMargins(20, 20, 20, 20);

            //Carrega Cabeçalho e rodapé no pdf
            layout.Add(new Paragraph(entidadeUsuaria));
            layout.Add(new Paragraph(usrSiglaUnidade + " - " + usrNomeUnidade));
            layout.Add(new Paragraph(clDicionario.palAcervo + " - " + contexto.AcervoNome));
            layout.Add(new Paragraph(funcionalidade)); 
            // The search line is printed only when the search text has something other than
            // spaces. For example, "  " prints nothing, while "abc" prints labPesquisa followed by
            // " abc".
            if (pesquisa.Trim() != "") layout.Add(new Paragraph(labPesquisa + " " + pesquisa));
            layout.Add(new Paragraph(" "));
            // The table object built from the grid is added between two blank paragraphs, which
            // keep it apart from the header and the footer.
            layout.Add(modelo.tabPDF);
            layout.Add(new Paragraph(" "));
            // Unlike the search text, the complement is not trimmed before this check. A
            // complement made only of spaces still produces a paragraph and an extra blank line.
            if (complemento != "")
            {
                layout.Add(new Paragraph(complemento));
                layout.Add(new Paragraph(" "));
            }
            layout.Add(new Paragraph(usrLogin + " - " + usrNome));
            layout.Add(new Paragraph(nomeProdutoFennotra + " - " + txtIdentificaFennotra + " - " + nomeEstacao));
            // DateTime.Now.ToString() formats the time with the current culture. The footer stamp
            // therefore follows the machine's regional settings.
            layout.Add(new Paragraph(clDicionario.palFimImpressao + ": " + DateTime.Now.ToString()));

            // The layout is closed first so that all added elements are laid out and written. Only
            // then is the PDF closed and the finished file handed to the viewer.
            layout.Close();
            fd.Close();
            fnAbrirArquivo(sfdPDF.FileName);
        }

        /// <summary>
        /// A variant of the grid print that takes no search or complement text. It appends an image
        /// after the table, read from the memory stream, before the same footer lines.
        /// </summary>
        public static void fnImprimeModelo(string funcionalidade, DataGridView dtgModelo, System.IO.MemoryStream imagem)
        {
            //Janelas de Save File para salvar arquivo pdf e lançamento de parâmetro
            SaveFileDialog sfdPDF = new SaveFileDialog();

            //Cria nome para o pdf deste usuario
            string funcionalidadePDF = funcionalidade.Trim().Replace(':', ' ');
            string pastaTempFennotra = pastaArquivosTempFennotra;
            removerArquivosTmp(pastaTempFennotra, "pdf");
            // The letter "D" keeps this print's temporary names apart from the table-only print,
            // which uses "C".
            sfdPDF.FileName = nomeArquivoTemp(pastaTempFennotra, "D", "pdf");
            // Here the wait message comes before the grid is turned into a table, unlike the other
            // overload, which shows it after.
            mensagemAguarde();

            //Prepara fonte e texto da tabela conforme dtgModelo 
            //Levanta tamanho padrão do papel

            TabelaPDF modelo = new TabelaPDF(dtgModelo);

            //Gera o pdf
            PdfDocument fd;
            try
            {
                fd = new PdfDocument(new PdfWriter(sfdPDF.FileName));
            }
            catch (System.IO.IOException)
            {
                mensagemFennotra(msgArquivoUso, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            fd.SetDefaultPageSize(modelo.tamanho);

            Document layout = new Document(fd);
            layout.SetFontSize(tamanhoFonte);
            layout.SetMargins(20, 20, 20, 20);

            //Carrega Cabeçalho rodapé no pdf
            layout.Add(new Paragraph(entidadeUsuaria));
            layout.Add(new Paragraph(usrSiglaUnidade + " - " + usrNomeUnidade));
            layout.Add(new Paragraph(clDicionario.palAcervo + " - " + contexto.AcervoNome));
            layout.Add(new Paragraph(funcionalidade));
            layout.Add(new Paragraph(" "));
            layout.Add(modelo.tabPDF);
            layout.Add(new Paragraph(" "));

            // Carrega imagem para PDF
            iText.IO.Image.ImageData imgDoc = iText.IO.Image.ImageDataFactory.Create(imagem.ToArray());
            // The image bytes come from ToArray, which copies the whole buffer no matter where the
            // stream's Position stands. ImageDataFactory detects the format from those bytes, so
            // an unsupported or empty stream fails here, after the PDF file has been created.
            Image imgInserida = new Image(imgDoc);
            // The image gets the same 20-point margins as the page. This adds space around it on
            // top of the blank paragraphs before and after.
            imgInserida.SetMargins(20, 20, 20, 20);
            layout.Add(imgInserida);

            layout.Add(new Paragraph(" "));
            layout.Add(new Paragraph(usrLogin + " - " + usrNome));
            layout.Add(new Paragraph(nomeProdutoFennotra + " - " + txtIdentificaFennotra + " - " + nomeEstacao));
            layout.Add(new Paragraph(clDicionario.palFimImpressao + ": " + DateTime.Now.ToString()));

            layout.Close();
            fd.Close();
            fnAbrirArquivo(sfdPDF.FileName);
        }

        /// <summary>
        /// Abre o arquivo com o programa associado. No Mono (Linux) a associação é a do xdg-open;
        /// sem ele, o arquivo fica gravado e nada se abre.
        /// </summary>
        public static void fnAbrirArquivo(string arquivo)
        {
            // Every platform other than PlatformID.Unix goes straight to Process.Start with the
            // file path. Any exception there is not caught and reaches the caller.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                // Passing the file path itself relies on the shell association to choose the
                // program that opens it.
                System.Diagnostics.Process.Start(arquivo);
                return;
            }
            try
            {
                // The path is wrapped in quotes so that a temporary folder or file name containing
                // spaces reaches xdg-open as one argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + arquivo + "\"");
            }
            catch (System.ComponentModel.Win32Exception) { }
        }

        /// <summary>
        /// Copies the user manual that matches codIdioma from the program folder into the temporary
        /// folder under a fresh name, then opens the copy. A failed copy shows msgArquivoInvalido
        /// with the source name and opens nothing.
        /// </summary>
        public static void fnExibeManualUsuario()
        {
            //Cria nome pdf
            string userMan = System.AppDomain.CurrentDomain.BaseDirectory;
            string pastaTempFennotra = pastaArquivosTempFennotra;
            string manPT = "";

            // Nomes arquivos de manual do sistema
            removerArquivosTmp(pastaTempFennotra, "pdf");
            // The letter "E" is shared with the configuration and installation manuals, so all
            // three draw names from the same series.
            string manDisponivel = nomeArquivoTemp(pastaTempFennotra, "E", "pdf");
            // Code "1" selects the Portuguese file, and both "2" and "3" select the English one.
            // Any other code leaves the name empty, so the copy source is the program folder
            // itself.
            switch (codIdioma)
            {
                case ("1"):
                    manPT = "Fennotra userman-PT.pdf";
                    break;
                case ("2"):
                    manPT = "Fennotra userman-EN.pdf";
                    break;
                case ("3"):
                    manPT = "Fennotra userman-EN.pdf";
                    break;
            }
            // mensagem de aguarde
            mensagemAguarde();

            //Copia arquivos-fontes para pasta temporária
            try
            {
                // File.Copy without the overwrite flag throws when the target exists. Any
                // exception from the copy, whatever its cause, leads to the message and the return
                // below.
                System.IO.File.Copy(System.IO.Path.Combine(userMan, manPT), manDisponivel);
            }
            catch (Exception)
            {
                mensagemFennotra(msgArquivoInvalido, manPT, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Exibe Manual Usuario
            fnAbrirArquivo(manDisponivel);
        }

        /// <summary>
        /// Same flow as the user manual, but for a .ppsx slide show. The file handed to
        /// fnAbrirArquivo is opened with whatever program the system associates with that
        /// extension.
        /// </summary>
        public static void fnExibeApresentaçãoFennotra()
        {
            //Cria nome ppsx
            string userMan = System.AppDomain.CurrentDomain.BaseDirectory;
            string pastaTempFennotra = pastaArquivosTempFennotra;
            string ppsxPT = "";

            // Nomes arquivos de apresentação do sistema
            removerArquivosTmp(pastaTempFennotra, "ppsx");
            // The ".ppsx" extension and the letter "J" keep the presentation's temporary names
            // apart from the PDF manuals.
            string ppsxDisponivel = nomeArquivoTemp(pastaTempFennotra, "J", "ppsx");
            switch (codIdioma)
            {
                case ("1"):
                    ppsxPT = "Fennotra apresenta-PT.ppsx";
                    break;
                case ("2"):
                    ppsxPT = "Fennotra apresenta-EN.ppsx";
                    break;
                case ("3"):
                    ppsxPT = "Fennotra apresenta-EN.ppsx";
                    break;
            }
            // mensagem de aguarde
            mensagemAguarde();

            //Copia arquivos-fontes para pasta temporária
            try
            {
                System.IO.File.Copy(System.IO.Path.Combine(userMan, ppsxPT), ppsxDisponivel);
            }
            catch (Exception)
            {
                mensagemFennotra(msgArquivoInvalido, ppsxPT, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Exibe Apresentação
            fnAbrirArquivo(ppsxDisponivel);
        }

        /// <summary>
        /// Same flow as fnExibeManualUsuario, with the configuration manual files. It uses the same
        /// "E" letter and pdf extension in the temporary folder.
        /// </summary>
        public static void fnExibeManualConfiguracao()
        {
            //Cria nome pdf
            string userMan = System.AppDomain.CurrentDomain.BaseDirectory;
            string pastaTempFennotra = pastaArquivosTempFennotra;
            string manPT = "";

            // Nomes arquivos de manual do sistema
            removerArquivosTmp(pastaTempFennotra, "pdf");
            string manDisponivel = nomeArquivoTemp(pastaTempFennotra, "E", "pdf");
            switch (codIdioma)
            {
                case ("1"):
                    manPT = "Fennotra cnfgman-PT.pdf";
                    break;
                case ("2"):
                    manPT = "Fennotra cnfgman-EN.pdf";
                    break;
                case ("3"):
                    manPT = "Fennotra cnfgman-EN.pdf";
                    break;
            }
            // mensagem de aguarde
            mensagemAguarde();

            //Copia arquivos-fontes para pasta temporária
            try
            {
                System.IO.File.Copy(System.IO.Path.Combine(userMan, manPT), manDisponivel);
            }
            catch (Exception)
            {
                mensagemFennotra(msgArquivoInvalido, manPT, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Exibe Manual Configuração
            fnAbrirArquivo(manDisponivel);
        }

        /// <summary>
        /// Same flow as fnExibeManualUsuario, with the installation manual files. The language
        /// mapping is the same: "1" is Portuguese, and "2" and "3" are English.
        /// </summary>
        public static void fnExibeManualInstalacao()
        {
            //Cria nome pdf
            string userMan = System.AppDomain.CurrentDomain.BaseDirectory;
            string pastaTempFennotra = pastaArquivosTempFennotra;
            string manPT = "";

            // Nomes arquivos de manual do sistema
            removerArquivosTmp(pastaTempFennotra, "pdf");
            string manDisponivel = nomeArquivoTemp(pastaTempFennotra, "E", "pdf");
            switch (codIdioma)
            {
                case ("1"):
                    manPT = "Fennotra instman-PT.pdf";
                    break;
                case ("2"):
                    manPT = "Fennotra instman-EN.pdf";
                    break;
                case ("3"):
                    manPT = "Fennotra instman-EN.pdf";
                    break;
            }
            // mensagem de aguarde
            mensagemAguarde();

            //Copia arquivos-fontes para pasta temporária
            try
            {
                System.IO.File.Copy(System.IO.Path.Combine(userMan, manPT), manDisponivel);
            }
            catch (Exception)
            {
                mensagemFennotra(msgArquivoInvalido, manPT, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Exibe Manual Instalação
            fnAbrirArquivo(manDisponivel);
        }


        /// <summary>
        /// Returns the text of the named column in the first selected row. When there is no current
        /// row, no rows or no selection, it returns "".
        /// </summary>
        public static string fnDtgObservacao(DataGridView dtg, string observacao)
        {
            if (dtg.CurrentRow == null) return "";
            if (dtg.Rows.Count < 1) return "";
            if (dtg.SelectedRows.Count == 0) return "";

            // The row used is the first entry of SelectedRows, not CurrentRow. The two can differ
            // when the user has selected a row other than the one holding the current cell.
            int ind = dtg.SelectedRows[0].Index;
            if (ind < 0) ind = 0;
            // The column is found by its name, so observacao must match a column Name in the grid.
            return dtg.Rows[ind].Cells[dtg.Columns[observacao].Index].Value.ToString();
        }

        /// Descrição: Seleciona de novo, depois de recarregar a grade, a linha cuja coluna tem o valor dado (a chave
        /// do registro, já que a ordem e o filtro da grade podem mudar); sem essa linha nada é selecionado.
        public static void fnSelecionarLinha(DataGridView dtg, string coluna, object valor, int celula)
        {
            // Both sides are compared as strings. For example, valor 42 (an int) matches a cell
            // holding "42", and a null valor matches an empty or null cell, since
            // Convert.ToString(null) gives "". The search stops at the first match.
            foreach (DataGridViewRow linha in dtg.Rows)
                if (Convert.ToString(linha.Cells[coluna].Value) == Convert.ToString(valor))
                {
                    linha.Selected = true;
                    // celula is a column index, so it must be within the row's cell count.
                    dtg.CurrentCell = linha.Cells[celula];
                    return;
                }
        }

        // ---------------------
        //  Data base and DataRow
        //  -------------------
        public static DataRow fnDataRow(DataTable tb, int nrow)
        {
            // An nrow outside 0..Rows.Count-1 makes the DataRowCollection indexer throw
            // IndexOutOfRangeException. This method does not catch it.
            DataRow result = tb.Rows[nrow];
            return result;
        }
        
        // ----------------------------------
        // Atualizar dataGridView
        // ----------------------------------
        public static bool fnCarregaGrid(System.Windows.Forms.DataGridView dtg, string pqry, Label pesquisa, object[] valores = null)
        {
            // Temporary table names are adapted for the server in ServidorBDFennotra before
            // anything runs. The adapted text is what gets logged and executed.
            string qry2 = bdTempNames(pqry);
            // The Tag is reset before the try, so any failure path below leaves "0" for callers
            // that read the count from the label.
            pesquisa.Tag = "0";

            try
            {
                // The command is logged before it runs, so failed queries are recorded too.
                fnRegistraComandoSql(ServidorBDFennotra, stringConexaoFennotra, qry2);

                switch (ServidorBDFennotra)
                {
                    case ServidorBD.SQLServer:

                        // Each case first makes sure the shared connection for that server is open
                        // with stringConexaoFennotra, then runs the query on it.
                        ConectaPadrao.abrirConexao(stringConexaoFennotra);
                        SqlCommand cmd = new SqlCommand(qry2, connPadraoSql);
                        // The optional valores array is bound to the command by fnParametrosSql.
                        // The call is made even when valores is null, the default.
                        fnParametrosSql(cmd, valores);
                        DataTable dt = new DataTable();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);

                        da.Fill(dt);
                        if (dt == null)
                        {
                            return false;
                        }
                        dtg.DataSource = dt;
                        // Rows.Count counts the grid's rows, not the table's. When the grid allows
                        // adding rows, the placeholder new row is included in this count.
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;

                    case ServidorBD.Oracle:

                        ConectaPadrao.abrirConexao(stringConexaoFennotra);
                        OracleCommand cmdOra = new OracleCommand(qry2, connPadraoOra);
                        fnParametrosSql(cmdOra, valores);
                        OracleDataAdapter daOra = new OracleDataAdapter(cmdOra);
                        DataTable dtOra = new DataTable();

                        daOra.Fill(dtOra);

                        if (dtOra == null)
                        {
                            return false;
                        }
                        dtg.DataSource = dtOra;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;

                    case ServidorBD.MySql:
                        ConectaPadrao.abrirConexao(stringConexaoFennotra);
                        MySqlCommand cmdMySql = new MySqlCommand(qry2, connPadraoMySql);
                        fnParametrosSql(cmdMySql, valores);
                        MySqlDataAdapter daMySql = new MySqlDataAdapter(cmdMySql);
                        DataTable dtMySql = new DataTable();

                        daMySql.Fill(dtMySql);

                        if (dtMySql == null)
                        {
                            return false;
                        }
                        dtg.DataSource = dtMySql;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;

                    case ServidorBD.PgSql:
                        ConectaPadrao.abrirConexao(stringConexaoFennotra);
                        Npgsql.NpgsqlCommand cmdPgSql = new Npgsql.NpgsqlCommand(qry2, connPadraoPgSql);
                        fnParametrosSql(cmdPgSql, valores);
                        Npgsql.NpgsqlDataAdapter daPgSql = new Npgsql.NpgsqlDataAdapter(cmdPgSql);
                        DataTable dtPgSql = new DataTable();

                        daPgSql.Fill(dtPgSql);

                        if (dtPgSql == null)
                        {
                            return false;
                        }
                        dtg.DataSource = dtPgSql;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;

                    // Any other server setting shows msgProdutoBancoDadosInvalido, returns false,
                    // and leaves the Tag at "0".
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException || err is MySqlException|| err is PostgresException)
            {
                // Provider errors and every other exception end the same way: the message shows
                // msgErroBD with the error text, and the grid keeps its previous data source.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        
        /// <summary>
        /// Runs an unparameterised query on the shared connection for the given product instead of
        /// the configured one. The comments in the cases tie this to access to temporary tables. No
        /// connection is opened here.
        /// </summary>
        public static bool fnCarregaGrid(System.Windows.Forms.DataGridView dtg, string pqry, Label pesquisa,
                                        ServidorBD produto)

        {
            // Temporary table names are adapted for the given product, not for ServidorBDFennotra as
            // in the overload without a product.
            string qry2 = bdTempNames(produto, pqry);
            pesquisa.Tag = "0";

            try
            {
                switch (produto)
                {
                    // conexão de acesso às tabelas temporárias
                    case ServidorBD.SQLServer:
                        // The existing shared connection object is used as it is. A DataAdapter
                        // opens a closed connection for the Fill and closes it again, but it
                        // leaves an already open connection open.
                        SqlConnection conn = connPadraoSql;
                        SqlCommand cmd = new SqlCommand(qry2, conn);
                        DataTable info = new DataTable();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(info);

                        if (info == null)
                        {
                            return false;
                        }

                        dtg.DataSource = info;
                        pesquisa.Tag = dtg.Rows.Count.ToString();
                        // In this overload, logging happens only after a successful load. It
                        // records the shared connection's own connection string.
                        fnRegistraComandoSql(produto, connPadraoSql.ConnectionString, qry2);

                        return true;

                    // conexão de acesso às tabelas temporárias
                    case ServidorBD.Oracle:
                        OracleConnection connOra = connPadraoOra;
                        OracleCommand commOra = new OracleCommand(qry2, connOra);
                        OracleDataAdapter daOra = new OracleDataAdapter(commOra);
                        DataTable infoOra = new DataTable();

                        daOra.Fill(infoOra);

                        if(infoOra == null)
                        {
                            return false;
                        }

                        dtg.DataSource = infoOra;
                        pesquisa.Tag = dtg.Rows.Count.ToString();
                        fnRegistraComandoSql(produto, connPadraoOra.ConnectionString, qry2);

                        return true;

                    case ServidorBD.MySql:
                        MySqlConnection connMySql = connPadraoMySql;
                        MySqlCommand commMySql = new MySqlCommand(qry2, connMySql);
                        MySqlDataAdapter daMySql = new MySqlDataAdapter(commMySql);
                        DataTable infoMySql = new DataTable();

                        daMySql.Fill(infoMySql);

                        if (infoMySql == null)
                        {
                            return false;
                        }

                        dtg.DataSource = infoMySql;
                        pesquisa.Tag = dtg.Rows.Count.ToString();
                        fnRegistraComandoSql(produto, connPadraoMySql.ConnectionString, qry2);

                        return true;

                    case ServidorBD.PgSql:
                        NpgsqlConnection NpgsqlCon = connPadraoPgSql;
                        NpgsqlCommand comm = new NpgsqlCommand(qry2, NpgsqlCon);
                        NpgsqlDataAdapter daPgSql = new NpgsqlDataAdapter(comm);
                        DataTable infoPgSql = new DataTable();

                        daPgSql.Fill(infoPgSql);

                        if (infoPgSql == null)
                        {
                            return false;
                        }

                        dtg.DataSource = infoPgSql;
                        pesquisa.Tag = dtg.Rows.Count.ToString();
                        fnRegistraComandoSql(produto, connPadraoPgSql.ConnectionString, qry2);

                        return true;

                    // A product without a case is reported, and false is returned without touching
                    // the grid.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException || err is MySqlException|| err is PostgresException)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Opens a fresh connection from the given connection string for each call. It fills a
        /// selection summary on that connection first, then runs the query and closes the
        /// connection before binding the result.
        /// </summary>
        public static bool fnCarregaGrid(System.Windows.Forms.DataGridView dtg, string pqry, Label pesquisa,
                                            string conexao, ServidorBD produto)
        {
            string qry2 = bdTempNames(produto, pqry);
            pesquisa.Tag = "0";

            // The command is logged outside the try block. An exception thrown while logging
            // reaches the caller instead of the message boxes below.
            fnRegistraComandoSql(produto, conexao, qry2);

            try
            {
                // The local summary data is read once, before any server connection is made. Every
                // case then copies it into its own connection.
                DataTable selecaoLocal = fnObterResumoSelecaoLocal(produto, conexao);

                switch (produto)
                {
                    case ServidorBD.SQLServer:
                        // The using block disposes the connection on every exit, including the
                        // early false returns when creating the summary fails.
                        using (SqlConnection conn = new SqlConnection(conexao))
                        {
                        conn.Open();
                        // The summary table must exist on this same connection before it is filled
                        // and before qry2 runs, because qry2 is expected to read it; a false
                        // result ends the load with the grid unchanged.
                        if(!bdInterfaceExecuteNonQuery(conn, bdTempNames(ServidorBD.SQLServer, qryCriarResumoSelecao))) return false;
                        if(!bdInterfaceExecuteNonQuery(conn, fnCriaResumoSelecaoTmp(ServidorBD.SQLServer, selecaoLocal))) return false;
                        SqlCommand cmd = new SqlCommand(qry2, conn);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        // The connection is closed before the grid is bound. The filled DataTable
                        // does not need it, so binding works on an offline copy.
                        conn.Close();

                        if (dt == null)
                        {
                            return false;
                        }

                        dtg.DataSource = dt;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;
                        }

                    case ServidorBD.Oracle:
                        using (OracleConnection conn2 = new OracleConnection(conexao))
                        {
                        conn2.Open();
                        // Oracle uses a single helper that takes the open connection and the
                        // summary table and reports success as a bool. A false result ends the
                        // load with the grid unchanged.
                        if(!fnCriaResumoSelecaoTmp(conn2, selecaoLocal)) return false;
                        OracleCommand cmd2 = new OracleCommand(qry2, conn2);
                        OracleDataAdapter da2 = new OracleDataAdapter(cmd2);
                        DataTable dt2 = new DataTable();
                        da2.Fill(dt2);
                        conn2.Close();

                        if (dt2 == null)
                        {
                            return false;
                        }

                        dtg.DataSource = dt2;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;
                        }

                    case ServidorBD.MySql:
                        // For MySQL the connection string is rewritten by fnConexaoIP before
                        // connecting. The rewritten value replaces conexao only for the rest of
                        // this call.
                        conexao = fnConexaoIP(produto, conexao);
                        using (MySqlConnection conn3 = new MySqlConnection(conexao))
                        {
                        conn3.Open();
                        // On MySQL the summary is created by its own helper on the same
                        // connection. A false result leaves the grid and the "0" Tag as they were.
                        if (!bdCriaResumoSelecaoMy(conn3, selecaoLocal)) return false;
                        MySqlCommand cmd3 = new MySqlCommand(qry2, conn3);
                        MySqlDataAdapter da3 = new MySqlDataAdapter(cmd3);
                        DataTable dt3 = new DataTable();
                        da3.Fill(dt3);
                        conn3.Close();

                        if (dt3 == null)
                        {
                            return false;
                        }

                        dtg.DataSource = dt3;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;
                        }

                    case ServidorBD.PgSql:
                        using (NpgsqlConnection conn4 = new NpgsqlConnection(conexao))
                        {
                        conn4.Open();
                        // PostgreSQL uses its own create statement, qryCriarResumoSelecaoPgSql,
                        // adapted for PgSql names. The summary rows are then inserted on this same
                        // connection before qry2 runs.
                        if(!bdInterfaceExecuteNonQuery(conn4, bdTempNames(ServidorBD.PgSql,qryCriarResumoSelecaoPgSql))) return false;
                        if(!bdInterfaceExecuteNonQuery(conn4, fnCriaResumoSelecaoTmp(ServidorBD.PgSql, selecaoLocal))) return false;
                        NpgsqlCommand cmd4 = new NpgsqlCommand(qry2, conn4);
                        NpgsqlDataAdapter da4 = new NpgsqlDataAdapter(cmd4);
                        DataTable dt4 = new DataTable();
                        da4.Fill(dt4);
                        conn4.Close();

                        if (dt4 == null)
                        {
                            return false;
                        }

                        dtg.DataSource = dt4;
                        pesquisa.Tag = dtg.Rows.Count.ToString();

                        return true;
                        }

                    // An unknown product is reported after the command has already been logged
                    // above.
                    default:
                        mensagemFennotra(msgProdutoBancoDadosInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch (Exception err) when (err is SqlException || err is OracleException || err is MySqlException|| err is PostgresException)
            {
                // Both handlers show msgErroBD with the error text and return false. The
                // connection opened in the failing case is disposed by its using block.
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception err)
            {
                mensagemFennotra(msgErroBD, err.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
    }
}
