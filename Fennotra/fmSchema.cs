/*
 * Lists the database schemas registered in fennotra.EsquemaBD in a grid, narrowed by a database
 * combo and a search word, and sends add, edit, delete, table browsing and the schema check to
 * other forms. Every grid query joins the ##codigoSelecionado temporary table for the database
 * description, keeps only active servers and databases, and orders by schema name. A combo value
 * of "0" stands for all databases; any other value is a codBancoDados that narrows the query. A
 * successful combo reload also refreshes bd, the selected database's row, which btnIncluir reads
 * to choose between a direct insert and the fmSchemaMan dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using UserClasses;

namespace Fennotra
{
    public class fmSchema : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Row set for the database chosen in the combo, loaded with qryBancoDados at the end of
        /// each successful combo reload; btnIncluir reads its first row's indProdutoBD, txtNome,
        /// txtDescricao, indSituacao and codBancodados.
        /// </summary>
        DataTable bd;

        private System.Windows.Forms.DataGridView dtgSchema;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Local;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSituacao;
        /// <summary>
        /// codEsquemaBD, codBancoDados and indSituacao are hidden grid columns; the handlers read
        /// them by name from the current row to get keys and the situation flag.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn codEsquemaBD;
        private System.Windows.Forms.DataGridViewTextBoxColumn codBancoDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacao;

        /// <summary>
        /// Unfiltered load; the situation text comes from TipoConstante rows with codTabela 0, and
        /// the Local column from ##codigoSelecionado.
        /// </summary>
        string qryLoadSchema = "SELECT SC.codEsquemaBD, SC.txtNome, SC.txtDescricao, SC.txtAlias, " +
                                "T0.txtDescricao AS txtSituacao, CS.Descricao AS Local, " +
                                "SC.codBancoDados, SC.indSituacao " +
                                "FROM fennotra.EsquemaBD SC " +
                                "INNER JOIN fennotra.BancoDados BD ON SC.codBancoDados = BD.codBancoDados " +
                                "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                "INNER JOIN fennotra.TipoConstante T0 ON SC.indSituacao = T0.codChave " +
                                "AND T0.codTabela = 0 inner join ##codigoSelecionado CS on CS.codigo = BD.codBancoDados " +
                                "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) " +
                                "ORDER BY SC.txtNome";

        /// <summary>
        /// {0} is the search word, already trimmed and uppercased by btnFiltrar, matched as a
        /// substring of the uppercased name, description or alias.
        /// </summary>
        string qryLoadSchemaFiltro = "SELECT SC.codEsquemaBD, SC.txtNome, SC.txtDescricao, SC.txtAlias, " +
                                        "T0.txtDescricao AS txtSituacao, CS.Descricao AS Local, " +
                                        "SC.codBancoDados, SC.indSituacao " +
                                        "FROM fennotra.EsquemaBD SC " +
                                        "INNER JOIN fennotra.BancoDados BD ON SC.codBancoDados = BD.codBancoDados " +
                                        "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                        "INNER JOIN fennotra.TipoConstante T0 ON SC.indSituacao = T0.codChave " +
                                        "AND T0.codTabela = 0 inner join ##codigoSelecionado CS on CS.codigo = BD.codBancoDados " +
                                        "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) " +
                                        " and (upper(SC.txtNome) like '%{0}%' OR upper(SC.txtDescricao) like '%{0}%' OR upper(SC.txtAlias) like '%{0}%' ) " +
                                        " ORDER BY SC.txtNome ";

        /// <summary>
        /// Same as qryLoadSchemaFiltro, with {1} as the codBancoDados chosen in the combo.
        /// </summary>
        string qryLoadSchemaFiltroBD = "SELECT SC.codEsquemaBD, SC.txtNome, SC.txtDescricao, SC.txtAlias, " +
                                        "T0.txtDescricao AS txtSituacao, CS.Descricao AS Local, " +
                                        "SC.codBancoDados, SC.indSituacao " +
                                        "FROM fennotra.EsquemaBD SC " +
                                        "INNER JOIN fennotra.BancoDados BD ON SC.codBancoDados = BD.codBancoDados " +
                                        "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                        "INNER JOIN fennotra.TipoConstante T0 ON SC.indSituacao = T0.codChave " +
                                        "AND T0.codTabela = 0 inner join ##codigoSelecionado CS on CS.codigo = BD.codBancoDados " +
                                        "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) " +
                                        " and (upper(SC.txtNome) like '%{0}%' OR upper(SC.txtDescricao) like '%{0}%' OR upper(SC.txtAlias) like '%{0}%' ) and SC.codBancoDados = {1} " +
                                        "ORDER BY SC.txtNome ";

        /// <summary>
        /// Feeds the combo: codItem is the value and txtItem the shown text, limited to active
        /// databases that have a row in ##CodigoSelecionado.
        /// </summary>
        string qrySelecionaBancoDados = "SELECT  BD.codBancoDados as codItem, TM.Descricao AS txtItem FROM fennotra.BancoDados BD " +
                                        "INNER JOIN ##CodigoSelecionado TM ON TM.Codigo = BD.codBancoDados WHERE (BD.indSituacao = 1) order by TM.Descricao ";

        string qryDeleteSchema = "delete from fennotra.EsquemaBD where codEsquemaBD = {0}";

        /// <summary>
        /// Distinct codes of active databases on active servers, passed to
        /// fnCriarEnderecosObjetosBD on load.
        /// </summary>
        string qrySelecionaCodigosBancoDados = "select distinct BD.codBancoDados " +
                                               "from fennotra.servidor SE " +
                                               "inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor " +
                                               "where SE.indSituacao = 1 and BD.indSituacao = 1 ";

        string qryLoadSchemaPorBancoDados = "SELECT SC.codEsquemaBD, SC.txtNome, SC.txtDescricao, SC.txtAlias, " +
                                            "T0.txtDescricao AS txtSituacao, CS.Descricao AS Local, " +
                                            "SC.codBancoDados, SC.indSituacao " +
                                            "FROM fennotra.EsquemaBD SC " +
                                            "INNER JOIN fennotra.BancoDados BD ON SC.codBancoDados = BD.codBancoDados " +
                                            "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                            "INNER JOIN fennotra.TipoConstante T0 ON SC.indSituacao = T0.codChave " +
                                            "AND T0.codTabela = 0 inner join ##codigoSelecionado CS on CS.codigo = BD.codBancoDados " +
                                            "WHERE (SE.indSituacao = 1) AND (BD.indSituacao = 1) AND (SC.codBancoDados = {0}) " +
                                            "ORDER BY SC.txtNome";

        /// <summary>
        /// {0} is the combo value, so with the all-databases entry selected the lookup runs with
        /// code 0.
        /// </summary>
        string qryBancoDados = "select * from fennotra.BancoDados where codBancoDados = {0} ";

        /// <summary>
        /// String values sit inside single quotes, so btnIncluir doubles any apostrophe before
        /// formatting.
        /// </summary>
        string qryInsertSchema = "Insert into fennotra.EsquemaBD (txtNome, txtDescricao, indSituacao, codBancoDados, txtAlias) "+
                                    "values ('{0}','{1}', {2}, {3}, '{4}' )";

        private System.ComponentModel.IContainer components = null;

        public fmSchema()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the combo caption before the base load, then chains three steps, each only if the
        /// previous returned true: build the database addresses, fill the combo with a leading
        /// clDicionario.palTodos entry, and load the full grid. The Tables and Check buttons are
        /// shown only when all three succeed.
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Banco de Dados:";

            base.fmModeloAlteracao_Load(sender, e);

            // Runs before the combo and grid queries, which both join ##codigoSelecionado.
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosBancoDados,
                                                     clUsoGeral.ObjetoBD.BancoDados,
                                                     clUsoGeral.RepositorioObjeto.Logico,
                                                     clUsoGeral.ObjetoBD.BancoDados))
                if (clUsoGeral.fnPovoarCombo(cboPesquisa, qrySelecionaBancoDados, clDicionario.palTodos))
                    if (clUsoGeral.fnCarregaGrid(dtgSchema, qryLoadSchema, labCombo))
                    {
                        btnFuncao1.Visible = true;
                        btnFuncao1.Text = clDicionario.palTabelas;
                        btnFuncao2.Visible = true;
                        btnFuncao2.Text = clDicionario.palCheck;
                    }

            // Tag carries the database code the form was opened for; "0" leaves the combo free,
            // any other value selects that database and disables the combo.
            clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, Tag.ToString());
            cboPesquisa.Enabled = (Tag.ToString() == "0"? true: false);
        }
        /// <summary>
        /// Products other than SQLServer and DB2_400 take the direct path: if the grid is empty,
        /// one schema is inserted from the database row, with both name and alias set to the
        /// database's txtNome. The two listed products instead open fmSchemaMan with Tag "0", after
        /// storing the combo's database code in clUsoGeral.contexto for that dialog. A successful
        /// insert and a closed dialog both reload the grid.
        /// </summary>
        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            // With no row in bd nothing is inserted and no dialog opens, which also covers a
            // lookup for the combo value that found nothing.
            if (bd.Rows.Count == 0) return;

            DataRow r = bd.Rows[0];

            if  (r["indProdutoBD"].ToString() != ((int)clUsoGeral.ServidorBD.SQLServer).ToString() &&
                r["indProdutoBD"].ToString() != ((int)clUsoGeral.ServidorBD.DB2_400).ToString())
            {
                if (dtgSchema.Rows.Count > 0) 
                { clUsoGeral.mensagemFennotra(clUsoGeral.msgSchemaOracle, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }

                // Doubling apostrophes turns a name like ab'c into ab''c so it stays one SQL
                // literal; a failed insert returns without a message or reload.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryInsertSchema,
                                                                r["txtNome"].ToString().Replace("'", "''"),
                                                                r["txtDescricao"].ToString().Replace("'", "''"),
                                                                r["indSituacao"].ToString(),
                                                                r["codBancodados"].ToString(),
                                                                r["txtNome"].ToString().Replace("'", "''"))
                                                            )) return;
                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboPesquisa_SelectedIndexChanged(sender, e);
                    
                return;
            }

            base.btnIncluir_Click(sender, e);

            clUsoGeral.contexto.codBancoDados = cboPesquisa.SelectedValue.ToString();

            fmSchemaMan anc = new fmSchemaMan();
            anc.Owner = this;
            anc.Tag = "0";
            anc.ShowDialog();
            cboPesquisa_SelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// Opens fmSchemaMan with the current row's schema code as Tag, then reloads and reselects
        /// that schema by codEsquemaBD.
        /// </summary>
        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);

            clUsoGeral.contexto.codBancoDados = dtgSchema.CurrentRow.Cells["codBancoDados"].Value.ToString();

            fmSchemaMan anc = new fmSchemaMan();
            anc.Owner = this;
            anc.Tag = dtgSchema.CurrentRow.Cells["codEsquemaBD"].Value.ToString();
            // The key is read before the dialog opens and the grid reloads, so the same schema can
            // be found again afterwards.
            string chave = Convert.ToString(dtgSchema.CurrentRow.Cells["codEsquemaBD"].Value);

            anc.ShowDialog();

            cboPesquisa_SelectedIndexChanged(sender, e);

            clUsoGeral.fnSelecionarLinha(dtgSchema, "codEsquemaBD", chave, 1);
        }
        /// <summary>
        /// The grid is reloaded only if fnExcluirTabela reports success.
        /// </summary>
        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);

            if (clUsoGeral.fnExcluirTabela(qryDeleteSchema,
                                           dtgSchema.CurrentRow.Cells["codEsquemaBD"].Value.ToString()))
                cboPesquisa_SelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// Opens the table list for the current schema, refusing schemas whose indSituacao is "0"
        /// with msgNaoVigente. An open fmTabela, found by form name, is reused: it receives the new
        /// schema code through Tag and is activated instead of a second copy being created.
        /// </summary>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            if (dtgSchema.Rows.Count > 0)
                if (dtgSchema.CurrentRow.Cells["indSituacao"].Value.ToString() == "0")
                { 
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNaoVigente, "FENNOTRA", 
                                             MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

            base.btnFuncao1_Click(sender, e);

            clUsoGeral.itemMenuFennotra = clDicionario.palTabelas;
            Form frm = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmTabela").FirstOrDefault();
            if (frm == null)
            {
                fmTabela l = new fmTabela();
                // The new instance shares this form's MDI parent, so it opens as a sibling child
                // window.
                l.MdiParent = this.MdiParent;
                l.Tag = dtgSchema.CurrentRow.Cells[dtgSchema.Columns["codEsquemaBD"].Index].Value.ToString();
                l.Show();
            }
            else
            {
                frm.Tag = dtgSchema.CurrentRow.Cells[dtgSchema.Columns["codEsquemaBD"].Index].Value.ToString();
                frm.Activate();
            }
            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
        }
        /// <summary>
        /// An empty word just reloads by combo; otherwise the word goes through fnAspas, is trimmed
        /// and uppercased, and fills the all-databases or single-database filter query. For
        /// example, " vendas " with database 7 selected becomes qryLoadSchemaFiltroBD with
        /// '%VENDAS%' and codBancoDados = 7.
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);

            string p = clUsoGeral.fnAspas(txtPalavra.Text);
            if (txtPalavra.Text == "") cboPesquisa_SelectedIndexChanged(sender, e);
            else
            {
                string qry = "";

                if (cboPesquisa.SelectedValue.ToString() == "0") 
                    qry = string.Format(qryLoadSchemaFiltro, p.Trim().ToUpper());

                else
                    qry = string.Format(qryLoadSchemaFiltroBD, p.Trim().ToUpper(), cboPesquisa.SelectedValue.ToString());

                // A failed filtered load closes the whole form.
                if (!clUsoGeral.fnCarregaGrid(dtgSchema,qry, labCombo)) Close();
            }

            // The box is cleared after either branch, so the next filter starts empty.
            txtPalavra.Text = "";

            base.cboPesquisa_SelectedIndexChanged(sender, e);

            // The Tables button copies the edit button's enabled state after the base combo
            // handler has run.
            btnFuncao1.Enabled = btnAlterar.Enabled;

        }
        /// <summary>
        /// Shows the current row's txtDescricao in labDescricao whenever the selection moves.
        /// </summary>
        private void dtgSchema_SelectionChanged(object sender, EventArgs e)
        {
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgSchema, "txtDescricao");
        }
        /// <summary>
        /// Reloads the grid for the selected database, or every schema for "0", calling the base
        /// handler before and after the load. A failed load returns at once, so btnFuncao1 and bd
        /// keep their previous state.
        /// </summary>
        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cboPesquisa_SelectedIndexChanged(sender, e);

            if (cboPesquisa.SelectedValue.ToString() != "0")
            {
                if (!clUsoGeral.fnCarregaGrid(dtgSchema,
                                            string.Format(qryLoadSchemaPorBancoDados, cboPesquisa.SelectedValue.ToString()),
                                            labCombo)) return;
            }
            else
                if (!clUsoGeral.fnCarregaGrid(dtgSchema, qryLoadSchema, labCombo)) return;

            base.cboPesquisa_SelectedIndexChanged(sender, e);

            btnFuncao1.Enabled = btnAlterar.Enabled;
            // Refreshed last, so btnIncluir works with the database of the latest successful
            // reload.
            bd = clUsoGeral.bdInterfaceDataReader(string.Format(qryBancoDados, cboPesquisa.SelectedValue.ToString()));
        }
        /// <summary>
        /// Consulting reuses the edit flow, including the reload and reselection afterwards.
        /// </summary>
        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            btnAlterar_Click(sender, e);
        }
        public override void btnImprimir_Click(object sender, EventArgs e)
        {
            base.btnImprimir_Click(sender, e);
        }

        private void fmSchema_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens fmSchemaCheck modally for the current schema, passing its code through Tag; with
        /// no current row nothing happens.
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            if (dtgSchema.CurrentRow == null) return;

            base.btnFuncao2_Click(sender, e);
            fmSchemaCheck a = new fmSchemaCheck();
            a.Owner = this;
            a.Tag = dtgSchema.CurrentRow.Cells["codEsquemaBD"].Value.ToString();
            a.ShowDialog();
        }

        private void dtgSchema_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with eight columns bound by DataPropertyName to the query's column
        /// names; the last three are hidden. Header text wraps while cell text does not, and Scroll
        /// and SelectionChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle estiloCabecalho = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloPadrao = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloLinhas = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtgSchema = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codEsquemaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codBancoDados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSchema)).BeginInit();
            this.SuspendLayout();

            this.panCentral.Controls.Add(this.dtgSchema);
            this.panCentral.Size = new System.Drawing.Size(975, 332);

            this.dtgSchema.AllowUserToAddRows = false;
            estiloCabecalho.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalho.BackColor = System.Drawing.SystemColors.Control;
            estiloCabecalho.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalho.ForeColor = System.Drawing.Color.Navy;
            estiloCabecalho.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCabecalho.SelectionForeColor = System.Drawing.Color.Navy;
            estiloCabecalho.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgSchema.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            this.dtgSchema.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgSchema.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.txtNome,
                this.txtAlias,
                this.txtDescricao,
                this.Local,
                this.txtSituacao,
                this.codEsquemaBD,
                this.codBancoDados,
                this.indSituacao});
            estiloPadrao.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloPadrao.BackColor = System.Drawing.SystemColors.Window;
            estiloPadrao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloPadrao.ForeColor = System.Drawing.Color.Navy;
            estiloPadrao.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloPadrao.SelectionForeColor = System.Drawing.Color.White;
            estiloPadrao.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgSchema.DefaultCellStyle = estiloPadrao;
            this.dtgSchema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgSchema.Location = new System.Drawing.Point(0, 0);
            this.dtgSchema.Margin = new System.Windows.Forms.Padding(4);
            this.dtgSchema.MultiSelect = false;
            this.dtgSchema.Name = "dtgSchema";
            this.dtgSchema.ReadOnly = true;
            estiloLinhas.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgSchema.RowsDefaultCellStyle = estiloLinhas;
            this.dtgSchema.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgSchema.Size = new System.Drawing.Size(975, 332);
            this.dtgSchema.TabIndex = 18;
            this.dtgSchema.TabStop = false;
            this.dtgSchema.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgSchema_Scroll);
            this.dtgSchema.SelectionChanged += new System.EventHandler(this.dtgSchema_SelectionChanged);

            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Schema*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 91;

            this.txtAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAlias.DataPropertyName = "txtAlias";
            this.txtAlias.HeaderText = "Alias*";
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.ReadOnly = true;
            this.txtAlias.Width = 68;

            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;

            this.Local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Local.DataPropertyName = "Local";
            this.Local.HeaderText = "Banco de Dados";
            this.Local.Name = "Local";
            this.Local.ReadOnly = true;
            this.Local.Width = 129;

            this.txtSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;

            this.codEsquemaBD.DataPropertyName = "codEsquemaBD";
            this.codEsquemaBD.HeaderText = "ID ";
            this.codEsquemaBD.Name = "codEsquemaBD";
            this.codEsquemaBD.ReadOnly = true;
            this.codEsquemaBD.Visible = false;
            this.codEsquemaBD.Width = 40;

            this.codBancoDados.DataPropertyName = "codBancoDados";
            this.codBancoDados.HeaderText = "codBancoDados";
            this.codBancoDados.Name = "codBancoDados";
            this.codBancoDados.ReadOnly = true;
            this.codBancoDados.Visible = false;

            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 539);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmSchema";
            this.Text = "fmSchema";
            this.Activated += new System.EventHandler(this.fmSchema_Activated);
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgSchema)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
