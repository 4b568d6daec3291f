/*
 * Fills the pie chart pz with four slices, for the Repositório, Glossário, MM/BI and Geral themes.
 * Each theme's node code comes from fnSelecionaNodoTemaSQL and is matched against the list from
 * fnPreencheListaTemas, taking the first entry with that node whose indicadorReferencia is 0. The
 * entry's nome becomes the slice label and its qtdOcorrencia the slice value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Modelos;
using FenraTec;
using UserClasses;
using System.Drawing;

namespace Fennotra
{
    public partial class fmResumoPesquisa : Form
    {             
        /// <summary>
        /// Slice colours are set by point index 0 to 3, so Series1 must hold no points when this
        /// runs, or the colours land on earlier points.
        /// </summary>
        private void mostrarGraficoPizza()
        {

            string codHiperTema = clUsoGeral.fnSelecionaNodoTemaSQL("Repositório");
            List<FenraTec.clUsoGeral.EstruturaTemas> ListaTemas = FenraTec.clUsoGeral.fnPreencheListaTemas("0");
            // The node code and qtdOcorrencia both go through Convert.ToInt16, so values outside
            // the 16-bit range throw OverflowException.
            FenraTec.clUsoGeral.EstruturaTemas q = ListaTemas.Where(x => x.nodoTema == Convert.ToInt16(codHiperTema) && (x.indicadorReferencia == 0)).FirstOrDefault();
            pz.Series["Series1"].Points.AddXY(q.nome, Convert.ToInt16(q.qtdOcorrencia));
            pz.Series["Series1"].Points[0].Color = Color.Orange;

            codHiperTema = clUsoGeral.fnSelecionaNodoTemaSQL("Glossário");
            q = ListaTemas.Where(x => x.nodoTema == Convert.ToInt16(codHiperTema) && (x.indicadorReferencia == 0)).FirstOrDefault();
            pz.Series["Series1"].Points.AddXY(q.nome, Convert.ToInt16(q.qtdOcorrencia));
            pz.Series["Series1"].Points[1].Color = Color.Red;

            codHiperTema = clUsoGeral.fnSelecionaNodoTemaSQL("MM/BI");
            q = ListaTemas.Where(x => x.nodoTema == Convert.ToInt16(codHiperTema) && (x.indicadorReferencia == 0)).FirstOrDefault();
            pz.Series["Series1"].Points.AddXY(q.nome, Convert.ToInt16(q.qtdOcorrencia));
            pz.Series["Series1"].Points[2].Color = Color.Gray;

            codHiperTema = clUsoGeral.fnSelecionaNodoTemaSQL("Geral");
            q = ListaTemas.Where(x => x.nodoTema == Convert.ToInt16(codHiperTema) && (x.indicadorReferencia == 0)).FirstOrDefault();
            pz.Series["Series1"].Points.AddXY(q.nome, Convert.ToInt16(q.qtdOcorrencia));
            pz.Series["Series1"].Points[3].Color = Color.Green;
        }
    }
}
