/*
 * Main MDI window of the program. The constructor finds the database, either from the built-in
 * demo connection or from fennotra.ini, loads the single fennotra.Parametros row and checks its
 * stored hash against clUsoGeral.hashCliente. It then writes the licence mode, the owner entity
 * and the product name into static clUsoGeral fields. Any startup problem is left as text in the
 * presentation dialog's Tag, and frmPrincipal_Load later reads clUsoGeral state to either close
 * this form or set up the menus from clUsoGeral.Autoriza and the current acervo. Each menu item
 * opens one child form as an MDI child, reusing an open one found by Name. Top menus record their
 * authorization group on DropDownOpened and their texts on DropDownItemClicked.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenraTec;
using UserClasses;

namespace Fennotra
{
    public partial class fmPrincipal : Form
    {
        /// <summary>
        /// Picks the Parametros query for the dialect in clUsoGeral.ServidorBDFennotra, so that value
        /// must be set before this is read. Any server other than SqlServer, Oracle or PostgreSQL
        /// gets the MySQL text.
        /// </summary>
        private string qryLerConfig
        {
            get
            {
                // SQL Server selects every column with no table alias and uses format(); Oracle
                // and PostgreSQL share identical text in two fields, and MySQL uses date_format.
                // Each variant yields datFmtIni and datFmtFim as yyyyMMdd strings.
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryLerConfigSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryLerConfigOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryLerConfigPgSql;
                else return qryLerConfigMy;

            }
        }
        /// <summary>
        /// Get-only static auto-property: outside a static constructor of this class it cannot be
        /// assigned, so it keeps its default value unless such a constructor sets it.
        /// </summary>
        public static string LocalUserAppDataPath { get; }

        /// <summary>
        /// In frmPrincipal_Load, {0} is filled with clUsoGeral.contexto.Acervo through
        /// string.Format. The value goes into the SQL unquoted, so a non-numeric code makes the
        /// statement invalid rather than matching no row.
        /// </summary>
        string qrySelecionaAcervo = "Select txtNome from fennotra.Acervo where codAcervo = {0} ";
        /// <summary>
        /// Shown in labAcervo and stored as contexto.AcervoNome when the acervo lookup returns null
        /// or an empty name.
        /// </summary>
        string fmtMsgAcervo = "Acervo não Autorizado";
        /// <summary>
        /// The single value is passed through Convert.ToInt32 and cast to clUsoGeral.Visbilidade in
        /// frmPrincipal_Load.
        /// </summary>
        string qryAcervo = "select indVisibilidade from fennotra.Acervo where codAcervo = {0} ";
        /// <summary>
        /// The extra columns datFmtIni and datFmtFim are read by name in the constructor, so every
        /// dialect variant must keep those aliases and the yyyyMMdd layout that feeds hashCliente.
        /// </summary>
        string qryLerConfigSql = "Select *, format(datInicioUso, 'yyyyMMdd') datFmtIni,format(datFimUso, 'yyyyMMdd') datFmtFim  from fennotra.Parametros";
        string qryLerConfigOra = "Select PA.*, to_char(datInicioUso, 'YYYYMMDD') datFmtIni,to_char(datFimUso, 'YYYYMMDD') datFmtFim  from fennotra.Parametros PA ";
        string qryLerConfigMy = "Select PA.*, date_format(datInicioUso, '%Y%m%d') datFmtIni, date_format(datFimUso, '%Y%m%d') datFmtFim from fennotra.Parametros PA ";
        string qryLerConfigPgSql = "Select PA.*, to_char(datInicioUso, 'YYYYMMDD') datFmtIni,to_char(datFimUso, 'YYYYMMDD') datFmtFim  from fennotra.Parametros PA ";
        /// <summary>
        /// {0} is the server digit and {1} the language code. There is no WHERE clause, so every
        /// Parametros row is updated; the constructor runs this only after confirming the table
        /// holds exactly one row.
        /// </summary>
        string qryAtualizaIni = "update fennotra.Parametros set codProdutoBD = '{0}', codIdioma = {1} ";
        /// <summary>
        /// {0} is the connection string with single quotes already doubled by the caller; {1} is
        /// the same server digit used as codProdutoBD.
        /// </summary>
        string qryAtualizaConexao = "update fennotra.conexao set txtStringConexao = '{0}' where codProdutoBD = {1} ";
        /// <summary>
        /// Keyed by the server digit taken from fennotra.ini, or "1" in demo mode.
        /// </summary>
        string qryNomeProdutoFennotra = "select txtDescricao from fennotra.tipoConstante where codTabela = 9 and codChave = {0} ";
        /// <summary>
        /// Both counts are read only when the licence mode is Free4x3, where either count above 4
        /// stops startup.
        /// </summary>
        string qryContaAcervo = "select count(*) from fennotra.acervo";
        string qryContaUser = "select count(*) from fennotra.usuario";
        string bd = "";
        /// <summary>
        /// Set by the constructor to the FENNOTRA IS folder under CommonApplicationData, which is
        /// shared by all Windows users of the machine.
        /// </summary>
        string appDataDir = "";
        /// <summary>
        /// Path of fennotra.ini inside appDataDir. It holds the language code, the server digit and
        /// the connection string.
        /// </summary>
        string arqIniFennotra = "";
        /// <summary>
        /// Path of jlogin.ini inside appDataDir. Only verificaRegistro creates, reads and rewrites
        /// it, and only in demo mode.
        /// </summary>
        string arqIniAcesso = "";


        /// <summary>
        /// Controls created and wired in InitializeComponent. frmPrincipal_Load changes only the
        /// Visible state of the top-level menus, plus Enabled on the selection and extraction
        /// menus.
        /// </summary>
        private MenuStrip mstFennotra;
        private ToolStripMenuItem repositorioToolStripMenuItem;
        private ToolStripMenuItem bancoDeDadosTstServidorBD;
        private ToolStripMenuItem bancoDeDadosTstBancoDados;
        private ToolStripMenuItem bancoDeDadosTstSchema;
        private ToolStripMenuItem bancoDeDadosTstTabela;
        private ToolStripMenuItem bancoDeDadosTstColuna;
        private ToolStripMenuItem configuraçãoFennotraToolStripMenuItem;
        private ToolStripMenuItem fiscalizaçãoToolStripMenuItem;
        private ToolStripMenuItem seleçãoDeInformaçãoToolStripMenuItem;
        private ToolStripMenuItem análiseDeInformaçãoToolStripMenuItem;
        private ToolStripMenuItem dimensãoToolStripMenuItem;
        private ToolStripMenuItem tipoDeElementoToolStripMenuItem;
        private ToolStripMenuItem temaToolStripMenuItem;
        private ToolStripMenuItem atributoToolStripMenuItem;
        private ToolStripMenuItem acessoToolStripMenuItem;
        private ToolStripMenuItem alteraçãoDeSenhaToolStripMenuItem;
        private ToolStripMenuItem DeinirAcervoToolStripMenuItem;
        private ToolStripMenuItem DicionarioAcervoToolStripMenuItem;
        private ToolStripMenuItem MapaTemasToolStripMenuItem;
        private ToolStripMenuItem cadastroDeUsuáriosToolStripMenuItem1;
        private ToolStripMenuItem cadastroDePerfisToolStripMenuItem1;
        private ToolStripMenuItem históricoDePesquisaToolStripMenuItem;
        private ToolStripMenuItem importarElementosToolStripMenuItem;
        private ToolStripMenuItem informarElementosToolStripMenuItem;
        private ToolStripMenuItem alteraçãoDeTipoDeElementoToolStripMenuItem;
        private ToolStripMenuItem análiseDeInfrormaçãoToolStripMenuItem;
        private ToolStripMenuItem usuárioToolStripMenuItem;
        private ToolStripMenuItem alteraçãoDeSenhaToolStripMenuItem1;
        private ToolStripMenuItem acervoToolStripMenuItem;
        private ToolStripMenuItem sairToolStripMenuItem;
        private Panel panSuperior;
        private TableLayoutPanel tblSuperior;
        private Label labUsuario;
        private Label labEntidade;
        private Label labAcervo;
        private ToolStripMenuItem cadastroUnidades;
        private ToolStripMenuItem definiçãoDeModeloToolStripMenuItem;
        private ToolStripMenuItem eXtraçaoDeInformaçãoToolStripMenuItem;
        private ToolStripMenuItem autorizaçãoDeAcervosToolStripMenuItem2;
        private ToolStripMenuItem configuraçãoToolStripMenuItem;
        private ToolStripMenuItem sobreToolStripMenuItem;
        private ToolStripMenuItem manuaisToolStripMenuItem;
        private ToolStripMenuItem fennotraToolStripMenuItem;
        private ToolStripMenuItem relatóriosToolStripMenuItem;
        private ToolStripMenuItem deAcessoToolStripMenuItem;
        private ToolStripMenuItem clonarPesquisaToolStripMenuItem;
        private ToolStripMenuItem fecharFormstoolStripMenuItem;
        private ToolStripMenuItem exportaçãoToolStripMenuItem;
        private ToolStripMenuItem importaçãoToolStripMenuItem;
        private ToolStripMenuItem manualConfiguraçToolStripMenuItem;
        private ToolStripMenuItem manualDeInstalaçãoToolStripMenuItem;
        private ToolStripMenuItem extraçãoDaPesquisaToolStripMenuItem;
        private ToolStripMenuItem resumoDaPesquisaToolStripMenuItem;
        private ToolStripMenuItem ApresntatoolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// Reads fennotra.ini, or sets up the demo connection, then validates fennotra.Parametros. Any
        /// startup problem is left as a message in objApre.Tag. Early returns skip the presentation
        /// dialog. frmPrincipal_Load then decides from clUsoGeral state whether this form closes.
        /// </summary>
        public fmPrincipal(string modoParm)
        {
            // Runs before InitializeComponent, when the form has no designer controls yet;
            // frmPrincipal_Load calls fnTraduzir again once the controls exist.
            clDicionario.fnTraduzir(this);
            string servidorBD = "";
            string stringConexao = "";
            appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FENNOTRA IS");
            try
            {
                // When this fails the constructor returns before InitializeComponent is reached,
                // so no menu or label is created.
                if (!Directory.Exists(appDataDir)) Directory.CreateDirectory(appDataDir);
            }
            catch (Exception Erro)
            {
                MessageBox.Show(Erro.Message);
                return;
            }
            arqIniFennotra = Path.Combine(appDataDir, "fennotra.ini");
            arqIniAcesso = Path.Combine(appDataDir, "jlogin.ini");
            // An empty Tag means no startup message. The steps below only ever replace it with a
            // message constant, and the dialog is shown with it at the end of the constructor.
            fmApresenta objApre = new fmApresenta();
            objApre.Tag = "";
            
            // Becomes true once the database product is known, either by demo mode or by matching
            // the ini's server digit. It gates the Parametros checks below.
            Boolean achouProduto = false;
            // Demo mode is chosen when either the application setting or the modoParm argument
            // equals exactly "MODO=DEMO"; any other text takes the ini path.
            String modoX = Fennotra.Properties.Settings.Default.modo;
            // Set to true and not changed in this constructor, so the presentation dialog opens
            // whenever execution reaches the last line.
            Boolean complementaGeral = true;
            clUsoGeral.codIdioma = "3";
            InitializeComponent();
            if (modoX == "MODO=DEMO" || modoParm == "MODO=DEMO")
            {
                CultureInfo ci = CultureInfo.InstalledUICulture;
                if (ci.TwoLetterISOLanguageName == "pt") clUsoGeral.codIdioma = "3"; else clUsoGeral.codIdioma = "3";
                achouProduto = true;
                // Demo always means SQL Server with strConexaoDemoAz and server digit "1". That
                // digit later keys qryAtualizaIni, qryAtualizaConexao and qryNomeProdutoFennotra.
                stringConexao = clUsoGeral.strConexaoDemoAz;
                clUsoGeral.stringConexaoFennotra = stringConexao;
                clUsoGeral.ServidorBDFennotra = clUsoGeral.ServidorBD.SQLServer;
                servidorBD = "1";
                // A failed company registration returns before Parametros is read and before the
                // presentation dialog opens.
                if (!verificaRegistro())
                {
                    return;
                }
            }
            else
            {
                // With no ini in appDataDir, the user must pick a file named fennotra.ini, which
                // is copied in. Cancelling the dialog shows msgArquivoInvalido and returns.
                if (!File.Exists(arqIniFennotra))
                {
                    clUsoGeral.codIdioma = "3";
                    MessageBox.Show(clUsoGeral.msgLocalFennotraINI);
                    OpenFileDialog fileDlg = new OpenFileDialog();
                    // Description and pattern are both fennotra.ini, so the dialog lists only
                    // files with exactly that name.
                    fileDlg.Filter = " fennotra.ini | fennotra.ini";
                    if (fileDlg.ShowDialog() == DialogResult.OK) File.Copy(fileDlg.FileName, arqIniFennotra);
                    else
                    {
                        MessageBox.Show(clUsoGeral.msgArquivoInvalido);
                        return;
                    }
                }
                try
                {
                    // fennotra.ini must have exactly two non-empty lines. The first character of line
                    // one is the language code and the second is the server digit; anything after
                    // that is ignored. Line two is the connection string. Example: a first line of
                    // "32" gives language "3" and server digit "2". A one-character first line
                    // makes lines[0][1] throw, and the catch below handles it.
                    var lines = System.IO.File.ReadAllLines(arqIniFennotra);
                    // A wrong line count or an empty line only sets the Tag message. achouProduto
                    // stays false, so the product check further down keeps this message instead of
                    // overwriting it.
                    if (lines.Count() != 2 || lines[0] == "" || lines[1] == "")
                    {
                        objApre.Tag = clUsoGeral.msgArquivoIniNaoExiste;
                    }
                    else
                    {
                        clUsoGeral.codIdioma = lines[0][0].ToString();
                        // Only language codes 1, 2 and 3 are accepted. Any other first character
                        // resets the language to "1", shows msgArquivoIniNaoExiste and returns
                        // before the dialog.
                        if (clUsoGeral.codIdioma == "1" || clUsoGeral.codIdioma == "2" || clUsoGeral.codIdioma == "3")
                        {
                            servidorBD = lines[0][1].ToString();
                            stringConexao = lines[1];
                            // The digit is compared with each ServidorBD member's integer value as
                            // text. Example: digit "2" selects the member whose value is 2. Being
                            // one character, it can only match members valued 0 to 9, and no match
                            // leaves achouProduto false.
                            foreach (clUsoGeral.ServidorBD enumItem in Enum.GetValues(typeof(clUsoGeral.ServidorBD)))
                            {
                                if (servidorBD == ((int)(enumItem)).ToString())
                                {
                                    clUsoGeral.ServidorBDFennotra = enumItem;
                                    achouProduto = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            clUsoGeral.codIdioma = "1";
                            MessageBox.Show(clUsoGeral.msgArquivoIniNaoExiste);
                            return;

                        }
                    }

                }
                catch (Exception Erro)
                {
                    // Read failures land here and return without the dialog, as does the index
                    // error from a one-character first line.
                    MessageBox.Show(Erro.Message);
                    return;
                }
                
            }
            if (!achouProduto)
            {
                // The invalid-product message is used only when the ini checks left no message of
                // their own.
                if (objApre .Tag .ToString () == "") objApre.Tag = clUsoGeral.msgProdutoBancoDadosInvalido;
            }
            else
            {
                // Published before the Parametros query. The dialect of qryLerConfig comes from
                // ServidorBDFennotra, which was set above in both branches.
                clUsoGeral.stringConexaoFennotra = stringConexao;
                DataTable dtb = clUsoGeral.bdInterfaceDataReader(qryLerConfig);
                // A null table returns at once, with no presentation dialog and no change to
                // clUsoGeral login state.
                if (dtb == null) return;
                // Exactly one Parametros row is required. Otherwise codUsrLogin is set to "0",
                // which frmPrincipal_Load treats as a reason to close the main form.
                if (dtb.Rows.Count != 1)
                {
                    objApre.Tag = clUsoGeral.msgConfiguracaoInvalida;
                    clUsoGeral.codUsrLogin = "0";
                    achouProduto = false;
                }
                else {
                    // Writes the server digit and language code back, then the connection string
                    // with each ' doubled. Example: a string containing a'b is sent as a''b. A
                    // false result from either update returns without the dialog.
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryAtualizaIni, servidorBD,clUsoGeral.codIdioma))) return;
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryAtualizaConexao,stringConexao.Replace("'", "''"), servidorBD))) return;
                    clUsoGeral.txtIdentificaFennotra = dtb.Rows[0]["txtIdFennotra"].ToString();
                    clUsoGeral.entidadeUsuaria = dtb.Rows[0]["txtNomeEstabelecimento"].ToString();
                    clUsoGeral.codigoEntidadeUsuaria = dtb.Rows[0]["codEstabelecimento"].ToString();
                    clUsoGeral.pastaPublica = dtb.Rows[0]["txtPastaPublica"].ToString();
                    // Convert.ToInt16 accepts only -32768 to 32767. Text outside that range or
                    // non-numeric text throws here, and this block has no catch.
                    clUsoGeral.maxUsuariosAtivos = Convert.ToInt16(dtb.Rows[0]["qtdUsuarios"].ToString());
                    clUsoGeral.txtDataLimiteUso = dtb.Rows[0]["datFmtFim"].ToString();
                    string hashClienteFennotra = dtb.Rows[0]["txtHashCliente"].ToString();
                    string executavel = dtb.Rows[0]["indModo"].ToString();
                    string dataInicio = dtb.Rows[0]["datFmtIni"].ToString();
                    string dataFim = dtb.Rows[0]["datFmtFim"].ToString();
                    clUsoGeral.txtDataLimiteUso = dataFim;
                    string idenCliente = dtb.Rows[0]["codClienteFennotra"].ToString();               
                    // The hash covers mode, client id, entity code, entity name, maximum users and
                    // both formatted dates. Changing any of these columns in Parametros without
                    // the matching txtHashCliente sends startup to the mismatch branch.
                    string hashCliente = clUsoGeral.hashCliente(executavel, idenCliente, clUsoGeral.codigoEntidadeUsuaria, clUsoGeral.entidadeUsuaria, clUsoGeral.maxUsuariosAtivos.ToString(),dataInicio,dataFim);
                    // indModo "0", "1" and "2" map to Demo, Completo and Free4x3. Any other value
                    // replaces the computed hash with "?" before the comparison and leaves
                    // clUsoGeral.executavel unchanged.
                    switch (executavel)
                    {
                        case "0":
                            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
                            break;
                        case "1":
                            clUsoGeral.executavel = clUsoGeral.modoOperacao.Completo;
                            break;
                        case "2":
                            clUsoGeral.executavel = clUsoGeral.modoOperacao.Free4x3;
                            break;
                        default:
                            hashCliente = "?";
                            break;
                    }
                    // On a mismatch the message is shown and Application.Exit is requested, then
                    // the constructor returns without the dialog.
                    if (hashCliente != hashClienteFennotra)
                    {
                        objApre.Tag = clUsoGeral.msgConfiguracaoInvalida;
                        MessageBox.Show(clUsoGeral.msgConfiguracaoInvalida);
                        Application.Exit();
                        return;
                    }
                    // Free4x3 allows at most 4 users and 4 acervos. Example: 5 rows in
                    // fennotra.usuario fail the check even with only 1 acervo. A null count from
                    // either query returns without the dialog.
                    if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Free4x3)
                    {
                        string usuarios = clUsoGeral.bdInterfaceExecuteScalar(qryContaUser);
                        if (usuarios == null) return;
                        string acervos = clUsoGeral.bdInterfaceExecuteScalar(qryContaAcervo);
                        if (acervos == null) return;
                        if (Convert.ToInt16(usuarios) > 4 || Convert.ToInt16(acervos) > 4)
                        {
                            objApre.Tag = clUsoGeral.msgConfiguracaoInvalida;
                            MessageBox.Show(clUsoGeral.msgConfiguracaoInvalida);
                            Application.Exit();
                            return;
                        }
                    }
                    // The machine name is stored lower-cased, and the network station name is
                    // cleared.
                    clUsoGeral.nomeEstacao = Environment.MachineName.ToLower();
                    clUsoGeral.nomeEstacaoRede = "";
                    // Reads the product description from tipoConstante table 9 under the server
                    // digit. A missing row leaves nomeProdutoFennotra set to whatever the scalar
                    // call returns for no result.
                    clUsoGeral.nomeProdutoFennotra = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryNomeProdutoFennotra, servidorBD));
                }
            }
            // Shown modally, and only when no early return was taken. Its Tag carries any startup
            // message.
            if (complementaGeral) objApre.ShowDialog();

        }
        /// <summary>
        /// Demo-mode company registration kept in jlogin.ini as a single line
        /// code|registration|login. A missing file is created with code 0. Code 0 opens
        /// fmDadosEmpresa to register and rewrites the file on success. Any other code must have a
        /// registration equal to RegistroEmpresaMD5 of that code. Returns false after showing a
        /// message on every failure.
        /// </summary>
        private bool verificaRegistro()
        {
            string strRegistroDefault = "{0}|{1}|{2}";
            string[] linhaArq;
            if (!File.Exists(arqIniAcesso))
            {
                // false means overwrite, not append. The file is written in ASCII.
                StreamWriter txtSaida = new System.IO.StreamWriter(arqIniAcesso, false, Encoding.ASCII);
                txtSaida.WriteLine(string.Format(strRegistroDefault,"0","01020023ffaa","@"));
                txtSaida.Flush();
                txtSaida.Close();
            }
            linhaArq = System.IO.File.ReadAllLines(arqIniAcesso);
            // Exactly one line is required; an empty file or any extra line fails.
            if (linhaArq.Length != 1)
            {
                MessageBox.Show(clUsoGeral.msgArquivoIniNaoExiste);
                return false;
            }

            try
            {
                // Fields after the third are ignored. Fewer than three fields throws
                // IndexOutOfRangeException, and a non-numeric code throws FormatException; both
                // reach the catch below.
                var fields = linhaArq[0].Split('|');
                int codEmpResgistrada = Convert.ToInt32(fields[0]);
                string registroEmp = fields[1];
                string loginAcessoDemo = fields[2];
                // fmDadosEmpresa is shown modally with Tag "0". The check afterwards treats
                // codEmpresaUsuaria still at 0 as a failed registration.
                if (codEmpResgistrada == 0)
                {
                    fmDadosEmpresa obj = new fmDadosEmpresa();
                    obj.Tag = codEmpResgistrada.ToString();
                    obj.ShowDialog();
                    if (clUsoGeral.codEmpresaUsuaria == 0)
                    {
                        MessageBox.Show(clUsoGeral.msgEmpresaNaoCadastrada);
                        return false;
                    }
                    else
                    {
                        // The new line holds the company code, its RegistroEmpresaMD5 and
                        // clUsoGeral.loginAcessoDemo. The method returns true without the
                        // comparison below.
                        StreamWriter txtSaida = new System.IO.StreamWriter(arqIniAcesso, false, Encoding.ASCII);
                        txtSaida.WriteLine(string.Format(strRegistroDefault, clUsoGeral.codEmpresaUsuaria.ToString(), clUsoGeral.RegistroEmpresaMD5(clUsoGeral.codEmpresaUsuaria.ToString()), clUsoGeral.loginAcessoDemo));
                        txtSaida.Flush();
                        txtSaida.Close();
                        return true;
                    }
                }
                // The stored registration, upper-cased, must equal RegistroEmpresaMD5 of the
                // code's text. Upper-casing a numeric code changes nothing.
                if (registroEmp.ToUpper() != clUsoGeral.RegistroEmpresaMD5(codEmpResgistrada.ToString().ToUpper()))
                {
                    MessageBox.Show(clUsoGeral.msgRegistroInexistente);
                    return false;
                }
                // The code and demo login are published only after the registration matches.
                clUsoGeral.codEmpresaUsuaria = codEmpResgistrada;
                clUsoGeral.loginAcessoDemo = loginAcessoDemo;
            }
            catch (Exception)
            {
                MessageBox.Show(clUsoGeral.msgArquivoInvalido);
                return false;
            }
            return true;
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            this.Text = clUsoGeral.fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            // Closes when login was cancelled, when codUsrLogin is "0" (also set by the
            // constructor on a bad Parametros table) or when the executable is not released. The
            // Tag tested here is this form's own Tag, not the presentation dialog's.
            if ((clUsoGeral.usrCancel || clUsoGeral.codUsrLogin == "0") || !clUsoGeral.executavelLiberado)
            {
                if (Tag != null) if (Tag.ToString() != "") clUsoGeral.mensagemFennotra(Tag.ToString(),"FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Closed after Load returns: on Mono a Close inside Load leaves Show/Application.Run
                // with a disposed form.
                BeginInvoke(new MethodInvoker(Close));
            }
            else
            {
                // A top-level menu is hidden only when its Autoriza flag is exactly "1"; any other
                // value, including empty, shows it. Example: frmAcesso "1" hides Acesso while the
                // others stay visible.
                acessoToolStripMenuItem.Visible = clUsoGeral.Autoriza.frmAcesso != "1" ? true : false;
                repositorioToolStripMenuItem.Visible = clUsoGeral.Autoriza.frmAmbiente != "1" ? true : false ;
                configuraçãoFennotraToolStripMenuItem.Visible  = clUsoGeral.Autoriza.frmConfiguracao != "1" ? true : false ;
                fiscalizaçãoToolStripMenuItem.Visible  = clUsoGeral.Autoriza.frmAuditoria != "1" ? true : false ;
                seleçãoDeInformaçãoToolStripMenuItem.Visible  = clUsoGeral.Autoriza.frmSelecao != "1" ? true : false ;
                análiseDeInformaçãoToolStripMenuItem.Visible  = clUsoGeral.Autoriza.frmExtracao != "1" ? true : false ;
                relatóriosToolStripMenuItem.Visible = clUsoGeral.Autoriza.frmRelatorios != "1" ? true : false ;
                // Two lines: user name, then profile.
                labUsuario.Text = clUsoGeral.usrNome + "\n" + clUsoGeral.usrPerfil;
                labEntidade.Text = clUsoGeral.entidadeUsuaria;
                // A transaction is started and cancelled in that order before any acervo query
                // below runs.
                clUsoGeral.bdInterfaceEmTransacao.iniciar();
                clUsoGeral.bdInterfaceEmTransacao.cancelar();
                string sqlx = string.Format(qrySelecionaAcervo, clUsoGeral.contexto.Acervo);
                // A null result clears the label. The empty-name test after it then treats the
                // acervo as not authorized.
                if (clUsoGeral.bdInterfaceExecuteScalar(sqlx) == null) labAcervo.Text = "";
                else labAcervo.Text = clUsoGeral.bdInterfaceExecuteScalar(sqlx);
                if (labAcervo.Text == "")
                {
                    labAcervo.Text = fmtMsgAcervo;
                    // Resets the context to acervo "0" so later forms see no selected acervo.
                    clUsoGeral.contexto.Acervo = "0";
                    clUsoGeral.contexto.AcervoNome = fmtMsgAcervo;

                }
                else
                {
                    clUsoGeral.contexto.AcervoNome = labAcervo.Text;
                    // The acervo's indVisibilidade is always stored. The user's visibility is
                    // replaced by it only when the user is set to AssumeAcervo.
                    clUsoGeral.indVisibilidadeAcervo = (clUsoGeral.Visbilidade)(Convert.ToInt32(clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryAcervo, clUsoGeral.contexto.Acervo))));
                    if (clUsoGeral.indVisibilidadeUsuario == clUsoGeral.Visbilidade.AssumeAcervo)
                    {
                        clUsoGeral.indVisibilidadeUsuario = clUsoGeral.indVisibilidadeAcervo;
                    }
                }
                // Only Completo mode checks executavelEmDia. When it fails, the selection and
                // extraction menus stay visible but are disabled, and the message includes
                // txtDataLimiteUsoEdt.
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Completo)
                    if (!clUsoGeral.executavelEmDia())
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgContratoVencido, clUsoGeral.txtDataLimiteUsoEdt,"Fennotra",  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        seleçãoDeInformaçãoToolStripMenuItem.Enabled = false;
                        análiseDeInformaçãoToolStripMenuItem.Enabled = false;
                    }
            }
        }

        private void bancoDeDadosTstServidorBD_Click_1(object sender, EventArgs e)
        {
            // Finds an open form by Name. If none exists a new one becomes an MDI child of this
            // window, otherwise the open one is activated, so repeated clicks reuse one window as
            // long as the child's Name matches the searched string.
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmServidor").FirstOrDefault();

            if (frm == null)
            {
                fmServidor frmFmr = new fmServidor();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        /// <summary>
        /// Unlike most handlers, a new window gets Tag "0". An open one is hidden, re-tagged "0",
        /// shown again and activated.
        /// </summary>
        private void bancoDeDadosTstBancoDados_Click_1(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmBancoDados").FirstOrDefault();

            if (frm == null)
            {
                fmBancoDados frmFmr = new fmBancoDados();
                frmFmr.MdiParent = this;
                frmFmr.Tag = "0";
                frmFmr.Show();
            }
            else
            {
                frm.Hide();
                frm.Tag = "0";
                frm.Show();
                frm.Activate();
            }
        }

        /// <summary>
        /// Same open-or-reset sequence as the database handler, with Tag "0".
        /// </summary>
        private void bancoDeDadosTstSchema_Click_1(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmSchema").FirstOrDefault();

            if (frm == null)
            {
                fmSchema frmFmr = new fmSchema();
                frmFmr.MdiParent = this;
                frmFmr.Tag = "0";
                frmFmr.Show();
            }
            else
            {
                frm.Hide();
                frm.Tag = "0";
                frm.Show();
                frm.Activate();
            }
        }

        /// <summary>
        /// Same open-or-reset sequence, with Tag "0".
        /// </summary>
        private void bancoDeDadosTstTabela_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmTabela").FirstOrDefault();

            if (frm == null)
            {
                fmTabela frmFmr = new fmTabela();
                frmFmr.MdiParent = this;
                frmFmr.Tag = "0";
                frmFmr.Show();
            }
            else
            {
                frm.Hide();
                frm.Tag = "0";
                frm.Show();
                frm.Activate();
            }

        }

        /// <summary>
        /// Same open-or-reset sequence, with Tag "0".
        /// </summary>
        private void bancoDeDadosTstColuna_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmColuna").FirstOrDefault();

            if (frm == null)
            {
                fmColuna frmFmr = new fmColuna();
                frmFmr.MdiParent = this;
                frmFmr.Tag = "0";
                frmFmr.Show();
            }
            else
            {
                frm.Hide();
                frm.Tag = "0";
                frm.Show();
                frm.Activate();
            }

        }

        /// <summary>
        /// Plain open-or-activate: an open window keeps its state.
        /// </summary>
        private void dimensãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmDimensao").FirstOrDefault();

            if (frm == null)
            {
                fmDimensao frmFmr = new fmDimensao();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void tipoDeElementoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmElemento").FirstOrDefault();

            if (frm == null)
            {
                fmElemento frmFmr = new fmElemento();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void temaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmTema").FirstOrDefault();

            if (frm == null)
            {
                fmTema frmFmr = new fmTema();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        /// <summary>
        /// Tag "0" is set only on creation; an open fmAtributo is activated with whatever Tag it
        /// already has.
        /// </summary>
        private void atributoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAtributo").FirstOrDefault();

            if (frm == null)
            {
                fmAtributo frmFmr = new fmAtributo();
                frmFmr.Tag = "0";
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void acervoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAcervo").FirstOrDefault();

            if (frm == null)
            {
                fmAcervo frmFmr = new fmAcervo();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void análiseDeInfrormaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAnaliseInformacao").FirstOrDefault();

            if (frm == null)
            {
                fmAnaliseInformacao frmFmr = new fmAnaliseInformacao();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        /// <summary>
        /// Wired to the Definição de Acervo item under Navegação.
        /// </summary>
        private void definiçãoDeAcervoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAcervoSel").FirstOrDefault();

            if (frm == null)
            {
                fmAcervoSel frmFmr = new fmAcervoSel();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void históricoDePesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmHistoricoPesquisa").FirstOrDefault();

            if (frm == null)
            {
                fmHistoricoPesquisa frmFmr = new fmHistoricoPesquisa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        /// <summary>
        /// Close from code also reports CloseReason.UserClosing, so fmPrincipal_FormClosing asks
        /// the exit question here as well.
        /// </summary>
        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void eXtraçaoDeInformaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmExtracaoInformacao").FirstOrDefault();

            if (frm == null)
            {
                fmExtracaoInformacao frmFmr = new fmExtracaoInformacao();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void definiçãoDeModeloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmModeloExtracao").FirstOrDefault();

            if (frm == null)
            {
                fmModeloExtracao frmFmr = new fmModeloExtracao();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        /// <summary>
        /// Wired to the Criar Pesquisa item, which has Overflow set to Always in the designer.
        /// </summary>
        private void informarElementosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmCriarPesquisa").FirstOrDefault();

            if (frm == null)
            {
                fmCriarPesquisa frmFmr = new fmCriarPesquisa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void importarElementosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmImportarPesquisa").FirstOrDefault();

            if (frm == null)
            {
                fmImportarPesquisa frmFmr = new fmImportarPesquisa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void alteraçãoDeTipoDeElementoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmDerivaElemento").FirstOrDefault();

            if (frm == null)
            {
                fmDerivaElemento frmFmr = new fmDerivaElemento();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        /// <summary>
        /// Opens fmUsuarioAltSenha from the Usuário menu; the Acesso menu's password item opens
        /// fmSupervisorAltSenha instead.
        /// </summary>
        private void alteraçãoDeSenhaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmUsuarioAltSenha").FirstOrDefault();

            if (frm == null)
            {
                fmUsuarioAltSenha frmFmr = new fmUsuarioAltSenha();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        /// <summary>
        /// The current login code goes into Tag only when the form is created; an open window is
        /// activated with its earlier Tag.
        /// </summary>
        private void alteraçãoDeSenhaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmSupervisorAltSenha").FirstOrDefault();


            if (frm == null)
            {
                fmSupervisorAltSenha frmFmr = new fmSupervisorAltSenha();
                frmFmr.MdiParent = this;
                frmFmr.Tag = FenraTec.clUsoGeral.codUsrLogin;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void cadastroUnidades_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmUnidadeEmpresarial").FirstOrDefault();

            if (frm == null)
            {
                fmUnidadeEmpresarial frmFmr = new fmUnidadeEmpresarial();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void planoDeFiscalizaçToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cadastroDeUsuáriosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmUsuario").FirstOrDefault();

            if (frm == null)
            {
                fmUsuario frmFmr = new fmUsuario();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void cadastroDePerfisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmPerfil").FirstOrDefault();

            if (frm == null)
            {
                fmPerfil frmFmr = new fmPerfil();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void autorizaçãoDeAcervosToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmUsuarioAcervo").FirstOrDefault();

            if (frm == null)
            {
                fmUsuarioAcervo frmFmr = new fmUsuarioAcervo();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        /// <summary>
        /// Bound to DropDownOpened, not Click. Opening a top menu copies that group's Autoriza
        /// value into nivelAutorizacaoGrupoItens before any item in it is chosen.
        /// </summary>
        private void análiseDeInformaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmExtracao;
        }

        /// <summary>
        /// DropDownOpened of Acesso: the group level becomes frmAcesso.
        /// </summary>
        private void acessoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmAcesso;
        }
        /// <summary>
        /// DropDownOpened of Ambiente: the group level becomes frmAmbiente.
        /// </summary>
        private void repositorioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmAmbiente;
        }

        private void configuraçãoFennotraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmConfiguracao;
        }
        /// <summary>
        /// DropDownOpened of Navegação: the group level becomes frmAuditoria.
        /// </summary>
        private void fiscalizaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmAuditoria;
        }

        private void seleçãoDeInformaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmSelecao;
        }
        private void relatóriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.Autoriza.frmRelatorios;
        }

        private void configuraçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmConfigura").FirstOrDefault();

            if (frm == null)
            {
                fmConfigura frmFmr = new fmConfigura();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void fennotraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmSobreFennotra").FirstOrDefault();

            if (frm == null)
            {
                fmSobreFennotra frmFmr = new fmSobreFennotra();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        /// <summary>
        /// Wired to DropDownItemClicked of the top menus, so sender is the top-level item. It
        /// stores the displayed text of that menu and of the clicked item, whatever text the menus
        /// currently show.
        /// </summary>
        private void setMenuFennotraMenuItem(object sender, ToolStripItemClickedEventArgs e)
        {
            clUsoGeral.menuFennotra = ((ToolStripMenuItem)sender).Text;
            clUsoGeral.itemMenuFennotra = e.ClickedItem.Text;
        }
        private void clonarPesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmClonarPesquisa").FirstOrDefault();

            if (frm == null)
            {
                fmClonarPesquisa frmFmr = new fmClonarPesquisa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void mapaDeTemasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmTemaMapa").FirstOrDefault();

            if (frm == null)
            {
                fmTemaMapa frmFmr = new fmTemaMapa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }

        private void DicionarioAcervoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAcervoDic").FirstOrDefault();

            if (frm == null)
            {
                fmAcervoDic frmFmr = new fmAcervoDic();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void fecharFormstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Answering No leaves every window open.
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaOperacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // Walks backwards because each Close removes the form from OpenForms and shifts later
            // indices. Example: with 3 forms, indexes 2, 1 and 0 are visited. The main window is
            // skipped by its Name.
            for(int i= Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i].Name.ToString() != "fmPrincipal")
                {
                    Form frmX = Application.OpenForms[i];
                    frmX.Close();
                }
        }

        private void deAcessoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmRegistroAcesso").FirstOrDefault();

            if (frm == null)
            {
                fmRegistroAcesso frmFmr = new fmRegistroAcesso();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void fmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt and no cleanup when nobody is logged in ("0" or null) or when login was
            // cancelled.
            if (clUsoGeral.codUsrLogin == "0" || clUsoGeral.codUsrLogin == null) return;
            if (clUsoGeral.usrCancel) return;
            // Only a user close asks for confirmation, and No cancels it. Other reasons, such as
            // Application.Exit or shutdown, go straight to the wait message and removal of
            // temporary files.
            if (e.CloseReason == CloseReason.UserClosing)
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgSairSistema, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            // The wait message is shown before the temporary files are removed.
            clUsoGeral.mensagemAguarde();
            clUsoGeral.removerArquivosTmp();
        }

        private void exportaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmExportObjetos").FirstOrDefault();

            if (frm == null)
            {
                fmExportObjetos frmFmr = new fmExportObjetos();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void importaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmImportObjetos").FirstOrDefault();

            if (frm == null)
            {
                fmImportObjetos frmFmr = new fmImportObjetos();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        /// <summary>
        /// The manual items only delegate to clUsoGeral helpers; no child window is tracked here.
        /// </summary>
        private void manuais_usuario_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FenraTec.clUsoGeral.fnExibeManualUsuario();

        }

        private void manuais_configuracao_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FenraTec.clUsoGeral.fnExibeManualConfiguracao();

        }

        /// <summary>
        /// Despite its name, the designer wires this to Click on the installation manual item.
        /// </summary>
        private void manualDeInstalaçãoToolStripMenuItem_DisplayStyleChanged(object sender, EventArgs e)
        {
            FenraTec.clUsoGeral.fnExibeManualInstalacao();

        }

        private void fmPrincipal_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
 
        /// <summary>
        /// With KeyPreview on, every command key reaches clUsoGeral.abortarFennotra before normal
        /// processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            clUsoGeral.abortarFennotra(keyData);
            // The key always continues to the base handling after abortarFennotra is called, so
            // menu shortcuts keep working.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void extraçãoDaPesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmExtracaoPesquisa").FirstOrDefault();

            if (frm == null)
            {
                fmExtracaoPesquisa frmFmr = new fmExtracaoPesquisa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void resumoDaPesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmResumoPesquisa").FirstOrDefault();

            if (frm == null)
            {
                fmResumoPesquisa frmFmr = new fmResumoPesquisa();
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();
        }

        private void ApresntatoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FenraTec.clUsoGeral.fnExibeApresentaçãoFennotra();
        }
        /// <summary>
        /// Opens the same fmDadosEmpresa that verificaRegistro shows modally with Tag "0". Here it
        /// is an MDI child whose Tag holds either the login code or a registration code.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmDadosEmpresa").FirstOrDefault();

            if (frm == null)
            {
                string cmdRegExecutados = "select codRegistro from fennotra.Registro ";
                string regExecutados = "";
                // In Demo mode the form gets the login code. Otherwise it gets the first
                // codRegistro from fennotra.Registro, and a null result opens nothing.
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo) regExecutados = clUsoGeral.codUsrLogin;
                else
                {
                    regExecutados = clUsoGeral.bdInterfaceExecuteScalar(cmdRegExecutados);
                    // A null result returns without opening the form.
                    if (regExecutados == null) return;
                }

                fmDadosEmpresa frmFmr = new fmDadosEmpresa();
                frmFmr.Tag = regExecutados;
                frmFmr.MdiParent = this;
                frmFmr.Show();
            }
            else frm.Activate();

        }
    }
}
