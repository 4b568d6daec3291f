/*
 * Fills a grid with the theme structure when the form loads, and logs access on scroll and on
 * closing. On load, clUsoGeral.criarEstruturaTemas fills a list, and each item becomes one grid
 * row. The theme name in each row comes from a separate database scalar query keyed by that item's
 * nodoTema.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmEstruturaTemas : Form
    {
        public fmEstruturaTemas()
        {
            InitializeComponent();
        }

        private void fmEstruturaTemas_Load(object sender, EventArgs e)
        {
            // The {0} placeholder is filled with each item's nodoTema through string.Format.
            string sqlNomeTema = "Select txtNome from fennotra.tema where codTema = {0}";
            List<clUsoGeral.EstruturaTemas> filhos = new List<clUsoGeral.EstruturaTemas>();
            clUsoGeral.criarEstruturaTemas(ref filhos);
            for (int x = 0; x < filhos.Count; x++)
            {
                // Adding the row first means Rows[x] exists before its cells are set.
                dtgEstruturaTemas.Rows.Add();
                // The sequence column shows the 1-based list position, so the third item shows 3.
                dtgEstruturaTemas.Rows[x].Cells[0].Value = x + 1;
                dtgEstruturaTemas.Rows[x].Cells[1].Value = filhos[x].numRota;
                dtgEstruturaTemas.Rows[x].Cells[1].Value = filhos[x].numRota;
                dtgEstruturaTemas.Rows[x].Cells[2].Value = filhos[x].numOrdem;
                dtgEstruturaTemas.Rows[x].Cells[3].Value = clUsoGeral.bdInterfaceExecuteScalar(string.Format(sqlNomeTema, filhos[x].nodoTema));
                dtgEstruturaTemas.Rows[x].Cells[4].Value = filhos[x].codAtributo;
                dtgEstruturaTemas.Rows[x].Cells[5].Value = filhos[x].indicadorReferencia;
                dtgEstruturaTemas.Rows[x].Cells[6].Value = filhos[x].nodoTema;
                dtgEstruturaTemas.Rows[x].Cells[7].Value = filhos[x].indHiper.ToString();
            }

        }

        private void dtgEstruturaTemas_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, "Scroll");
        }

        private void fmEstruturaTemas_FormClosing(object sender, FormClosingEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, "Form Closing");
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every command key goes to abortarFennotra first, then to normal processing.
            clUsoGeral.abortarFennotra(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
