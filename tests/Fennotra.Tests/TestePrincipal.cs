/*
 * Tests the main MDI window through xUnit, using the static state in clUsoGeral and the test
 * database. Each test gets a window from principal(), which runs the real startup, restores the
 * BaseTeste session and clears the recorded messages; mostrar then shows it. Menu items are found
 * by name with a recursive walk of the menu strip and fired with clicar, and the tests then
 * inspect MdiChildren, labels, clUsoGeral fields and database rows. The constructor points the
 * temp folder at a folder owned by this class, and Dispose puts it back, closes open forms, resets
 * user 1's current collection and visibility, and restarts the session for the next test.
 */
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
        /// <summary>
        /// Ends with a separator because the tests build file paths by plain concatenation, as in
        /// temporarios + "jusr1-x.tmp".
        /// </summary>
        private readonly string temporarios = Path.Combine(Path.GetTempPath(), "fennotra-principal") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the previous temp
        /// folder for Dispose to restore.
        /// </summary>
        private readonly string pastaTemp = clUsoGeral.pastaArquivosTempFennotra;

        public TestePrincipal()
        {
            // Cópias dos manuais e arquivos temporários numa pasta só deste teste.
            Directory.CreateDirectory(temporarios);
            // Manual copies and temporary files then land where the help and exit tests can count
            // and compare them.
            clUsoGeral.pastaArquivosTempFennotra = temporarios;
        }

        public void Dispose()
        {
            clUsoGeral.pastaArquivosTempFennotra = pastaTemp;
            // ToList takes a snapshot first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            // The CASE leaves collection 1 as the only current one for user 1, which undoes any
            // choice made in acervoCorrenteEscolhidoNaJanelaPrincipal.
            clUsoGeral.bdInterfaceExecuteNonQuery("update fennotra.UsuarioAcervo set indAcervoCorrente = case when codAcervo = 1 then 1 else 0 end where codUsuario = 1");
            // Undoes the visibility 0 that acervoCorrenteEscolhidoNaJanelaPrincipal writes for
            // user 1.
            clUsoGeral.bdInterfaceExecuteNonQuery("update fennotra.Usuario set indVisibilidade = 1 where codUsuario = 1");
            iniciarSessao();
        }

        /// <summary>fmPrincipal pela partida real (Program.Main), que recusa na licença; depois a sessão de teste volta.</summary>
        private static fmPrincipal principal()
        {
            // Constructing with an empty argument goes through the real startup, which refuses at
            // the licence check.
            fmPrincipal fm = new fmPrincipal("");
            // O Application.Exit da recusa deixa um WM_QUIT na fila, que encerraria o próximo laço modal.
            Application.DoEvents();
            // The refusal leaves no usable session, so the test session is restored before the
            // window is shown.
            iniciarSessao();
            // Drops the refusal's message, so later assertions only see messages from the test
            // itself.
            mensagens.Clear();
            return fm;
        }

        /// <summary>
        /// DoEvents after Show lets Load and any queued messages run before the caller asserts on
        /// labels or menus.
        /// </summary>
        private static fmPrincipal mostrar(fmPrincipal fm)
        {
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        private static ToolStripMenuItem item(Form fm, string nome)
        {
            // Declared as null first so that the lambda below can call itself recursively.
            Func<ToolStripItemCollection, IEnumerable<ToolStripMenuItem>> todos = null;
            // Depth-first flattening: each menu item comes before every item below it at any
            // depth, and OfType skips separators and other non-menu items.
            todos = itens => itens.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(todos(i.DropDownItems)));
            // Single throws if the name is missing or appears twice, so a renamed menu item fails
            // the test instead of passing silently.
            return todos(controle<MenuStrip>(fm, "mstFennotra").Items).Single(i => i.Name == nome);
        }

        /// <summary>Abre o grupo do item (DropDownOpened dá o nível do grupo) e clica no item.</summary>
        private static void clicar(Form fm, string nome)
        {
            // The owner's drop-down is opened before the click, so that the group's DropDownOpened
            // handler sets the group level that the click handler reads.
            ToolStripMenuItem it = item(fm, nome);
            ((ToolStripMenuItem)it.OwnerItem).ShowDropDown();
            it.PerformClick();
            // Lets forms opened by the click finish loading before they are looked up in
            // MdiChildren.
            Application.DoEvents();
        }

        [Fact]
        public void partidaRealParaNaLicencaSemLogin()
        {
            // Como num processo novo: ninguém logado e login ainda não aceito.
            clUsoGeral.codUsrLogin = null;
            // Marks the login as not accepted, as at the start of a fresh process.
            clUsoGeral.usrCancel = true;
            string aberto = "";
            // Records the name of any dialog that opens; the empty value checked below shows that
            // no login dialog appeared.
            TesteAcesso.noDialogo(dlg => { aberto = dlg.Name; dlg.Close(); });
            fmPrincipal fm = new fmPrincipal("");
            fm.Show();
            // The invalid-configuration message is the only one raised before the window gives up.
            Assert.Equal(new[] { clUsoGeral.msgConfiguracaoInvalida }, mensagens);
            Assert.Equal("", aberto);
            Assert.Null(clUsoGeral.codUsrLogin);
            // A carga fecha a janela (Close postado), como Application.Run faria.
            for (int i = 0; i < 20 && !fm.IsDisposed; i++) Application.DoEvents();
            Assert.True(fm.IsDisposed);
        }

        [Fact]
        public void gruposDoMenuPeloPerfilERotuloDoAcervo()
        {
            fmPrincipal fm = principal();
            // With these levels, Access and Reports ("1") are hidden and Selection ("2") is
            // available, as the assertions below show.
            clUsoGeral.Autoriza.frmAcesso = "1";
            clUsoGeral.Autoriza.frmRelatorios = "1";
            clUsoGeral.Autoriza.frmSelecao = "2";
            mostrar(fm);
            Assert.False(item(fm, "acessoToolStripMenuItem").Available);
            Assert.False(item(fm, "relatóriosToolStripMenuItem").Available);
            Assert.True(item(fm, "seleçãoDeInformaçãoToolStripMenuItem").Available);
            Assert.True(item(fm, "usuárioToolStripMenuItem").Available);
            Assert.Equal("Acervo de teste", controle<Label>(fm, "labAcervo").Text);
            // The user label holds two lines separated by "\n".
            Assert.Equal("Administrador\nAdministrador", controle<Label>(fm, "labUsuario").Text);
            clicar(fm, "históricoDePesquisaToolStripMenuItem");
            // Opening the group through clicar stored Selection's level "2", and the click stored
            // the item's text as the current menu item.
            Assert.Equal("2", clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens);
            Assert.Equal(item(fm, "históricoDePesquisaToolStripMenuItem").Text, clUsoGeral.itemMenuFennotra);

            // Acervo corrente que não existe (mais): rótulo "não autorizado" e acervo 0.
            fm = principal();
            // Collection 999 does not exist, so load shows the unauthorized label and resets the
            // context to "0".
            clUsoGeral.contexto.Acervo = "999";
            mostrar(fm);
            Assert.Equal("Acervo não Autorizado", controle<Label>(fm, "labAcervo").Text);
            Assert.Equal("0", clUsoGeral.contexto.Acervo);
        }

        [Fact]
        public void trialVencidoDesabilitaSelecaoEExtracao()
        {
            // Dates in yyyyMMdd, the format in which txtDataLimiteUso is set.
            string hoje = DateTime.Now.ToString("yyyyMMdd"), ontem = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
            // A limit of today or tomorrow passes and yesterday fails, so the limit day itself
            // still counts as valid.
            clUsoGeral.txtDataLimiteUso = hoje;
            Assert.True(clUsoGeral.executavelEmDia());
            clUsoGeral.txtDataLimiteUso = DateTime.Now.AddDays(1).ToString("yyyyMMdd");
            Assert.True(clUsoGeral.executavelEmDia());
            clUsoGeral.txtDataLimiteUso = ontem;
            Assert.False(clUsoGeral.executavelEmDia());

            // With yesterday as the limit, Selection and Analysis are disabled, configuration
            // stays enabled and exactly one expired-contract message appears; with today none
            // appears.
            foreach (string limite in new[] { ontem, hoje })
            {
                fmPrincipal fm = principal();
                clUsoGeral.txtDataLimiteUso = limite;
                mostrar(fm);
                bool emDia = limite == hoje;
                Assert.Equal(emDia, item(fm, "seleçãoDeInformaçãoToolStripMenuItem").Enabled);
                Assert.Equal(emDia, item(fm, "análiseDeInformaçãoToolStripMenuItem").Enabled);
                Assert.True(item(fm, "configuraçãoFennotraToolStripMenuItem").Enabled);
                Assert.Equal(emDia ? 0 : 1, mensagens.Count(m => m.StartsWith(clUsoGeral.msgContratoVencido)));
            }
        }

        [Fact]
        public void cadaItemDoMenuAbreSeuFormulario()
        {
            // Each entry is "menuItemName formName" with one space between them, which the Split
            // below turns into par[0] and par[1].
            string[] itens =
            {
                "alteraçãoDeSenhaToolStripMenuItem1 fmUsuarioAltSenha", "toolStripMenuItem1 fmDadosEmpresa",
                "cadastroUnidades fmUnidadeEmpresarial", "cadastroDePerfisToolStripMenuItem1 fmPerfil",
                "cadastroDeUsuáriosToolStripMenuItem1 fmUsuario", "alteraçãoDeSenhaToolStripMenuItem fmSupervisorAltSenha",
                "configuraçãoToolStripMenuItem fmConfigura", "bancoDeDadosTstServidorBD fmServidor", "bancoDeDadosTstBancoDados fmBancoDados",
                "bancoDeDadosTstSchema fmSchema", "bancoDeDadosTstTabela fmTabela", "bancoDeDadosTstColuna fmColuna",
                "exportaçãoToolStripMenuItem fmExportObjetos", "importaçãoToolStripMenuItem fmImportObjetos",
                "atributoToolStripMenuItem fmAtributo", "dimensãoToolStripMenuItem fmDimensao", "tipoDeElementoToolStripMenuItem fmElemento",
                "temaToolStripMenuItem fmTema", "acervoToolStripMenuItem fmAcervo", "autorizaçãoDeAcervosToolStripMenuItem2 fmUsuarioAcervo",
                "DeinirAcervoToolStripMenuItem fmAcervoSel", "MapaTemasToolStripMenuItem fmTemaMapa", "DicionarioAcervoToolStripMenuItem fmAcervoDic",
                "históricoDePesquisaToolStripMenuItem fmHistoricoPesquisa", "análiseDeInfrormaçãoToolStripMenuItem fmAnaliseInformacao",
                "resumoDaPesquisaToolStripMenuItem fmResumoPesquisa", "informarElementosToolStripMenuItem fmCriarPesquisa",
                "importarElementosToolStripMenuItem fmImportarPesquisa", "alteraçãoDeTipoDeElementoToolStripMenuItem fmDerivaElemento",
                "clonarPesquisaToolStripMenuItem fmClonarPesquisa", "definiçãoDeModeloToolStripMenuItem fmModeloExtracao",
                "eXtraçaoDeInformaçãoToolStripMenuItem fmExtracaoInformacao", "extraçãoDaPesquisaToolStripMenuItem fmExtracaoPesquisa",
                "deAcessoToolStripMenuItem fmRegistroAcesso", "fennotraToolStripMenuItem fmSobreFennotra"
            };
            // Failures are collected rather than asserted one at a time, so one run reports every
            // item that opens the wrong form.
            List<string> errados = new List<string>();
            foreach (string[] par in itens.Select(i => i.Split(' ')))
            {
                // A fresh window for each item, so that children left by an earlier click cannot
                // satisfy the check.
                fmPrincipal fm = principal();
                // Dados do Download: no modo 0 o formulário recebe o usuário (nos outros, o registro da empresa).
                if (par[0] == "toolStripMenuItem1") clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
                mostrar(fm);
                clicar(fm, par[0]);
                // The form opened is identified by its Name among the MDI children.
                if (!fm.MdiChildren.Any(f => f.Name == par[1])) errados.Add(par[0]);
            }
            Assert.Empty(errados);
        }

        [Fact]
        public void ajudaSobreManuaisEApresentacao()
        {
            fmPrincipal fm = mostrar(principal());
            clicar(fm, "fennotraToolStripMenuItem");
            // The About form must be the only MDI child.
            Form sobre = fm.MdiChildren.Single();
            Assert.EndsWith(": EMPRESA EXEMPLO", controle<Label>(sobre, "labFantasia").Text);
            Assert.Equal(clUsoGeral.fennotraPropriedade, controle<Label>(sobre, "labFennotra").Text);
            Assert.NotNull(controle<PictureBox>(sobre, "picFennotra").Image);

            // Idioma 1: as versões PT, copiadas da pasta do programa para a pasta temporária e abertas de lá.
            string[][] arquivos =
            {
                new[] { "manuaisToolStripMenuItem", "Fennotra userman-PT.pdf", "*E.pdf" },
                new[] { "manualConfiguraçToolStripMenuItem", "Fennotra cnfgman-PT.pdf", "*E.pdf" },
                new[] { "manualDeInstalaçãoToolStripMenuItem", "Fennotra instman-PT.pdf", "*E.pdf" },
                new[] { "ApresntatoolStripMenuItem", "Fennotra apresenta-PT.ppsx", "*J.ppsx" }
            };
            // Each row holds the menu item, the source file in the program folder and the search
            // pattern; exactly one "jusr1-" copy must match, and it must be byte-for-byte the same
            // as the source.
            foreach (string[] a in arquivos)
            {
                clicar(fm, a[0]);
                string copia = Directory.GetFiles(temporarios, "jusr1-" + a[2]).Single();
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, a[1])), File.ReadAllBytes(copia));
            }
            // Opening all four documents raised no message.
            Assert.Empty(mensagens);
        }

        [Fact]
        public void fecharTodosESairApagaOsTemporarios()
        {
            fmPrincipal fm = mostrar(principal());
            clicar(fm, "cadastroUnidades");
            clicar(fm, "cadastroDePerfisToolStripMenuItem1");
            clicar(fm, "manuaisToolStripMenuItem");
            File.WriteAllText(temporarios + "jusr1-x.tmp", "");
            File.WriteAllText(temporarios + "jusr2-x.tmp", "");
            // Only the two registration forms are MDI children; opening the manual adds a file
            // copy, not a child.
            Assert.Equal(2, fm.MdiChildren.Length);
            // Answers Yes to the confirmation that close-all asks for.
            respostaMensagem = DialogResult.Yes;
            clicar(fm, "fecharFormstoolStripMenuItem");
            Assert.Empty(fm.MdiChildren);
            // Close-all only closes the children; the main window stays open.
            Assert.True(fm.Visible);

            // Three files: the manual copy plus the two written above.
            Assert.Equal(3, Directory.GetFiles(temporarios).Length);
            clicar(fm, "sairToolStripMenuItem");
            // The exit message is the last one, and the window is disposed afterwards.
            Assert.Equal(clUsoGeral.msgSairSistema, mensagens.Last());
            Assert.True(fm.IsDisposed);
            // Só os temporários deste usuário (jusr1-) saem.
            Assert.Equal(new[] { temporarios + "jusr2-x.tmp" }, Directory.GetFiles(temporarios));
            // Removes the other user's file, which exit deliberately keeps.
            File.Delete(temporarios + "jusr2-x.tmp");
        }

        [Fact]
        public void acervoCorrenteEscolhidoNaJanelaPrincipal()
        {
            // Um acervo autorizado ao admin e a outro usuário, para quem ele não é o corrente.
            executar("insert into fennotra.Acervo (txtNome, txtDescricao, indVisibilidade) values ('Acervo J14', 'Escolha', 3)");
            string acervo = valor("select codAcervo from fennotra.Acervo where txtNome = 'Acervo J14'");
            executar("insert into fennotra.Usuario (codLoginAcesso, txtNome, codUnidadeAuditoria, codPerfilUsuario) values ('oj14', 'Outro J14', 1, 1)");
            string outro = valor("select codUsuario from fennotra.Usuario where codLoginAcesso = 'oj14'");
            // The admin row leaves indAcervoCorrente to its default; the other user's row sets it
            // to 0 explicitly.
            executar("insert into fennotra.UsuarioAcervo (codUsuario, codAcervo, datInclusao) values (1, " + acervo + ", now())");
            executar("insert into fennotra.UsuarioAcervo (codUsuario, codAcervo, datInclusao, indAcervoCorrente) values (" + outro + ", " + acervo + ", now(), 0)");
            fmPrincipal fm = mostrar(principal());
            clicar(fm, "DeinirAcervoToolStripMenuItem");
            Form sel = fm.MdiChildren.Single();
            Assert.Contains(controle<ComboBox>(sel, "cboAcervo").Items.Cast<clUsoGeral.ComboItem>(), i => i.txtItem == "Acervo J14");
            // Selecting by value picks the new collection; saving then records it as current.
            controle<ComboBox>(sel, "cboAcervo").SelectedValue = acervo;
            controle<Button>(sel, "btnSalvar").PerformClick();
            Assert.Equal(clUsoGeral.msgExito, mensagens.Last());
            Assert.Equal("Acervo J14", controle<Label>(fm, "labAcervo").Text);
            Assert.Equal(acervo, clUsoGeral.contexto.Acervo);
            Assert.Equal(clUsoGeral.Visbilidade.MesmoAcervo, clUsoGeral.indVisibilidadeAcervo);
            // group_concat would give something like "1,5" if two rows were current, so equality
            // with a single code proves that only the chosen collection is current for user 1.
            Assert.Equal(acervo, valor("select group_concat(codAcervo) from fennotra.UsuarioAcervo where codUsuario = 1 and indAcervoCorrente = 1"));
            // The other user's row for the same collection is not touched by the admin's choice.
            Assert.Equal("0", valor("select indAcervoCorrente from fennotra.UsuarioAcervo where codUsuario = " + outro));

            // Usuário sem grupo (visibilidade 0 no cadastro): cada escolha lhe dá a visibilidade do acervo escolhido.
            executar("update fennotra.Usuario set indVisibilidade = 0 where codUsuario = 1");
            // Chooses collection 1 and then the new one; the final visibility must come from the
            // last choice.
            foreach (string a in new[] { "1", acervo })
            {
                controle<ComboBox>(sel, "cboAcervo").SelectedValue = a;
                controle<Button>(sel, "btnSalvar").PerformClick();
            }
            Assert.Equal(clUsoGeral.Visbilidade.MesmoAcervo, clUsoGeral.indVisibilidadeUsuario);

            // Com outro formulário aberto a troca é recusada.
            clicar(fm, "cadastroUnidades");
            controle<ComboBox>(sel, "cboAcervo").SelectedValue = "1";
            controle<Button>(sel, "btnSalvar").PerformClick();
            Assert.Equal(clUsoGeral.msgFecharAnalise, mensagens.Last());
            // The refused change leaves the context on the collection chosen earlier.
            Assert.Equal(acervo, clUsoGeral.contexto.Acervo);
        }

        [Fact]
        public void configuracaoGravaParametrosConexaoEIni()
        {
            string ini = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FENNOTRA IS", "fennotra.ini");
            // The original lines are read first so that the finally block can write the file back
            // whatever the assertions do.
            string[] linhas = File.ReadAllLines(ini);
            try
            {
                fmPrincipal fm = mostrar(principal());
                clicar(fm, "configuraçãoToolStripMenuItem");
                Form cfg = fm.MdiChildren.Single();
                Assert.Equal("Repositório de teste", controle<TextBox>(cfg, "txtIdFennotra").Text);
                // A conexão do produto, que a partida regravou a partir do fennotra.ini.
                Assert.Equal(linhas[1], controle<TextBox>(cfg, "txtStringConexao").Text);
                Assert.Contains(controle<DataGridView>(cfg, "dtgParametros").Rows.Cast<DataGridViewRow>(),
                    r => r.Cells[0].Value.ToString() == "qtdUsuarios" && r.Cells[1].Value.ToString() == "10");
                // Os mesmos idioma, produto e conexão do fennotra.ini deste computador: o arquivo fica igual.
                controle<TextBox>(cfg, "txtIdFennotra").Text = "Repositório J31";
                controle<ComboBox>(cfg, "cboIdioma").SelectedValue = linhas[0].Substring(0, 1);
                controle<ComboBox>(cfg, "cboProdutoBD").SelectedValue = linhas[0].Substring(1, 1);
                controle<TextBox>(cfg, "txtStringConexao").Text = linhas[1];
                controle<Button>(cfg, "btnSalvar").PerformClick();
                Assert.Equal(clUsoGeral.msgExito, mensagens.Last());
                Assert.Equal("Repositório J31", valor("select txtIdFennotra from fennotra.Parametros"));
                // The connection saved for product 3 equals the ini connection string.
                Assert.Equal(linhas[1], valor("select txtStringConexao from fennotra.Conexao where codProdutoBD = 3"));
                // Saving the same language, product and connection leaves the ini unchanged line
                // by line.
                Assert.Equal(linhas, File.ReadAllLines(ini));
            }
            finally
            {
                // Restores the ini and the repository id, which other tests expect to be
                // "Repositório de teste".
                File.WriteAllLines(ini, linhas);
                clUsoGeral.bdInterfaceExecuteNonQuery("update fennotra.Parametros set txtIdFennotra = 'Repositório de teste'");
            }
        }
    }
}
