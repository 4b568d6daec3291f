/*
 * Shows the theme map of the current collection (clUsoGeral.contexto.Acervo) as a read-only grid.
 * On load, the route entries that clUsoGeral.criarEstruturaTemas puts into hiper are laid out one
 * route per row, with each theme in the column after its level; themes of the collection that no
 * route placed are then added as one-theme rows. Theme names come from the database through
 * obterTema, which also fills lisTemas, the cache that clicks, the dictionary button and the
 * graphic view use to map cell text back to a theme. colAtual and rowAtual remember the last
 * clicked cell for btnFuncao3_Click, and btnFuncao1_Click expects the load step to have put each
 * row's end in the next-to-last column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using FenraTec;

namespace Fennotra
{
    public partial class fmTemaMapa : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Code, name and description of one theme as read from the database; cell text is matched
        /// against nome to get back to the code and description.
        /// </summary>
        public class temas
        {
            public string codigo { get; set; }
            public string nome { get; set; }
            public string descricao { get; set; }

            public temas(string p_codigo, string p_nome, string p_descricao)
            {
                codigo = p_codigo;
                nome = p_nome;
                descricao = p_descricao;
            }
        }

        /// <summary>
        /// Active themes tied to attribute {0} within collection {1}; the theme, its collection
        /// object and the theme-attribute link must all have indSituacao 1.
        /// </summary>
        string qryTema = "select  TE.codTema,TE.txtNome,TE.txtDescricao " +
                         "from fennotra.acervoobjeto AO " +
                         "inner join fennotra.temaatributo TA on AO.codTema = TA.codTema " +
                         "inner join fennotra.Tema TE on TE.codTema = AO.codTema " +
                         "where ta.codatributo = {0} and ao.codacervo = {1} and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1";

        /// <summary>
        /// Name and description of one theme by its code; obterTema joins the names of any extra
        /// rows with commas.
        /// </summary>
        string qryDadosTema = "select  TE.codTema,TE.txtNome,TE.txtDescricao " +
                              "from fennotra.Tema TE " +
                              "where TE.codTema = {0} ";

        /// <summary>
        /// Active themes held by collection {0} as objects with indTipoObjeto 3; used after the
        /// route layout to add themes that no route reached.
        /// </summary>
        string qryTemasAcervo = "select  TE.codTabelaBD, TE.codTema, TE.txtNome, TE.txtDescricao " +
                                "from fennotra.acervoObjeto AO " +
                                "inner join fennotra.Tema TE on TE.codTema = AO.codTema " +
                                "where AO.codacervo = {0} and AO.indTipoObjeto = 3 and TE.indSituacao = 1 and AO.indSituacao = 1";

        /// <summary>
        /// Route numbers are zero-padded to four digits, e.g. route 7 becomes "0007", so the string
        /// sort on column 0 in btnFuncao1_Click follows numeric order up to 9999.
        /// </summary>
        string fmRota = "{0:0000}";
        /// <summary>
        /// Header of a theme column; criarColuna passes the new column's index, so the first added
        /// column is the theme word followed by ":01".
        /// </summary>
        string fmCol = clDicionario.palTema + ":{0:00}";
        /// <summary>
        /// Appended after every theme name in a cell; click handlers cut the text at this marker to
        /// get the bare name, and btnFuncao1_Click drops its last two characters and trims.
        /// </summary>
        string liga = " ->";

        /// <summary>
        /// Route entries filled by clUsoGeral.criarEstruturaTemas on load and later passed to
        /// clUsoGeral.obterTemaAncestral.
        /// </summary>
        List<clUsoGeral.EstruturaTemas> hiper = new List<clUsoGeral.EstruturaTemas>();
        /// <summary>
        /// Last clicked cell; both stay -1 until a data cell is clicked.
        /// </summary>
        int colAtual = -1;
        int rowAtual = -1;

        /// <summary>
        /// Themes placed in the grid, added by obterTema, obterTemas and the collection pass; the
        /// same theme can be added more than once, and lookups take the first match.
        /// </summary>
        List<temas> lisTemas = new List<temas>();

        public fmTemaMapa()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);

            // The collection selector plays no part in this form, so it is cleared, disabled and
            // later hidden.
            cboPesquisa.Items.Clear();
            cboPesquisa.Enabled = false;

            labCombo.Text = clDicionario.palAcervo;

            // Button 1 opens the graphic view, button 2 the structure form and button 3 the
            // dictionary of the clicked theme.
            btnFuncao1.Visible = true;
            btnFuncao1.Text = clDicionario.palModeloFennotra;

            btnFuncao2.Visible = true;
            btnFuncao2.Text = "Strut";

            btnAlterar.Visible = false;

            btnFuncao3.Text = clDicionario.palDicionario;
            btnFuncao3.Visible = true;

            btnExcluir.Visible = false;
            btnIncluir.Visible = false;
            btnImprimir.Visible = true;
            btnConsultar.Visible = false;

            labCombo.Visible = false;
            labCombo.Text = "";
            cboPesquisa.Visible = false;

            // With collection "0" the grid stays empty and the buttons keep the settings above.
            if (clUsoGeral.contexto.Acervo == "0")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgAcervoIndefinido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // When building the route entries fails, the grid is left empty.
            if (!clUsoGeral.criarEstruturaTemas( ref hiper))
                return;

            /* Janela Grade de Dados */
            dtgMapa.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dtgMapa.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dtgMapa.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dtgMapa.Columns[0].HeaderCell.Value = "   " + dtgMapa.Columns[0].HeaderCell.Value?.ToString();

            // numCol follows the grid's column count and is refreshed by each criarColuna call, so
            // a cell index k can be written only once numCol is greater than k.
            int numCol = dtgMapa.Columns.Count;
            string stemaPai = "";
            string stemaFilho = "";
            // indLinhaIgual holds the route just ended by a pointer to another route, so that
            // route's later entries are skipped.
            int indLinhaIgual = -1;
            int indLinhaIgualPos = -1;
            int indProx = -1;

            const int tRotaPos = 0; // Rota
            const int tTemaPos = 1; // Tema

            for (int linha = 0; linha < hiper.Count; linha++)
            {
                clUsoGeral.EstruturaTemas est1 = hiper.ElementAt(linha);

                // A route already ended by a pointer to another route adds nothing more.
                if (est1.numRota == indLinhaIgual)
                    continue;

                // aquele nível que nao tem uma referencia proximo
                if (est1.numOrdem == 0)
                {

                    // Looks for the same theme node, with indicadorReferencia 0, in a different
                    // route.
                    indLinhaIgualPos = hiper.FindIndex(x => (x.nodoTema == est1.nodoTema) && (x.indicadorReferencia == 0) && (x.numRota != est1.numRota));
                    if (indLinhaIgualPos >= 0)
                    {
                        /* verifica se ha algum nivel igual na frente, se tiver nao faz nada */
                        if (linha < hiper.Count - 1)
                        {
                            clUsoGeral.EstruturaTemas est2 = hiper.ElementAt(linha + 1);
                            indProx = hiper.FindIndex(x => x.nodoTema == est2.nodoTema && (x.indicadorReferencia == 0) && (x.numRota != est2.numRota));
                        }

                        // When this entry and the next one both also appear in one other route,
                        // the pair is skipped: linha++ plus the loop's own increment moves two
                        // entries on and no row is created.
                        if (indProx >= 0)
                            if (hiper[indLinhaIgualPos].numRota == hiper[indProx].numRota)
                            {
                                linha++;
                                continue; // este cara chama o continue do for principal.
                            }
                    }

                    //cria uma linha com a rota e o tema filho
                    dtgMapa.Rows.Add();
                    // A level-0 entry opens a new row with its route in column 0; the theme itself
                    // is written by the common code after the if.
                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[tRotaPos].Value = String.Format(fmRota, est1.numRota);
                    stemaFilho = obterTema(est1.nodoTema) + liga;
                    stemaPai = "";
                }
                else
                {
                    /* verifica se já tem tema, se sim adiciona o que tem no mesmo nivel */
                    if (linha < hiper.Count)
                    {
                        // est2 starts as the current entry itself, so the comparison below holds
                        // and the search for the same node in another route runs on each pass.
                        clUsoGeral.EstruturaTemas est2 = hiper.ElementAt(linha);
                        /*Caso o proximo seja um nivel menor que o numOrdem 
                         * E o numRota do proximo nao seja igual.
                         * Caso morro:
                         * 1 - Tem1
                         * 1 - tem2
                         * 2 - tem3
                         * 1 - tem10 (numRota tem um ++) */

                        if (est2.numOrdem <= est1.numOrdem)
                            est2 = hiper.FirstOrDefault(x => (x.nodoTema == est1.nodoTema) && (x.indicadorReferencia == 0) && (x.numRota != est1.numRota));

                        // A match means the node also sits in another route: the row shows "Name
                        // ->" and then that route's number, e.g. "0001", and the rest of the
                        // current route is skipped through indLinhaIgual.
                        if (est2 != null)// se o proximo for uma referencia
                        {
                            /* Ha casos onde a qnt de colunas pode ultrapassar,
                             * logo eh necessario auto incrementar as colunas*/
                            if (numCol <= (est1.numOrdem + 1))
                                numCol = criarColuna();

                            dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[est1.numOrdem+1].Value = (obterTema(est1.nodoTema) + liga);

                            stemaPai = String.Format(fmRota, est2.numRota);

                            if (numCol <= (est1.numOrdem + 2))
                                numCol = criarColuna();

                            dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[est1.numOrdem + 2].Value = stemaPai;

                            indLinhaIgual = est1.numRota;
                            continue;
                        }
                    }
                }

                // numOrdem is the level and column 0 holds the route, so a theme at level n goes
                // in column n+1; columns are added when a deeper level first appears.
                if (numCol <= (est1.numOrdem + 1))
                    numCol = criarColuna();

                stemaFilho = obterTema(est1.nodoTema);

                // An entry with an attribute code is followed by more of its route; with
                // codAtributo 0 the route ends here and "{top}" marks the end in the next column.
                if (est1.codAtributo != 0)
                {
                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[est1.numOrdem+1].Value = stemaFilho + liga;
                }
                else
                {
                    if ( numCol <= (est1.numOrdem+2))
                        numCol = criarColuna();

                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[est1.numOrdem+1].Value = stemaFilho + liga;
                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[est1.numOrdem+2].Value = "{top}";
                }
            }

            // Second pass: themes of the collection that the route layout did not place.
            DataTable dtbTemas = clUsoGeral.bdInterfaceDataReader(String.Format(qryTemasAcervo, clUsoGeral.contexto.Acervo));

            if (dtbTemas == null)
                return;

            Int16 cont = 0;

            // Extra rows continue numbering after the last route in hiper, e.g. if it is route 12
            // the first extra row is "0013"; with an empty hiper they start at "0001".
            if (hiper.Count > 0 )
                cont = hiper[hiper.Count-1].numRota;

            string codTema = "";
            foreach (DataRow row in dtbTemas.Rows)
            {

                // Column 2 must exist to hold the "{top}" marker.
                if( numCol <= 2)
                    numCol = criarColuna();

                codTema = row["codTema"].ToString();

                // A theme already cached by obterTema, or by an earlier row of this table, is not
                // added again.
                temas x = lisTemas.FirstOrDefault(y => y.codigo == codTema);

                if (x == null)
                {
                    lisTemas.Add(new temas(row["codTema"].ToString(), row["txtNome"].ToString(), row["txtDescricao"].ToString()));

                    dtgMapa.Rows.Add();
                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[tRotaPos].Value = String.Format(fmRota, ++cont);
                    stemaPai = "";

                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[tTemaPos].Value = row["txtNome"].ToString() + liga;
                    dtgMapa.Rows[dtgMapa.Rows.Count - 1].Cells[tTemaPos + 1].Value = "{top}";
                }
            }

            btnImprimir.Enabled = true;

            // A trailing fill column stretches the grid to the form's width, and the column before
            // it becomes the common last column of every row.
            criarColuna();
            dtgMapa.Columns[dtgMapa.Columns.Count - 1].HeaderText = "";
            dtgMapa.Columns[dtgMapa.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dtgMapa.Columns[dtgMapa.Columns.Count - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            int penultCol = dtgMapa.Columns.Count - 2;

            dtgMapa.Columns[penultCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dtgMapa.Columns[penultCol].HeaderText = "   " + liga;
            // Lines up row ends: where a row's last theme column is empty, the rightmost filled
            // cell from column 2 on moves there and its old cell is set to "". With column 5 as
            // fill, a row ending "{top}" in column 2 gets the marker in column 4, which
            // btnFuncao1_Click reads as the row's end.
            for (int linha = 0; linha < dtgMapa.Rows.Count; linha++)
                if (dtgMapa.Rows[linha].Cells[penultCol].Value == null)
                    for (int i = penultCol - 1; i > tTemaPos; i--)
                    {
                        if (dtgMapa.Rows[linha].Cells[i].Value != null)
                        {
                            dtgMapa.Rows[linha].Cells[penultCol].Value = dtgMapa.Rows[linha].Cells[i].Value;
                            dtgMapa.Rows[linha].Cells[i].Value = "";
                            break;
                        }
                    }

        }

        /// <summary>
        /// Appends a theme column named after the current column count, so each name matches its
        /// index, and returns the new count for the caller's numCol.
        /// </summary>
        public int criarColuna()
        {
            int numCol = 0;

            numCol = dtgMapa.Columns.Count;
            string sNumCol = String.Format(fmCol, numCol);
            dtgMapa.Columns.Add(sNumCol, sNumCol);
            dtgMapa.Columns[numCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dtgMapa.Columns[numCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgMapa.Columns[numCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            return dtgMapa.Columns.Count;

        }


        /// <summary>
        /// Reads the theme by code, caches its first row in lisTemas and returns the names of all
        /// rows joined with ", "; row 0 is read without a check, so the query must return at least
        /// one row.
        /// </summary>
        public string obterTema(int codTema)
        {
            DataTable dtbTema = clUsoGeral.bdInterfaceDataReader(String.Format(qryDadosTema, codTema));
            string sRetorno = dtbTema.Rows[0]["txtNome"].ToString();
            string sCodigo = dtbTema.Rows[0]["codTema"].ToString();
            string sDescricao = dtbTema.Rows[0]["txtDescricao"].ToString();
            lisTemas.Add(new temas(sCodigo, sRetorno, sDescricao));

            for (int i = 1; i < dtbTema.Rows.Count; i++)
            {
                sRetorno = sRetorno + ", " + dtbTema.Rows[i]["txtNome"].ToString();
            }

            return sRetorno;
        }

        /// <summary>
        /// Works like obterTema but for the active themes of an attribute in the current
        /// collection; attribute 0 returns "" without a query.
        /// </summary>
        public string obterTemas(int codAtributo)
        {
            if (codAtributo == 0)
                return "";

            DataTable dtbTema = clUsoGeral.bdInterfaceDataReader(string.Format(qryTema, codAtributo, clUsoGeral.contexto.Acervo));
            string sRetorno = dtbTema.Rows[0]["txtNome"].ToString();
            string sCodigo = dtbTema.Rows[0]["codTema"].ToString();
            string sDescricao = dtbTema.Rows[0]["txtDescricao"].ToString();
            lisTemas.Add(new temas(sCodigo, sRetorno, sDescricao));

            for (int i = 1; i < dtbTema.Rows.Count; i++)
            {
                sRetorno = sRetorno + ", " + dtbTema.Rows[i]["txtNome"].ToString();
            }

            return sRetorno;
        }

        /// <summary>
        /// Stores the clicked cell before the guards, so a header click stores -1 and
        /// btnFuncao3_Click then does nothing. The text before " -&gt;" is matched by name in
        /// lisTemas and its description shown; route numbers and "{top}" match no theme and show
        /// "-".
        /// </summary>
        private void dtgMapa_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            rowAtual = e.RowIndex;
            colAtual = e.ColumnIndex;

            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex < 0)
                return;

            string sTema = "";

            if (dtgMapa.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                return;

            // indTop > 0 needs text before the marker; with no marker, or one at position 0, the
            // whole text is taken as the name.
            int indTop = dtgMapa.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().IndexOf(liga);
            if (indTop > 0)
                sTema = dtgMapa.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Substring(0, indTop);
            else
                sTema = dtgMapa.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();


            temas x = lisTemas.FirstOrDefault(y => y.nome == sTema);

            if (x != null)
                labDescricao.Text = x.nome + ": " + x.descricao;
            else
                labDescricao.Text = "-";

        }

        /// <summary>
        /// Opens the dictionary form for the theme in the last clicked cell, passing the theme code
        /// through Tag; a cell that maps to no cached theme opens nothing.
        /// </summary>
        public override void btnFuncao3_Click(object sender, EventArgs e)
        {
            base.btnFuncao3_Click(sender, e);

            if (colAtual < 0)
                return;

            if (rowAtual < 0)
                return;

            string sTema = "";

            if (dtgMapa.Rows[rowAtual].Cells[colAtual].Value == null)
                return;

            int indTop = dtgMapa.Rows[rowAtual].Cells[colAtual].Value.ToString().IndexOf(liga);
            if (indTop > 0)
                sTema = dtgMapa.Rows[rowAtual].Cells[colAtual].Value.ToString().Substring(0, indTop);
            else
                sTema = dtgMapa.Rows[rowAtual].Cells[colAtual].Value.ToString();


            temas x = lisTemas.FirstOrDefault(y => y.nome == sTema);

            if (x != null)
            {
                fmAcervoDic frm = new fmAcervoDic();
                frm.Tag = x.codigo.ToString();
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The click handler runs first, updating the description and the stored cell, so
        /// btnFuncao3_Click acts on this cell.
        /// </summary>
        private void dtgMapa_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtgMapa_CellClick(sender, e);
            btnFuncao3_Click(btnFuncao3, e);
        }

        /// <summary>
        /// Opens the theme structure form modally.
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);

            fmEstruturaTemas frm = new fmEstruturaTemas();
            frm.ShowDialog(); 
        }

        /// <summary>
        /// Empty search text returns before the base handler runs; otherwise every cell whose text
        /// contains the word, ignoring case, is selected.
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            if (txtPalavra.Text == "")
                return;

            base.btnFiltrar_Click(sender, e);

            int nCols = dtgMapa.ColumnCount;
            // The current cell is deselected, so after the search it stays selected only if it
            // matches.
            if (dtgMapa.CurrentCell != null)
                dtgMapa.CurrentCell.Selected = false;

            for (int linha = 0; linha < dtgMapa.Rows.Count; linha++)
            {
                for (int coluna = 0; coluna < nCols; coluna++)
                    if (dtgMapa.Rows[linha].Cells[coluna].Value != null)
                        if (dtgMapa.Rows[linha].Cells[coluna].Value.ToString().ToUpper().IndexOf(txtPalavra.Text.ToUpper()) >= 0)
                            dtgMapa.Rows[linha].Cells[coluna].Selected = true;
            }
            btnImprimir.Enabled = true;
        }

        /// <summary>
        /// Each scroll is reported to clUsoGeral.fnRegistrarDadosAcesso with this form.
        /// </summary>
        private void dtgMapa_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        /// <summary>
        /// Builds a copy of the grid for the graphic view: after sorting by route, for each row
        /// ending in "{top}" it adds that row and then every other row whose column-1 theme has the
        /// same ancestor in hiper, so one row can be copied several times. The copy goes to
        /// fmEstruturaTemasGrafica through Tag. A column-1 theme missing from lisTemas shows a
        /// configuration message and cancels the whole view.
        /// </summary>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            base.btnFuncao1_Click(sender, e);

            string sTema = "";
            const int tTemaPos = 1; // Tema
            // Offset from Columns.Count to the next-to-last column, where the load step moved each
            // row's end.
            const int tUltimaCol = -2; // Ultima Coluna
            int codEsq = 0;

            if (dtgMapa.Rows.Count == 0 )
                return;

            DataGridView dtgTemp = new DataGridView();
            // Route strings are zero-padded, so this string sort orders rows by route number.
            dtgMapa.Sort(dtgMapa.Columns[0], ListSortDirection.Ascending);

            /*Cria as colunas necessárias para manipular*/
            for (int i = 0; i < dtgMapa.Columns.Count; i++)
            {
                // The copy gets one column per grid column, named as criarColuna names them, so
                // the arrays from converte fit its rows.
                int numCol = i;
                string sNumCol = String.Format(fmCol, numCol);
                dtgTemp.Columns.Add(sNumCol, sNumCol);
            }

            /* Passa cada coluna da grade de dados */
            for (int iLinha = 0; iLinha <= dtgMapa.Rows.Count - 1; iLinha++)
            {
                if (dtgMapa.Rows[iLinha].Cells[dtgMapa.Columns.Count + tUltimaCol].Value.ToString() != "{top}")
                    continue;

                sTema = dtgMapa.Rows[iLinha].Cells[tTemaPos].Value.ToString();
                // Drops the trailing "->" and the space before it, e.g. "Name ->" becomes "Name".
                sTema = sTema.Substring(0, sTema.Length - 2).Trim();

                temas x = lisTemas.FirstOrDefault(y => y.nome == sTema);

                if (x == null)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgConfiguracaoInvalida, sTema, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                dtgTemp.Rows.Add(converte(dtgMapa.Rows[iLinha]));

                // Ancestor code of this theme in hiper; the theme code must convert to Int16.
                codEsq = clUsoGeral.obterTemaAncestral(hiper, Convert.ToInt16(x.codigo));

                for (int j = 0; j <= dtgMapa.Rows.Count - 1; j++)
                {
                    if (j == iLinha)
                        continue;

                    sTema = dtgMapa.Rows[j].Cells[tTemaPos].Value.ToString();
                    sTema = sTema.Substring(0, sTema.Length - 2).Trim();

                    x = lisTemas.FirstOrDefault(y => y.nome == sTema);

                    if (x == null)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgConfiguracaoInvalida, sTema, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Only rows whose theme shares that ancestor follow the end row in the copy.
                    if (clUsoGeral.obterTemaAncestral(hiper, Convert.ToInt16(x.codigo)) != codEsq)
                        continue;

                    dtgTemp.Rows.Add(converte(dtgMapa.Rows[j]));
                }
            }

            fmEstruturaTemasGrafica frm = new fmEstruturaTemasGrafica();
            frm.Tag = dtgTemp;
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies a row's cell values as strings, with "" for null, into an array sized for all
        /// cells; the loop stops before the last cell, the fill column, so that slot stays null.
        /// </summary>
        public object[] converte(DataGridViewRow linha)
        {
            object[] dado = new object[linha.Cells.Count];
            for (int j = 0; j < (linha.Cells.Count - 1); j++)
            {
                if (linha.Cells[j].Value == null)
                    dado[j] = "";
                else
                    dado[j] = linha.Cells[j].Value.ToString();
            }
            return dado;
        }
    }
}
