/*
 * Provides an add-or-edit form for a registered database table. Loading resolves the schema shown
 * in txtSchema, fills the cardinality combo and, when the form's Tag is not "0", reads the
 * existing TabelaBD row into the fields. Saving validates the fields, checks that the name exists
 * in the physical database catalog, and then builds an Update (Tag not "0") or an Insert (Tag
 * "0"). After a successful insert the fields are cleared for the next entry, while after an update
 * the form is closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Modelos;
using FenraTec;
using static FenraTec.clUsoGeral;

namespace Fennotra
{
    public class fmTabelaMan : fmModeloAlteracaoDetalhe
    {
        public TableLayoutPanel tblCentral;
        private TextBox txtDescricao;
        private TextBox txtAlias;
        private TextBox txtNome;
        private TextBox txtSchema;
        public Label labSituacao;
        public RadioButton radVigente;
        public RadioButton radNaoVigente;
        private Label labNome;
        private Label labSchema;
        private Label labAlias;
        private Label labDescricao;
        private Label labMaximo;
        private TextBox txtMaxElementosPesquisa;
        private Label labCardinalidade;
        private ComboBox cboCardinalidade;
        private CheckBox chbCadastroBase;
        /// <summary>
        /// Query templates filled with string.Format; placeholder order must match the argument
        /// order at each call site.
        /// </summary>
        private string qryTabela = "select TB.* from fennotra.TabelaBD TB where TB.codTabelaBD = {0}";
        private string qrySchema = "Select txtAlias from fennotra.EsquemaBD where codEsquemaBD = {0} ";
        private string qryUpdateTabela = "Update fennotra.TabelaBD set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, txtAlias = '{3}', maxElementosPesquisa = {4}, indCardinalidade = {5}, indCadastroBase = {6} Where codTabelaBD = {7} ";
        private string qryInsertTabela = "Insert into fennotra.TabelaBD (txtNome, txtDescricao, indSituacao, codEsquemaBD, txtAlias, maxElementosPesquisa, indCardinalidade, indCadastroBase, indSinonimo) values ('{0}','{1}', {2}, {3}, '{4}', {5}, {6}, {7}, {8} )";
        private string qryComboCardinalidade = "select codChave AS codItem, txtDescricao as txtItem from fennotra.TipoConstante where codTabela = {0} order by codItem";
        /// <summary>
        /// These hold the field text captured in btnSalvar_Click so that the uniqueness checks and
        /// the SQL building use the same values.
        /// </summary>
        private string txtAliasText = "";
        private string txtDescricaoText = "";
        private string txtNomeText = "";
        private System.ComponentModel.IContainer components = null;

        public fmTabelaMan()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;

            // An empty alias result means the schema was not found, and the rest of the setup is
            // skipped.
            txtSchema.Text = bdInterfaceExecuteScalar(string.Format(qrySchema, contexto.codSchema));

            if (txtSchema.Text == "") return;

            // The alias is replaced by the schema's logical path, and Tag keeps the schema code
            // that the save logic later uses for uniqueness checks and inserts.
            txtSchema.Text = caminhoObjeto(ObjetoBD.Schema, contexto.codSchema, ObjetoBD.Schema , RepositorioObjeto.Logico, "");
            txtSchema.Tag = contexto.codSchema;
            txtNome.Tag = obterComptoColuna("TabelaBD", "txtNome");
            txtAlias.Tag = obterComptoColuna("TabelaBD", "txtAlias");
            txtDescricao.Tag = obterComptoColuna("TabelaBD", "txtDescricao");

            // Constants with codTabela 5 fill the combo; the row is loaded only if that succeeds
            // and the form is editing, with Tag "0" meaning a new record.
            if (fnPovoarCombo(cboCardinalidade, string.Format(qryComboCardinalidade, 5), ""))
                if (Tag.ToString() != "0")
                {
                    string query = string.Format(qryTabela, Tag.ToString());

                    DataTable tb = bdInterfaceDataReader(query);

                    // Rows[0] expects the lookup by code to return at least one row.
                    txtNome.Text = tb.Rows[0]["txtNome"].ToString();
                    txtAlias.Text = tb.Rows[0]["txtAlias"].ToString();
                    txtDescricao.Text = tb.Rows[0]["txtDescricao"].ToString();
                    txtMaxElementosPesquisa.Text = tb.Rows[0]["maxElementosPesquisa"].ToString();

                    ComboItem.posicionaSelectedIndex(cboCardinalidade, tb.Rows[0]["indCardinalidade"].ToString());

                    chbCadastroBase.Checked = tb.Rows[0]["indCadastroBase"].ToString() == "1" ? true : false;

                    // Only "1" marks the table as current; any other value selects Não Vigente.
                    radVigente.Checked = tb.Rows[0]["indSituacao"].ToString() == "1";
                    radNaoVigente.Checked = !radVigente.Checked;
                }
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);

            string resultado = "";

            // Each validator returns a message or "", so resultado stays empty only when every
            // check passes.
            resultado = validaPadraoNome(labNome, txtNome, true, false);
            resultado += validaPadraoNome(labAlias, txtAlias, true, true);
            resultado += validaPadraoNome(labDescricao, txtDescricao, false, true , true);

            txtNomeText = txtNome.Text;
            txtAliasText = txtAlias.Text;
            txtDescricaoText = fnAspas(txtAlias.Text);

            // Uniqueness of name and alias within the schema is tested only after the format
            // checks pass, with the current code given so that an edited row is not counted
            // against itself.
            if (resultado == "")
            {
                resultado += testeUnicidade("TabelaBD", "txtNome", txtNomeText, "codTabelaBD", Tag.ToString(), "codEsquemaBD", txtSchema.Tag.ToString());
                resultado += testeUnicidade("TabelaBD", "txtAlias", txtAliasText, "codTabelaBD", Tag.ToString(), "codEsquemaBD", txtSchema.Tag.ToString());
            }

            // Blank is allowed and becomes SQL Null later; otherwise only digits are accepted, up
            // to 7 characters, so "1234567" passes and "12345678" is rejected.
            if (txtMaxElementosPesquisa.Text.Trim() != "")
                if (!txtMaxElementosPesquisa.Text.All(char.IsDigit)) resultado += msgNaoNumerico;
                else if (txtMaxElementosPesquisa.Text.Length > 7) resultado += msgComprimentoMaximo;


            if (resultado != "")
            {
                mensagemFennotra(resultado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Server, database, schema, product and connection are read from clUsoGeral.objeto
            // immediately after this physical-path lookup for the schema.
            string caminhoObjeto = clUsoGeral.caminhoObjeto(ObjetoBD.Schema, txtSchema.Tag.ToString(), ObjetoBD.Schema, RepositorioObjeto.Fisico, "");

            string schema = clUsoGeral.objeto.schema;
            string banco = clUsoGeral.objeto.banco;
            string servidor = clUsoGeral.objeto.servidor;
            ServidorBD produtoBD = clUsoGeral.objeto.produtoBD;
            string conexao = clUsoGeral.objeto.conexao;
            DataTable objetosSistema = clUsoGeral.fnObterCatalogoBD(produtoBD, conexao, servidor,banco,schema, txtNomeText);
            
            // A null catalog result ends the save without any message from this method.
            if (objetosSistema == null )
            {
                return;
            }

            if (objetosSistema.Rows.Count == 0)
            {
                mensagemFennotra(msgTabelaInexistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string query = "";

            // Only the first catalog row is checked, and the synonym flag is written only on
            // insert.
            string sinonimo = objetosSistema.Rows[0]["TABLE_TYPE"].ToString() == "SYNONYM" ? "1" : "0";

            // A blank description is filled from the table's comment in the database before the
            // description is quoted.
            if (txtDescricao.Text.Trim() == "") txtDescricao.Lines = fnObterLinhasComentario(clUsoGeral.fnObterComentarioTabela(produtoBD, conexao, schema, txtNome.Text , servidor));

            txtDescricaoText = fnAspas(txtDescricao.Text);

            int codSituacao = radVigente.Checked ? 1 : 0;
            if (Tag.ToString() != "0")
            {
                // cboCardinalidade.SelectedValue must be non-null here, which the load step's
                // combo fill makes possible.
                query = string.Format(qryUpdateTabela, fnAspas(txtNomeText.Trim()), txtDescricaoText.Trim(), codSituacao.ToString(), fnAspas(txtAliasText), txtMaxElementosPesquisa.Text.Trim()== "" ? "Null" : txtMaxElementosPesquisa.Text , cboCardinalidade.SelectedValue.ToString(), chbCadastroBase.Checked?1:0,  Tag.ToString());
            }
            else
            {
                query = string.Format(qryInsertTabela, fnAspas(txtNomeText.Trim()), txtDescricaoText.Trim(), codSituacao.ToString(), txtSchema.Tag.ToString(), fnAspas(txtAliasText), txtMaxElementosPesquisa.Text.Trim() == "" ? "Null" : txtMaxElementosPesquisa.Text, cboCardinalidade.SelectedValue.ToString(), chbCadastroBase.Checked ? 1 : 0, sinonimo);
            }

            if (!bdInterfaceExecuteNonQuery(query)) return;
            mensagemFennotra(msgExito,"FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Editing ends by closing the form; in insert mode the fields are reset to defaults so
            // another table can be entered.
            if (this.Tag.ToString() != "0") this.Close();
            
            txtDescricao.Text = "";
            txtNome.Text = "";
            txtAlias.Text = "";
            txtMaxElementosPesquisa.Text = "";
            cboCardinalidade.SelectedValue = "1";
            radVigente.Checked = true;
        }

        private void fmTabelaMan_KeyDown(object sender, KeyEventArgs e)
        {
          
        }

        /// <summary>
        /// Escape copies the table name into the alias field.
        /// </summary>
        private void txtNome_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtAlias.Text = txtNome.Text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtSchema = new System.Windows.Forms.TextBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labNome = new System.Windows.Forms.Label();
            this.labSchema = new System.Windows.Forms.Label();
            this.labAlias = new System.Windows.Forms.Label();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labMaximo = new System.Windows.Forms.Label();
            this.txtMaxElementosPesquisa = new System.Windows.Forms.TextBox();
            this.chbCadastroBase = new System.Windows.Forms.CheckBox();
            this.labCardinalidade = new System.Windows.Forms.Label();
            this.cboCardinalidade = new System.Windows.Forms.ComboBox();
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
            this.tblCentral.Controls.Add(this.txtAlias, 2, 2);
            this.tblCentral.Controls.Add(this.txtNome, 2, 1);
            this.tblCentral.Controls.Add(this.txtSchema, 2, 0);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.labNome, 1, 1);
            this.tblCentral.Controls.Add(this.labSchema, 1, 0);
            this.tblCentral.Controls.Add(this.labAlias, 1, 2);
            this.tblCentral.Controls.Add(this.labDescricao, 1, 3);
            this.tblCentral.Controls.Add(this.labMaximo, 1, 5);
            this.tblCentral.Controls.Add(this.txtMaxElementosPesquisa, 2, 5);
            this.tblCentral.Controls.Add(this.chbCadastroBase, 1, 6);
            this.tblCentral.Controls.Add(this.labCardinalidade, 2, 6);
            this.tblCentral.Controls.Add(this.cboCardinalidade, 3, 6);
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
            this.tblCentral.Size = new System.Drawing.Size(920, 436);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(371, 165);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(362, 102);
            this.txtDescricao.TabIndex = 18;
            // 
            // txtAlias
            // 
            this.txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAlias, 2);
            this.txtAlias.Location = new System.Drawing.Point(371, 123);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(362, 23);
            this.txtAlias.TabIndex = 16;
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNome, 2);
            this.txtNome.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNome.Location = new System.Drawing.Point(371, 71);
            this.txtNome.Multiline = true;
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new System.Drawing.Size(362, 20);
            this.txtNome.TabIndex = 14;
            this.txtNome.TabStop = false;
            this.txtNome.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNome_KeyDown);
            // 
            // txtSchema
            // 
            this.txtSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtSchema, 2);
            this.txtSchema.Location = new System.Drawing.Point(371, 15);
            this.txtSchema.Name = "txtSchema";
            this.txtSchema.ReadOnly = true;
            this.txtSchema.Size = new System.Drawing.Size(362, 23);
            this.txtSchema.TabIndex = 13;
            this.txtSchema.TabStop = false;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(187, 398);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(178, 17);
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
            this.radVigente.Location = new System.Drawing.Point(371, 396);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(178, 21);
            this.radVigente.TabIndex = 28;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(555, 396);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(178, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labNome.Location = new System.Drawing.Point(187, 72);
            this.labNome.Margin = new System.Windows.Forms.Padding(3);
            this.labNome.Name = "labNome";
            this.labNome.Size = new System.Drawing.Size(178, 17);
            this.labNome.TabIndex = 8;
            this.labNome.Text = "Tabela:";
            this.labNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSchema
            // 
            this.labSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSchema.AutoSize = true;
            this.labSchema.Location = new System.Drawing.Point(187, 18);
            this.labSchema.Margin = new System.Windows.Forms.Padding(3);
            this.labSchema.Name = "labSchema";
            this.labSchema.Size = new System.Drawing.Size(178, 17);
            this.labSchema.TabIndex = 11;
            this.labSchema.Text = "Schema:";
            this.labSchema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAlias
            // 
            this.labAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAlias.AutoSize = true;
            this.labAlias.Location = new System.Drawing.Point(187, 126);
            this.labAlias.Margin = new System.Windows.Forms.Padding(3);
            this.labAlias.Name = "labAlias";
            this.labAlias.Size = new System.Drawing.Size(178, 17);
            this.labAlias.TabIndex = 15;
            this.labAlias.Text = "Alias";
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(187, 180);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(178, 17);
            this.labDescricao.TabIndex = 17;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMaximo
            // 
            this.labMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labMaximo.AutoSize = true;
            this.labMaximo.Location = new System.Drawing.Point(187, 280);
            this.labMaximo.Margin = new System.Windows.Forms.Padding(3);
            this.labMaximo.Name = "labMaximo";
            this.labMaximo.Size = new System.Drawing.Size(178, 34);
            this.labMaximo.TabIndex = 19;
            this.labMaximo.Text = "Máximo Elementos Pesquisáveis:";
            this.labMaximo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaxElementosPesquisa
            // 
            this.txtMaxElementosPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxElementosPesquisa.Location = new System.Drawing.Point(371, 285);
            this.txtMaxElementosPesquisa.Name = "txtMaxElementosPesquisa";
            this.txtMaxElementosPesquisa.Size = new System.Drawing.Size(178, 23);
            this.txtMaxElementosPesquisa.TabIndex = 20;
            // 
            // chbCadastroBase
            // 
            this.chbCadastroBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbCadastroBase.AutoSize = true;
            this.chbCadastroBase.Location = new System.Drawing.Point(187, 340);
            this.chbCadastroBase.Name = "chbCadastroBase";
            this.chbCadastroBase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbCadastroBase.Size = new System.Drawing.Size(178, 21);
            this.chbCadastroBase.TabIndex = 23;
            this.chbCadastroBase.Text = "Cadastro Base";
            this.chbCadastroBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbCadastroBase.UseVisualStyleBackColor = true;
            // 
            // labCardinalidade
            // 
            this.labCardinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labCardinalidade.AutoSize = true;
            this.labCardinalidade.Location = new System.Drawing.Point(371, 334);
            this.labCardinalidade.Margin = new System.Windows.Forms.Padding(3);
            this.labCardinalidade.Name = "labCardinalidade";
            this.labCardinalidade.Size = new System.Drawing.Size(178, 34);
            this.labCardinalidade.TabIndex = 21;
            this.labCardinalidade.Text = "Cardinalidade por Elemento:";
            this.labCardinalidade.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboCardinalidade
            // 
            this.cboCardinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCardinalidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCardinalidade.FormattingEnabled = true;
            this.cboCardinalidade.Location = new System.Drawing.Point(555, 340);
            this.cboCardinalidade.Name = "cboCardinalidade";
            this.cboCardinalidade.Size = new System.Drawing.Size(178, 25);
            this.cboCardinalidade.TabIndex = 26;
            // 
            // fmTabelaMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 553);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmTabelaMan";
            this.Text = "fmTabelaMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
