/*
 * Shows element types from fennotra.TipoElemento in a read-only grid, with buttons to add, edit,
 * consult, delete and filter them; the buttons and search controls come from fmModeloAlteracao. On
 * load, the form first calls clUsoGeral.fnCriarEnderecosObjetosBD with the codes of the columns
 * those elements use, and fills the grid only if that call returns true. The load query takes
 * LocalChave and LocalDescricao from the temporary tables ##codigoSelecionado (and
 * ##codigoSelecionado2 on MySql). Add, edit and consult open fmElementoMan modally, then rerun the
 * whole load so the grid shows the saved data.
 */
using FenraTec;
using Modelos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
    public class fmElemento : fmModeloAlteracao
    {
        /// <summary>
        /// Each grid column binds by DataPropertyName to a column alias in the load queries; the
        /// hidden columns carry codes the handlers read, mainly codTipoElemento.
        /// </summary>
        private DataGridView dtgElemento;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtSigla;
        private DataGridViewTextBoxColumn LocalChave;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn LocalDescricao;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn indSituacao;
        private DataGridViewTextBoxColumn codChaveElemento;
        private DataGridViewTextBoxColumn codDescricaoElemento;
        private DataGridViewTextBoxColumn codTabelaChave;
        private DataGridViewTextBoxColumn codTabelaDescricao;
        private DataGridViewTextBoxColumn codTipoElemento;
        private DataGridViewTextBoxColumn txtColSigla;
        /// <summary>
        /// Returns the MySql text when ServidorBDFennotra is MySql and the Sql text for any other
        /// value.
        /// </summary>
        private string qryLoadElemento
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                    return qryLoadElementoMy;
                else
                    return qryLoadElementoSql;
            }
        }
        private string qryLoadElementoFiltro
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                    return qryLoadElementoFiltroMy;
                else
                    return qryLoadElementoFiltroSql;
            }
        }
        /// <summary>
        /// Keeps a row only when its key column and that column's table, schema, database and
        /// server all have indSituacao = 1. The left joins leave txtSituacao, LocalChave or
        /// LocalDescricao null when no match exists. codTabelaDescricao comes from a scalar
        /// subquery on the description column.
        /// </summary>
        private string qryLoadElementoMy = "SELECT TE.txtSigla, TE.txtNome, TE.txtDescricao, T0.txtDescricao AS txtSituacao, TE.codTipoElemento, TE.codChaveElemento, TE.codDescricaoElemento, CO.codTabelaBD AS codTabelaChave,(SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) AS codTabelaDescricao, LC.descricao AS LocalChave, CO.txtAlias AS txtColSigla, LD.descricao AS LocalDescricao, TE.indSituacao FROM fennotra.TipoElemento TE INNER JOIN fennotra.ColunaTabela CO ON TE.codChaveElemento = CO.codColunaTabela INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD INNER JOIN  fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor LEFT OUTER JOIN fennotra.TipoConstante T0 ON TE.indSituacao = T0.codChave AND T0.codTabela = 0 LEFT OUTER JOIN ##codigoSelecionado LC on LC.codigo = TE.codChaveElemento LEFT OUTER JOIN ##codigoSelecionado2 LD on  LD.codigo = TE.codDescricaoElemento WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND(CO.indSituacao = 1) ORDER BY TE.txtSigla ";
        /// <summary>
        /// Same as the MySql text except that LD joins ##codigoSelecionado a second time instead of
        /// ##codigoSelecionado2.
        /// </summary>
        private string qryLoadElementoSql = "SELECT TE.txtSigla, TE.txtNome, TE.txtDescricao, T0.txtDescricao AS txtSituacao, TE.codTipoElemento, TE.codChaveElemento, TE.codDescricaoElemento, CO.codTabelaBD AS codTabelaChave,(SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) AS codTabelaDescricao, LC.descricao AS LocalChave, CO.txtAlias AS txtColSigla, LD.descricao AS LocalDescricao, TE.indSituacao FROM fennotra.TipoElemento TE INNER JOIN fennotra.ColunaTabela CO ON TE.codChaveElemento = CO.codColunaTabela INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD INNER JOIN  fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor LEFT OUTER JOIN fennotra.TipoConstante T0 ON TE.indSituacao = T0.codChave AND T0.codTabela = 0 LEFT OUTER JOIN ##codigoSelecionado LC on LC.codigo = TE.codChaveElemento LEFT OUTER JOIN ##codigoSelecionado LD on  LD.codigo = TE.codDescricaoElemento WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND(CO.indSituacao = 1) ORDER BY TE.txtSigla ";
        /// <summary>
        /// {0} is filled by String.Format in btnFiltrar_Click with an upper-cased term, which is
        /// matched anywhere in the upper-cased sigla, name or description.
        /// </summary>
        private string qryLoadElementoFiltroMy = "SELECT TE.txtSigla, TE.txtNome, TE.txtDescricao, T0.txtDescricao AS txtSituacao, TE.codTipoElemento, TE.codChaveElemento, TE.codDescricaoElemento, CO.codTabelaBD AS codTabelaChave,(SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) AS codTabelaDescricao, LC.descricao AS LocalChave, CO.txtAlias AS txtColSigla, LD.descricao AS LocalDescricao, TE.indSituacao FROM fennotra.TipoElemento TE INNER JOIN fennotra.ColunaTabela CO ON TE.codChaveElemento = CO.codColunaTabela INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD INNER JOIN  fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor LEFT OUTER JOIN fennotra.TipoConstante T0 ON TE.indSituacao = T0.codChave AND T0.codTabela = 0 LEFT OUTER JOIN ##codigoSelecionado LC on LC.codigo = TE.codChaveElemento LEFT OUTER JOIN ##codigoSelecionado2 LD on  LD.codigo = TE.codDescricaoElemento WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND(CO.indSituacao = 1) and (upper(TE.txtSigla) like '%{0}%' OR upper(TE.txtNome) like '%{0}%' OR upper(TE.txtDescricao) like '%{0}%' ) order by TE.txtSigla ";
        private string qryLoadElementoFiltroSql = "SELECT TE.txtSigla, TE.txtNome, TE.txtDescricao, T0.txtDescricao AS txtSituacao, TE.codTipoElemento, TE.codChaveElemento, TE.codDescricaoElemento, CO.codTabelaBD AS codTabelaChave,(SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) AS codTabelaDescricao, LC.descricao AS LocalChave, CO.txtAlias AS txtColSigla, LD.descricao AS LocalDescricao, TE.indSituacao FROM fennotra.TipoElemento TE INNER JOIN fennotra.ColunaTabela CO ON TE.codChaveElemento = CO.codColunaTabela INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD INNER JOIN  fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor LEFT OUTER JOIN fennotra.TipoConstante T0 ON TE.indSituacao = T0.codChave AND T0.codTabela = 0 LEFT OUTER JOIN ##codigoSelecionado LC on LC.codigo = TE.codChaveElemento LEFT OUTER JOIN ##codigoSelecionado LD on  LD.codigo = TE.codDescricaoElemento WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND(CO.indSituacao = 1) and (upper(TE.txtSigla) like '%{0}%' OR upper(TE.txtNome) like '%{0}%' OR upper(TE.txtDescricao) like '%{0}%' ) order by TE.txtSigla ";
        /// <summary>
        /// Lists active column codes, under an active server, database, schema and table, that any
        /// TipoElemento uses as its key or description column; the UNION drops a code used in both
        /// roles.
        /// </summary>
        private string qrySelecionaCodigosColunaTabela = "select codColunaTabela from fennotra.ColunaTabela where indSituacao = 1 and codTabelaBD in (select distinct TB.codTabelaBD from fennotra.servidor SE inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados inner join fennotra.TabelaBD TB on TB.codEsquemaBD = ES.codEsquemaBD where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TB.indSItuacao = 1) and codcolunatabela in (select codChaveElemento from fennotra.tipoElemento union select codDescricaoElemento from fennotra.tipoelemento) ";
        /// <summary>
        /// {0} receives the current row's codTipoElemento as text.
        /// </summary>
        private string qryDeleteElemento = "delete from fennotra.TipoElemento where codTipoElemento = {0}";
        private IContainer components = null;
        public fmElemento()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Besides handling the form's load, this also serves as the refresh routine after the
        /// maintenance dialog closes, so fnCriarEnderecosObjetosBD runs again before each reload.
        /// The combo and its label are hidden, yet labCombo is still passed to fnCarregaGrid.
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            cboPesquisa.Visible = false;
            labCombo.Visible = false;
            if(
                clUsoGeral.fnCriarEnderecosObjetosBD
                (
                    this.qrySelecionaCodigosColunaTabela,
                    clUsoGeral.ObjetoBD.Coluna,
                    clUsoGeral.RepositorioObjeto.Logico,
                    clUsoGeral.ObjetoBD.Coluna
                )
            )
                clUsoGeral.fnCarregaGrid(dtgElemento, qryLoadElemento, labCombo);
            // Runs even when the grid load was skipped.
            base.cboPesquisa_SelectedIndexChanged(sender, e);
        }
        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);
            fmElementoMan var = new fmElementoMan() { Owner = this };
            // New records get the string "0", while edit passes the row's codTipoElemento, so the
            // dialog receives different Tag values for the two cases.
            var.Tag = "0";
            var.ShowDialog();
            fmModeloAlteracao_Load(sender, e);
        }
        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            // The key is read before the dialog and the reload, because rebinding the grid moves
            // the current row; fnSelecionarLinha then uses this key to select the same record
            // again. Assumes a current row exists.
            string chave = Convert.ToString(dtgElemento.CurrentRow.Cells["codTipoElemento"].Value);
            fmElementoMan var = new fmElementoMan() { Owner = this };
            // Tag receives the raw cell object, not the string copy held in chave.
            var.Tag = dtgElemento.CurrentRow.Cells[dtgElemento.Columns["codTipoElemento"].Index].Value;
            var.ShowDialog();
            fmModeloAlteracao_Load(sender, e);
            clUsoGeral.fnSelecionarLinha(dtgElemento, "codTipoElemento", chave, 1);
        }
        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            // Refreshes with the unfiltered query through fnCarregaGrid alone, and only when
            // fnExcluirTabela reports true; a failed delete leaves the grid as it was.
            base.btnExcluir_Click(sender, e);
            if (
               clUsoGeral.fnExcluirTabela(
                    this.qryDeleteElemento, 
                    dtgElemento.CurrentRow.Cells[dtgElemento.Columns["codTipoElemento"].Index].Value.ToString()
                    )
               )
                clUsoGeral.fnCarregaGrid(dtgElemento, qryLoadElemento, labCombo);
        }
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            // The term is trimmed and upper-cased to match the upper() comparisons in the filter
            // query. Backslashes are doubled only on MySql, and single quotes are doubled on both
            // servers, so the term stays inside its string literal: for example, d'agua becomes
            // D''AGUA. A % or _ typed by the user still acts as a LIKE wildcard.
            String palavra = txtPalavra.Text.Trim().ToUpper();
            if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                palavra = palavra.Replace("\\", "\\\\");
            palavra = palavra.Replace("'", "''");
            String var = String.Format(this.qryLoadElementoFiltro, palavra);
            clUsoGeral.fnCarregaGrid(dtgElemento, var, labCombo);
            // The box is cleared, so the next filter starts from an empty term.
            txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);
        }
        /// <summary>
        /// Puts the selected row's txtNome into labDescricao, then runs the base selection
        /// handling.
        /// </summary>
        private void dtgElemento_SelectionChanged(object sender, EventArgs e)
        {
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgElemento, "txtNome");
            base.cboPesquisa_SelectedIndexChanged(sender, e);
        }
        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            // Consult reuses the edit path, so it also opens fmElementoMan with the row's key and
            // reloads afterwards.
            btnAlterar_Click(sender, e);
        }
        private void dtgElemento_Scroll(object sender, ScrollEventArgs e)
        {
            // Records access data for the form on every scroll event of the grid.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when Dispose is called explicitly and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the grid inside panCentral: read-only, single full-row selection, and no blank
        /// new-user row, so CurrentRow is always a real record or null. The visible columns are
        /// name, sigla, their source columns, description and situation; the code columns are
        /// hidden. Renaming a column breaks the lookups by name in the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgElemento = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSigla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocalChave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocalDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codChaveElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDescricaoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaChave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtColSigla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgElemento)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgElemento);
            this.panCentral.Size = new System.Drawing.Size(1027, 367);
            // 
            // dtgElemento
            // 
            this.dtgElemento.AllowUserToAddRows = false;
            this.dtgElemento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgElemento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtSigla,
            this.LocalChave,
            this.txtDescricao,
            this.LocalDescricao,
            this.txtSituacao,
            this.indSituacao,
            this.codChaveElemento,
            this.codDescricaoElemento,
            this.codTabelaChave,
            this.codTabelaDescricao,
            this.codTipoElemento,
            this.txtColSigla});
            this.dtgElemento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgElemento.Location = new System.Drawing.Point(0, 0);
            this.dtgElemento.MultiSelect = false;
            this.dtgElemento.Name = "dtgElemento";
            this.dtgElemento.ReadOnly = true;
            this.dtgElemento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgElemento.Size = new System.Drawing.Size(1027, 367);
            this.dtgElemento.TabIndex = 1;
            this.dtgElemento.TabStop = false;
            this.dtgElemento.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgElemento_Scroll);
            this.dtgElemento.SelectionChanged += new System.EventHandler(this.dtgElemento_SelectionChanged);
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
            // txtSigla
            // 
            this.txtSigla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSigla.DataPropertyName = "txtSigla";
            this.txtSigla.HeaderText = "Sigla*";
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.ReadOnly = true;
            this.txtSigla.Width = 69;
            // 
            // LocalChave
            // 
            this.LocalChave.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.LocalChave.DataPropertyName = "LocalChave";
            this.LocalChave.HeaderText = "Coluna da Sigla:";
            this.LocalChave.Name = "LocalChave";
            this.LocalChave.ReadOnly = true;
            this.LocalChave.Width = 98;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Sigla por Extenso*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Width = 134;
            // 
            // LocalDescricao
            // 
            this.LocalDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LocalDescricao.DataPropertyName = "LocalDescricao";
            this.LocalDescricao.HeaderText = "Coluna da Sigla por Extenso:";
            this.LocalDescricao.Name = "LocalDescricao";
            this.LocalDescricao.ReadOnly = true;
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
            // codChaveElemento
            // 
            this.codChaveElemento.DataPropertyName = "codChaveElemento";
            this.codChaveElemento.HeaderText = "codChaveElemento";
            this.codChaveElemento.Name = "codChaveElemento";
            this.codChaveElemento.ReadOnly = true;
            this.codChaveElemento.Visible = false;
            // 
            // codDescricaoElemento
            // 
            this.codDescricaoElemento.DataPropertyName = "codDescricaoElemento";
            this.codDescricaoElemento.HeaderText = "codDescricaoElemento";
            this.codDescricaoElemento.Name = "codDescricaoElemento";
            this.codDescricaoElemento.ReadOnly = true;
            this.codDescricaoElemento.Visible = false;
            // 
            // codTabelaChave
            // 
            this.codTabelaChave.DataPropertyName = "codTabelaChave";
            this.codTabelaChave.HeaderText = "codTabelaChave";
            this.codTabelaChave.Name = "codTabelaChave";
            this.codTabelaChave.ReadOnly = true;
            this.codTabelaChave.Visible = false;
            // 
            // codTabelaDescricao
            // 
            this.codTabelaDescricao.DataPropertyName = "codTabelaDescricao";
            this.codTabelaDescricao.HeaderText = "codTabelaDescricao";
            this.codTabelaDescricao.Name = "codTabelaDescricao";
            this.codTabelaDescricao.ReadOnly = true;
            this.codTabelaDescricao.Visible = false;
            // 
            // codTipoElemento
            // 
            this.codTipoElemento.DataPropertyName = "codTipoElemento";
            this.codTipoElemento.HeaderText = "codTipoElemento";
            this.codTipoElemento.Name = "codTipoElemento";
            this.codTipoElemento.ReadOnly = true;
            this.codTipoElemento.Visible = false;
            // 
            // txtColSigla
            // 
            this.txtColSigla.DataPropertyName = "txtColSigla";
            this.txtColSigla.HeaderText = "txtColSigla";
            this.txtColSigla.Name = "txtColSigla";
            this.txtColSigla.ReadOnly = true;
            this.txtColSigla.Visible = false;
            // 
            // fmElemento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 574);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmElemento";
            this.Text = "fmElemento";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgElemento)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
