/*
 * Runs the login screen. The Aceitar button calls Autentica, which looks up the typed login in
 * fennotra.usuario, checks the credential according to the user's stored authentication mode, and
 * on success fills shared static state in clUsoGeral: the user, unit, profile permissions and
 * current collection. Success is signalled only by clUsoGeral.codUsrLogin holding something other
 * than "0", and the caller reads nothing else. After the credential check, registrada and
 * verificaRegistro tie the database to a company code kept both in fennotra.Registro and in a
 * jlogin.ini file under the common application data folder. geraSenha resets a forgotten password
 * and sends it by mail.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Media;

using UserClasses;
using Modelos;
using FenraTec;

namespace Fennotra
{
    public partial class fmApresenta : Form
    {
        /// <summary>
        /// The {0} placeholder receives the login with single quotes already doubled. Only users
        /// with indSituacao = 1 are found. Unit description and sigla come from correlated
        /// subqueries, so they are null when the user's unit has no UnidadeAuditoria row.
        /// </summary>
        private string qryUsuario = @"select US.codUsuario, US.txtNome, US.codUnidadeAuditoria, US.indAlteracaoSenha, txtSenha, US.codPerfilUsuario, US.indVisibilidade, indModoAutenticacao,(select txtDescricao from fennotra.UnidadeAuditoria UA where UA.codUnidadeAuditoria = US.codUnidadeAuditoria) AS txtUnidade, (select txtSigla from fennotra.UnidadeAuditoria UA where UA.codUnidadeAuditoria = US.codUnidadeAuditoria) AS txtSigla  from fennotra.usuario US where US.codLoginAcesso = '{0}' and US.indSituacao = 1 ";
        /// <summary>
        /// Reads one profile's per-screen permission columns, which Autentica copies into
        /// clUsoGeral.Autoriza.
        /// </summary>
        private string qryPerfil = @"SELECT codPerfilUsuario,txtNome,txtDescricao,frmAcesso,frmAmbiente,frmConfiguracao,frmAuditoria,frmExtracao,frmSelecao,frmRelatorios, indSituacao FROM fennotra.PerfilUsuario where codPerfilUsuario = {0} ";
        /// <summary>
        /// Lists the user's collections, keeping a row only when both the UsuarioAcervo link and
        /// the Acervo itself are active.
        /// </summary>
        private string qryAcervoUsuario = @"select UA.codAcervo, UA.indAcervoCorrente, UA.codUsuarioAcervo from fennotra.Usuario US inner join fennotra.UsuarioAcervo UA on US.codUsuario = UA.codUsuario inner join fennotra.Acervo AC on UA.codAcervo = AC.codAcervo where UA.indSituacao = 1 and AC.indSituacao = 1 and US.codUsuario = {0} ";
        /// <summary>
        /// Runs before qryAtualizaAcervoCorrente2: it first clears the current flag on every
        /// collection of the user, so that after the second update at most one row is flagged.
        /// </summary>
        private string qryAtualizaAcervoCorrente1 = @"update fennotra.UsuarioAcervo set indAcervoCorrente = 0 where codUsuario = {0} ";
        private string qryAtualizaAcervoCorrente2 = @"update fennotra.UsuarioAcervo set indAcervoCorrente = 1 where codUsuarioAcervo = {0} ";
        /// <summary>
        /// The placeholders are out of order: {0} is the hashed password, {1} the login compared
        /// case-insensitively, {2} the server date inserted as raw text, and {3} the new
        /// indAlteracaoSenha value.
        /// </summary>
        private string qryAtualizaSenha = @"update fennotra.usuario set txtSenha = '{0}', indAlteracaoSenha = {3}, datAlteracaoSenha = {2} where upper(codLoginAcesso) = upper('{1}') ";
        /// <summary>
        /// In AD mode this table must return exactly one row with a non-empty dominioAD column.
        /// </summary>
        private string qryDadosCoprorativos = @"select * from fennotra.dadosCorporativos";



        public fmApresenta()
        {
            InitializeComponent();
        }



        /// <summary>
        /// A non-empty Tag blocks the attempt and is shown as a stop message. Otherwise usrCancel
        /// is cleared and Autentica runs; a failed attempt returns here so the user can retry.
        /// </summary>
        private void btnAceitar_Click(object sender, EventArgs e)
        {
            if(Tag.ToString() != "")
            {
                clUsoGeral.mensagemFennotra(Tag.ToString(),"FENNOTRA",MessageBoxButtons.OK, MessageBoxIcon.Stop);
                clUsoGeral.codUsrLogin = "0";            
            }
            else
            {
                clUsoGeral.usrCancel = false;
                Autentica();
                if(clUsoGeral.codUsrLogin != "0")
                    this.Close();
                else
                    return;
            }
            // Reached after the blocked-attempt message and after a successful login has called
            // Close, but not after a failed login.
            clUsoGeral.fnRegistrarDadosAcesso((Form)this, btnAceitar);
        }

        private void Autentica()
        {
            // Reset first, so that any early return below leaves the user unauthenticated.
            clUsoGeral.codUsrLogin = "0";
            string varCodUser = "0";
            string varCodPerf = "0";

            // An empty login or password is rejected unless the typed login equals
            // Environment.UserName. That case lets a Windows user with a blank password go on to
            // the lookup.
            if (txtLogin.Text.Trim() == "" || txtSenha.Text == "") 
            {
                if(txtLogin.Text.Trim() != Environment.UserName)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgLoginInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtLogin.Focus();
                    return;
                }
            }

            string sQry = string.Format(qryUsuario, txtLogin.Text.Replace("'", "''"));
            clUsoGeral.usrLogin = txtLogin.Text;
            // A null table is treated as a failed query, and the method returns without showing a
            // message here.
            DataTable dt = clUsoGeral.bdInterfaceDataReader(sQry);
            if (dt == null)
                return;

            DataRow dtRow;
            string indAlteraSenha = "";
            string txtSenhaGravada = "";
            clUsoGeral.modoAutenticacao modoAuten = clUsoGeral.modoAutenticacao.Fennotra;

            // Only the first matching row is used.
            if(dt.Rows.Count > 0)
            {
                dtRow = dt.Rows[0];
                varCodUser = dtRow["codUsuario"].ToString();
                clUsoGeral.usrCodigoUnidade = dtRow["codUnidadeAuditoria"].ToString();
                clUsoGeral.usrSiglaUnidade = dtRow["txtSigla"].ToString();
                clUsoGeral.usrNomeUnidade = dtRow["txtUnidade"].ToString();
                clUsoGeral.usrNome = dtRow["txtNome"].ToString();
                clUsoGeral.indVisibilidadeUsuario = (clUsoGeral.Visbilidade)Convert.ToInt32(dtRow["indVisibilidade"].ToString());
                clUsoGeral.usrCodPerfil = dtRow["codPerfilUsuario"].ToString();
                indAlteraSenha = dtRow["indAlteracaoSenha"].ToString();
                txtSenhaGravada = dtRow["txtSenha"].ToString();
                varCodPerf = dtRow["codPerfilUsuario"].ToString();
                modoAuten = (clUsoGeral.modoAutenticacao)Convert.ToInt16(dtRow["indModoAutenticacao"].ToString());
            }
            else
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtLogin.Focus();
                return;
            }


            // A user without a unit code cannot log in, whatever their authentication mode.
            if(clUsoGeral.usrCodigoUnidade == "")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioSemUnidade, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtLogin.Focus();
                return;
            }


            // The branch comes from indModoAutenticacao stored on the user row. A value that
            // matches none of the four cases leaves codUsrLogin at "0", so the login fails at the
            // check after the switch.
            switch (modoAuten)
            {
                case clUsoGeral.modoAutenticacao.Fennotra:

                    // The stored hash is upper-cased before the comparison, so a match needs
                    // gerarMD5 to return upper-case text.
                    if (txtSenhaGravada.ToUpper() != clUsoGeral.gerarMD5(txtSenha.Text))
                    {
                        // On a wrong password the user may ask for a reset through geraSenha.
                        // Either way this attempt fails.
                        if ( clUsoGeral.mensagemFennotra(clUsoGeral.msgLoginInvalido, "\n"+clDicionario.fnTraduzTexto("Alteração de Senha") + " ?" , "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            geraSenha(varCodUser);
                        }                    
                        txtLogin.Focus();
                        return;
                    }

                    // A flag of "0" forces a password change. codUsrLogin is set before the dialog
                    // opens. Afterwards the same query re-reads the user row, and the login stands
                    // only if the flag is no longer "0".
                    if (indAlteraSenha == "0")
                    {
                        clUsoGeral.codUsrLogin = varCodUser;

                        fmAlteraSenha frm = new fmAlteraSenha();
                        frm.Tag = varCodUser;
                        frm.ShowDialog();
                        dt = clUsoGeral.bdInterfaceDataReader(sQry);

                        dtRow = dt.Rows[0];
                        indAlteraSenha = dtRow["indAlteracaoSenha"].ToString();
                        if (indAlteraSenha == "0")
                        {
                            clUsoGeral.codUsrLogin = "0";
                            clUsoGeral.mensagemFennotra(clUsoGeral.msgAlterarSenha, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            txtLogin.Focus();
                        }
                        else
                            clUsoGeral.codUsrLogin = varCodUser;
                    }
                    else
                        clUsoGeral.codUsrLogin = varCodUser;
                    break;


                case clUsoGeral.modoAutenticacao.Windows:

                    // Windows mode does not check a password here; it only requires the typed
                    // login to equal the current Windows user name.
                    if (txtLogin.Text.Trim() != Environment.UserName)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgLoginInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtLogin.Focus();
                        return;
                    }
                    clUsoGeral.codUsrLogin = varCodUser;
                    break;

                case clUsoGeral.modoAutenticacao.AD:

                    // AD mode reads the domain from the corporate data table and passes it, with
                    // the typed login and password, to validaUserAD. On failure, mensagemErroAD is
                    // shown as the detail text.
                    DataTable dtAD = clUsoGeral.bdInterfaceDataReader(qryDadosCoprorativos);
                    if(dtAD.Rows.Count != 1)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInexistente, "View corporativa", "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtLogin.Focus();
                        return;
                    }
                    if(dtAD.Rows[0]["dominioAD"].ToString() == "")
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgColunaInexistente, "View corporativa.Domínio AD", "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtLogin.Focus();
                        return;
                    }

                    if (!clUsoGeral.validaUserAD(dtAD.Rows[0]["dominioAD"].ToString(), txtLogin.Text, txtSenha.Text))
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgLoginInvalido,clUsoGeral.mensagemErroAD, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtLogin.Focus();
                        return;
                    }
                    clUsoGeral.codUsrLogin = varCodUser;
                   break;

                case clUsoGeral.modoAutenticacao.Others:
                    // Any other mode hands the login and password to
                    // UserClasses.Autentica.autenticaOther and shows its msgError on failure.
                    UserClasses.Autentica cAuten = new UserClasses.Autentica();
                    if (!cAuten.autenticaOther(txtLogin.Text, txtSenha.Text))
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgLoginInvalido, cAuten.msgError, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtLogin.Focus();
                        return;
                    }
                    clUsoGeral.codUsrLogin = varCodUser;
                    break;
            }

            // The password box is cleared whatever the outcome of the switch.
            txtSenha.Text = "";
            if (clUsoGeral.codUsrLogin != "0")
            {
                sQry = string.Format(qryPerfil, varCodPerf);
                dt = clUsoGeral.bdInterfaceDataReader(sQry);

                if (dt != null && dt.Rows.Count > 0)
                {
                    dtRow = dt.Rows[0];

                    clUsoGeral.usrPerfil = dtRow["txtNome"].ToString();

                    clUsoGeral.Autoriza.frmAcesso = dtRow["frmAcesso"].ToString();
                    clUsoGeral.Autoriza.frmAmbiente = dtRow["frmAmbiente"].ToString();
                    clUsoGeral.Autoriza.frmAuditoria = dtRow["frmAuditoria"].ToString();
                    clUsoGeral.Autoriza.frmConfiguracao = dtRow["frmConfiguracao"].ToString();
                    clUsoGeral.Autoriza.frmExtracao = dtRow["frmExtracao"].ToString();
                    clUsoGeral.Autoriza.frmSelecao = dtRow["frmSelecao"].ToString();
                    clUsoGeral.Autoriza.frmRelatorios = dtRow["frmRelatorios"].ToString();

                    // The group-items level is reset to the name of SemAcesso on each login. The
                    // screen fields below hold numeric strings instead.
                    clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens = clUsoGeral.NivelAutorizacao.SemAcesso.ToString();
 

                    // In a Demo executable, every user except code "1" loses four screens: their
                    // fields are set to the numeric value of SemAcesso, which overrides the
                    // profile.
                    String semAcesso = ((int)clUsoGeral.NivelAutorizacao.SemAcesso).ToString();
                    if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo && clUsoGeral.codUsrLogin != "1")
                    {
                        clUsoGeral.Autoriza.frmAcesso = semAcesso;
                        clUsoGeral.Autoriza.frmAuditoria= semAcesso;
                        clUsoGeral.Autoriza.frmAmbiente = semAcesso;
                        clUsoGeral.Autoriza.frmConfiguracao = semAcesso;
                    }

                    clUsoGeral.usrPerfil = dtRow["txtNome"].ToString();
                    sQry = string.Format(qryAcervoUsuario, clUsoGeral.codUsrLogin);
                    dt = clUsoGeral.bdInterfaceDataReader(sQry);
                    string varCodAcervo = "";
                    string varCodUsrAcervo = "0";
                    clUsoGeral.contexto.Acervo = "" ;

                    // A failed collection query makes the login fail. When the query returns no
                    // rows, Acervo stays empty but the login goes on.
                    if (dt == null)
                        clUsoGeral.codUsrLogin = "0";
                    else
                        if(dt.Rows.Count > 0)
                        {
                            // The first row's codAcervo is kept as a fallback, and the loop stops
                            // at the first row flagged current. Example: with rows (acervo 5, flag
                            // 0, link 10) and (acervo 7, flag 1, link 11), Acervo becomes 7 and
                            // link 11 is marked current.
                            foreach(DataRow r in dt.Rows)
                            {
                                varCodAcervo = varCodAcervo == "" ? r["codAcervo"].ToString() : varCodAcervo;
                                varCodUsrAcervo = r["codUsuarioAcervo"].ToString();
                                if(r["indAcervoCorrente"].ToString() == "1")
                                {
                                    varCodAcervo = r["codAcervo"].ToString();
                                    break;
                                }
                            }


                            if (varCodAcervo != "")
                            {
                                clUsoGeral.contexto.Acervo = varCodAcervo;
                                // The two updates must run in this order: first clear every
                                // current flag, then set the chosen link row.
                                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryAtualizaAcervoCorrente1, clUsoGeral.codUsrLogin)))
                                    return;
                                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryAtualizaAcervoCorrente2, varCodUsrAcervo)))
                                    return;
                            }
                        }


                    // The company registration check comes last. Its failure cancels an otherwise
                    // valid login.
                    if (!registrada())
                    {
                        clUsoGeral.codUsrLogin = "0";
                        return;
                    }

                    // A negative return is refused, and the number is appended to the message
                    // shown.
                    int usoExec = clUsoGeral.atualizaUsoExec(clUsoGeral.codEmpresaUsuaria.ToString(), clUsoGeral.executavel);

                    if (usoExec < 0)
                    {
                        clUsoGeral.codUsrLogin = "0";
                        System.Windows.Forms.MessageBox.Show(clUsoGeral.msgUsuarioNaoAutorizado + ": " + usoExec.ToString());
                    }
                }
                else
                    if (dt != null)
                    {
                        // Reached when the profile query returned no rows. The login fails with
                        // the no-profile message.
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioSemPerfil, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        clUsoGeral.codUsrLogin = "0";
                        txtLogin.Focus();
                    }

            }
        }



        /// <summary>
        /// Demo executables skip the check. An empty fennotra.Registro means a first run:
        /// verificaRegistro supplies the control text, and it is inserted together with
        /// codEmpresaUsuaria. Otherwise the first row's txtControle must equal RegistroEmpresaMD5
        /// of its codRegistro, and on a match codEmpresaUsuaria takes that code.
        /// </summary>
        private bool registrada()
        {
            string sQry = "select * from fennotra.Registro";
            string sSQL = "insert into fennotra.registro values ({0},'{1}')";

            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                return true;              


            DataTable rs = clUsoGeral.bdInterfaceDataReader(sQry);

            if (rs == null)
                return false;

            if(rs.Rows.Count == 0)
            {
                string sEmpBD = verificaRegistro();
                if (sEmpBD == "")
                    return false;

                // The insert relies on the column order of fennotra.registro: company code first,
                // then the control text.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(sSQL, clUsoGeral.codEmpresaUsuaria, sEmpBD)))
                    return false;
                return true;
            }
            else
            {
                // Only the stored side is upper-cased, so the computed value must already be upper
                // case for the two to match.
                if(rs.Rows[0]["txtControle"].ToString().ToUpper()    != 
                   clUsoGeral.RegistroEmpresaMD5(rs.Rows[0]["codRegistro"].ToString().ToUpper()))
                { 
                    MessageBox.Show(clUsoGeral.msgConfiguracaoInvalida, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                clUsoGeral.codEmpresaUsuaria = Convert.ToInt32(rs.Rows[0]["codRegistro"].ToString());
                return true;
            }
        }



        /// <summary>
        /// Returns the company control text, or "" on any failure. It reads the single line
        /// "code|control|login" from jlogin.ini and sets codEmpresaUsuaria and loginAcessoDemo when
        /// the control text matches the code. A code of 0 opens fmDadosEmpresa instead and then
        /// rewrites the file with the company chosen there.
        /// </summary>
        private string verificaRegistro()
        {
            int codEmp = 0;
            string empBanco = "";
            string empLogin = "";
            string sFormat = "{0}|{1}|{2}";

            string dirProgramData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FENNOTRA IS");

            try
            {
                if (!System.IO.Directory.Exists(dirProgramData))
                    System.IO.Directory.CreateDirectory(dirProgramData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
            
            string sFile = System.IO.Path.Combine(dirProgramData, "jlogin.ini");

            if (!System.IO.File.Exists(sFile))
            {
                // On a fresh install a default line with code "0" is written, so the steps below
                // go on to the company dialog.
                System.IO.StreamWriter t = new System.IO.StreamWriter(sFile, false, System.Text.UTF8Encoding.ASCII);
                t.WriteLine(string.Format(sFormat, "0", "01020023ffaa", "@"));
                t.Flush();
                t.Close();
            }

            string[] s = System.IO.File.ReadAllLines(sFile);
            // An empty file or any extra line, including a second blank line, is rejected.
            if (s.Length != 1)
            {
                MessageBox.Show(clUsoGeral.msgArquivoIniNaoExiste);                
                return "";
            }


            // A line with fewer than three fields, or a code that is not an integer, throws here
            // and is reported as an invalid file.
            try
            {
                string[] arrS = s[0].Split('|');
                codEmp = Convert.ToInt32(arrS[0]);
                empBanco = arrS[1];
                empLogin = arrS[2];
            }
            catch (Exception)
            {
                MessageBox.Show(clUsoGeral.msgArquivoInvalido);
                return "";
            }

            if (codEmp == 0)
            {

                // The dialog is expected to set clUsoGeral.codEmpresaUsuaria. If it is still 0
                // afterwards, registration fails.
                fmDadosEmpresa frm = new fmDadosEmpresa();
                frm.Tag = codEmp.ToString();
                frm.ShowDialog();

                if (clUsoGeral.codEmpresaUsuaria == 0)
                {
                    MessageBox.Show(clUsoGeral.msgEmpresaNaoCadastrada);
                    return "";
                }
                else
                {
                    // The file is rewritten with the new code, its hash and loginAcessoDemo, and
                    // the hash is returned for insertion into fennotra.Registro. In this branch
                    // loginAcessoDemo is not read back from the file.
                    System.IO.StreamWriter t = new System.IO.StreamWriter(sFile, false, System.Text.UTF8Encoding.ASCII);
                    string md5s = clUsoGeral.RegistroEmpresaMD5(clUsoGeral.codEmpresaUsuaria.ToString());
                    t.WriteLine(string.Format(sFormat,clUsoGeral.codEmpresaUsuaria.ToString(), md5s,clUsoGeral.loginAcessoDemo));
                    t.Flush();
                    t.Close();
                    return md5s;
                }

            }
            else if (empBanco.ToUpper() != clUsoGeral.RegistroEmpresaMD5(codEmp.ToString().ToUpper()))
            {
                MessageBox.Show(clUsoGeral.msgRegistroInexistente);                
                return "";
            }
            clUsoGeral.codEmpresaUsuaria = codEmp;
            clUsoGeral.loginAcessoDemo = empLogin;

            return empBanco;
        }

        private void geraSenha(string codUser)
        {
            // The translated text must keep its {0}, which later receives the new password.
            string mSenha = clDicionario.fnTraduzTexto("Sua nova senha é {0} favor altera-la no primeiro acesso.");
            mSenha = "\n\n" + mSenha + "\n\n";

            byte[] rnd = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                rng.GetBytes(rnd);
            // The remainder of 998999 lies between 0 and 998998, so the password lies between 1000
            // and 999998. Example: the value 1000000 gives 1000000 % 998999 = 1001, and the
            // password is "2001".
            string newSenha = (1000 + BitConverter.ToUInt32(rnd, 0) % 998999).ToString();
            int item = 0;
            // The hash is stored with indAlteracaoSenha set to 0 (item), so the next successful
            // login goes through the forced password change in Autentica.
            string sUpd = string.Format(qryAtualizaSenha, clUsoGeral.gerarMD5(newSenha),txtLogin.Text.Trim().Replace("'", "''"), clUsoGeral.fnDateTimeServidor(), item);

            // The success message appears only if both the update and the mail succeed; this
            // method shows nothing when either fails.
            if(clUsoGeral.bdInterfaceExecuteNonQuery(sUpd))
            {
                if(clUsoGeral.enviarMsgEmail(clDicionario.fnTraduzTexto("Suporte FENNOTRA"), txtLogin.Text, string.Format(mSenha, newSenha), clDicionario.fnTraduzTexto("Envio de nova Senha")))
                    clUsoGeral.mensagemFennotra( clUsoGeral.msgExito + "\n"+  clDicionario.fnTraduzTexto("Senha enviada para seu email"), "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Localised captions come from clDicionario. In Demo mode the login is pre-filled with
        /// loginAcessoDemo, which verificaRegistro reads from the third field of jlogin.ini.
        /// </summary>
        private void fmApresenta_Load(object sender, EventArgs e)
        {
            this.Text = clUsoGeral.fennotraTituloForm;
            txtMSG.Text = clUsoGeral.msgApresenta;

            btnAceitar.Text = clDicionario.palAceitar;
            labLogin.Text = clDicionario.palLogin;           
            labSenha.Text = clDicionario.palSenha;

            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                txtLogin.Text = clUsoGeral.loginAcessoDemo;

        }

        private void fmApresenta_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
