/*
 * Lists dimensions in a read-only grid and opens fmDimensaoMan to add, change or view one. Each
 * load first passes the active-table query to fnCriarEnderecosObjetosBD, and fills the grid only
 * if that call returns true. The grid queries join the global temporary table ##codigoSelecionado
 * to get each row's Local text. Add, change and view reload the form after the modal detail form
 * closes. Delete and filter reload only the grid.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using FenraTec;
using System.ComponentModel;
using System.Linq;

namespace Fennotra
{
    public class fmDimensao : Modelos.fmModeloAlteracao
    {
        private System.Windows.Forms.DataGridView dtgDimensao;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtAliasCodigo;
        private DataGridViewTextBoxColumn txtColCodigo;
        private DataGridViewTextBoxColumn txtAliasDescricao;
        private DataGridViewTextBoxColumn txtColDescricao;
        private DataGridViewTextBoxColumn Local;
        private DataGridViewTextBoxColumn txtSituacao;
        /// <summary>
        /// The hidden columns indSituacao through codChaveDimensao are bound but not shown;
        /// handlers read keys such as codDimensao from them by column name.
        /// </summary>
        private DataGridViewTextBoxColumn indSituacao;
        private DataGridViewTextBoxColumn codDimensao;
        private DataGridViewTextBoxColumn codTabelaBD;
        private DataGridViewTextBoxColumn codCodigoTabela;
        private DataGridViewTextBoxColumn codDescricaoCodigo;
        private DataGridViewTextBoxColumn codChaveDimensao;

        /// <summary>
        /// Returns a dimension only if every link from its code column up through table, schema,
        /// database and server has indSituacao = 1. txtSituacao is the TipoConstante text (group 0)
        /// for DI.indSituacao. A table code missing from ##codigoSelecionado drops its dimensions
        /// through the inner join.
        /// </summary>
        private string qryLoadDimensao = "SELECT DI.txtNome, DI.txtDescricao, T0.txtDescricao AS txtSituacao, " + 
                                                    "DI.txtAliasCodigo, (select txtNome from fennotra.colunaTabela where codColunaTabela = DI.codCodigoTabela) txtColcodigo,DI.txtAliasDescricao, " + 
                                                    "(select txtNome from fennotra.colunaTabela where codColunaTabela = DI.codDescricaoCodigo) txtColDescricao,DI.codDimensao, DI.codCodigoTabela, DI.codDescricaoCodigo, " +
                                                    "CO.codTabelaBD, DI.indSituacao, DI.codChaveTabela AS codChaveDimensao, CS.descricao AS Local " + 
                                       "FROM fennotra.Dimensao DI INNER JOIN " + 
                                                    "fennotra.ColunaTabela CO ON DI.codCodigoTabela = CO.codColunaTabela INNER JOIN " + 
                                                    "fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD INNER JOIN " + 
                                                    "fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD INNER JOIN " + 
                                                    "fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados INNER JOIN " + 
                                                    "fennotra.Servidor SE ON SE.codServidor = BD.codServidor INNER JOIN " + 
                                                    "fennotra.TipoConstante T0 ON DI.indSituacao = T0.codChave AND T0.codTabela = 0 " +
                                                    "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
                                       "WHERE (SE.indSituacao = 1) AND (BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND" +
                                                    "(CO.indSituacao = 1) " +  
                                       "ORDER BY DI.txtNome ";

        /// <summary>
        /// Same query with one more condition: {0} is matched as a substring of the upper-cased
        /// name, description and both aliases. The caller passes {0} already upper-cased, so the
        /// match ignores case.
        /// </summary>
        private string qryLoadDimensaoFiltro = "SELECT DI.txtNome, DI.txtDescricao, T0.txtDescricao AS txtSituacao, " +
                                                    "DI.txtAliasCodigo, (select txtNome from fennotra.colunaTabela where codColunaTabela = DI.codCodigoTabela) txtColcodigo,DI.txtAliasDescricao, " +
                                                    "(select txtNome from fennotra.colunaTabela where codColunaTabela = DI.codDescricaoCodigo) txtColDescricao,DI.codDimensao, DI.codCodigoTabela, DI.codDescricaoCodigo, " +
                                                    "CO.codTabelaBD, DI.indSituacao, DI.codChaveTabela AS codChaveDimensao, CS.descricao AS Local " + 
                                               "FROM fennotra.Dimensao DI INNER JOIN " +
                                                    "fennotra.ColunaTabela CO ON DI.codCodigoTabela = CO.codColunaTabela INNER JOIN " +
                                                    "fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD INNER JOIN " +
                                                    "fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD INNER JOIN " +
                                                    "fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados INNER JOIN " +
                                                    "fennotra.Servidor SE ON SE.codServidor = BD.codServidor INNER JOIN " + 
                                                    "fennotra.TipoConstante T0 ON DI.indSituacao = T0.codChave AND T0.codTabela = 0 " +
                                                    "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
                                              "WHERE (SE.indSituacao = 1) AND (BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND" +
                                                    "(CO.indSituacao = 1) " +
                                                    " and (upper(DI.txtNome) like '%{0}%' OR upper(DI.txtDescricao) like '%{0}%' OR upper(DI.txtAliasCodigo) like '%{0}%' OR " +
                                                    "upper(DI.txtAliasDescricao) like '%{0}%' ) order by DI.txtNome";

    /// <summary>
    /// Active table codes, handed to fnCriarEnderecosObjetosBD at the start of every load.
    /// </summary>
    private string qrySelecionaCodigosTabela = "select codTabelaBD from fennotra.TabelaBD where indSituacao = 1 ";

        /// <summary>
        /// {0} receives the codDimensao of the grid's current row.
        /// </summary>
        private string qryDeleteDimensao = "delete from fennotra.Dimensao where codDimensao = {0}";

        private System.ComponentModel.IContainer components = null;

        public fmDimensao()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(System.Object sender, System.EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            // The search combo and its label are hidden. labCombo is still passed to fnCarregaGrid
            // on every load.
            cboPesquisa.Visible = false;
            labCombo.Visible = false;

            // If this call returns false, the grid keeps whatever rows it already had.
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Tabela))
                clUsoGeral.fnCarregaGrid(dtgDimensao, qryLoadDimensao, labCombo);
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnIncluir_Click(object sender, System.EventArgs e)
        {
            base.btnIncluir_Click(sender, e);
            fmDimensaoMan fDimensaoMan = new fmDimensaoMan();
            fDimensaoMan.Owner = this;
            // The string "0" goes in Tag here, while btnAlterar_Click passes the row's
            // codDimensao. ShowDialog blocks until the detail form closes, and then the full load
            // runs again.
            fDimensaoMan.Tag = "0";
            fDimensaoMan.ShowDialog();
            fmModeloAlteracao_Load(sender, e);
        }

        public override void btnAlterar_Click(object sender, System.EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            // The key is saved as a string before the reload rebinds the grid, so the same row can
            // be selected again afterwards.
            string chave = Convert.ToString(dtgDimensao.CurrentRow.Cells["codDimensao"].Value);
            fmDimensaoMan fDimensaoMan = new fmDimensaoMan();
            fDimensaoMan.Owner = this;
            fDimensaoMan.Tag = dtgDimensao.CurrentRow.Cells[dtgDimensao.Columns["codDimensao"].Index].Value; ;
            fDimensaoMan.ShowDialog();
            fmModeloAlteracao_Load(sender, e);
            clUsoGeral.fnSelecionarLinha(this.dtgDimensao, "codDimensao", chave, 1);
        }

        public override void btnExcluir_Click(object sender, System.EventArgs e)
        {
            base.btnExcluir_Click(sender, e);
            // Reloads only when fnExcluirTabela returns true. This reload does not call
            // fnCriarEnderecosObjetosBD, so it joins the temporary table as the last load left it.
            if (clUsoGeral.fnExcluirTabela(qryDeleteDimensao, dtgDimensao.CurrentRow.Cells[dtgDimensao.Columns["codDimensao"].Index].Value.ToString()))
                clUsoGeral.fnCarregaGrid(dtgDimensao, qryLoadDimensao, labCombo);
        }

        public override void btnFiltrar_Click(object sender, System.EventArgs e)
        {
            // Quotes are doubled so the term fits inside the SQL literal. For example, " o'neil "
            // becomes O''NEIL, giving like '%O''NEIL%'.
            string qryFiltro = string.Format(qryLoadDimensaoFiltro, txtPalavra.Text.Trim().ToUpper().Replace("'", "''"));
            clUsoGeral.fnCarregaGrid(dtgDimensao, qryFiltro , labCombo);
            // The search box is cleared after the grid reloads, and the base handler runs last.
            txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);
        }

        private void dtgDimensao_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            // The description label follows the txtDescricao cell of the selected row, and the
            // combo handler runs again on every selection change.
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgDimensao, "txtDescricao");
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnConsultar_Click(object sender, System.EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            // Viewing uses the change path, so it opens the same detail form with the row's key
            // and then reloads the form.
            btnAlterar_Click(sender, e);
        }

        private void dtgDimensao_Scroll(object sender, ScrollEventArgs e)
        {
            // Each scroll of the grid calls fnRegistrarDadosAcesso with this form.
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

        private void InitializeComponent()
        {
            this.dtgDimensao = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAliasCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtColCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAliasDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtColDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDimensao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codCodigoTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDescricaoCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codChaveDimensao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDimensao)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgDimensao);
            this.panCentral.Size = new System.Drawing.Size(1081, 302);
            // 
            // dtgDimensao
            // 
            this.dtgDimensao.AllowUserToAddRows = false;
            this.dtgDimensao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDimensao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtDescricao,
            this.txtAliasCodigo,
            this.txtColCodigo,
            this.txtAliasDescricao,
            this.txtColDescricao, 
            this.Local,
            this.txtSituacao,
            this.indSituacao,
            this.codDimensao,
            this.codTabelaBD,
            this.codCodigoTabela,
            this.codDescricaoCodigo,
            this.codChaveDimensao});   
            this.dtgDimensao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgDimensao.Location = new System.Drawing.Point(0, 0);
            this.dtgDimensao.MultiSelect = false;
            this.dtgDimensao.Name = "dtgDimensao";
            this.dtgDimensao.ReadOnly = true;
            this.dtgDimensao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDimensao.Size = new System.Drawing.Size(1081, 302);
            this.dtgDimensao.TabIndex = 1;
            this.dtgDimensao.TabStop = false;
            this.dtgDimensao.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgDimensao_Scroll);
            this.dtgDimensao.SelectionChanged += new System.EventHandler(this.dtgDimensao_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Nome*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 79;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // txtAliasCodigo
            // 
            this.txtAliasCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAliasCodigo.DataPropertyName = "txtAliasCodigo";
            this.txtAliasCodigo.HeaderText = "Alias do Código*";
            this.txtAliasCodigo.Name = "txtAliasCodigo";
            this.txtAliasCodigo.ReadOnly = true;
            this.txtAliasCodigo.Width = 132;
            // 
            // txtColCodigo
            // 
            this.txtColCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtColCodigo.DataPropertyName = "txtColCodigo";
            this.txtColCodigo.HeaderText = "Código";
            this.txtColCodigo.Name = "txtColCodigo";
            this.txtColCodigo.ReadOnly = true;
            this.txtColCodigo.Width = 83;
            // 
            // txtAliasDescricao
            // 
            this.txtAliasDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAliasDescricao.DataPropertyName = "txtAliasDescricao";
            this.txtAliasDescricao.HeaderText = "Alias da Descrição*";
            this.txtAliasDescricao.Name = "txtAliasDescricao";
            this.txtAliasDescricao.ReadOnly = true;
            this.txtAliasDescricao.Width = 144;
            // 
            // txtColDescricao
            // 
            this.txtColDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtColDescricao.DataPropertyName = "txtColDescricao";
            this.txtColDescricao.HeaderText = "Descrição";
            this.txtColDescricao.Name = "txtColDescricao";
            this.txtColDescricao.ReadOnly = true;
            this.txtColDescricao.Width = 97;
            // 
            // Local
            // 
            this.Local.DataPropertyName = "Local";
            this.Local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Local.HeaderText = "Tabela";
            this.Local.Name = "Local";
            this.Local.ReadOnly = true;
            this.Local.Width = 76;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // codDimensao
            // 
            this.codDimensao.DataPropertyName = "codDimensao";
            this.codDimensao.HeaderText = "codDimensao";
            this.codDimensao.Name = "codDimensao";
            this.codDimensao.ReadOnly = true;
            this.codDimensao.Visible = false;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.ReadOnly = true;
            this.codTabelaBD.Visible = false;
            // 
            // codCodigoTabela
            // 
            this.codCodigoTabela.DataPropertyName = "codCodigoTabela";
            this.codCodigoTabela.HeaderText = "codCodigoTabela";
            this.codCodigoTabela.Name = "codCodigoTabela";
            this.codCodigoTabela.ReadOnly = true;
            this.codCodigoTabela.Visible = false;
            // 
            // codDescricaoCodigo
            // 
            this.codDescricaoCodigo.DataPropertyName = "codDescricaoCodigo";
            this.codDescricaoCodigo.HeaderText = "codDescricaoCodigo";
            this.codDescricaoCodigo.Name = "codDescricaoCodigo";
            this.codDescricaoCodigo.ReadOnly = true;
            this.codDescricaoCodigo.Visible = false;
            // 
            // codChaveDimensao
            // 
            this.codChaveDimensao.DataPropertyName = "codChaveDimensao";
            this.codChaveDimensao.HeaderText = "codChaveDimensao";
            this.codChaveDimensao.Name = "codChaveDimensao";
            this.codChaveDimensao.ReadOnly = true;
            this.codChaveDimensao.Visible = false;
            // 
            // fmDimensao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 509);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmDimensao";
            this.Text = "fmDimensao";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDimensao)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
