/*
 * Summarises how the numeric valor column of the ##elementosSelecao temporary table spreads across
 * ranges, with counts and totals shown in a grid and a chart. Load reads the data's minimum,
 * maximum, mean, deviation and median and fills the chart choices. btnFaixas then builds grid row
 * 0 as the overall total and rows 1..n as equal-width ranges. btnFiltrar runs a transaction that
 * tags each table row with its range code, writes the counts back into the grid and redraws the
 * chart. The fields minimo, maximo and nFaixas are set by validarValores and read by both
 * builders, so validation always runs first; the range rows, possibly edited through
 * fmAlteraFaixas, feed the drill-down, print and export actions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FenraTec;

namespace Fennotra
{
    public partial class fmResumoDistribuicao : Form
    {
        /// <summary>
        /// Expression-bodied, so the server check runs on every access and picks the
        /// dialect-specific text below.
        /// </summary>
        string qryLimitesPesquisa => clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer ? qryLimitesPesquisaSql : qryLimitesPesquisaOra;

        /// <summary>
        /// Returns a single row whose columns maximo, minimo, media and desvioPadrao are read by
        /// name in Load; keep these aliases in step with the SQL Server version.
        /// </summary>
        string qryLimitesPesquisaOra = "select max(valor) maximo, min(valor) minimo, round(avg(valor),2) media, round(stddev(valor),2) desvioPadrao from ##elementosSelecao ";
        /// <summary>
        /// SQL Server counterpart of the query above, using stdevp for the deviation and the same
        /// four column aliases.
        /// </summary>
        string qryLimitesPesquisaSql = "select max(valor) maximo, min(valor) minimo, round(convert(varchar,avg(valor)),2) media, round(stdevp(valor),2) desvioPadrao from ##elementosSelecao ";
        /// <summary>
        /// Sorted ascending so Load can pick the median by position.
        /// </summary>
        string qryValor = "select valor from ##elementosSelecao order by valor ";
        /// <summary>
        /// Placeholders: {0} is the range number padded to three digits (range 3 gives '003',
        /// matching the grid's txtCodigo), {1} the valor condition, {2} trailing text, {3} the
        /// attribute code. Flagged rows are the ones the count and drill-down queries later look
        /// at.
        /// </summary>
        string qryAtualizaElementosPorFaixa = "Update ##ElementosSelecao set indRegistroSelecionado = 1, codigo = '{0:000}' where codAtributo = {3} and {1} {2} ";
        /// <summary>
        /// Per-range totals, counting only rows flagged by the update above; grouped by codigo, and
        /// btnFiltrar reads only the first returned row.
        /// </summary>
        string qryContaElementosRegistrosPorFaixa = "select ES.codigo,coalesce(sum(qtdRegistros), 0) AS qtdRegistros, coalesce(count(distinct codElemento), 0) AS qtdElementos, coalesce(sum(valor), 0) AS valTotal from ##ElementosSelecao ES where codAtributo = {0} and {1} and indRegistroSelecionado = 1 group by ES.codAtributo, ES.Codigo ";
        /// <summary>
        /// Totals for the whole min..max span, used for grid row 0; {0} is the attribute code and
        /// {1} the valor condition.
        /// </summary>
        string qryContaElementosRegistros = "select coalesce(sum(qtdRegistros), 0) AS qtdRegistros, coalesce(count(distinct codElemento),0) AS qtdElementos, coalesce(sum(qtdRegistros * indRegistroSelecionado), 0) AS qtdRegistrosSel, coalesce(count(distinct codElemento),0) AS qtdElementosSel, coalesce(sum(valor), 0) AS valTotal from ##ElementosSelecao ES Where ES.codAtributo = {0} and {1}";
        /// <summary>
        /// Copies the distinct elements of one range code into ##extratoCadastro for the drill-down
        /// forms; {0} must already have its quotes doubled.
        /// </summary>
        string qryElementosFaixa = "insert into ##extratoCadastro (codElemento) select distinct codElemento from ##elementosSelecao where codigo = '{0}' and indRegistroSelecionado = 1 ";
        /// <summary>
        /// Same as above but for every flagged row, used when the total row is ticked.
        /// </summary>
        string qryElementosFaixaTotal = "insert into ##extratoCadastro (codElemento) select distinct codElemento from ##elementosSelecao where indRegistroSelecionado = 1 ";
        /// <summary>
        /// Records a range code and its readable description for the values form; both arguments
        /// need doubled quotes.
        /// </summary>
        string qryCriarCodigosFaixa = "insert into ##codigoAnalisado (codigo,Descricao) values ('{0}','{1}') ";
        string qryLimparExtratoCadastro = "delete from ##extratoCadastro";
        string qryLimparResumoSelecao = "delete from ##resumoSelecao ";
        string qryLimparCodigoAnalisado = "delete from ##codigoAnalisado ";

        /// <summary>
        /// minimoPesquisa and maximoPesquisa hold the data's own bounds, read once in Load; minimo
        /// and maximo are the user's bounds parsed by validarValores.
        /// </summary>
        decimal minimoPesquisa = 0, maximoPesquisa = 0, minimo = 0, maximo = 0;
        /// <summary>
        /// Range count parsed by validarValores; only values 1 to 999 pass.
        /// </summary>
        int nFaixas = 0;

        public fmResumoDistribuicao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Translates the form, reads the data statistics, computes the median, fills both combos
        /// and the chart series, and finally runs the reset logic of btnNovo.
        /// </summary>
        private void fmResumoDistribuicao_Load(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();

            Text = clUsoGeral.fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clDicionario.fnTraduzTexto("Distribuição").ToUpper() + " - " + clUsoGeral.contexto.Observacao;

            btnNovo.Text = clDicionario.palLimpar;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnImprimir.Text = clDicionario.palImprimir;
            btnExportar.Text = clDicionario.palExportar;
            btnVerElementos.Text = clDicionario.palVerElementos;
            btnRetornar.Text = clDicionario.palRetornar;
            btnExcel.Text = clDicionario.palExcel;
            btnTodos.Text = clDicionario.palMarcarTodos;
            btnRegistros.Text = clDicionario.palRegistros;
            btnFaixas.Text = clDicionario.palFaixas;

            // On a null result the method stops here, leaving the combos and chart series
            // unfilled.
            DataTable dttDadosGerais = clUsoGeral.bdInterfaceDataReader(qryLimitesPesquisa);
            if (dttDadosGerais == null)
                return;
            else
            {
                // The aggregate query yields one row, so only Rows[0] is read.
                txtMinimo.Text = dttDadosGerais.Rows[0]["minimo"].ToString();
                txtMaximo.Text = dttDadosGerais.Rows[0]["maximo"].ToString();
                // The two-place rounding comes from round() in the query.
                txtMedia.Text = String.Format("{0:0.00}", dttDadosGerais.Rows[0]["media"].ToString());
                txtDesvio.Text = String.Format("{0:0.00}", dttDadosGerais.Rows[0]["desvioPadrao"].ToString());
            }
            // These bounds become the limits validarValores enforces; Convert.ToDecimal parses
            // with the current culture, matching how ToString produced the text.
            minimoPesquisa = Convert.ToDecimal(txtMinimo.Text);
            maximoPesquisa = Convert.ToDecimal(txtMaximo.Text);

            DataTable dttValores = clUsoGeral.bdInterfaceDataReader(qryValor);
            decimal dValMediana = 0;
            int iInd = 0;
            // so calcula mediana se houver valores mais de 2, senao é 0
            if (dttValores.Rows.Count > 2 )
            {
                // calcula mediana
                if (dttValores.Rows.Count % 2 == 1)
                {
                    // Odd count: the middle element by integer division, e.g. 5 values give index
                    // 2, the third value.
                    iInd = dttValores.Rows.Count / 2;
                    dValMediana = Convert.ToDecimal(dttValores.Rows[iInd]["valor"].ToString());
                }
                else
                {
                    // Even count: the two middle values are averaged, e.g. 10, 20, 30, 40 give
                    // indexes 1 and 2 and a median of (20 + 30) / 2 = 25.
                    iInd = dttValores.Rows.Count / 2 - 1;
                    dValMediana = (Convert.ToDecimal(dttValores.Rows[iInd]["valor"].ToString()) +
                         Convert.ToDecimal(dttValores.Rows[iInd + 1]["valor"].ToString())) / 2;
                }
            }
            txtMediana.Text =  String.Format("{0:0.00}", dValMediana);

            // Runs with the default of 10 ranges so minimo, maximo and nFaixas hold values before
            // any button is used.
            validarValores();

            // Code "0" marks the prompt entry; cboChart_SelectedIndexChanged ignores it.
            List<clUsoGeral.ComboItem> lstCombo = new List<clUsoGeral.ComboItem> { new clUsoGeral.ComboItem("0", "Selecione:") };
            cboChart.ValueMember = "codItem";
            cboChart.DisplayMember = "txtItem";

            int iIndice = 0;
            // Only Column, Pie, Bar and Line are offered; each entry's code is the enum's integer
            // value, which cboChart_SelectedIndexChanged casts back to SeriesChartType.
            foreach (var item in Enum.GetValues(typeof(SeriesChartType)))
            {
                if (item.ToString() == "Column")
                {
                    lstCombo.Add(new clUsoGeral.ComboItem(Convert.ToString((int)item), clDicionario.palColuna));
                    iIndice = (int)item;
                }
                else if (item.ToString() == "Pie")
                    lstCombo.Add(new clUsoGeral.ComboItem(Convert.ToString((int)item), clDicionario.palPizza));
                else if (item.ToString() == "Bar")
                    lstCombo.Add(new clUsoGeral.ComboItem(Convert.ToString((int)item), clDicionario.palBarra));
                else if (item.ToString() == "Line")
                    lstCombo.Add(new clUsoGeral.ComboItem(Convert.ToString((int)item), clDicionario.palLinha));
            }
            cboChart.DataSource = lstCombo;

            cboItem.Items.Add(clDicionario.palTotal);
            cboItem.Items.Add(clDicionario.palElementos);
            cboItem.Items.Add(clDicionario.palRegistros);

            // The single series is keyed by this translated word, and every later chart call looks
            // it up by the same key.
            crtMetrica.Series.Add(clDicionario.palElementos);
            crtMetrica.Series[clDicionario.palElementos].ChartType = SeriesChartType.Column;

            // Picks the first item, which desenhaChart maps to the valTotal column.
            cboItem.Text = clDicionario.palTotal;
            // The grid still has no rows here, so CurrentRow is null and btnNovo_Click returns
            // before changing anything.
            btnNovo_Click(btnNovo, e);
        }

        /// <summary>
        /// Checks the range count and the user bounds, stores them in nFaixas, minimo and maximo,
        /// and shows a message and returns false on any rejection.
        /// </summary>
        private bool validarValores()
        {
            // Rejects empty, "0" or non-digit text; a value such as "00" passes here and is caught
            // by the next check.
            if ((!txtFaixas.Text.Trim().All(char.IsDigit)) || txtFaixas.Text.Trim() == "0" || txtFaixas.Text.Trim() == "")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtFaixas.Focus();
                return false;
            }
            nFaixas = Convert.ToInt32(txtFaixas.Text);
            // Upper limit 999 keeps range codes within the three-digit '{0:000}' format used for
            // codigo.
            if (Convert.ToInt32(txtFaixas.Text) > 999 || nFaixas < 1)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtFaixas.Focus();
                return false;
            }
            try
            {
                // An empty box keeps the previous minimo or maximo rather than clearing it.
                if (txtMinimo.Text.Trim() != "")
                    minimo = Convert.ToDecimal(txtMinimo.Text);
                if (txtMaximo.Text.Trim() != "")
                    maximo = Convert.ToDecimal(txtMaximo.Text);
                // The user span must cover the whole data span: with data from 10 to 90, a minimum
                // of 15 or a maximum of 80 is rejected and both boxes are reset to 10 and 90.
                if ((minimo > minimoPesquisa) || (maximo < maximoPesquisa))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtMinimo.Text = minimoPesquisa.ToString();
                    txtMaximo.Text = maximoPesquisa.ToString();
                    return false;
                }
                else
                    return true;
            }
            catch (Exception)
            {
                // A parse failure on either bound lands here.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtMinimo.Focus();
                return false;
            }
        }

        /// <summary>
        /// Inside one transaction, recomputes row 0 from the user bounds, then for each range row
        /// tags matching table rows with the range code and reads back its counts. Needs the rows
        /// built by btnFaixas.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            if (!validarValores())
                return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            #region Contar faixas
            // Attribute code used as codAtributo in every query of this method.
            int iAtributo = 1;

            decimal minAux, maxAux;
            minAux = 0;
            maxAux = 0;
            decimal iIntervalo = Math.Round((maximo - minimo) / nFaixas);
            string sOperadorIni = ">=";
            string sOperadorFim = "<=";
            string sOperador = " and ";
            string sCondicaoPesquisa = "";
            string sQuery = "";
            string sQryContaFaixa = "";
            #endregion Contar faixas

            #region Atualizar Elementos e Registros com faixa

            // monta query apenas com total de elementos e registros
            sCondicaoPesquisa = String.Format("  (valor {0} {1} {2} valor {3} {4} )", " >= ", minimo, sOperador, " <= ", maximo);
            // Decimals formatted with a comma separator become SQL literals with a dot, e.g.
            // "12,5" becomes "12.5".
            sCondicaoPesquisa = sCondicaoPesquisa.Replace(',', '.');
            sQuery = String.Format(qryContaElementosRegistros, iAtributo, sCondicaoPesquisa);

            // Begins the transaction that the update and count queries run in; concluir at the end
            // completes it.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                return;

            DataTable dttResultado = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(sQuery);
            {
                // Row 0 is always the total row created first by btnFaixas.
                dtgMetrica.Rows[0].Cells["numElementos"].Value = dttResultado.Rows[0]["qtdElementos"].ToString();
                dtgMetrica.Rows[0].Cells["numRegistros"].Value = dttResultado.Rows[0]["qtdRegistros"].ToString();
                dtgMetrica.Rows[0].Cells["valTotal"].Value = dttResultado.Rows[0]["valTotal"].ToString();
            }

            #endregion Atualizar Elementos e Registros com faixa

            #region retornar totais
            minAux = 0;
            maxAux = 0;
            // Bounds and operators are read back from the grid, so ranges edited through
            // fmAlteraFaixas are used as shown rather than recomputed.
            for (int i = 1; i <= nFaixas; i++)
            {
                minAux = Convert.ToDecimal(dtgMetrica.Rows[i].Cells["valor1"].Value.ToString());
                maxAux = Convert.ToDecimal(dtgMetrica.Rows[i].Cells["valor2"].Value.ToString());
                sOperadorIni = dtgMetrica.Rows[i].Cells["operador1"].Value.ToString();
                sOperadorFim = dtgMetrica.Rows[i].Cells["operador2"].Value.ToString();

                // An empty operator makes the range open on that side, e.g. operador1 empty and
                // "<" 50 gives "(valor < 50 )".
                if (sOperadorIni == "")
                    sCondicaoPesquisa = String.Format("  (valor {0} {1} )", sOperadorFim, maxAux);
                else if (sOperadorFim == "")
                    sCondicaoPesquisa = String.Format("  (valor {0} {1} )", sOperadorIni, minAux);
                else
                    sCondicaoPesquisa = String.Format("  (valor {0} {1} {2} valor {3} {4} )", sOperadorIni, minAux, sOperador, sOperadorFim, maxAux);

                // Same comma-to-dot conversion as for the total condition.
                sCondicaoPesquisa = sCondicaoPesquisa.Replace(',', '.');

                #region Contar graus para comparacao p/ atualizar codGrau na ElementosSelecao para os graus da pesquisa
                // Ranges are updated in order, so a value matching two overlapping ranges ends
                // with the code of the later one.
                sQuery = String.Format(qryAtualizaElementosPorFaixa, i, sCondicaoPesquisa, " ", iAtributo);
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(sQuery))
                    return;

                sQryContaFaixa = String.Format(qryContaElementosRegistrosPorFaixa, iAtributo, sCondicaoPesquisa);
                DataTable dttFaixa = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(sQryContaFaixa);
                if (dttFaixa == null)
                    return;
                // No flagged rows in the range returns no group, so zeros are shown and the loop
                // moves on.
                if (dttFaixa.Rows.Count == 0)
                {
                    dtgMetrica.Rows[i].Cells["numRegistros"].Value = "0";
                    dtgMetrica.Rows[i].Cells["numElementos"].Value = "0";
                    dtgMetrica.Rows[i].Cells["valTotal"].Value = "0";
                    continue;
                }
                else
                {
                    dtgMetrica.Rows[i].Cells["numElementos"].Value = dttFaixa.Rows[0]["qtdElementos"].ToString();
                    dtgMetrica.Rows[i].Cells["numRegistros"].Value = dttFaixa.Rows[0]["qtdRegistros"].ToString();
                    dtgMetrica.Rows[i].Cells["valTotal"].Value = dttFaixa.Rows[0]["valTotal"].ToString();
                }
                #endregion Contar graus p/ comparacao p/ atualizar codGrau na ElementosSelecao para os graus da pesquisa
            }

            #endregion retornar totais
            // Completes the transaction before the chart is redrawn from the refreshed grid.
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir())
                return;
            desenhaChart();
        }

        /// <summary>
        /// Restores the data bounds and the default of 10 ranges, unlocks the inputs and empties
        /// the grid; does nothing while the grid has no current row.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            if (dtgMetrica.CurrentRow == null)
                return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            txtMinimo.Text = minimoPesquisa.ToString();
            txtMaximo.Text = maximoPesquisa.ToString();
            txtFaixas.Text = "10";
            setaBotoes(true);
            dtgMetrica.Rows.Clear();
        }

        /// <summary>
        /// true puts the form in editing mode (inputs on, Filtrar off); false locks the inputs once
        /// ranges exist and enables Filtrar.
        /// </summary>
        private void setaBotoes(bool opcao)
        {
            btnFiltrar.Enabled = !opcao;
            txtMinimo.Enabled = opcao;
            txtMaximo.Enabled = opcao;
            txtFaixas.Enabled = opcao;
            btnFaixas.Enabled = opcao;
        }
        private void cboChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the ComboItem code, i.e. the SeriesChartType integer stored in
            // Load.
            int iChart = Convert.ToInt16(cboChart.SelectedValue.ToString());
            if (iChart == 0)
                return;
            // The points are rebuilt before the type changes, since desenhaChart decides whether
            // to include the total row from the chart type's name.
            desenhaChart();
            crtMetrica.Series[clDicionario.palElementos].ChartType = (SeriesChartType)iChart;
        }

        /// <summary>
        /// Rebuilds the single series from the grid, using the column chosen in cboItem.
        /// </summary>
        private void desenhaChart()
        {
            // Order matches the items added to cboItem in Load: Total, Elementos, Registros.
            string[] sColuna = { "valTotal", "numElementos", "numRegistros" };
            if (dtgMetrica.RowCount == 0)
                return;
            string sItemChart = sColuna[cboItem.SelectedIndex];
            crtMetrica.Series[clDicionario.palElementos].Points.Clear();
            for (int i = 0; i < dtgMetrica.RowCount; i++)
            {
                // For Pie and Line the total row 0 is left out, so it does not appear as a slice
                // or line point beside its own parts.
                if (cboChart.Text.ToString() != clDicionario.palPizza && cboChart.Text.ToString() != clDicionario.palLinha)
                    crtMetrica.Series[clDicionario.palElementos].Points.AddXY(dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString(), dtgMetrica.Rows[i].Cells[sItemChart].Value.ToString().Replace(',', '.'));
                else if (i > 0)
                    crtMetrica.Series[clDicionario.palElementos].Points.AddXY(dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString(), dtgMetrica.Rows[i].Cells[sItemChart].Value.ToString().Replace(',', '.'));
            }
            // The legend title names the measure being charted.
            crtMetrica.Legends[0].Title = cboItem.Text;
            crtMetrica.Show();
        }
        private void btnRetornar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            desenhaChart();
        }
        /// <summary>
        /// Fills ##extratoCadastro with the elements of the ticked rows and opens fmExibeElementos
        /// with a description of the ranges used.
        /// </summary>
        private void btnVerElementos_Click(object sender, EventArgs e)
        {
            if (dtgMetrica.CurrentRow == null)
                return;
            string sFaixa;
            string sQuery = "";
            string sValor = "";
            bool bSelecao = false;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Clears earlier extracts so only this selection is shown.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparExtratoCadastro))
                return;
            // A ticked total row takes precedence; the handlers below keep it exclusive of the
            // range rows.
            if (dtgMetrica.Rows[0].Cells["chbSelecionar"].Value.ToString() == "1")
            {
                bSelecao = true;
                sQuery = qryElementosFaixaTotal;
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(sQuery))
                    return;
                sValor = dtgMetrica.Columns[1].HeaderText + ": " + dtgMetrica.Rows[0].Cells["txtCodigo"].Value.ToString() + " " + dtgMetrica.Rows[0].Cells["operador1"].Value.ToString() + " " + dtgMetrica.Rows[0].Cells["valor1"].Value.ToString() + " " + dtgMetrica.Rows[0].Cells["operador2"].Value.ToString() + " " + dtgMetrica.Rows[0].Cells["valor2"].Value.ToString() + " \n";
            }
            else
            {
                for (int i = 1; i < dtgMetrica.Rows.Count; i++)
                {
                    if (dtgMetrica.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    {
                        bSelecao = true;
                        sFaixa = dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString();
                        // Doubling single quotes keeps the code a valid SQL literal.
                        sQuery = String.Format(qryElementosFaixa, sFaixa.Replace("'", "''"));
                        if (!clUsoGeral.bdInterfaceExecuteNonQuery(sQuery))
                            return;
                        sValor = sValor + dtgMetrica.Columns[1].HeaderText + ": " + dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["operador1"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["valor1"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["operador2"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["valor2"].Value.ToString() + " \n";
                    }
                }
            }
            if (!bSelecao)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The other form reads its heading text from the shared context.
                clUsoGeral.contexto.Observacao = labFuncionalidade.Text + " \n" + sValor;
                fmExibeElementos fmF = new fmExibeElementos();
                fmF.Tag = clUsoGeral.contexto.Elemento;
                fmF.ShowDialog();
            }

        }
        /// <summary>
        /// Renders the chart to a GIF in memory and hands it, with the grid and title, to the
        /// shared print routine.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dtgMetrica.CurrentRow == null)
                return;
            clUsoGeral.mensagemAguarde();

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // salva grafico na imagem
            MemoryStream s = new MemoryStream();
            crtMetrica.SaveImage(s, ChartImageFormat.Gif);

            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, dtgMetrica, s);

        }
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Passing the original sender lets btnExportar_Click see btnExcel and switch to tabs.
            btnExportar_Click(sender, e);
        }

        // btnExcel writes the same file with tabs, as .xls for Excel.
        private void btnExportar_Click(object sender, EventArgs e)
        {

            // Semicolon for the CSV export, tab for the Excel one.
            string sSeparador = sender == btnExcel ? "\t" : ";";
            // Timestamp taken before the dialog opens, and written in the footer.
            string TempoFim = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            if (dtgMetrica.Rows.Count == 0)
                return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            SaveFileDialog savefile = new SaveFileDialog();
            string sFaixa = dtgMetrica.Columns[0].HeaderText + ": " + dtgMetrica.CurrentRow.Cells["txtCodigo"].Value.ToString() + " " + dtgMetrica.CurrentRow.Cells["operador1"].Value.ToString() + " " + dtgMetrica.CurrentRow.Cells["valor1"].Value.ToString() + " " + dtgMetrica.CurrentRow.Cells["operador2"].Value.ToString() + " " + dtgMetrica.CurrentRow.Cells["valor2"].Value.ToString();
            // set a default file name
            savefile.Title = sender == btnExcel ? clDicionario.palExportarExcelTitulo : clDicionario.palArquivoTexto;
            savefile.Filter = sender == btnExcel ? clDicionario.palExportarExcelFiltro : clDicionario.palArquivoTexto + " | *.csv";
            savefile.FileName = clDicionario.palResumo + " - " + clUsoGeral.contexto.AtributoNome + " - " + clDicionario.fnTraduzTexto("Distribuição");

            // if the file is saved
            if (savefile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            // Stops when the chosen file is reported as in use.
            if (clUsoGeral.arquivoEmUso(savefile))
                return;

            clUsoGeral.mensagemAguarde();

            // Create a new file
            StreamWriter print = new StreamWriter(savefile.FileName, false, Encoding.UTF8);

            int iCol = 0;
            int iRow = 0;
            print.WriteLine(clUsoGeral.entidadeUsuaria);
            print.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");
            print.WriteLine(clDicionario.palAcervo + " - " + clUsoGeral.contexto.AcervoNome);
            print.WriteLine(labFuncionalidade.Text);
            // Every header, like every cell below, is followed by the separator, so each line ends
            // with one; hidden columns such as indTotal are included too.
            for (iCol = 0; iCol < dtgMetrica.ColumnCount; iCol++)
            {
                print.Write(dtgMetrica.Columns[iCol].HeaderText.ToString() + sSeparador);
            }
            print.Write("\n");
            for (iRow = 0; iRow < dtgMetrica.RowCount; iRow++)
            {
                for (iCol = 0; iCol <= dtgMetrica.ColumnCount - 1; iCol++)
                {
                    DataGridViewCell cell = dtgMetrica[iCol, iRow];
                    // Null cells, e.g. indTotal in range rows, become empty fields so columns stay
                    // aligned.
                    if (cell.Value != null)
                        print.Write(cell.Value.ToString().Trim() + sSeparador);
                    else
                        print.Write(sSeparador);
                }
                print.Write("\n");
            }
            print.Write("\n");
            print.WriteLine(clUsoGeral.codUsrLogin + " - " + clUsoGeral.usrNome);
            print.WriteLine(clUsoGeral.nomeProdutoFennotra + " - " + clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
            print.WriteLine(clDicionario.palFimExtracao + ": " + TempoFim);
            print.Flush();
            print.Close();
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Logs the user's interaction with this combo.
        /// </summary>
        private void cboItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, cboItem.Text);
        }

        private void cboChart_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, cboChart.Text);
        }

        /// <summary>
        /// Scrolling is logged with the current cboItem text.
        /// </summary>
        private void dtgMetrica_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, cboItem.Text);
        }

        private void fmResumoDistribuicao_FormClosing(object sender, FormClosingEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        /// <summary>
        /// After the shared routine marks all rows, the total row is unticked so the range rows
        /// alone are selected.
        /// </summary>
        private void btnMarcarTodos_Click(object sender, EventArgs e)
        {
            clUsoGeral.selecionarGrid(btnTodos, dtgMetrica, "chbSelecionar");
            dtgMetrica.Rows[0].Cells[0].Value = "0";
        }

        /// <summary>
        /// Keeps the total row and the range rows mutually exclusive: ticking row 0 unticks every
        /// range, and ticking any range unticks row 0.
        /// </summary>
        private void dtgMetrica_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dtgMetrica.Columns["chbSelecionar"].Index)
            {
                clUsoGeral.usrClickGrid(dtgMetrica, e, "chbSelecionar");
            }
            else
                return;
            if (e.RowIndex == 0)
            {
                for (int i = 1; i < dtgMetrica.RowCount; i++)
                {
                    dtgMetrica.Rows[i].Cells[0].Value = "0";
                }
            }
            else
                dtgMetrica.Rows[0].Cells[0].Value = "0";
        }

        /// <summary>
        /// Like btnVerElementos_Click, but also records each range's code and description in
        /// ##codigoAnalisado before opening fmValoresDistribuicao.
        /// </summary>
        private void btnRegistros_Click(object sender, EventArgs e)
        {
            if (dtgMetrica.CurrentRow == null)
                return;
            string sCodigo;
            string sQuery = "";
            string sValor = "";
            string sFaixa = "";
            bool bSelecao = false;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparExtratoCadastro))
                return;
            // Both temporary tables are cleared first so codes from an earlier run do not mix with
            // this one.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoAnalisado))
                return;

            // With the total ticked, all flagged elements are extracted and every range row gets a
            // code entry, not just ticked ones.
            if (dtgMetrica.Rows[0].Cells["chbSelecionar"].Value.ToString() == "1")
            {
                bSelecao = true;
                sQuery = qryElementosFaixaTotal;
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(sQuery))
                    return;
                bSelecao = true;
                for (int i = 1; i < dtgMetrica.Rows.Count; i++)
                {
                    sCodigo = dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString();
                    sFaixa = dtgMetrica.Columns[1].HeaderText + ": " + dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["operador1"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["valor1"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["operador2"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["valor2"].Value.ToString();
                    sValor = sValor + sFaixa + " \n";
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryCriarCodigosFaixa, sCodigo.Replace("'", "''"), sFaixa.Replace("'", "''"))))
                        return;
                }
            }
            else
            {
                for (int i = 1; i < dtgMetrica.Rows.Count; i++)
                {
                    if (dtgMetrica.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    {
                        bSelecao = true;
                        sCodigo = dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString();
                        sQuery = String.Format(qryElementosFaixa, sCodigo.Replace("'", "''"));
                        if (!clUsoGeral.bdInterfaceExecuteNonQuery(sQuery))
                            return;
                        sFaixa = dtgMetrica.Columns[1].HeaderText + ": " + dtgMetrica.Rows[i].Cells["txtCodigo"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["operador1"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["valor1"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["operador2"].Value.ToString() + " " + dtgMetrica.Rows[i].Cells["valor2"].Value.ToString();
                        sValor = sValor + sFaixa + " \n";
                        if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryCriarCodigosFaixa, sCodigo.Replace("'", "''"), sFaixa.Replace("'", "''"))))
                            return;
                    }
                }
            }
            if (!bSelecao)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Stops without opening the form if element names cannot be obtained.
                if (!clUsoGeral.fnObterNomesElementos(clUsoGeral.contexto.Elemento))
                    return;
                clUsoGeral.contexto.Observacao = labFuncionalidade.Text;
                fmValoresDistribuicao fmF = new fmValoresDistribuicao();
                fmF.Tag = clUsoGeral.contexto.Elemento;
                fmF.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the grid's ranges into the shared faixasMetrica, lets the user edit them in a
        /// modal form, then writes them back; btnFiltrar then uses the edited bounds.
        /// </summary>
        private void dtgMetrica_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.faixasMetrica.carregarFaixas(dtgMetrica);
            fmAlteraFaixas fmAlteraFaixas = new fmAlteraFaixas();
            fmAlteraFaixas.ShowDialog();
            clUsoGeral.faixasMetrica.atualizaFaixas(dtgMetrica);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key passes through abortarFennotra before normal handling.
            clUsoGeral.abortarFennotra(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Builds row 0 as the total and nFaixas equal-width range rows, then locks the inputs and
        /// enables Filtrar.
        /// </summary>
        private void btnFaixas_Click(object sender, EventArgs e)
        {
            if (!validarValores())
                return;
            int iAtributo = 1;
            #region criar faixas padrao
            decimal minAux, maxAux;
            minAux = 0;
            maxAux = 0;
            // Rounded to two places with the default banker's rounding; the last range absorbs the
            // leftover. For 0 to 100 in 3 ranges the step is 33.33, giving 0–33.33, 33.33–66.66
            // and 66.66–100.
            decimal iIntervalo = Math.Round(((maximo - minimo) / nFaixas), 2);
            string sOperadorIni = ">=";
            string sOperadorFim = "<=";
            string sOperador = " and ";
            // limpa faixas
            dtgMetrica.Rows.Clear();
            // The leading space keeps the total label apart from the three-digit codes; the ten
            // values fill every column including indTotal.
            dtgMetrica.Rows.Add(0, " " + clDicionario.palTotal, sOperadorIni, minimo, sOperadorFim, maximo, 0, 0, 0, "0");
            for (int igrau = 0; igrau < nFaixas; igrau++)
            {
                // A single range spans minimo to maximo with the initial ">=" and "<=" operators.
                if (nFaixas == 1)
                {
                    minAux = minimo;
                    maxAux = maximo;
                }
                else if (igrau == 0)
                {
                    minAux = minimo;
                    maxAux = minAux + iIntervalo;
                    sOperadorIni = ">=";
                    // Inner ranges exclude their upper bound so a value on a boundary falls in
                    // exactly one range; middle ranges keep these operators.
                    sOperadorFim = "<";
                }
                else if (igrau == nFaixas - 1)
                {
                    minAux = minimo + (igrau * iIntervalo);
                    maxAux = maximo;
                    // The last range ends exactly at maximo and includes it.
                    sOperadorFim = "<=";
                }
                else
                {
                    minAux = minimo + (igrau * iIntervalo);
                    maxAux = minAux + iIntervalo;
                }
                // Codes are padded to three digits ("001") so they match the codigo written by
                // qryAtualizaElementosPorFaixa; indTotal is left empty on range rows.
                dtgMetrica.Rows.Add(0, "" + String.Format("{0:000}", igrau + 1), sOperadorIni, minAux, sOperadorFim, maxAux, "0", "0", "0");

            }
            setaBotoes(false);
            #endregion  criar faixas padrao
        }
    }
}
