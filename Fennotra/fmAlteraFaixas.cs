/*
 * Lets the user edit the minimum and maximum of each entry in clUsoGeral.faixasMetrica.lstFaixa
 * except the first. Load copies entries from index 1 onward into grid rows and records the first
 * row's minimum and the last row's maximum as fixed bounds. Editing a maximum copies it into the
 * next row's minimum. Saving writes the values back to the same entries and calls the base save,
 * but only when every row forms an ascending, gapless chain within those bounds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmAlteraFaixas : Modelos.fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Outer bounds captured at load; saving requires row 0 to start at minimo and the last row
        /// to end at maximo.
        /// </summary>
        private decimal minimo = 0;
        private decimal maximo = 0;

        public fmAlteraFaixas()
        {
            InitializeComponent();
            labFuncionalidade.Visible = false;
        }

        private void fmalteraFaixas_Load(object sender, EventArgs e)
        {
            txtPalavra.Visible = false;
            btnFiltrar.Visible = false;
            btnFuncao1.Visible = false;
            btnFuncao2.Visible = false;

            clUsoGeral.faixasMetrica fxsMetrica = null;

            // Starts at 1, so list entry i goes to grid row i-1; a list of 4 entries gives rows 0
            // to 2.
            for (int i = 1; i < clUsoGeral.faixasMetrica.lstFaixa.Count; i++)
            {
                fxsMetrica = clUsoGeral.faixasMetrica.lstFaixa.ElementAt(i);
                dtgFaixas.Rows.Add();
                dtgFaixas.Rows[i-1].Cells["txtFaixa"].Value = fxsMetrica.txtCodigo;

                dtgFaixas.Rows[i - 1].Cells["valor1"].Value = fxsMetrica.valor1;
                dtgFaixas.Rows[i - 1].Cells["valor2"].Value = fxsMetrica.valor2;
                dtgFaixas.Rows[i - 1].Cells["op1"].Value = fxsMetrica.operador1;
                dtgFaixas.Rows[i - 1].Cells["op2"].Value = fxsMetrica.operador2;
            }

            // If the list has fewer than two entries no rows exist, and Rows[0] throws.
            minimo = Convert.ToDecimal(dtgFaixas.Rows[0].Cells["valor1"].Value.ToString());
            maximo = Convert.ToDecimal(dtgFaixas.Rows[dtgFaixas.Rows.Count-1].Cells["valor2"].Value.ToString());
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            decimal valor1 = 0;
            decimal valor2 = 0;
            
            // Each row's observation is cleared, then set to msgValorInvalido if any rule fails; a
            // conversion error or null cell reaches the catch and marks the row the same way.
            // Example: with minimo 0 and maximo 20, rows (0,10) and (10,20) pass, but (0,10) and
            // (12,20) mark row 1 because 12 differs from 10.
            for (int i = 0; i < dtgFaixas.Rows.Count; i++)
            {
                try
                {
                    dtgFaixas.Rows[i].Cells["txtObservacao"].Value = "";
                    valor1 = Convert.ToDecimal(dtgFaixas.Rows[i].Cells["valor1"].Value.ToString());
                    valor2 = Convert.ToDecimal(dtgFaixas.Rows[i].Cells["valor2"].Value.ToString());
                    if (i == 0)
                    {
                        if (valor1 != minimo)
                            dtgFaixas.Rows[i].Cells["txtObservacao"].Value = clUsoGeral.msgValorInvalido;
                    }
                    else
                        if (valor1 != Convert.ToDecimal(dtgFaixas.Rows[i - 1].Cells["valor2"].Value.ToString()))
                        dtgFaixas.Rows[i].Cells["txtObservacao"].Value = clUsoGeral.msgValorInvalido;

                    // Each band must have its minimum strictly below its maximum.
                    if (valor1 >= valor2)
                        dtgFaixas.Rows[i].Cells["txtObservacao"].Value = clUsoGeral.msgValorInvalido;

                    if (i == dtgFaixas.Rows.Count - 1 )
                        if (valor2 != maximo)
                            dtgFaixas.Rows[i].Cells["txtObservacao"].Value = clUsoGeral.msgValorInvalido;
                }
                catch
                {
                    dtgFaixas.Rows[i].Cells["txtObservacao"].Value = clUsoGeral.msgValorInvalido;
                }
            }

            bool erro = false;
            // Any non-empty observation blocks the save, including one set in the catch.
            for (int i = 0; i < dtgFaixas.Rows.Count; i++)
            {
                if (dtgFaixas.Rows[i].Cells["txtObservacao"].Value.ToString() != "")
                    erro = true;
            }

            if (erro)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgValorInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                clUsoGeral.faixasMetrica fxsMetrica = null;

                // Uses the same offset as the load and stores the values back as text.
                for (int i = 1; i < clUsoGeral.faixasMetrica.lstFaixa.Count; i++)
                {
                    fxsMetrica = clUsoGeral.faixasMetrica.lstFaixa.ElementAt(i);
                    fxsMetrica.valor1 = dtgFaixas.Rows[i-1].Cells["valor1"].Value.ToString();
                    fxsMetrica.valor2 = dtgFaixas.Rows[i-1].Cells["valor2"].Value.ToString();
                }

                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                base.btnSalvar_Click(sender, e);
            }
        }

        private void dtgFaixas_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 4 is valor2 in the designer's column order, so reordering columns
            // changes which edit is copied. The last row has no next row and is skipped.
            if (e.ColumnIndex == 4)
                if (e.RowIndex < dtgFaixas.Rows.Count - 1)
                {
                    dtgFaixas.Rows[e.RowIndex + 1].Cells["valor1"].Value = dtgFaixas.Rows[e.RowIndex].Cells["valor2"].Value.ToString();
                    dtgFaixas.Refresh();
                }
        }
    }
}
