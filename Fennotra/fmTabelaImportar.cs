/*
 * Lists the physical tables of the current schema that are not yet registered in
 * fennotra.TabelaBD, lets the user describe one and inserts it as a new TabelaBD row. Load
 * resolves the schema, fills the cardinality list, keeps the connection details from
 * clUsoGeral.objeto in fields and builds the table list. Choosing a table reads its catalog entry
 * to set the synonym flag, description and default alias. Save validates, inserts, and drops that
 * table from the list. Filter rebuilds the list from the catalog by substring. The selection, save
 * and filter handlers all depend on the fields that Load fills.
 */
using FenraTec;
using Modelos;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
    public class fmTabelaImportar : fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Filled during Load. The selection and filter handlers reuse these values to reach the
        /// same physical catalog.
        /// </summary>
        clUsoGeral.ServidorBD produto;
        DataTable tabelas;
        private TextBox txtDescricao;
        public TableLayoutPanel tblCentral;
        private TextBox txtAlias;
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
        private ComboBox cboTabela;

        string qryTabela = "select TB.* from fennotra.TabelaBD TB where TB.codTabelaBD = {0}";
        string qrySchema = "Select txtAlias from fennotra.EsquemaBD where codEsquemaBD = {0} ";
        /// <summary>
        /// Text values sit inside quotes and numeric values do not, so {5} can take the literal
        /// null.
        /// </summary>
        string qryUpdateTabela = "Update fennotra.TabelaBD set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, txtAlias = '{3}', maxElementosPesquisa = {4}, indCardinalidade = {5}, indCadastroBase = {6} Where codTabelaBD = {7} ";
        string qryInsertTabela = "Insert into fennotra.TabelaBD (txtNome, txtDescricao, indSituacao, codEsquemaBD, txtAlias, maxElementosPesquisa, indCardinalidade, indCadastroBase, indSinonimo) values ('{0}','{1}', {2}, {3}, '{4}', {5}, {6}, {7}, {8} )";
        string qryComboCardinalidade = "select codChave AS codItem, txtDescricao as txtItem from fennotra.TipoConstante where codTabela = {0} order by codItem";

        /// <summary>
        /// Compared with upper on both sides, so a catalog name that differs only in case still
        /// counts as registered.
        /// </summary>
        string qryVerExistenciaTabela = "select count(*) from fennotra.TabelaBD where codEsquemaBD = {0} and upper(txtNome) = upper('{1}') ";
        string qryObterCodigoTabela = "select codTabelaBD from fennotra.TabelaBD where codEsquemaBD = {0} and upper(txtNome) = upper('{1}') ";

        string strConexaoServidorTabela = "";
        string servidor = "";
        string banco = "";
        string schema = "";
        string enderecoSchema = "";

        /// <summary>
        /// Holds "1" or "0" once a table is selected and goes into {8} of the insert; it stays
        /// empty until then.
        /// </summary>
        string indSinonimo = "";
      
        string txtAliasText = "";
        string txtDescricaoText = "";

        private System.ComponentModel.IContainer components = null;

        public fmTabelaImportar()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            this.labFuncionalidade.Text = "IMPORTAR TABELA";
            txtSchema.Text = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Schema, clUsoGeral.contexto.codSchema, clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Logico, "");
            // An empty path means no schema was resolved, so the rest of the setup is skipped.
            if (txtSchema.Text == "") return;
            txtSchema.Tag = clUsoGeral.contexto.codSchema;
            txtAlias.Tag = clUsoGeral.obterComptoColuna("TabelaBD","txtAlias");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("TabelaBD", "txtDescricao");

            if (!clUsoGeral.fnPovoarCombo(cboCardinalidade, string.Format(qryComboCardinalidade, (int)clUsoGeral.TipoConstante.Cardinalidade), "")) return;

            // Read just before the clUsoGeral.objeto fields below. They are copied into fields so
            // later handlers use the same server, database and connection.
            enderecoSchema = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Schema, this.Tag.ToString(), clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Fisico, "");
            schema = clUsoGeral.objeto.schema;
            banco = clUsoGeral.objeto.banco;
            servidor = clUsoGeral.objeto.servidor;
            produto = clUsoGeral.objeto.produtoBD;
            strConexaoServidorTabela = clUsoGeral.objeto.conexao;
            
            tabelas = clUsoGeral.fnObterCatalogoBD(produto, strConexaoServidorTabela, servidor, banco, schema);
            if (tabelas != null)
            {
                foreach (DataRow linhaComando in tabelas.Rows)
                {
                    // Runs one scalar query per catalog row and keeps only names whose count is
                    // "0", meaning they are not yet in TabelaBD for the schema held in this.Tag.
                    if (clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryVerExistenciaTabela, this.Tag.ToString(), clUsoGeral.fnAspas(linhaComando["table_name"].ToString()))) == "0")
                        cboTabela.Items.Add(linhaComando["table_name"].ToString());
                };
            }
            // Save, filter and the word box are offered only while at least one table remains.
            btnSalvar.Enabled = cboTabela.Items.Count > 0;
            btnFiltrar.Visible = btnSalvar.Enabled;
            txtPalavra.Visible = btnSalvar.Enabled;

            btnFuncao1.Visible = false;

            btnFuncao2.Text = "Colunas";
            btnFuncao2.Enabled = false;

            // Setting SelectedIndex raises SelectedIndexChanged, which fills the alias and
            // description for the first table.
            if (cboTabela.Items.Count > 0) cboTabela.SelectedIndex = 0;
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);
            string movimento = "";

            txtAliasText = txtAlias.Text;
            // The description is quoted here. The alias is kept raw for validation and the
            // uniqueness test and is quoted later, inside the insert.
            txtDescricaoText = clUsoGeral.fnAspas(txtDescricao.Text);

            movimento += clUsoGeral.validaPadraoNome(labAlias, txtAlias, true, true);
            movimento += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            // Uniqueness is tested only after both name validations pass. "0" is passed as the
            // record code because the row does not exist yet.
            if (movimento == "") movimento += clUsoGeral.testeUnicidade("TabelaBD", "txtAlias", txtAliasText, "codTabelaBD", "0", "codEsquemaBD", txtSchema.Tag.ToString());

            // A blank value is allowed and becomes null. Otherwise it must be all digits and at
            // most 7 characters: "1234567" passes, "12345678" adds the length message and "12a"
            // adds the non-numeric one. The else belongs to the inner if.
            if (txtMaxElementosPesquisa.Text.Trim() != "")
                if (!txtMaxElementosPesquisa.Text.All(char.IsDigit))
                    movimento += clUsoGeral.msgNaoNumerico;
                else if (txtMaxElementosPesquisa.Text.Length > 7) movimento += clUsoGeral.msgComprimentoMaximo;

            if (movimento != "")
            {
                clUsoGeral.mensagemFennotra(movimento, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string movimentoInsert = "";
                // Vigente maps to 1 and Não Vigente to 0 for indSituacao.
                string radVigenteEscolhido = radVigente.Checked ? "1" : "0";
                movimentoInsert = string.Format(qryInsertTabela, 
                    clUsoGeral.fnAspas(cboTabela.Text), 
                    txtDescricaoText.Trim(), radVigenteEscolhido, txtSchema.Tag.ToString(), clUsoGeral.fnAspas(txtAliasText), 
                    txtMaxElementosPesquisa.Text.Trim() == "" ? "null" : txtMaxElementosPesquisa.Text,
                    cboCardinalidade.SelectedValue.ToString(),
                    chbCadastroBase.Checked ? 1 : 0,
                    indSinonimo);
                // Only success shows a message. The clearing and list removal below run whatever
                // the insert returned.
                if (clUsoGeral.bdInterfaceExecuteNonQuery(movimentoInsert))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnFuncao1.Enabled = true;
                }
                txtDescricao.Text = "";
                txtAlias.Text = "";
                // Removing the saved name and selecting index 0 fires the selection handler for
                // the next table. If the list is now empty, nothing is selected.
                cboTabela.Items.RemoveAt(cboTabela.SelectedIndex);
                if (cboTabela.Items.Count > 0) cboTabela.SelectedIndex = 0;
                radVigente.Checked = true;
            }
        }

        private void cboTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable tabelaCatalogoBD = clUsoGeral.fnObterCatalogoBD(produto, strConexaoServidorTabela, servidor, banco, schema, cboTabela.Text);

            // The catalog is queried again for just the chosen name. An empty result keeps the
            // previous synonym flag and text.
            if (tabelaCatalogoBD.Rows.Count == 0) return;

            // A TABLE_TYPE of "SYNONYM" yields "1", and any other type yields "0".
            indSinonimo = tabelaCatalogoBD.Rows[0]["TABLE_TYPE"].ToString() == "SYNONYM" ? "1" : "0";
            txtDescricao.Lines = clUsoGeral.fnObterLinhasComentario(clUsoGeral.fnObterComentarioTabela(produto, strConexaoServidorTabela, schema, cboTabela.Text, servidor));
            btnFuncao1.Enabled = false;
            // The alias defaults to the table name. Escape in the alias box restores it.
            txtAlias.Text = cboTabela.Text;
        }

        private void txtAlias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape discards an edited alias and puts back the selected table name.
                txtAlias.Text = cboTabela.Text;
            }
            
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            // Matching is a case-insensitive substring test on the uppercased name. A blank word
            // gives IndexOf of "" = 0, so every unregistered table matches.
            string palavraFiltro = clUsoGeral.fnAspas(txtPalavra.Text);
            // This local shadows the field, and the catalog is read fresh on each filter.
            DataTable tabelas = clUsoGeral.fnObterCatalogoBD(produto, strConexaoServidorTabela, servidor, banco, schema);
            cboTabela.Items.Clear();
            if (tabelas != null)
            {
                foreach (DataRow linhaComando in tabelas.Rows)
                {
                    if (clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryVerExistenciaTabela, this.Tag.ToString(), clUsoGeral.fnAspas(linhaComando["table_name"].ToString()))) == "0")
                        if (!(linhaComando["table_name"].ToString().ToUpper().IndexOf(palavraFiltro.Trim().ToUpper()) < 0))
                        cboTabela.Items.Add(linhaComando["table_name"].ToString());
                };
            }
            btnSalvar.Enabled = cboTabela.Items.Count > 0;
            
            btnFuncao2.Text = "Colunas";
            btnFuncao2.Enabled = false;
            // Cleared so no stale alias remains. Selecting index 0 below refills it if any table
            // matches.
            txtAlias.Text = "";
            if (cboTabela.Items.Count > 0) cboTabela.SelectedIndex = 0;
        }

        /// <summary>
        /// Lays the fields out on a 5-column grid at 20% per column, with 8 rows at 12.5% each and
        /// one extra absolute 20-pixel row style.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.txtAlias = new System.Windows.Forms.TextBox();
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
            this.labCardinalidade = new System.Windows.Forms.Label();
            this.cboCardinalidade = new System.Windows.Forms.ComboBox();
            this.chbCadastroBase = new System.Windows.Forms.CheckBox();
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.cboTabela = new System.Windows.Forms.ComboBox();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtDescricao.Location = new System.Drawing.Point(369, 156);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(360, 96);
            this.txtDescricao.TabIndex = 6;
            // 
            // txtAlias
            // 
            this.txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAlias, 2);
            this.txtAlias.Location = new System.Drawing.Point(369, 116);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(360, 23);
            this.txtAlias.TabIndex = 4;
            this.txtAlias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlias_KeyDown);
            // 
            // txtSchema
            // 
            this.txtSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtSchema, 2);
            this.txtSchema.Location = new System.Drawing.Point(369, 14);
            this.txtSchema.Name = "txtSchema";
            this.txtSchema.ReadOnly = true;
            this.txtSchema.Size = new System.Drawing.Size(360, 23);
            this.txtSchema.TabIndex = 13;
            this.txtSchema.TabStop = false;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labSituacao.Location = new System.Drawing.Point(186, 376);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(177, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.radVigente.Location = new System.Drawing.Point(369, 374);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(177, 21);
            this.radVigente.TabIndex = 25;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.radNaoVigente.Location = new System.Drawing.Point(552, 374);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(177, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labNome.Location = new System.Drawing.Point(186, 68);
            this.labNome.Margin = new System.Windows.Forms.Padding(3);
            this.labNome.Name = "labNome";
            this.labNome.Size = new System.Drawing.Size(177, 17);
            this.labNome.TabIndex = 8;
            this.labNome.Text = "Tabela:";
            this.labNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSchema
            // 
            this.labSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSchema.AutoSize = true;
            this.labSchema.Location = new System.Drawing.Point(186, 17);
            this.labSchema.Margin = new System.Windows.Forms.Padding(3);
            this.labSchema.Name = "labSchema";
            this.labSchema.Size = new System.Drawing.Size(177, 17);
            this.labSchema.TabIndex = 11;
            this.labSchema.Text = "Schema:";
            this.labSchema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAlias
            // 
            this.labAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAlias.AutoSize = true;
            this.labAlias.Location = new System.Drawing.Point(186, 119);
            this.labAlias.Margin = new System.Windows.Forms.Padding(3);
            this.labAlias.Name = "labAlias";
            this.labAlias.Size = new System.Drawing.Size(177, 17);
            this.labAlias.TabIndex = 15;
            this.labAlias.Text = "Alias";
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labDescricao.Location = new System.Drawing.Point(186, 170);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(177, 17);
            this.labDescricao.TabIndex = 17;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMaximo
            // 
            this.labMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labMaximo.AutoSize = true;
            this.labMaximo.Location = new System.Drawing.Point(186, 263);
            this.labMaximo.Margin = new System.Windows.Forms.Padding(3);
            this.labMaximo.Name = "labMaximo";
            this.labMaximo.Size = new System.Drawing.Size(177, 34);
            this.labMaximo.TabIndex = 19;
            this.labMaximo.Text = "Máximo Elementos Pesquisáveis:";
            this.labMaximo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaxElementosPesquisa
            // 
            this.txtMaxElementosPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxElementosPesquisa.Location = new System.Drawing.Point(369, 269);
            this.txtMaxElementosPesquisa.Name = "txtMaxElementosPesquisa";
            this.txtMaxElementosPesquisa.Size = new System.Drawing.Size(177, 23);
            this.txtMaxElementosPesquisa.TabIndex = 20;
            // 
            // labCardinalidade
            // 
            this.labCardinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labCardinalidade.AutoSize = true;
            this.labCardinalidade.Location = new System.Drawing.Point(369, 314);
            this.labCardinalidade.Margin = new System.Windows.Forms.Padding(3);
            this.labCardinalidade.Name = "labCardinalidade";
            this.labCardinalidade.Size = new System.Drawing.Size(177, 34);
            this.labCardinalidade.TabIndex = 21;
            this.labCardinalidade.Text = "Cardinalidade por Elemento:";
            this.labCardinalidade.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboCardinalidade
            // 
            this.cboCardinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCardinalidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCardinalidade.FormattingEnabled = true;
            this.cboCardinalidade.Location = new System.Drawing.Point(552, 321);
            this.cboCardinalidade.Name = "cboCardinalidade";
            this.cboCardinalidade.Size = new System.Drawing.Size(177, 25);
            this.cboCardinalidade.TabIndex = 24;
            // 
            // chbCadastroBase
            // 
            this.chbCadastroBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbCadastroBase.AutoSize = true;
            this.chbCadastroBase.Location = new System.Drawing.Point(186, 321);
            this.chbCadastroBase.Name = "chbCadastroBase";
            this.chbCadastroBase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbCadastroBase.Size = new System.Drawing.Size(177, 21);
            this.chbCadastroBase.TabIndex = 23;
            this.chbCadastroBase.Text = "Cadastro Base";
            this.chbCadastroBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbCadastroBase.UseVisualStyleBackColor = true;
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.cboTabela, 2, 1);
            this.tblCentral.Controls.Add(this.txtDescricao, 2, 3);
            this.tblCentral.Controls.Add(this.txtAlias, 2, 2);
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
            this.tblCentral.Size = new System.Drawing.Size(916, 412);
            this.tblCentral.TabIndex = 0;
            // 
            // cboTabela
            // 
            this.cboTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTabela, 2);
            this.cboTabela.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabela.FormattingEnabled = true;
            this.cboTabela.Location = new System.Drawing.Point(369, 66);
            this.cboTabela.Name = "cboTabela";
            this.cboTabela.Size = new System.Drawing.Size(360, 25);
            this.cboTabela.TabIndex = 2;
            this.cboTabela.SelectedIndexChanged += new System.EventHandler(this.cboTabela_SelectedIndexChanged);
            // 
            // fmTabelaImportar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 529);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmTabelaImportar";
            this.Text = "fmTabelaImportar";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Releases the designer component container, if one exists, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
