using System;
using System.Windows.Forms;

namespace Fennotra
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada: o primeiro argumento ("MODO=DEMO" ou vazio) é o modo passado ao fmPrincipal.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new fmPrincipal(args.Length > 0 ? args[0] : ""));
        }
    }
}
