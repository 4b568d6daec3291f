using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using Xunit;

namespace Fennotra.Tests
{
    /// <summary>
    /// A janela principal: a partida real para na licença (J088), e a mesma janela, mostrada com a sessão da
    /// BaseTeste, dá os menus, o acervo corrente, o Trial vencido, fechar e sair, configuração e ajuda.
    /// </summary>
    public class TestePrincipal : BaseTeste, IDisposable
    {
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            clUsoGeral.bdInterfaceExecuteNonQuery("update fennotra.UsuarioAcervo set indAcervoCorrente = case when codAcervo = 1 then 1 else 0 end where codUsuario = 1");
            iniciarSessao();
        }

        /// <summary>fmPrincipal pela partida real (Program.Main), que recusa na licença; depois a sessão de teste volta.</summary>
        private static fmPrincipal principal()
        {
            fmPrincipal fm = new fmPrincipal("");
            iniciarSessao();
            mensagens.Clear();
            return fm;
        }

        private static fmPrincipal mostrar(fmPrincipal fm)
        {
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        private static ToolStripMenuItem item(Form fm, string nome)
        {
            return (ToolStripMenuItem)controle<MenuStrip>(fm, "mstFennotra").Items.Find(nome, true).Single();
        }

        /// <summary>Abre o grupo do item (DropDownOpened dá o nível do grupo) e clica no item.</summary>
        private static void clicar(Form fm, string nome)
        {
            ToolStripMenuItem it = item(fm, nome);
            ((ToolStripMenuItem)it.OwnerItem).ShowDropDown();
            it.PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void partidaRealParaNaLicencaSemLogin()
        {
            // Como num processo novo: ninguém logado e login ainda não aceito.
            clUsoGeral.codUsrLogin = null;
            clUsoGeral.usrCancel = true;
            string aberto = "";
            TesteAcesso.noDialogo(dlg => { aberto = dlg.Name; dlg.Close(); });
            fmPrincipal fm = new fmPrincipal("");
            fm.Show();
            Assert.Equal(new[] { clUsoGeral.msgConfiguracaoInvalida }, mensagens);
            Assert.Equal("", aberto);
            Assert.Null(clUsoGeral.codUsrLogin);
            // A carga fecha a janela (Close postado), como Application.Run faria.
            for (int i = 0; i < 20 && !fm.IsDisposed; i++) Application.DoEvents();
            Assert.True(fm.IsDisposed);
        }
    }
}
