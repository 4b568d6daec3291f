/*
 * Draws charts from a DataGridView handed in through the form's Tag. A row whose type column holds
 * "0" opens a new chart area, series and docked title named after its attribute value, and the
 * rows after it add points to that series. On load the form sets the column names, translates its
 * texts, fills the combo with a placeholder plus the Column, Pie, Bar and Line types, and draws
 * with Column. Picking another type in the combo redraws the chart, printing passes a GIF of the
 * chart and the grid to a print helper, and access is logged on print, on combo click and on
 * closing.
 */
using FenraTec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static FenraTec.clUsoGeral;

namespace Fennotra
{
    public partial class fmGraficoSelecao : Form
    {
        public fmGraficoSelecao()
        {
            InitializeComponent();
        }

        public string indTipo { get; set; }

        public string colAtributo { get; set; }

        public string colDescricao { get; set; }

        public string colElemento { get; set; }

        public string colCodigo { get; set; }

        /// <summary>
        /// Virtual, so an override changes which grid columns desenhaChart reads; it runs first in
        /// Load, before any drawing uses these names.
        /// </summary>
        public virtual void obtercolunasGrid()
        {
            indTipo = "indTipo";
            colAtributo = "colAtributo";
            colDescricao = "colDescricao";
            colElemento = "colElemento";
            colCodigo = "colCodigo";
        }

        private void fmGraficoSelecao_Load(object sender, EventArgs e)
        {
            obtercolunasGrid();
            Text = clUsoGeral.fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            btnRetornar.Text = clDicionario.palRetornar;
            btnImprimir.Text = clDicionario.palImprimir;

            // The item with value "0" is a placeholder, and cboChart_SelectedIndexChanged returns
            // without redrawing for it.
            List<ComboItem> cT = new List<ComboItem> { new ComboItem("0", clDicionario.palSelecionar) };

            cboChart.ValueMember = "codItem";
            cboChart.DisplayMember = "txtItem";

            // After the loop, rTipo holds the numeric value of Column, which is the type drawn on
            // load; it stays 0 if Column is not found.
            int rTipo = 0;
            foreach (var rTipo_loopVariable in Enum.GetValues(typeof(SeriesChartType)))
            {
                if (rTipo_loopVariable.ToString() == "Column")
                {
                    cT.Add(new ComboItem(Convert.ToString((int)(rTipo_loopVariable)), clDicionario.palColuna));
                    rTipo = (int)(rTipo_loopVariable);
                }

                else if (rTipo_loopVariable.ToString() == "Pie")
                    cT.Add(new ComboItem(Convert.ToString((int)(rTipo_loopVariable)), clDicionario.palPizza));
                else if (rTipo_loopVariable.ToString() == "Bar")
                    cT.Add(new ComboItem(Convert.ToString((int)(rTipo_loopVariable)), clDicionario.palBarra));
                else if (rTipo_loopVariable.ToString() == "Line")
                    cT.Add(new ComboItem(Convert.ToString((int)(rTipo_loopVariable)), clDicionario.palLinha));
            }

            cboChart.DataSource = cT;
            desenhaChart(rTipo);
        }

        /// <summary>
        /// Appended to colElemento when a cell is read; because it is empty, the cell name is
        /// colElemento itself.
        /// </summary>
        public string refina
        {
            get
            {
                return "";
            }
        }

