/*
 * An about window that, on load, passes designer label texts through
 * FenraTec.clDicionario.fnTraduzTexto and fills the product label and caption from
 * FenraTec.clUsoGeral. The caption shows only while the window state is Normal, and OK closes the
 * form.
 */
using System;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmSobreFennotra : Form
    {
        public fmSobreFennotra()
        {
            // Must run first, since it sets the label texts that the Load handler reads back and
            // wires the Load and Resize handlers.
            InitializeComponent();
        }

        private void fmSobreFennotra_Load(object sender, EventArgs e)
        {
            labServicos.Text = FenraTec.clDicionario.fnTraduzTexto(labServicos.Text);
            labDireitos.Text = FenraTec.clDicionario.fnTraduzTexto(labDireitos.Text);
            // The suffix is added after the call, so it is never passed to fnTraduzTexto.
            labFantasia.Text = FenraTec.clDicionario.fnTraduzTexto(labFantasia.Text) + ": EMPRESA EXEMPLO";

            if (this.WindowState == FormWindowState.Normal)
                this.Text = FenraTec.clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";

            labFennotra.Text = FenraTec.clUsoGeral.fennotraPropriedade;
        }

        private void tblCentral_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fmSobreFennotra_Resize(object sender, EventArgs e)
        {
            // Repeats the Load rule so the caption follows later state changes: maximized or
            // minimized clears it.
            if (this.WindowState == FormWindowState.Normal)
                this.Text = FenraTec.clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";
        }
    }
}
