/*
 * Shows an image in a maximized window, stretched to fill it, with the save button hidden. The
 * caller must put the Image in Tag before ShowDialog, as pbxEvento_DoubleClick does.
 */
using System;
using System.Windows.Forms;
using Modelos;
using FenraTec;

namespace Fennotra
{
    public partial class fmRegistroAcessoExpande : Modelos.fmModeloAlteracaoDetalhe
    {
        public fmRegistroAcessoExpande()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            labFuncionalidade.Visible = false;

            

            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            btnSalvar.Visible = false;

            // The cast throws if Tag holds something other than an Image. A null Tag leaves the
            // picture empty.
            pbxExpande.Image = (System.Drawing.Image)this.Tag;
            pbxExpande.SizeMode = PictureBoxSizeMode.StretchImage;
            

        }


        /// <summary>
        /// Método que faz o retorno para o menu principal da aplicação
        /// </summary>
        public override void btnRetornar_Click(object sender, EventArgs e)
        {
    
            this.Close();
        }


        /// <summary>
        /// Método executado no fechamento de formulário
        /// </summary>
        public override void fmModeloAlteracaoDetalhe_FormClosing(object sender, FormClosingEventArgs e)       {            }

    }
}
