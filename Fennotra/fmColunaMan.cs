/*
 * Creates or edits one catalogued column of a database table. The form's Tag holds the column key:
 * "0" means a new column, and any other value loads that row on Load and later drives an update.
 * On Load the type combo is filled first, and the fields are read from the catalog only when that
 * succeeds; the owning table's key is kept in txtTabela.Tag. Saving checks the names, their
 * uniqueness and the size field, then looks the column up in the physical table before writing the
 * insert or update. An edit closes the form on success, and an insert clears the text fields for
 * the next entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenraTec;
using System.Drawing;
using System.Linq;

namespace Fennotra
{
    public class fmColunaMan : Modelos.fmModeloAlteracaoDetalhe
    {
        #region Mantem Query
        public TableLayoutPanel tblCentral;
        private TextBox txtDescricao;
        public Label labSituacao;
        public RadioButton radVigente;
        public RadioButton radNaoVigente;
        private TextBox txtAlias;
        private Label labAlias;
        private Label labDescricao;
        private Label labTabela;
        private TextBox txtTabela;
        private Label labColuna;
        private TextBox txtColuna;
        private Label labTipo;
        private ComboBox cboTipo;
        private Label labMaximo;
        private TextBox txtMaximo;
        /// <summary>
        /// {0} is the column key taken from the form's Tag.
        /// </summary>
        private string qryColunas = "select CO.* from fennotra.ColunaTabela CO where CO.codColunaTabela = {0} ";
        private string qryTabela = "select txtAlias from fennotra.TabelaBD where codTabelaBD = {0} ";
        /// <summary>
        /// Fills cboTipo with codItem/txtItem pairs from TipoConstante rows filtered to codTabela
        /// 1.
        /// </summary>
        private string qryLoadTipoColunas = "select codChave AS codItem, txtDescricao as txtItem from fennotra.TipoConstante where codTabela = 1 order by txtDescricao ";
        /// <summary>
        /// Arguments are name, description, situation, table key, alias, type and size. Text values
        /// sit inside quotes in the template; numeric ones do not, so the size can be the literal
        /// Null.
        /// </summary>
        private string qryInsertColuna = "Insert into fennotra.ColunaTabela (txtNome, txtDescricao, indSituacao, codTabelaBD, txtAlias, indTipo,tamMaximo) values ('{0}','{1}', {2}, {3}, '{4}', {5}, {6} )";
        /// <summary>
        /// Uses the insert's argument order, except that {3} is the column key instead of the table
        /// key, so both calls build the same argument list.
        /// </summary>
        private string qryUpdateColuna = "Update fennotra.ColunaTabela set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, txtAlias = '{4}', indTipo = {5}, tamMaximo = {6} Where codColunaTabela = {3} ";
        /// <summary>
        /// Alias as captured at save time; the uniqueness test and the SQL both read it.
        /// </summary>
        private string txtAliasText = "";
        /// <summary>
        /// Description after fnAspas, used as {1} in either query.
        /// </summary>
        private string txtDescricaoText = "";
        #endregion
        public fmColunaMan()
        {
            InitializeComponent();
        }
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            txtColuna.Tag = clUsoGeral.obterComptoColuna("ColunaTabela", "txtNome");
            txtAlias.Tag = clUsoGeral.obterComptoColuna("ColunaTabela", "txtAlias");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("ColunaTabela", "txtDescricao");


            // The combo is filled before any field is loaded, so posicionaSelectedIndex has items
            // to select the stored type from.
            if (clUsoGeral.fnPovoarCombo(cboTipo, qryLoadTipoColunas))
            {
                // Any Tag other than "0" is an existing column key; otherwise the new column takes
                // its table from clUsoGeral.contexto.codTabela.
                if (Tag.ToString() != "0")
                    {
                       string qry = String.Format(qryColunas, Tag.ToString());
                       DataTable dtc = clUsoGeral.bdInterfaceDataReader(qry);
                       // The table key is kept on the control's Tag; later the path lookup, the
                       // uniqueness tests and the insert all read it.
                       txtTabela.Tag = dtc.Rows[0]["codTabelaBD"].ToString();
                       txtTabela.Text = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryTabela, txtTabela.Tag.ToString()));
                       txtColuna.Text = dtc.Rows[0]["txtNome"].ToString();
                       txtAlias.Text = dtc.Rows[0]["txtAlias"].ToString();
                       txtDescricao.Text = dtc.Rows[0]["txtDescricao"].ToString();
                       txtMaximo.Text = dtc.Rows[0]["tamMaximo"].ToString();
                       // An indSituacao of "1" checks Vigente, and any other value checks Não
                       // Vigente.
                       radVigente.Checked = (dtc.Rows[0]["indSituacao"].ToString() == "1");
                       radNaoVigente.Checked = !radVigente.Checked;
                       clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipo, dtc.Rows[0]["indTipo"].ToString());
                    }
                else
                    txtTabela.Tag = clUsoGeral.contexto.codTabela;
            }
            txtTabela.Text = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, txtTabela.Tag.ToString(), clUsoGeral.ObjetoBD.Tabela);
            // Na inclusão o nome da coluna é digitado; na alteração fica como foi catalogado.
            txtColuna.ReadOnly = Tag.ToString() != "0";
            txtColuna.TabStop = !txtColuna.ReadOnly;
        }
        /// <summary>
        /// The Date type has no size, so the box is emptied and disabled; any other type enables it
        /// again. The selected value is compared to the enum's integer written as a string.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTipo.SelectedValue.ToString() == Convert.ToString((int)clUsoGeral.TipoColuna.Date))
            {
                txtMaximo.Text = "";
                txtMaximo.Enabled = false;
            }
            else
                txtMaximo.Enabled = true;
        }
        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);

            string msgCritica = "";
            // Validação de Preenchimento
            msgCritica = clUsoGeral.validaPadraoNome(labColuna, txtColuna);
            msgCritica += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            msgCritica += clUsoGeral.validaPadraoNome(labAlias, txtAlias, false, true);
            if (msgCritica != "")
            {
                MessageBox.Show(msgCritica, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                txtAliasText = txtAlias.Text;
                // Both checks receive the current key from Tag and the table key, so they are
                // limited to rows of the same codTabelaBD.
                msgCritica += clUsoGeral.testeUnicidade("ColunaTabela", "txtNome", txtColuna.Text, "codColunaTabela", Tag.ToString(), "codTabelaBD", txtTabela.Tag.ToString());
                msgCritica += clUsoGeral.testeUnicidade("ColunaTabela", "txtAlias", txtAliasText, "codColunaTabela", Tag.ToString(), "codTabelaBD", txtTabela.Tag.ToString());
                // For sizes: blank is required, then digits only, then at most 7 characters.
                // "12345678" passes the digit test but fails the length test. " 12" fails the
                // digit test because All runs on the untrimmed text.
                if (cboTipo.SelectedValue.ToString() != Convert.ToString((int)clUsoGeral.TipoColuna.Date))
                {
                    if (txtMaximo.Text.Trim() == "")
                        msgCritica += clUsoGeral.msgCampoObrigatorio;
                    else if (!txtMaximo.Text.All(char.IsDigit))
                        msgCritica += clUsoGeral.msgNaoNumerico;
                    else if (txtMaximo.Text.Trim().Length > 7)
                        msgCritica += clUsoGeral.msgComprimentoMaximo;
                }
                if (msgCritica != "")
                {
                    MessageBox.Show(msgCritica, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
                else
                {
                    // The clUsoGeral.objeto fields read below are taken right after this call with
                    // the Fisico repository, so it has to stay ahead of them.
                    string nomServidorBD = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, txtTabela.Tag.ToString(), clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico);
                    string nomTabelaBD = clUsoGeral.objeto.tabela;
                    string nomSchBD = clUsoGeral.objeto.schema;
                    string nomeBancoBD = clUsoGeral.objeto.banco;
                    string nomServidorBancoBD = clUsoGeral.objeto.servidor;
                    string conexaoBD = clUsoGeral.objeto.conexao;
                    clUsoGeral.ServidorBD produtoBD = clUsoGeral.objeto.produtoBD;
                    string conexaoMetaDadosBD = clUsoGeral.objeto.conexao;
                    if (txtDescricao.Text.Trim() == "")
                    {
                        // An empty description is filled from the column's comment in the
                        // database, split into lines.
                        txtDescricao.Lines = clUsoGeral.fnObterLinhasComentario(clUsoGeral.fnObterComentarioColuna(produtoBD, conexaoBD, nomSchBD, nomTabelaBD, txtColuna.Text.Trim(), nomServidorBancoBD));
                    }
                    txtDescricaoText = clUsoGeral.fnAspas(txtDescricao.Text);
                    // Looks up the typed column in the physical table. A null result ends the save
                    // silently, and any row count other than exactly 1 shows msgColunaInexistente.
                    DataTable dtc = clUsoGeral.fnObterColunasTabelaBD(produtoBD, conexaoBD, nomeBancoBD, nomSchBD, nomTabelaBD, txtColuna.Text, nomServidorBancoBD);
                    if (dtc == null )
                        return;
                    if (dtc.Rows.Count != 1)
                    {
                        MessageBox.Show(clUsoGeral.msgColunaInexistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        string SQL = "";
                        // 1 for Vigente, 0 otherwise.
                        Int32 indSituacao = (radVigente.Checked ? 1 : 0);
                        if (Tag.ToString() != "0")
                        {
                            // For the Date type the size becomes the literal Null; otherwise it is
                            // txtMaximo.Text, which already passed the digit and length checks.
                            SQL = String.Format(qryUpdateColuna, clUsoGeral.fnAspas(txtColuna.Text.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), Tag.ToString(), clUsoGeral.fnAspas(txtAliasText), cboTipo.SelectedValue.ToString(), cboTipo.SelectedValue.ToString() != Convert.ToString((int)clUsoGeral.TipoColuna.Date) ? txtMaximo.Text : "Null");
                        }
                        else
                        {
                            SQL = String.Format(qryInsertColuna, clUsoGeral.fnAspas(txtColuna.Text.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), txtTabela.Tag, clUsoGeral.fnAspas(txtAliasText), cboTipo.SelectedValue.ToString(), cboTipo.SelectedValue.ToString() != Convert.ToString((int)clUsoGeral.TipoColuna.Date) ? txtMaximo.Text : "Null");
                        }
                        // On failure the save ends and the typed fields stay as they are.
                        if (!clUsoGeral.bdInterfaceExecuteNonQuery(SQL))
                            return;
                        MessageBox.Show(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The reset below also runs after Close. After an insert it clears the
                        // name, alias and description and selects Vigente, but keeps the type and
                        // size.
                        if (Tag.ToString() != "0")
                            Close();
                        txtDescricao.Text = "";
                        txtColuna.Text = "";
                        txtAlias.Text = "";
                        radVigente.Checked = true;

                    }
                }
            }
        }
        private void fmColunaMan_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtColuna_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                // Escape copies the column name into the alias.
                txtAlias.Text = txtColuna.Text;
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer components and is disposed with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the fields in a table of five 20% columns and eight 12.5% rows. txtColuna starts
        /// read-only without a tab stop; Load unlocks it for a new column.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labTabela = new System.Windows.Forms.Label();
            this.txtTabela = new System.Windows.Forms.TextBox();
            this.labColuna = new System.Windows.Forms.Label();
            this.txtColuna = new System.Windows.Forms.TextBox();
            this.labAlias = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labTipo = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.labMaximo = new System.Windows.Forms.Label();
            this.txtMaximo = new System.Windows.Forms.TextBox();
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
            this.tblCentral.Controls.Add(this.txtDescricao, 2, 3);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.labTabela, 1, 0);
            this.tblCentral.Controls.Add(this.txtTabela, 2, 0);
            this.tblCentral.Controls.Add(this.labColuna, 1, 1);
            this.tblCentral.Controls.Add(this.txtColuna, 2, 1);
            this.tblCentral.Controls.Add(this.labAlias, 1, 2);
            this.tblCentral.Controls.Add(this.txtAlias, 2, 2);
            this.tblCentral.Controls.Add(this.labDescricao, 1, 3);
            this.tblCentral.Controls.Add(this.labTipo, 1, 5);
            this.tblCentral.Controls.Add(this.cboTipo, 2, 5);
            this.tblCentral.Controls.Add(this.labMaximo, 1, 6);
            this.tblCentral.Controls.Add(this.txtMaximo, 2, 6);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 8;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCentral.Size = new System.Drawing.Size(838, 393);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(337, 150);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(328, 92);
            this.txtDescricao.TabIndex = 15;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(170, 359);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(161, 17);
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
            this.radVigente.Location = new System.Drawing.Point(337, 357);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(161, 21);
            this.radVigente.TabIndex = 31;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(504, 357);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(161, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labTabela
            // 
            this.labTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTabela.AutoSize = true;
            this.labTabela.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTabela.Location = new System.Drawing.Point(170, 16);
            this.labTabela.Margin = new System.Windows.Forms.Padding(3);
            this.labTabela.Name = "labTabela";
            this.labTabela.Size = new System.Drawing.Size(161, 17);
            this.labTabela.TabIndex = 8;
            this.labTabela.Text = "Tabela:";
            this.labTabela.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTabela
            // 
            this.txtTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtTabela, 2);
            this.txtTabela.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTabela.Location = new System.Drawing.Point(337, 13);
            this.txtTabela.Name = "txtTabela";
            this.txtTabela.ReadOnly = true;
            this.txtTabela.Size = new System.Drawing.Size(328, 23);
            this.txtTabela.TabIndex = 9;
            this.txtTabela.TabStop = false;
            // 
            // labColuna
            // 
            this.labColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labColuna.AutoSize = true;
            this.labColuna.Location = new System.Drawing.Point(170, 65);
            this.labColuna.Margin = new System.Windows.Forms.Padding(3);
            this.labColuna.Name = "labColuna";
            this.labColuna.Size = new System.Drawing.Size(161, 17);
            this.labColuna.TabIndex = 16;
            this.labColuna.Text = "Coluna:";
            // 
            // txtColuna
            // 
            this.txtColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtColuna, 2);
            this.txtColuna.Location = new System.Drawing.Point(337, 62);
            this.txtColuna.Name = "txtColuna";
            this.txtColuna.ReadOnly = true;
            this.txtColuna.Size = new System.Drawing.Size(328, 23);
            this.txtColuna.TabIndex = 17;
            this.txtColuna.TabStop = false;
            this.txtColuna.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtColuna_KeyDown);
            // 
            // labAlias
            // 
            this.labAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAlias.AutoSize = true;
            this.labAlias.Location = new System.Drawing.Point(170, 114);
            this.labAlias.Margin = new System.Windows.Forms.Padding(3);
            this.labAlias.Name = "labAlias";
            this.labAlias.Size = new System.Drawing.Size(161, 17);
            this.labAlias.TabIndex = 12;
            this.labAlias.Text = "Alias:";
            // 
            // txtAlias
            // 
            this.txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAlias, 2);
            this.txtAlias.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlias.Location = new System.Drawing.Point(337, 111);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(328, 23);
            this.txtAlias.TabIndex = 11;
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(170, 163);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(161, 17);
            this.labDescricao.TabIndex = 13;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTipo
            // 
            this.labTipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipo.AutoSize = true;
            this.labTipo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTipo.Location = new System.Drawing.Point(171, 261);
            this.labTipo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labTipo.Name = "labTipo";
            this.labTipo.Size = new System.Drawing.Size(159, 17);
            this.labTipo.TabIndex = 26;
            this.labTipo.Text = "Tipo Coluna:";
            this.labTipo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipo
            // 
            this.cboTipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Location = new System.Drawing.Point(339, 257);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(5);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(157, 25);
            this.cboTipo.TabIndex = 27;
            this.cboTipo.SelectedIndexChanged += new System.EventHandler(this.cboTipo_SelectedIndexChanged);
            // 
            // labMaximo
            // 
            this.labMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labMaximo.AutoSize = true;
            this.labMaximo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMaximo.Location = new System.Drawing.Point(170, 301);
            this.labMaximo.Name = "labMaximo";
            this.labMaximo.Size = new System.Drawing.Size(161, 34);
            this.labMaximo.TabIndex = 28;
            this.labMaximo.Text = "Tamanho em Caracteres";
            // 
            // txtMaximo
            // 
            this.txtMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaximo.Location = new System.Drawing.Point(337, 307);
            this.txtMaximo.Name = "txtMaximo";
            this.txtMaximo.Size = new System.Drawing.Size(161, 23);
            this.txtMaximo.TabIndex = 29;
            // 
            // fmColunaMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 510);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmColunaMan";
            this.Text = "fmColunaMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
