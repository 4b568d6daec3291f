using System.Drawing;
using System.Windows.Forms;

namespace Fennotra
{
    /// <summary>
    /// Captura da tela inteira, usada na impressão da estrutura gráfica dos temas.
    /// </summary>
    public class ScreenCapture
    {
        public Image CaptureScreen()
        {
            Rectangle tela = Screen.PrimaryScreen.Bounds;
            Bitmap imagem = new Bitmap(tela.Width, tela.Height);
            using (Graphics grafico = Graphics.FromImage(imagem))
                grafico.CopyFromScreen(tela.Location, Point.Empty, tela.Size);
            return imagem;
        }
    }
}
