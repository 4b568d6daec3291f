/*
 * Maintains one user record in a detail form. Load fills the unit, visibility and profile combos,
 * then, when the form's Tag is not "0", reads that user's row into the controls; a Tag of "0"
 * means a new user. Save validates the name and login, checks that the login is unique, and
 * requires either a corporate-data match or authentication index 1. It then confirms with the user
 * and formats an UPDATE or INSERT. existeUsr is shared by Save, the login box's Validated event
 * and the authentication combo, and it overwrites the name, e-mail and phone fields when it finds
 * a match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
    {
    public class fmUsuarioMan : Modelos.fmModeloAlteracaoDetalhe
	{
		/// <summary>
		/// Picks the unit-list query for the configured database server: SQL Server, Oracle, and
		/// any other value falls to the MySQL text. The three differ only in how the sigla and
		/// description are joined.
		/// </summary>
		private string qryUnidade
			{
			get{ if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
					return qryUnidadeSql;
				else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
					return qryUnidadeOra;
				else
					return qryUnidadeMySql;
			}
			// Assignments are discarded; the getter always returns one of the three fields.
			set { }
		}

		/// <summary>
		/// Same server switch as qryUnidade, for the filtered query. {0} goes inside both LIKE
		/// patterns, so callers must upper-case and quote-escape the word first, as
		/// btnFiltrar_Click does.
		/// </summary>
		private string qryUnidadeFiltro
			{
			get{ if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
					return qryUnidadeFiltroSql;
				else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
					return qryUnidadeFiltroOra;
				else
					return qryUnidadeFiltroMySql;
			}
			set { }
		}

		/// <summary>
		/// All lookup queries here alias their columns codItem and txtItem, the pair handed to
		/// fnPovoarCombo. For example, sigla "AB" and description "Sede" give txtItem "AB - Sede".
		/// </summary>
		private string qryUnidadeSql = 
			" select " +
			"	 UA.codUnidadeAuditoria AS codItem " +
			"	,UA.txtSigla + ' - ' + UA.txtDescricao AS txtItem " +
			" from fennotra.UnidadeAuditoria UA " +
			" order by UA.txtSigla ";
			
		private string qryUnidadeOra = 
			" select " +
			"	 UA.codUnidadeAuditoria AS codItem " +
			"	,UA.txtSigla || ' - ' || UA.txtDescricao AS txtItem " +
			" from fennotra.UnidadeAuditoria UA " +
			" order by UA.txtSigla ";
        private string qryUnidadeMySql = 
			" select " +
            "	 UA.codUnidadeAuditoria AS codItem " +
            "	,CONCAT( UA.txtSigla , ' - ' , UA.txtDescricao) AS txtItem " +
            " from fennotra.UnidadeAuditoria UA " +
			" order by UA.txtSigla ";
			
		private string qryUnidadeFiltroSql =
			" select " +
			"	 UA.codUnidadeAuditoria AS codItem " +
			"	,UA.txtSigla + ' - ' + UA.txtDescricao AS txtItem " +
			" from fennotra.UnidadeAuditoria UA " +
			" where upper(UA.txtSigla) like '%{0}%' " +
			" or upper(UA.txtDescricao) like '%{0}%' ";
		
		private string qryUnidadeFiltroOra =
			" select " +
			"	 UA.codUnidadeAuditoria AS codItem " +
			"	,UA.txtSigla || ' - ' || UA.txtDescricao AS txtItem " +
			" from fennotra.UnidadeAuditoria UA " +
			" where upper(UA.txtSigla) like '%{0}%' " +
			" or upper(UA.txtDescricao) like '%{0}%' ";
        private string qryUnidadeFiltroMySql =
			" select " +
			"	 UA.codUnidadeAuditoria AS codItem " +
			"	,concat(UA.txtSigla , ' - ' , UA.txtDescricao) AS txtItem " +
			" from fennotra.UnidadeAuditoria UA " +
			" where upper(UA.txtSigla) like '%{0}%' " +
			" or upper(UA.txtDescricao) like '%{0}%' ";

		private string qryPerfil = 
			" select " +
			"	  PU.codPerfilUsuario codItem " +
			"	, PU.txtNome txtItem " +
			" from fennotra.PerfilUsuario PU " +
			" order by PU.txtNome ";

		/// <summary>
		/// Visibility options come from the constant table, restricted to codTabela 3.
		/// </summary>
		private string qryVisibilidade = 
			" select " +
			"	  TC.codChave codItem " +
			"	, TC.txtDescricao txtItem " +
			" from fennotra.TipoConstante TC " +
			" where TC.codTabela = 3 " +
			" order by TC.codChave ";

		/// <summary>
		/// {0} is the numeric user id taken from the form's Tag; Load reads only the first returned
		/// row.
		/// </summary>
		private string qryUsuario =
			" select " +
			"       US.txtNome " +
			"     , US.codLoginAcesso " +
			"     , US.codUnidadeAuditoria " +
			"     , US.indSuper " +
			"     , US.indVisibilidade " +
			"     , US.indSituacao " +
			"     , US.codUnidadeAuditoria " +
			"     , US.codPerfilUsuario " +
			"	  , US.indModoAutenticacao " +
			" from fennotra.usuario US " +
			" where US.codUsuario = {0} ";

		/// <summary>
		/// Placeholders are filled positionally by btnSalvar_Click. {0} and {1} sit inside quotes,
		/// and the rest are raw numbers or the literal Null. {6}, indAlteracaoSenha, is passed 0 on
		/// every insert.
		/// </summary>
		private string qryInsert =
			" insert into fennotra.usuario " +
			"	  ( codLoginAcesso " +
			"	  , txtNome " +
			"	  , codUnidadeAuditoria " +
			"	  , indVisibilidade " +
			"	  , indSituacao " +
			"	  , indSuper " +
			"	  , indAlteracaoSenha " +
			"	  , codPerfilUsuario " +
			"	  , indModoAutenticacao " +
			"	  ) " +
			" Values ('{0}','{1}',{2},{3},{4},{5},{6},{7},{8}) ";

		/// <summary>
		/// Placeholder order differs from qryInsert: here {5} is the profile, {6} the
		/// authentication index, {7} the super flag and {8} the user id. The two argument lists are
		/// not interchangeable.
		/// </summary>
		private string qryUpdate =
			" update fennotra.usuario " +
			"	 set codLoginAcesso = '{0}' " +
			"		,txtNome='{1}' " +
			"		,codUnidadeAuditoria = {2} " +
			"		,indVisibilidade = {3} " +
			"		,indSituacao = {4} " +
			"		,codPerfilUsuario = {5} " +
			"		,indModoautenticacao={6} " +
			"		,indSuper= {7} " +
			" where codUsuario = {8} ";

		/// <summary>
		/// The login is placed inside quotes; existeUsr doubles any single quotes in it before
		/// formatting.
		/// </summary>
		private string qryDadosUsr =
			" select * from fennotra.DadosCorporativosUsr where codUsuario ='{0}'"; 

		/// <summary>
		/// Holds the login as last loaded or saved.
		/// </summary>
		private string txtLoginAcessoText="";

		/// <summary>
		/// Holds the name after fnAspas, ready to be used as {1} in the SQL.
		/// </summary>
		private string txtNomeText="";
		private IContainer components = null;

                public fmUsuarioMan()
                {
			InitializeComponent();
                }

		/// <summary>
		/// Order matters: the combos must be filled before the record is read, because
		/// posicionaSelectedIndex selects by value among their items. The first fill that fails
		/// closes the form and skips the rest.
		/// </summary>
		public override void fmModeloAlteracaoDetalhe_Load(object sender, System.EventArgs e)
			{
			base.fmModeloAlteracaoDetalhe_Load(sender,e);
 
			txtLoginAcesso.Tag = clUsoGeral.obterComptoColuna("Usuario","codLoginAcesso");
			txtNome.Tag = clUsoGeral.obterComptoColuna("Usuario","txtNome");
			
			btnFiltrar.Visible = true;
			txtPalavra.Visible = true;

			if(!clUsoGeral.fnPovoarCombo(cboUnidade,qryUnidade,"N/A"))
				this.Close();
			else if(!clUsoGeral.fnPovoarCombo(cboVisibilidade,qryVisibilidade,""))
				this.Close();
			else if (!clUsoGeral.fnPovoarCombo(cboPerfil,qryPerfil,""))
				this.Close();
			else if(this.Tag.ToString() != "0")
				{
				// An existing user's login cannot be edited.
				txtLoginAcesso.ReadOnly = true;				
				DataTable dt;

				dt = clUsoGeral.bdInterfaceDataReader(String.Format(qryUsuario,this.Tag));
				// If the read fails, Load stops here with the combos filled but no values selected
				// from the record.
				if(dt == null) return;

				txtLoginAcesso.Text = dt.Rows[0]["codLoginAcesso"].ToString();
				
				txtLoginAcessoText = txtLoginAcesso.Text;
				
				txtNome.Text = dt.Rows[0]["txtNome"].ToString();
				// An empty unit code selects value "0", which Save turns back into Null.
				if(dt.Rows[0]["codUnidadeAuditoria"].ToString()=="")				
					clUsoGeral.ComboItem.posicionaSelectedIndex(cboUnidade,"0");
				else
					clUsoGeral.ComboItem.posicionaSelectedIndex(cboUnidade,dt.Rows[0]["codUnidadeAuditoria"].ToString());

				clUsoGeral.ComboItem.posicionaSelectedIndex(cboVisibilidade,dt.Rows[0]["indVisibilidade"].ToString());
				clUsoGeral.ComboItem.posicionaSelectedIndex(cboPerfil,dt.Rows[0]["codPerfilUsuario"].ToString());
				

				// Flags are stored as 1 or 0; any other text counts as unchecked or not current.
				chbSuper.Checked = dt.Rows[0]["indSuper"].ToString() == "1";

				radVigente.Checked = (dt.Rows[0]["indSituacao"].ToString() == "1");
				radNaoVigente.Checked = !radVigente.Checked;
						
				// indModoAutenticacao is the combo's item index, the same number Save writes from
				// SelectedIndex. For example, 2 selects the third entry.
				cboAutentica.Text = cboAutentica.Items[Convert.ToInt16(dt.Rows[0]["indModoAutenticacao"])].ToString();
				}
			else
				{
				// New users default to item 1, the only mode Save accepts without a corporate-data
				// match.
				cboAutentica.Text = cboAutentica.Items[1].ToString();
				}
			}

		public override void btnSalvar_Click(object sender, System.EventArgs e)
			{
			base.btnSalvar_Click(sender,e);

			string strTeste = "";

			// Messages are concatenated, so all field errors appear in one box.
			strTeste = clUsoGeral.validaPadraoNome(labNome,txtNome,true,true,true);
			strTeste += clUsoGeral.validaPadraoNome(labLoginAcesso,txtLoginAcesso,true,false);

			txtLoginAcessoText = txtLoginAcesso.Text;
			txtNomeText = clUsoGeral.fnAspas(txtNome.Text);

			// Uniqueness is checked only when both fields passed validation; it receives the key
			// column and the current Tag.
			if(strTeste == "")
				strTeste+=clUsoGeral.testeUnicidade("Usuario","codLoginAcesso",txtLoginAcessoText,"codUsuario",this.Tag.ToString(),"1","1");


			if(strTeste != "")
				{
				clUsoGeral.mensagemFennotra(strTeste,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
				}

			string strComando = "";

			// A login with no corporate-data row is accepted only with authentication index 1.
			// When a match is found, existeUsr also refills the name, e-mail and phones.
			if (!existeUsr())
				if (!(cboAutentica.SelectedIndex == 1))
				{
					clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}

			if(clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaOperacao,"FENNOTRA",MessageBoxButtons.YesNo,MessageBoxIcon.Information) 
				== DialogResult.No)
				return;

						
			string strSuper= chbSuper.Checked ? "1" : "0";

			// A Tag of "0" inserts; any other value updates the user with that id. In both cases,
			// combo values of "0" become the literal Null.
			if(this.Tag.ToString() != "0")
				{
				strComando = String.Format(qryUpdate,
					txtLoginAcessoText.Trim().Replace("'", "''"),
					txtNomeText.Trim(),
					cboUnidade.SelectedValue.ToString() == "0" ? "Null" : cboUnidade.SelectedValue.ToString(),
					cboVisibilidade.SelectedValue.ToString(),
					radVigente.Checked ? 1:0,
					cboPerfil.SelectedValue.ToString()=="0" ? "Null" : cboPerfil.SelectedValue.ToString(),
					cboAutentica.SelectedIndex,
					strSuper,
					this.Tag.ToString());
				}
			else
				{
				strComando = String.Format(qryInsert,
					txtLoginAcessoText.Trim().Replace("'", "''"),
					txtNomeText.Trim(),
					cboUnidade.SelectedValue.ToString() == "0" ? "Null" : cboUnidade.SelectedValue.ToString(),
					cboVisibilidade.SelectedValue.ToString(),
					radVigente.Checked ? 1:0,
					strSuper,
					0,
					cboPerfil.SelectedValue.ToString()== "0" ? "Null" : cboPerfil.SelectedValue.ToString(),
					cboAutentica.SelectedIndex);
				}

			// If the command fails, the form is left unchanged so the user can retry.
			if(!clUsoGeral.bdInterfaceExecuteNonQuery(strComando))
				return;

			clUsoGeral.mensagemFennotra(clUsoGeral.msgExito,"FENNOTRA",MessageBoxButtons.OK,MessageBoxIcon.Information);

			// After an update the form closes. After an insert it stays open with the fields
			// cleared, and Tag remains "0" for the next new user.
			if(this.Tag.ToString() != "0")
				this.Close();

			txtLoginAcesso.Text = "";
			txtNome.Text = "";
			txtFone1.Text = "";
			txtFone2.Text = "";
			txtEMail.Text = "";

			radVigente.Checked =  true;
			}

		public override void btnFiltrar_Click(object sender, EventArgs e)
		{
			base.btnFiltrar_Click(sender,e);

			// Matching is case-insensitive because both the word and the columns are upper-cased;
			// for example, "ab" becomes '%AB%'.
			if(!clUsoGeral.fnPovoarCombo(cboUnidade,String.Format(qryUnidadeFiltro,txtPalavra.Text.Trim().ToUpper().Replace("'", "''")),"N/A"))
				this.Close();

			txtPalavra.Text = "";
		}

		/// <summary>
		/// Clears the contact fields, then reruns existeUsr, which refills them on a match and
		/// makes the name read-only. The final else pairs with the inner if: with no match, index 1
		/// makes the name editable and other indexes show an error.
		/// </summary>
		private void cboAutentica_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtEMail.Text = "";
			txtFone1.Text = "";
			txtFone2.Text = "";

			if (existeUsr())
				txtNome.ReadOnly = true;
			else
				if(!(cboAutentica.SelectedIndex == 1))
				{
					clUsoGeral.mensagemFennotra(clUsoGeral.msgUsuarioInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			else
				txtNome.ReadOnly = false;
		}

		/// <summary>
		/// Called only for existeUsr's side effect of filling the name and contact fields when
		/// focus leaves the login box; the result is ignored.
		/// </summary>
		private void txtLoginAcesso_Validated(object sender, EventArgs e)
		{
			existeUsr();
		}

		/// <summary>
		/// Returns true only when exactly one corporate-data row matches the login, copying its
		/// name, e-mail and phones into the form. Zero or several rows, a failed query or a blank
		/// login give false and leave the fields unchanged.
		/// </summary>
		private bool existeUsr()
		{
			DataTable dtUsr = clUsoGeral.bdInterfaceDataReader(String.Format(qryDadosUsr, txtLoginAcesso.Text.Replace("'", "''")));
			if (dtUsr == null) return false;
			DataRow DRelUsr = null;
			if (txtLoginAcesso.Text.Trim() == "") return false;
			else if (dtUsr.Rows.Count == 1)
			{
				DRelUsr = dtUsr.Rows[0];
				txtNome.Text = DRelUsr["txtNome"].ToString();
				txtEMail.Text = DRelUsr["txtEmail"].ToString();
				txtFone1.Text = DRelUsr["txtCelular"].ToString();
				txtFone2.Text = DRelUsr["txtTelefone"].ToString();
				return true;
			}
			else
			{
				return false;
			}

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on explicit disposal; base then releases the
			// form's own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.labLoginAcesso = new System.Windows.Forms.Label();
            this.txtLoginAcesso = new System.Windows.Forms.TextBox();
            this.labNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labAutentica = new System.Windows.Forms.Label();
            this.cboAutentica = new System.Windows.Forms.ComboBox();
            this.labPerfil = new System.Windows.Forms.Label();
            this.cboPerfil = new System.Windows.Forms.ComboBox();
            this.lavVisibilidade = new System.Windows.Forms.Label();
            this.cboVisibilidade = new System.Windows.Forms.ComboBox();
            this.labUnidade = new System.Windows.Forms.Label();
            this.cboUnidade = new System.Windows.Forms.ComboBox();
            this.labEMail = new System.Windows.Forms.Label();
            this.labTelefone = new System.Windows.Forms.Label();
            this.txtFone1 = new System.Windows.Forms.TextBox();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtFone2 = new System.Windows.Forms.TextBox();
            this.chbSuper = new System.Windows.Forms.CheckBox();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.labLoginAcesso, 0, 1);
            this.tblCentral.Controls.Add(this.txtLoginAcesso, 1, 1);
            this.tblCentral.Controls.Add(this.labNome, 0, 2);
            this.tblCentral.Controls.Add(this.txtNome, 1, 2);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 9);
            this.tblCentral.Controls.Add(this.radVigente, 2, 9);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 9);
            this.tblCentral.Controls.Add(this.labAutentica, 0, 8);
            this.tblCentral.Controls.Add(this.cboAutentica, 1, 8);
            this.tblCentral.Controls.Add(this.labPerfil, 0, 7);
            this.tblCentral.Controls.Add(this.cboPerfil, 1, 7);
            this.tblCentral.Controls.Add(this.lavVisibilidade, 0, 6);
            this.tblCentral.Controls.Add(this.cboVisibilidade, 1, 6);
            this.tblCentral.Controls.Add(this.labUnidade, 0, 3);
            this.tblCentral.Controls.Add(this.cboUnidade, 1, 3);
            this.tblCentral.Controls.Add(this.labEMail, 0, 4);
            this.tblCentral.Controls.Add(this.labTelefone, 0, 5);
            this.tblCentral.Controls.Add(this.txtFone1, 1, 5);
            this.tblCentral.Controls.Add(this.txtEMail, 1, 4);
            this.tblCentral.Controls.Add(this.txtFone2, 2, 5);
            this.tblCentral.Controls.Add(this.chbSuper, 3, 8);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 10;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00065F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.00064F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.997438F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.997438F));
            this.tblCentral.Size = new System.Drawing.Size(827, 404);
            this.tblCentral.TabIndex = 30;
            // 
            // labLoginAcesso
            // 
            this.labLoginAcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labLoginAcesso.AutoSize = true;
            this.labLoginAcesso.Location = new System.Drawing.Point(3, 51);
            this.labLoginAcesso.Margin = new System.Windows.Forms.Padding(3);
            this.labLoginAcesso.Name = "labLoginAcesso";
            this.labLoginAcesso.Size = new System.Drawing.Size(159, 17);
            this.labLoginAcesso.TabIndex = 2;
            this.labLoginAcesso.Text = "Login Acesso:";
            // 
            // txtLoginAcesso
            // 
            this.txtLoginAcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginAcesso.Location = new System.Drawing.Point(168, 48);
            this.txtLoginAcesso.Name = "txtLoginAcesso";
            this.txtLoginAcesso.Size = new System.Drawing.Size(159, 23);
            this.txtLoginAcesso.TabIndex = 1;
            this.txtLoginAcesso.Validated += new System.EventHandler(this.txtLoginAcesso_Validated);
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Location = new System.Drawing.Point(3, 91);
            this.labNome.Margin = new System.Windows.Forms.Padding(3);
            this.labNome.Name = "labNome";
            this.labNome.Size = new System.Drawing.Size(159, 17);
            this.labNome.TabIndex = 0;
            this.labNome.Text = "Nome:";
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNome, 3);
            this.txtNome.Location = new System.Drawing.Point(168, 88);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(489, 23);
            this.txtNome.TabIndex = 3;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(168, 373);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(159, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(333, 371);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(159, 21);
            this.radVigente.TabIndex = 12;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(498, 371);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(159, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labAutentica
            // 
            this.labAutentica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAutentica.AutoSize = true;
            this.labAutentica.Location = new System.Drawing.Point(3, 331);
            this.labAutentica.Name = "labAutentica";
            this.labAutentica.Size = new System.Drawing.Size(159, 17);
            this.labAutentica.TabIndex = 56;
            this.labAutentica.Text = "Autenticação:";
            // 
            // cboAutentica
            // 
            this.cboAutentica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboAutentica, 2);
            this.cboAutentica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutentica.FormattingEnabled = true;
            this.cboAutentica.Items.AddRange(new object[] {
            "Active Directory",
            "FENNOTRA",
            "Windows",
            "Other"});
            this.cboAutentica.Location = new System.Drawing.Point(168, 327);
            this.cboAutentica.Name = "cboAutentica";
            this.cboAutentica.Size = new System.Drawing.Size(324, 25);
            this.cboAutentica.TabIndex = 57;
            this.cboAutentica.SelectedIndexChanged += new System.EventHandler(this.cboAutentica_SelectedIndexChanged);
            // 
            // labPerfil
            // 
            this.labPerfil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPerfil.AutoSize = true;
            this.labPerfil.Location = new System.Drawing.Point(3, 291);
            this.labPerfil.Margin = new System.Windows.Forms.Padding(3);
            this.labPerfil.Name = "labPerfil";
            this.labPerfil.Size = new System.Drawing.Size(159, 17);
            this.labPerfil.TabIndex = 7;
            this.labPerfil.Text = "Perfil:";
            // 
            // cboPerfil
            // 
            this.cboPerfil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboPerfil, 2);
            this.cboPerfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPerfil.FormattingEnabled = true;
            this.cboPerfil.Location = new System.Drawing.Point(168, 287);
            this.cboPerfil.Name = "cboPerfil";
            this.cboPerfil.Size = new System.Drawing.Size(324, 25);
            this.cboPerfil.TabIndex = 8;
            // 
            // lavVisibilidade
            // 
            this.lavVisibilidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lavVisibilidade.AutoSize = true;
            this.lavVisibilidade.Location = new System.Drawing.Point(3, 251);
            this.lavVisibilidade.Margin = new System.Windows.Forms.Padding(3);
            this.lavVisibilidade.Name = "lavVisibilidade";
            this.lavVisibilidade.Size = new System.Drawing.Size(159, 17);
            this.lavVisibilidade.TabIndex = 4;
            this.lavVisibilidade.Text = "Visibilidade:";
            // 
            // cboVisibilidade
            // 
            this.cboVisibilidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboVisibilidade, 2);
            this.cboVisibilidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisibilidade.FormattingEnabled = true;
            this.cboVisibilidade.Location = new System.Drawing.Point(168, 249);
            this.cboVisibilidade.Name = "cboVisibilidade";
            this.cboVisibilidade.Size = new System.Drawing.Size(324, 25);
            this.cboVisibilidade.TabIndex = 6;
            // 
            // labUnidade
            // 
            this.labUnidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labUnidade.AutoSize = true;
            this.labUnidade.Location = new System.Drawing.Point(3, 131);
            this.labUnidade.Margin = new System.Windows.Forms.Padding(3);
            this.labUnidade.Name = "labUnidade";
            this.labUnidade.Size = new System.Drawing.Size(159, 17);
            this.labUnidade.TabIndex = 6;
            this.labUnidade.Text = "Unidade:*";
            // 
            // cboUnidade
            // 
            this.cboUnidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboUnidade, 3);
            this.cboUnidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnidade.FormattingEnabled = true;
            this.cboUnidade.Location = new System.Drawing.Point(168, 129);
            this.cboUnidade.Name = "cboUnidade";
            this.cboUnidade.Size = new System.Drawing.Size(489, 25);
            this.cboUnidade.TabIndex = 10;
            // 
            // labEMail
            // 
            this.labEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labEMail.AutoSize = true;
            this.labEMail.Location = new System.Drawing.Point(3, 171);
            this.labEMail.Name = "labEMail";
            this.labEMail.Size = new System.Drawing.Size(159, 17);
            this.labEMail.TabIndex = 58;
            this.labEMail.Text = "EMail:";
            // 
            // labTelefone
            // 
            this.labTelefone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTelefone.AutoSize = true;
            this.labTelefone.Location = new System.Drawing.Point(3, 211);
            this.labTelefone.Name = "labTelefone";
            this.labTelefone.Size = new System.Drawing.Size(159, 17);
            this.labTelefone.TabIndex = 59;
            this.labTelefone.Text = "Telefones:";
            // 
            // txtFone1
            // 
            this.txtFone1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFone1.Location = new System.Drawing.Point(168, 208);
            this.txtFone1.Name = "txtFone1";
            this.txtFone1.ReadOnly = true;
            this.txtFone1.Size = new System.Drawing.Size(159, 23);
            this.txtFone1.TabIndex = 60;
            // 
            // txtEMail
            // 
            this.txtEMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtEMail, 3);
            this.txtEMail.Location = new System.Drawing.Point(168, 168);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.ReadOnly = true;
            this.txtEMail.Size = new System.Drawing.Size(489, 23);
            this.txtEMail.TabIndex = 62;
            // 
            // txtFone2
            // 
            this.txtFone2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFone2.Location = new System.Drawing.Point(333, 208);
            this.txtFone2.Name = "txtFone2";
            this.txtFone2.ReadOnly = true;
            this.txtFone2.Size = new System.Drawing.Size(159, 23);
            this.txtFone2.TabIndex = 61;
            // 
            // chbSuper
            // 
            this.chbSuper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSuper.AutoSize = true;
            this.chbSuper.Location = new System.Drawing.Point(498, 329);
            this.chbSuper.Name = "chbSuper";
            this.chbSuper.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbSuper.Size = new System.Drawing.Size(159, 21);
            this.chbSuper.TabIndex = 63;
            this.chbSuper.Text = "Super User";
            this.chbSuper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbSuper.UseVisualStyleBackColor = true;
            this.chbSuper.Visible = false;
            // 
            // fmUsuarioMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 521);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmUsuarioMan";
            this.Text = "fmUsuarioMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// chbSuper starts hidden, and the e-mail and phone boxes are read-only, so only existeUsr
        /// fills them.
        /// </summary>
        public TableLayoutPanel tblCentral;
        public RadioButton radNaoVigente;
        public RadioButton radVigente;
        public Label labSituacao;
        private Label lavVisibilidade;
        private ComboBox cboVisibilidade;
        private Label labUnidade;
        private ComboBox cboUnidade;
        private Label labLoginAcesso;
        private TextBox txtLoginAcesso;
        private Label labNome;
        private TextBox txtNome;
        private Label labPerfil;
        private ComboBox cboPerfil;
        private Label labAutentica;
        private ComboBox cboAutentica;
        private Label labEMail;
        private Label labTelefone;
        private TextBox txtFone1;
        private TextBox txtEMail;
        private TextBox txtFone2;
        private CheckBox chbSuper;
    }
}
