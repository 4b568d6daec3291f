/*
 * Collects company and user data for a demo account, emails a random numeric code when a new
 * account is being created, and writes the user, user-collection link and company rows to the demo
 * database. The form's Tag selects the mode: "0" means inclusion, and any other value is the user
 * code of the record to edit. The Load handler saves the global clUsoGeral.executavel in exec and
 * forces Demo mode, and FormClosing puts the saved value back. btnImprimir_Click validates the
 * fields, generates senha and locks the inputs. For inclusion it then shows the code field so
 * btnConfirmar_Click can compare the typed code; for alteration it calls btnConfirmar_Click
 * directly. btnConfirmar_Click hands off to criaUsuarioDemo, which either updates an existing
 * active login or inserts the whole chain of rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Modelos;
using FenraTec;

namespace Fennotra
{
    /// <summary>
    /// Class do fmDadosEmpresa.
    /// </summary>
    public class fmDadosEmpresa : fmModeloAlteracao
    {

        /// <summary>TableLayoutPanel usado para centralizar os controles.</summary>
        public TableLayoutPanel tblCentral;
        private Label labNome;
        private TextBox txtNomeEmpresa;
        private Label labEmail;
        private Label labPais;
        private ComboBox cboPais;
        private Label labCidade;
        private Label labUsuario;
        private TextBox txtNomeUsuario;
        private TextBox txtCidade;
        /// <summary>
        /// The user types the emailed code here, and btnConfirmar_Click compares it with senha as
        /// plain text.
        /// </summary>
        private TextBox txtBoxSenha;
        private Label labStatus;
        private Label labSenha;
        private TextBox txtStatus;
        /// <summary>
        /// Its Visible flag also acts as state: criaUsuarioDemo resets the stored password only
        /// while this button is visible, which happens only on the inclusion path.
        /// </summary>
        private Button btnConfirmar;
        private Label labIncluido;
        private TextBox txtIncluido;
        /// <summary>
        /// Holds the e-mail, which is stored as codLoginAcesso and is the key criaUsuarioDemo uses
        /// to find an existing active user.
        /// </summary>
        private TextBox txtEmailConfirma;
        private TextBox txtVersao;

        /// <summary> Variaveis usadas para montar mensagem para envio de email para usuario apos criacao de conta. </summary>
        private string msgEmailBoasVindas
        {
            // Picks the Portuguese text when codIdioma is "1" and English for any other value;
            // both templates use {0} user name, {1} company name, {2} senha and {3} e-mail.
            get
            {
                if (clUsoGeral.codIdioma == "1")
                    return msgEmailBoasVindasPT;
                else
                    return msgEmailBoasVindasEN;
            }
        }
        /// <summary>
        /// {0} receives the suffix PT or EN, so the same query reads nomPaisPT or nomPaisEN; the
        /// aliases codItem and txtItem are the column names passed to fnPovoarCombo.
        /// </summary>
        private string qryPaises = "Select codPais AS codItem, nomPais{0} AS txtItem from dbo.TA_Pais order by nomPais{0}";
        /// <summary>
        /// {1} receives the trimmed filter text after fnAspas and is matched case-insensitively
        /// anywhere in the name; for example "bra" becomes like upper('%bra%').
        /// </summary>
        private string qryPaisesFiltro = "Select codPais AS codItem, nomPais{0} AS txtItem from dbo.TA_Pais"
                                      + " where upper(nomPais{0}) like upper('%{1}%') order by nomPais{0}";
        /// <summary>
        /// Set in the Load handler; until then it is empty and the column name would lack its
        /// suffix.
        /// </summary>
        private string txtIdioma = "";
        private string msgEmailBoasVindasPT =      "\n\nPrezado(a) {0}\n\nA senha para a validação dos dados de Cadastro é: {2}." +
                                                    "\n\nPara o acesso imediato ao FENNOTRA COMMUNITY DEMO  use FENNOTRA DEMO com Login: {3} e a mesma senha: {2}." +
                                                    "\n\nPara usar o FENNOTRA DB Explorer no seu ambiente instale o FENNOTRA Server com o FENNOTRA DB Config." +
                                                    "\n\nAcesse toda a documentação do sistema no ítem Sobre do menu principal." +
                                                    "\n\nObrigado por baixar o FENNOTRA DB Explorer.\n\nEsperamos que o sistema contribua para " +
                                                    "a produção de informações relevantes para {1}.\n\nAtenciosamente FENNOTRA IS.";
        private string msgEmailBoasVindasEN =      "\n\nDear {0}\n\nThe password for validating registration data is: {2}." +
                                                    "\n\nFor immediate access to the FENNOTRA COMMUNITY DEMO use FENNOTRA DEMO with Login: {3} and the same password: {2}." +
                                                    "\n\nTo use FENNOTRA DB Explorer in your environment install FENNOTRA Server with FENNOTRA DB Config." +
                                                    "\n\nAccess all system documentation from the About item in the main system menu." +
                                                    "\n\nThank you for downloading FENNOTRA DB Explorer.\n\nWe hope that the system contributes to " +
                                                    "the production of relevant information for {1}.\n\nSincerely FENNOTRA IS";
        private string qryUsuarioDemoEmail = "select * from fennotra.Usuario where txtLoginAcesso = '{0}'";
        /// <summary>
        /// {0} is filled with the form's Tag in the Load handler, so in alteration mode Tag must be
        /// a numeric user code.
        /// </summary>
        private string qryUsuarioDemoCod = "select * from fennotra.Usuario where codUsuario = {0}";
        /// <summary>
        /// Builds dataEditada from style 103 for the date and the first 8 characters of style 114
        /// for the time. The filter uses the user code from Tag because criaUsuarioDemo inserts
        /// companies with codEmpresa equal to the user code.
        /// </summary>
        private string qryEmpresa = "select *,convert(varchar,datInclusao,103) + ' ' + convert(varchar(8),datInclusao,114) AS dataEditada from fennotra.Empresa where codEmpresa = {0}";

        /// <summary> variavel usada para criar a senha randomicamente para envio por email para usuario. </summary>
        private string senha = "";
        /// <summary>
        /// Filled only in the insert branch of criaUsuarioDemo, from the code read back after the
        /// user row is inserted.
        /// </summary>
        private int codUsuario = 0;
        private int codEmpresa = 0;
        /// <summary> variavel usada para armazenar o executavel original, restaurado ao fechar a janela. </summary>
        private clUsoGeral.modoOperacao exec = clUsoGeral.modoOperacao.Demo;
        /// <summary>
        /// Released in Dispose; InitializeComponent does not assign it, so Dispose skips it while
        /// it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Construtor Inicializa o componente.
        /// </summary>
        public fmDadosEmpresa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento Load da área de Manutenção dos usuários registrados pelo Demo.
        /// Povoa o combo de países e carrega os dados em caso de alteração.
        /// <param name="sender">The sender.</param>
        /// <param name="e">-</param>
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            // Filled only in alteration mode; they stay null for inclusion.
            DataTable dtEmpresa = null;
            DataTable dtUsuario = null;

            // The base load runs first so the inherited buttons and search controls exist before
            // this method hides or relabels them.
            base.fmModeloAlteracao_Load(sender, e);

            // Reads executavel before it is overwritten below. The print button is hidden only
            // when the mode was not already Demo and the context's Acervo is not "0".
            if (clUsoGeral.executavel != clUsoGeral.modoOperacao.Demo)
                if (clUsoGeral.contexto.Acervo != "0")
                    btnImprimir.Visible = false;

            // Order matters: the original mode must be saved before Demo is forced, because
            // FormClosing restores exec.
            exec = clUsoGeral.executavel;
            clUsoGeral.executavel = clUsoGeral.modoOperacao.Demo;
            // The inherited search combo, its label and the query button are hidden because this
            // form edits a single record rather than a list.
            cboPesquisa.Visible = false;
            labCombo.Visible = false;
            btnConsultar.Visible = false;
            labFuncionalidade.Text = clDicionario.fnTraduzTexto("INFORME OS DADOS CADASTRAIS DA EMPRESA");
            labDescricao.Text = clDicionario.fnTraduzTexto("EMail do usuário usado como confirmação e para Login na versão DEMO.");
            txtNomeEmpresa.Tag = 100;
            txtCidade.Tag = 50;
            txtNomeUsuario.Tag = 100;
            txtEmailConfirma.Tag = 100;

            // Desabilitar botoes de Incluir, Excluir, e Alterar
            btnIncluir.Visible = false;
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;

            // Any language code other than "1" falls back to the EN column suffix.
            if (clUsoGeral.codIdioma == "1")
                txtIdioma = "PT";
            else
                txtIdioma = "EN";

            /////////////////
            // Servidor BD //
            /////////////////
            string qrySql = string.Format(qryPaises, txtIdioma);
            // Countries always come from the demo connection, whatever mode exec recorded.
            clUsoGeral.fnPovoarCombo(cboPais, qrySql, "", clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz);

            btnConfirmar.Text = clDicionario.palConfirmar;
            txtVersao.Text = FenraTec.clUsoGeral.versaoExplorador;

            // "0" means inclusion. Any other Tag is used as the user code in both the user query
            // and the company query.
            if (this.Tag.ToString() == "0") // Inclusão
            {
                btnImprimir.Text = clDicionario.palIncluir;
            }
            else // Alteração tag contem código do usuario
            {
                btnImprimir.Text = clDicionario.palAlterar;
                dtUsuario = FenraTec.clUsoGeral.bdInterfaceDataReader(clUsoGeral.ServidorBD.SQLServer,
                string.Format(qryUsuarioDemoCod, this.Tag.ToString()), clUsoGeral.strConexaoDemoAz);
                // Exactly one row is required. Zero or several rows end the method before any
                // field is filled or focus is set.
                if (dtUsuario.Rows.Count == 1)
                {
                    dtEmpresa = FenraTec.clUsoGeral.bdInterfaceDataReader(clUsoGeral.ServidorBD.SQLServer,
                    string.Format(qryEmpresa, this.Tag.ToString()), clUsoGeral.strConexaoDemoAz);
                    if (dtEmpresa.Rows.Count == 1)
                    {
                        // In alteration the e-mail is locked because it is the login that
                        // criaUsuarioDemo uses to find the existing user.
                        txtEmailConfirma.ReadOnly = true;
                        txtEmailConfirma.Text = dtUsuario.Rows[0]["codLoginAcesso"].ToString();
                        txtNomeUsuario.Text = dtUsuario.Rows[0]["txtNome"].ToString();
                        // Assigned after the combo has been filled above, so the stored country
                        // can match an item of the drop-down list.
                        cboPais.Text = dtEmpresa.Rows[0]["txtPais"].ToString();
                        txtCidade.Text = dtEmpresa.Rows[0]["txtCidade"].ToString();
                        txtNomeEmpresa.Text = dtEmpresa.Rows[0]["txtNomeEmpresa"].ToString();
                        txtIncluido.Text = dtEmpresa.Rows[0]["dataEditada"].ToString();
                    }
                    else
                        return;
                }
                else
                    return;
            }
            // Reached for inclusion and for a successfully loaded alteration, but not after either
            // early return above.
            txtNomeEmpresa.Focus();
        }

        /// <summary> Override do metodo para disparar pesquisa de países conforme filtro. </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            // An empty or blank filter reloads the full country list instead of running a like
            // query.
            if (txtPalavra.Text.Trim() == "")
            {
                string qrySql = string.Format(qryPaises, txtIdioma);
                clUsoGeral.fnPovoarCombo(cboPais, qrySql, "", clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz);
            }
            else
            {
                // The trimmed filter text passes through fnAspas before it is placed inside the
                // like pattern.
                string qrySql = string.Format(qryPaisesFiltro, txtIdioma, clUsoGeral.fnAspas(txtPalavra.Text.Trim()));
                clUsoGeral.fnPovoarCombo(cboPais, qrySql, "", clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz);
            }
        }

        /// <summary>Override do evento de fecha de janela, com o objetivo de retornar o executavel original.</summary>
        public override void fmModeloAlteracao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restores the mode saved in the Load handler, so other forms see the original
            // executavel again after this one closes.
            clUsoGeral.executavel = exec;
        }

        /// <summary>Botão Imprimir .</summary>
        public override void btnImprimir_Click(object sender, EventArgs e)
        {
            // Each validaPadraoNome call adds its own message, so an empty concatenation means all
            // four fields passed; the e-mail check differs from the others in its second flag.
            string mensagem = clUsoGeral.validaPadraoNome(labNome, txtNomeEmpresa, true, true, true) +
                              clUsoGeral.validaPadraoNome(labCidade, txtCidade, true, true, true) +
                              clUsoGeral.validaPadraoNome(labUsuario, txtNomeUsuario, true, true, true) +
                              clUsoGeral.validaPadraoNome(labEmail, txtEmailConfirma, true, false, true);
            if (mensagem != "")
            {
                System.Windows.Forms.MessageBox.Show(mensagem, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // fnValidaEmail shows its own error box, so this only needs to stop here.
            if (!fnValidaEmail(txtEmailConfirma.Text))
                return;
            // A fresh code is generated on every click, before the confirmation dialog, so
            // answering No still replaces senha.
            byte[] bytesSenha = new byte[4];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                rng.GetBytes(bytesSenha);
            // The random uint modulo 998999 lies between 0 and 998998, so the code is always
            // between 1000 and 999998. For example, 5,000,000 % 998999 = 5005, which gives 6005.
            senha = (1000 + (int)(BitConverter.ToUInt32(bytesSenha, 0) % 998999)).ToString(); // Senha definida para envio por email para o usuario
            // vai ser usado tambem como o codigo recebido para ser comparado com o digitado para criar conta conforme status aberto

            if (System.Windows.Forms.MessageBox.Show(clUsoGeral.msgConfirmaOperacao, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
            {
                // Only inclusion sends the code; alteration never emails and never checks a code.
                if (this.Tag.ToString() == "0") // Envia email somente no caso de inclusao
                {
                    string msgEmail = string.Format(msgEmailBoasVindas, txtNomeUsuario.Text.ToString(), txtNomeEmpresa.Text.ToString(), senha, txtEmailConfirma.Text);
                    // The success box appears only when sending returns true. If sending fails,
                    // nothing is shown, but the fields below still lock.
                    if (clUsoGeral.enviarMsgEmailUsrDemo(clDicionario.fnTraduzTexto("Suporte FENNOTRA"), txtEmailConfirma.Text, msgEmail, clDicionario.fnTraduzTexto("Envio de nova Senha")))
                        System.Windows.Forms.MessageBox.Show(clUsoGeral.msgExito + "\n" + clDicionario.fnTraduzTexto("Senha enviada para seu email"), "FENNOTRA",
                                                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                // Locking the inputs keeps the values that criaUsuarioDemo writes equal to those
                // the code was generated and emailed for.
                txtCidade.ReadOnly = true;
                txtNomeEmpresa.ReadOnly = true;
                txtNomeUsuario.ReadOnly = true;
                txtEmailConfirma.ReadOnly = true;
                btnImprimir.Enabled = false;
                cboPais.Enabled = false;
                btnFiltrar.Enabled = false;
                btnIncluir.Enabled = false;
                // Inclusion reveals the code field and btnConfirmar, whose visibility
                // criaUsuarioDemo later reads. Alteration calls btnConfirmar_Click at once, and
                // that method skips the code check because Tag is not "0".
                if (this.Tag.ToString() == "0") // Abre campos para confirmacao para inclusao
                {
                    btnConfirmar.Visible = true;
                    labSenha.Visible = true;
                    txtBoxSenha.Visible = true;
                    txtBoxSenha.Text = "";
                    txtBoxSenha.Focus();
                }
                else
                    btnConfirmar_Click(sender,e);
            }
        }

        /// <summary>Botão Retornar.retorna para a tela anterior.</summary>
        public override void btnRetornar_Click(object sender, EventArgs e)
        {
            // Delegates unchanged to the inherited return behaviour.
            base.btnRetornar_Click(sender, e);
        }

        /// <summary>
        /// Metodo criaUsuarioDemo.
        /// Cria usuario e empresa, usuario acervo e calcula md5 da senha conforme texto passado
        /// </summary>
        /// <returns>True se conseguiu criar em caso True, em caso False retorna mensagem de erro </returns>
        public bool criaUsuarioDemo()
        {
            // {0} is the login (e-mail) and {1} the user name; every flag column and the profile
            // and audit-unit codes are inserted as the fixed value 1.
            string qrySql_inUsuario = "insert into fennotra.usuario(codLoginAcesso, txtNome, indSuper, indModoAutenticacao, " +
                    "indVisibilidade, indAlteracaoSenha, indSituacao, codUnidadeAuditoria, codPerfilUsuario) values('{0}', '{1}', 1, 1, 1, 1, 1, 1, 1)";
            // Links the new user, {0}, to collection code 1 as the current one, with a null
            // exclusion date.
            string qrySql_inUsuarioAcervo = "insert into fennotra.UsuarioAcervo(indAcervoCorrente, codUsuario, codAcervo, datInclusao, " +
                    "datExclusao, indSituacao) values(1, {0}, 1, sysdatetime(), null, 1)";
            // Note the argument order: {0} is the user code in the where clause and {1} is the
            // password value.
            string qrySql_upUsuario = "update fennotra.Usuario set txtsenha = '{1}' where codUsuario = {0}";
            string qrySql_inEmpresa = "insert into fennotra.Empresa (codEmpresa,txtNomeEmpresa,txtPais,txtCidade,txtEmail,datInclusao,datUltAcessoFree," +
                                        "numAcessosFree,datUltAcessoDemo,numAcessosDemo,datUltAcessoFull,numAcessosFull,txtTelefone,indSituacao) " +
                                        "values ({0},'{1}','{2}','{3}','{4}',sysdatetime(),sysdatetime(),0,Null,0,Null,0,' ',0)";

            // Depends on senha having been set by btnImprimir_Click, so this method must run after
            // that handler in the same form instance.
            string codAcesso = clUsoGeral.gerarMD5(senha);
            // Matches the lowercased e-mail against the lowercased stored login, and only among
            // active users (indSituacao = 1).
            string codUsuarioativo = "select coalesce(codUsuario,0) from fennotra.usuario where lower(codLoginAcesso) = '{0}' and indSituacao = 1 ";
            string qrySqlUP_usuario = "update fennotra.usuario set txtNome = '{0}' where codUsuario = {1} ";
            string qrySqlUP_empresa = "update fennotra.empresa set txtNomeEmpresa = '{0}', txtPais = '{1}', txtCidade = '{2}' where codEmpresa = {3} ";

            string qrySql = "";
            string login = FenraTec.clUsoGeral.bdInterfaceExecuteScalar(clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz,
                                                                                            string.Format(codUsuarioativo, clUsoGeral.fnAspas(txtEmailConfirma.Text.ToLower())));
            // The code treats a null scalar as "no active user with this login". Any other value
            // is used as that user's code and as the company key.
            if (login != null)
            {
                qrySql = string.Format(qrySqlUP_usuario, clUsoGeral.fnAspas(txtNomeUsuario.Text), login);
                if (FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer,
                        clUsoGeral.strConexaoDemoAz, qrySql))
                {
                    // Visible only on the inclusion path, so re-registering an existing login
                    // resets its password to the new code, while alteration keeps the stored one.
                    if (btnConfirmar.Visible)
                    {
                        qrySql = string.Format(qrySql_upUsuario, login, codAcesso); // Alterar senha caso seja inclusao
                        if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz, qrySql))
                            return false;
                    }
                    // The company row is updated by the same code as the user, matching how the
                    // insert branch creates it.
                    qrySql = string.Format(qrySqlUP_empresa, clUsoGeral.fnAspas(txtNomeEmpresa.Text), clUsoGeral.fnAspas(cboPais.Text),
                                                    clUsoGeral.fnAspas(txtCidade.Text), login);
                    if (FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz, qrySql))
                    {
                        // The global company and login are set only after every update succeeded;
                        // any false return leaves them unchanged.
                        FenraTec.clUsoGeral.codEmpresaUsuaria = System.Convert.ToInt32(login);
                        FenraTec.clUsoGeral.loginAcessoDemo = txtEmailConfirma.Text;
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else // Usuario nao existe. Cadastro do Usuario
            {
                // From here each step runs only if the previous one returned true. The first false
                // ends the method with false, and rows already written are not removed here.
                qrySql_inUsuario = string.Format(qrySql_inUsuario, FenraTec.clUsoGeral.fnAspas(txtEmailConfirma.Text.ToString()), FenraTec.clUsoGeral.fnAspas(txtNomeUsuario.Text.ToString()));
                if (FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer,
                                    clUsoGeral.strConexaoDemoAz, qrySql_inUsuario))
                {
                    // Re-reads the active user by login to get the code the database assigned to
                    // the new row; if it is not found, the method stops before any link or company
                    // row is written.
                    login = FenraTec.clUsoGeral.bdInterfaceExecuteScalar(clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz, 
                                                                                        string.Format(codUsuarioativo, clUsoGeral.fnAspas(txtEmailConfirma.Text.ToLower())));
                    if (login == null)
                        return false;
                    codUsuario = System.Convert.ToInt32(login);
                    // Formats the local template in place; the template is rebuilt on each call,
                    // so this does not affect later calls.
                    qrySql_inUsuarioAcervo = string.Format(qrySql_inUsuarioAcervo, codUsuario); // Criar usuarioAcervo fazendo relacao do usuario com acervo
                    if (FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer,
                            clUsoGeral.strConexaoDemoAz, qrySql_inUsuarioAcervo))
                    {
                        qrySql_upUsuario = string.Format(qrySql_upUsuario, codUsuario, codAcesso); // atualizar senha do usuario
                        if (FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer,
                                    clUsoGeral.strConexaoDemoAz, qrySql_upUsuario))
                        {
                            // The password-query variable is reused to hold the company insert,
                            // keyed by the new user code.
                            qrySql_upUsuario = string.Format(qrySql_inEmpresa, codUsuario, FenraTec.clUsoGeral.fnAspas(txtNomeEmpresa.Text), 
                                                    FenraTec.clUsoGeral.fnAspas(cboPais.Text), FenraTec.clUsoGeral.fnAspas(txtCidade.Text), 
                                                    FenraTec.clUsoGeral.fnAspas(txtEmailConfirma.Text)); // criar empresa do usuario
                            if (FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(clUsoGeral.ServidorBD.SQLServer, clUsoGeral.strConexaoDemoAz,
                                        qrySql_upUsuario))
                            {
                                FenraTec.clUsoGeral.codEmpresaUsuaria = System.Convert.ToInt32(codUsuario);
                                FenraTec.clUsoGeral.loginAcessoDemo = txtEmailConfirma.Text;
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        public bool fnValidaEmail(string email)
        {
            // The 10-element arrays are replaced by the Split results on the next line.
            string[] texto = new string[10];
            texto = email.Split('@');
            if (texto.Length != 2)
            {
                System.Windows.Forms.MessageBox.Show(clUsoGeral.msgEmailInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            else
            {
                string[] dominio = new string[10];
                dominio = texto[1].Split('.');
                if (dominio.Length < 2 || dominio.Length > 3)
                {
                    System.Windows.Forms.MessageBox.Show(clUsoGeral.msgEmailInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                else
                    return true;
            }
        }
        /// <summary>
        /// Resends the current senha without generating a new one, so a code the user already
        /// received stays valid.
        /// </summary>
        private void btnReenviar_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(clUsoGeral.msgConfirmaOperacao, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                string msgEmail = string.Format(msgEmailBoasVindas, txtNomeUsuario.Text.ToString(), txtNomeEmpresa.Text.ToString(), senha, txtEmailConfirma.Text);
                if (clUsoGeral.enviarMsgEmailUsrDemo(clDicionario.fnTraduzTexto("Suporte FENNOTRA"), txtEmailConfirma.Text, msgEmail, clDicionario.fnTraduzTexto("Envio de nova Senha")))
                    System.Windows.Forms.MessageBox.Show(clUsoGeral.msgExito + "\n" + clDicionario.fnTraduzTexto("Senha enviada para seu email"), "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// The typed code is compared only for inclusion. On a mismatch the action button is
        /// re-enabled, and clicking it again generates a new code.
        /// </summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (this.Tag.ToString() == "0") // Apenas verificar senha caso seja inclusao
            {
                if (txtBoxSenha.Text != senha)
                {
                    btnImprimir.Enabled = true;
                    System.Windows.Forms.MessageBox.Show(clUsoGeral.msgValorInvalido, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            //  Criar usuario e empresa, usuario acervo e calcular md5 da senha randomica para atualizar senha no usuario.

            if (criaUsuarioDemo()) 
                System.Windows.Forms.MessageBox.Show(clUsoGeral.msgExito, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            // The form closes whether criaUsuarioDemo succeeded or not; a failure shows no message
            // here.
            this.Close();
        }

        /// <summary> Methodo Dispose, libera os recursos usados pela janela. </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is released here; the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> Gerado apartir do Designer pelo Visual Studio </summary>
        private void InitializeComponent()
        {
            this.tblCentral = new TableLayoutPanel();
            labStatus = new Label();
            labNome = new Label();
            txtNomeEmpresa = new TextBox();
            labPais = new Label();
            cboPais = new ComboBox();
            labCidade = new Label();
            txtCidade = new TextBox();
            labUsuario = new Label();
            txtNomeUsuario = new TextBox();
            labEmail = new Label();
            txtEmailConfirma = new TextBox();
            this.labSenha = new Label();
            txtBoxSenha = new TextBox();
            txtStatus = new TextBox();
            btnConfirmar = new Button();
            labIncluido = new Label();
            txtIncluido = new TextBox();
            txtVersao = new TextBox();
            tblCentral.SuspendLayout();
            SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Size = new System.Drawing.Size(878, 294);
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 6;
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tblCentral.Controls.Add(labStatus, 0, 8);
            this.tblCentral.Controls.Add(labNome, 0, 0);
            this.tblCentral.Controls.Add(txtNomeEmpresa, 1, 0);
            this.tblCentral.Controls.Add(labPais, 0, 2);
            this.tblCentral.Controls.Add(cboPais, 1, 2);
            this.tblCentral.Controls.Add(labCidade, 0, 3);
            this.tblCentral.Controls.Add(txtCidade, 1, 3);
            this.tblCentral.Controls.Add(labUsuario, 0, 5);
            this.tblCentral.Controls.Add(txtNomeUsuario, 1, 5);
            this.tblCentral.Controls.Add(labEmail, 0, 6);
            this.tblCentral.Controls.Add(txtEmailConfirma, 1, 6);
            this.tblCentral.Controls.Add(this.labSenha, 3, 6);
            this.tblCentral.Controls.Add(txtBoxSenha, 4, 6);
            this.tblCentral.Controls.Add(txtStatus, 1, 8);
            this.tblCentral.Controls.Add(btnConfirmar, 5, 6);
            this.tblCentral.Controls.Add(labIncluido, 0, 7);
            this.tblCentral.Controls.Add(txtIncluido, 1, 7);
            this.tblCentral.Controls.Add(txtVersao, 2, 7);
            this.tblCentral.Dock = DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 96);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 10;
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00065F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 9.997437F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 9.997437F));
            this.tblCentral.Size = new System.Drawing.Size(878, 294);
            this.tblCentral.TabIndex = 1;
            // 
            // labStatus
            // 
            labStatus.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labStatus.AutoSize = true;
            labStatus.ForeColor = System.Drawing.Color.Navy;
            labStatus.Location = new System.Drawing.Point(3, 238);
            labStatus.Name = "labStatus";
            labStatus.Size = new System.Drawing.Size(169, 17);
            labStatus.TabIndex = 10;
            labStatus.Text = "Status:";
            // 
            // labNome
            // 
            labNome.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labNome.AutoSize = true;
            labNome.ForeColor = System.Drawing.Color.Navy;
            labNome.Location = new System.Drawing.Point(3, 6);
            labNome.Margin = new Padding(3);
            labNome.Name = "labNome";
            labNome.Size = new System.Drawing.Size(169, 17);
            labNome.TabIndex = 0;
            labNome.Text = "Nome da Empresa:";
            // 
            // txtNomeEmpresa
            // 
            txtNomeEmpresa.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));

            this.tblCentral.SetColumnSpan(txtNomeEmpresa, 4);
            txtNomeEmpresa.ForeColor = System.Drawing.Color.Navy;
            txtNomeEmpresa.Location = new System.Drawing.Point(178, 3);
            txtNomeEmpresa.Name = "txtNomeEmpresa";
            txtNomeEmpresa.Size = new System.Drawing.Size(606, 23);
            txtNomeEmpresa.TabIndex = 1;
            // 
            // labPais
            // 
            labPais.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labPais.AutoSize = true;
            labPais.ForeColor = System.Drawing.Color.Navy;
            labPais.Location = new System.Drawing.Point(3, 64);
            labPais.Margin = new Padding(3);
            labPais.Name = "labPais";
            labPais.Size = new System.Drawing.Size(169, 17);
            labPais.TabIndex = 2;
            labPais.Text = "País:*";
            // 
            // cboPais
            // 
            cboPais.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(cboPais, 2);

            cboPais.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPais.ForeColor = System.Drawing.Color.Navy;
            cboPais.FormattingEnabled = true;
            cboPais.Location = new System.Drawing.Point(178, 61);
            cboPais.Name = "cboPais";
            cboPais.Size = new System.Drawing.Size(344, 25);
            cboPais.TabIndex = 3;
            // 
            // labCidade
            // 
            labCidade.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labCidade.AutoSize = true;
            labCidade.ForeColor = System.Drawing.Color.Navy;
            labCidade.Location = new System.Drawing.Point(3, 93);
            labCidade.Name = "labCidade";
            labCidade.Size = new System.Drawing.Size(169, 17);
            labCidade.TabIndex = 4;
            labCidade.Text = "Cidade:";
            // 
            // txtCidade
            // 
            txtCidade.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(txtCidade, 2);

            txtCidade.ForeColor = System.Drawing.Color.Navy;
            txtCidade.Location = new System.Drawing.Point(178, 90);
            txtCidade.Name = "txtCidade";
            txtCidade.Size = new System.Drawing.Size(344, 23);
            txtCidade.TabIndex = 5;
            // 
            // labUsuario
            // 
            labUsuario.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labUsuario.AutoSize = true;
            labUsuario.ForeColor = System.Drawing.Color.Navy;
            labUsuario.Location = new System.Drawing.Point(3, 151);
            labUsuario.Name = "labUsuario";
            labUsuario.Size = new System.Drawing.Size(169, 17);
            labUsuario.TabIndex = 6;
            labUsuario.Text = "Nome do Usuário:";
            // 
            // txtNomeUsuario
            // 
            txtNomeUsuario.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(txtNomeUsuario, 2);

            txtNomeUsuario.ForeColor = System.Drawing.Color.Navy;
            txtNomeUsuario.Location = new System.Drawing.Point(178, 148);
            txtNomeUsuario.Name = "txtNomeUsuario";
            txtNomeUsuario.Size = new System.Drawing.Size(344, 23);
            txtNomeUsuario.TabIndex = 7;
            // 
            // labEmail
            // 
            labEmail.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labEmail.AutoSize = true;
            labEmail.ForeColor = System.Drawing.Color.Navy;
            labEmail.Location = new System.Drawing.Point(3, 180);
            labEmail.Margin = new Padding(3);
            labEmail.Name = "labEmail";
            labEmail.Size = new System.Drawing.Size(169, 17);
            labEmail.TabIndex = 8;
            labEmail.Text = "EMail do Usuário:";
            // 
            // txtEmailConfirma
            // 
            txtEmailConfirma.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(txtEmailConfirma, 2);

            txtEmailConfirma.ForeColor = System.Drawing.Color.Navy;
            txtEmailConfirma.Location = new System.Drawing.Point(178, 177);
            txtEmailConfirma.Name = "txtEmailConfirma";
            txtEmailConfirma.Size = new System.Drawing.Size(344, 23);
            txtEmailConfirma.TabIndex = 9;
            // 
            // labSenha
            // 
            this.labSenha.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.labSenha.AutoSize = true;
            this.labSenha.ForeColor = System.Drawing.Color.Navy;
            this.labSenha.Location = new System.Drawing.Point(528, 180);
            this.labSenha.Name = "labSenha";
            this.labSenha.Size = new System.Drawing.Size(169, 17);
            this.labSenha.TabIndex = 12;
            this.labSenha.Text = "Código Recebido:";
            this.labSenha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSenha.Visible = false;
            // 
            // txtBoxSenha
            // 
            txtBoxSenha.Anchor = AnchorStyles.Left;
            txtBoxSenha.ForeColor = System.Drawing.Color.Navy;
            txtBoxSenha.Location = new System.Drawing.Point(703, 177);
            txtBoxSenha.Name = "txtBoxSenha";
            txtBoxSenha.Size = new System.Drawing.Size(78, 23);
            txtBoxSenha.TabIndex = 13;
            txtBoxSenha.Visible = false;
            // 
            // txtStatus
            // 
            this.tblCentral.SetColumnSpan(txtStatus, 2);
            txtStatus.Dock = DockStyle.Fill;
            txtStatus.Location = new System.Drawing.Point(178, 235);
            txtStatus.Name = "txtStatus";
            txtStatus.ReadOnly = true;
            txtStatus.Size = new System.Drawing.Size(344, 23);
            txtStatus.TabIndex = 15;
            txtStatus.Text = "-";
            // 
            // btnConfirmar
            // 
            btnConfirmar.Dock = DockStyle.Fill;
            btnConfirmar.ForeColor = System.Drawing.Color.Navy;
            btnConfirmar.Location = new System.Drawing.Point(790, 177);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new System.Drawing.Size(85, 23);
            btnConfirmar.TabIndex = 16;
            btnConfirmar.Text = "Confirmar";
            btnConfirmar.UseVisualStyleBackColor = true;
            btnConfirmar.Visible = false;
            btnConfirmar.Click += btnConfirmar_Click;
            // 
            // labIncluido
            // 
            labIncluido.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labIncluido.AutoSize = true;
            labIncluido.ForeColor = System.Drawing.Color.Navy;
            labIncluido.Location = new System.Drawing.Point(3, 209);
            labIncluido.Name = "labIncluido";
            labIncluido.Size = new System.Drawing.Size(169, 17);
            labIncluido.TabIndex = 17;
            labIncluido.Text = "Incluído em:";
            // 
            // txtIncluido
            // 
            txtIncluido.Dock = DockStyle.Fill;
            txtIncluido.Location = new System.Drawing.Point(178, 206);
            txtIncluido.Name = "txtIncluido";
            txtIncluido.ReadOnly = true;
            txtIncluido.Size = new System.Drawing.Size(169, 23);
            txtIncluido.TabIndex = 18;
            // 
            // txtVersao
            // 
            txtVersao.Dock = DockStyle.Fill;
            txtVersao.Location = new System.Drawing.Point(353, 206);
            txtVersao.Name = "txtVersao";
            txtVersao.ReadOnly = true;
            txtVersao.Size = new System.Drawing.Size(169, 23);
            txtVersao.TabIndex = 19;
            txtVersao.TextAlign = HorizontalAlignment.Right;
            // 
            // fmDadosEmpresa
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(878, 501);
            Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            Name = "fmDadosEmpresa";
            Text = "FENNOTRA - Just OnLine Navigation Analysis and Selection System 2.0 -  - ";
            Controls.SetChildIndex(this.panCentral, 0);
            Controls.SetChildIndex(this.tblCentral, 0);
            tblCentral.ResumeLayout(false);
            tblCentral.PerformLayout();
            ResumeLayout(false);
        }
    }
}
