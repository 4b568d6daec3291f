/*
 * Draws a chart from the search-result grid placed in the form's Tag, with one chart area per
 * topic row, and lets the user switch the chart type or print it. On load, the column names are
 * set, the type combo is filled with a placeholder plus four chart types, and a column chart is
 * drawn. Picking another type in the combo redraws everything through desenhaChart. Rows whose
 * type column reads "0" start a new topic and series, and the rows below each one add points to
 * it. Printing, closing and combo clicks are recorded through clUsoGeral.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using FenraTec;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace Fennotra
{
    public partial class fmGraficoPesquisa : Form
    {
        public fmGraficoPesquisa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These grid column names are read by desenhaChart and stay unset until obtercolunasGrid
        /// runs.
        /// </summary>
        public string indTipo { get; set; }
        public string colAtributo { get; set; }
        public string colDescricao { get; set; }
        public string colElemento { get; set; }
        public string colCodigo { get; set; }

        /// <summary>
        /// Fills the column-name properties. Load calls it before the first draw, so desenhaChart
        /// can look cells up by these names.
        /// </summary>
        public virtual void obtercolunasGrid()
        {
            indTipo = "indTipo";
            colAtributo = "codSelecao";
            colDescricao = "txtDescricaoCod"; 
            colElemento = "numElementos";
            colCodigo = "txtCodigo";
        }
        /// <summary>
        /// Suffix added to the element column name when reading values. Because it is empty, values
        /// come from colElemento itself.
        /// </summary>
        public string refina
        {
            get 
            {
                return "";
            }

        }
        /// <summary>
        /// Rebuilds the whole chart from the grid in Tag, treating ind as a SeriesChartType value.
        /// Each topic row (type "0") must come before its detail rows, because a detail row adds
        /// points to the series of the latest topic seen.
        /// </summary>
        public void desenhaChart(int ind)
        {
            DataGridView grdTemp = (DataGridView)this.Tag;
            if (grdTemp.RowCount == 0) return;
            string chave = "";
            chrSelecao.ChartAreas.Clear();
            chrSelecao.Series.Clear();
            chrSelecao.Legends.Clear();
            chrSelecao.Titles.Clear();

            // The topic count drives the layout: each topic gets its own chart area.
            int numTopicos = 0;
            for (int linha = 0; linha < grdTemp.RowCount; linha++)
            {
                if (grdTemp.Rows[linha].Cells[indTipo].Value.ToString() == "0") numTopicos++;
            }
            int mod = 0;
            int tam = 0;
            if (numTopicos <= 2)
            {
                mod = numTopicos;
                tam = 100 / numTopicos;
            }
            else
            {
                // With more than two topics, the areas form two rows of mod columns: 3 or 4 topics
                // give mod 2, and 5 or 6 give mod 3.
                mod = (numTopicos - 1)/ 2 + 1;
                if (mod == 0) mod = (numTopicos + 1)/ 2;
                tam = 100/ mod;
            }


            for (int linha = 0; linha < grdTemp.RowCount; linha++)
            {
                if (grdTemp.Rows[linha].Cells[indTipo].Value.ToString() == "0")
                {
                    chave = grdTemp.Rows[linha].Cells[colAtributo].Value.ToString();
                    
                    // Área de desenho
                    chrSelecao.ChartAreas.Add(chave);
                    chrSelecao.ChartAreas[chave].Position.Auto = false;
                    chrSelecao.ChartAreas[chave].Position.Width =  100/mod;
                    chrSelecao.ChartAreas[chave].Position.Height = (numTopicos <= 2? 100 : 50);
                    // Areas fill left to right and wrap every mod areas. With 3 topics and mod 2,
                    // the X values are 0, 50 and 0.
                    chrSelecao.ChartAreas[chave].Position.X = (chrSelecao.ChartAreas.Count -1) % mod * 100/ mod;
                    // With more than two topics, the first mod areas sit at Y 50 (lower half) and
                    // later ones at Y 0. For 3 topics, the third area therefore lands at the top
                    // left.
                    if (numTopicos <= 2) chrSelecao.ChartAreas[chave].Position.Y = 0;
                    else chrSelecao.ChartAreas[chave].Position.Y = (chrSelecao.ChartAreas.Count <= mod ? 50: 0);
                    // Grafico
                    chrSelecao.Series.Add(chave);
                    chrSelecao.Series[chave].ChartType = (SeriesChartType)ind;
                    chrSelecao.Series[chave].ChartArea = chave;
                    // Titulos
                    chrSelecao.Titles.Add(chave);
                    // The title is docked inside the area created under the same key.
                    chrSelecao.Titles[chrSelecao.Titles.Count - 1].DockedToChartArea = grdTemp.Rows[linha].Cells[colAtributo].Value.ToString();
                    chrSelecao.Titles[chrSelecao.Titles.Count - 1].Text = grdTemp.Rows[linha].Cells[colDescricao].Value.ToString();
                    chrSelecao.Titles[chrSelecao.Titles.Count - 1].IsDockedInsideChartArea = true;
                    // Unless the combo shows the pie or line word, the topic's own total becomes
                    // the first point, labelled "Total".
                    if (cboChart.Text.ToString() != clDicionario.palPizza && cboChart.Text.ToString() != clDicionario.palLinha)
                    {
                        chrSelecao.Series[chave].Points.AddXY("Total",
                                                              grdTemp.Rows[linha].Cells[colElemento+refina].Value.ToString().Replace(',', '.'));
                    }
                }
                else
                {
                    // For a detail row, the code becomes the X label and the element count the Y
                    // value, passed as text with decimal commas turned into dots.
                    chrSelecao.Series[chave].Points.AddXY(grdTemp.Rows[linha].Cells[colCodigo].Value.ToString(),
                                                          grdTemp.Rows[linha].Cells[colElemento+refina].Value.ToString().Replace(',', '.'));
                }

            }


            chrSelecao.Show();





        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value "0" is the placeholder item. Selecting it, as happens when DataSource is
            // assigned in Load, leaves the chart as it is.
            int ind = Convert.ToInt16(cboChart.SelectedValue.ToString());
            if (ind == 0) return;
            desenhaChart(ind);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            MemoryStream streamTemp = new MemoryStream();
            // The chart is rendered as a GIF into memory and handed, with the title and grid, to
            // the print routine.
            chrSelecao.SaveImage(streamTemp, ChartImageFormat.Gif);
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, (DataGridView)this.Tag, streamTemp);
        }
        
        private void fmGraficoPesquisa_Load(object sender, EventArgs e)
        {
            // This must run before desenhaChart, which looks cells up by these column names.
            obtercolunasGrid();
            this.Text = clUsoGeral.fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.contexto.Observacao;

            btnImprimir.Text = clDicionario.palImprimir;
            btnRetornar.Text = clDicionario.palRetornar;


            List<clUsoGeral.ComboItem> cls = new List<clUsoGeral.ComboItem>();
            cls.Add(new clUsoGeral.ComboItem("0", clDicionario.palSelecionar));

            // ValueMember and DisplayMember are set before DataSource, so SelectedValue yields
            // codItem from the first selection change onward.
            cboChart.ValueMember = "codItem";
            cboChart.DisplayMember = "txtItem";

            int indVal = 0;
            // Only Column, Pie, Bar and Line are offered, each stored under its numeric enum
            // value. Column's value is kept in indVal for the first draw.
            foreach (var tipoGrafico in Enum.GetValues(typeof(SeriesChartType)))
            {
                if ((string)tipoGrafico.ToString() == "Column")
                {
                    cls.Add(new clUsoGeral.ComboItem(Convert.ToString((int)tipoGrafico), clDicionario.palColuna));
                    indVal = (int)tipoGrafico;                    
                }
                
                else if ((string)tipoGrafico.ToString() == "Pie")
                    cls.Add(new clUsoGeral.ComboItem(Convert.ToString((int)tipoGrafico), clDicionario.palPizza));

                else if ((string)tipoGrafico.ToString() == "Bar")
                    cls.Add(new clUsoGeral.ComboItem(Convert.ToString((int)tipoGrafico), clDicionario.palBarra));

                else if ((string)tipoGrafico.ToString() == "Line")
                    cls.Add(new clUsoGeral.ComboItem(Convert.ToString((int)tipoGrafico), clDicionario.palLinha));
           
            }
            cboChart.DataSource = cls;

            // The first draw uses a column chart while the combo still shows the placeholder.
            // Since cboChart.Text matches neither pie nor line, Total points are included.
            desenhaChart(indVal);
        }

        private void fmGraficoPesquisa_Resize(object sender, EventArgs e)
        {

        }

        private void fmGraficoPesquisa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is logged against btnRetornar, whatever actually closed the form.
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        private void cboChart_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, cboChart.Text);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every command key goes to abortarFennotra before normal key handling.
            clUsoGeral.abortarFennotra(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }



    }
}