        public void desenhaChart(int ind)
        {
            // Tag must hold a DataGridView; an empty grid returns early and leaves the current
            // chart as it is.
            DataGridView TAG = (DataGridView)Tag;
            if (TAG.RowCount == 0)
                return;

            string CA = "";
            chrSelecao.ChartAreas.Clear();
            chrSelecao.Series.Clear();
            chrSelecao.Legends.Clear();
            chrSelecao.Titles.Clear();

            // II counts header rows (type "0"), and each header row gets one chart area; D is the
            // number of areas per row of the layout.
            int II = 0;
            int D = 0;
            int I = 0;

            for (int R = 0; R < TAG.RowCount; R++)
            {
                if (TAG.Rows[R].Cells[indTipo].Value.ToString() == "0")
                    II += 1;
            }

            D = 0;
            I = 0;

            // Example: II=2 gives D=2, so each area is 50 wide and 100 high. II=5 gives
            // D=(4)/2+1=3, so each area is 33 wide (integer 100/3) and 50 high.
            if (II <= 2)
            {
                D = II;
                I = 100 / II;
            }
            else
            {
                D = (II - 1) / 2 + 1;
                if (D == 0)
                    D = (II + 1) / 2;
                I = 100 / D;
            }

            for (int R = 0; R < TAG.RowCount; R++)
            {
                if (TAG.Rows[R].Cells[indTipo].Value.ToString() == "0")
                {
                    CA = TAG.Rows[R].Cells[colAtributo].Value.ToString();
                    chrSelecao.ChartAreas.Add(CA);
                    chrSelecao.ChartAreas[CA].Position.Auto = false;
                    chrSelecao.ChartAreas[CA].Position.Width = (float)(100 / D);
                    chrSelecao.ChartAreas[CA].Position.Height = (float)(II <= 2 ? 100 : 50);
                    // X comes from the area's position in its row; with D=3 the third area gets
                    // 2*100/3 = 66. Y puts the first D areas at 50, the lower half, and the later
                    // areas at 0.
                    chrSelecao.ChartAreas[CA].Position.X = (float)((chrSelecao.ChartAreas.Count - 1) % D * 100 / D);
                    if (II <= 2)
                        chrSelecao.ChartAreas[CA].Position.Y = 0;
                    else
                        chrSelecao.ChartAreas[CA].Position.Y = (float)(chrSelecao.ChartAreas.Count <= D ? 50 : 0);

                    chrSelecao.Series.Add(CA);
                    chrSelecao.Series[CA].ChartType = (SeriesChartType)ind;
                    chrSelecao.Series[CA].ChartArea = CA;
                    chrSelecao.Titles.Add(CA);
                    chrSelecao.Titles[chrSelecao.Titles.Count - 1].DockedToChartArea = TAG.Rows[R].Cells[colAtributo].Value.ToString();
                    chrSelecao.Titles[chrSelecao.Titles.Count - 1].Text = TAG.Rows[R].Cells[colDescricao].Value.ToString();
                    chrSelecao.Titles[chrSelecao.Titles.Count - 1].IsDockedInsideChartArea = true;

                    // This checks the combo's display text. For Pie and Line no "Total" point is
                    // added from the header row; other types start the series with the header
                    // row's element value.
                    if (cboChart.Text.ToString() != clDicionario.palPizza && cboChart.Text.ToString() != clDicionario.palLinha)
                    {
                        chrSelecao.Series[CA].Points.AddXY("Total", TAG.Rows[R].Cells[colElemento + refina].Value.ToString());
                    }
                }
                else
                {
                    // A detail row adds a point to the series of the most recent header row above
                    // it, using its code as X and its element value as Y.
                    chrSelecao.Series[CA].Points.AddXY(TAG.Rows[R].Cells[colCodigo].Value.ToString(), TAG.Rows[R].Cells[colElemento + refina].Value.ToString());
                }
            }
            chrSelecao.Show();
        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cboChart_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The selected value is the SeriesChartType number that was stored as text when the
            // combo was filled.
            int ind = Convert.ToInt16(cboChart.SelectedValue.ToString());
            if (ind == 0)
                return;
            desenhaChart(ind);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Access is logged with the pressed button before the image is made.
            fnRegistrarDadosAcesso(this, (Button)sender);
            var imgStream = new System.IO.MemoryStream();
            // The chart is rendered as a GIF into memory, and that stream goes to fnImprimeModelo
            // together with the title text and the grid.
            chrSelecao.SaveImage(imgStream, ChartImageFormat.Gif);
            fnImprimeModelo(labFuncionalidade.Text, (DataGridView)Tag, imgStream);
        }

        private void fmGraficoSelecao_Resize(object sender, EventArgs e)
        {
        }

        private void fmGraficoSelecao_FormClosing(object sender, FormClosingEventArgs e)
        {
            fnRegistrarDadosAcesso(this, btnRetornar);
        }

        private void cboChart_Click(object sender, EventArgs e)
        {
            fnRegistrarDadosAcesso(this, cboChart.Text);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // abortarFennotra receives every command key before the base form processes it.
            abortarFennotra(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
