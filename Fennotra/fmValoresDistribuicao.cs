/*
 * Shows a read-only grid that is filled once, in fmModeloAlteracao_Load, from temporary tables the
 * caller must already have filled. The suffix of the extraction table comes from
 * clUsoGeral.bdServidorTabelaExtracao applied to Tag and is formatted into the {0} of the query.
 * Printing and grid scrolling both record access through fnRegistrarDadosAcesso.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenraTec;
using Modelos;

namespace Fennotra
{
    /// <summary>
    /// Mostra, só para consulta, os registros das faixas marcadas em fmResumoDistribuicao: a faixa,
    /// o elemento, seu nome e o valor. O chamador deixa as faixas em ##CodigoAnalisado, os
    /// registros marcados em ##ElementosSelecao e os nomes em ##ExtratoCadastro; Tag traz o tipo
    /// de elemento e contexto.Observacao o título da distribuição.
    /// </summary>
    public class fmValoresDistribuicao : fmModeloAlteracao
    {
        private DataGridView dtgValores;
        private DataGridViewTextBoxColumn txtFaixa;
        private DataGridViewTextBoxColumn codElemento;
        private DataGridViewTextBoxColumn nomeElemento;
        private DataGridViewTextBoxColumn valor;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Band codes are the zero-padded '001'.. written by fmResumoDistribuicao, so ordering by
        /// code keeps the bands in order.
        /// </summary>
        private string qryValoresFaixas = "select CA.descricao txtFaixa, ES.codElemento, EC.nomeElemento, ES.valor from ##ElementosSelecao ES " +
            "inner join ##CodigoAnalisado CA on CA.codigo = ES.codigo left outer join ##ExtratoCadastro{0} EC on EC.codElemento = ES.codElemento " +
            "where ES.indRegistroSelecionado = 1 order by CA.codigo, ES.valor, ES.codElemento ";

        public fmValoresDistribuicao()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            this.Text = clUsoGeral.fennotraTituloForm;

            // Only consults: nothing is inserted, changed, deleted or filtered here.
            btnIncluir.Visible = false;
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnConsultar.Visible = false;
            labCombo.Visible = false;
            cboPesquisa.Visible = false;
            txtPalavra.Visible = false;
            btnFiltrar.Visible = false;

            // The distribution title comes with "\n" between its lines.
            labDescricao.Lines = clUsoGeral.contexto.Observacao.Replace("\r\n", "\n").Split('\n');

            // A failed load leaves Imprimir in its inherited state; after a successful one it is
            // enabled only when rows came back. Elements absent from the extraction table still
            // get a row, with an empty name, because of the left outer join.
            if (!clUsoGeral.fnCarregaGrid(dtgValores, string.Format(qryValoresFaixas, clUsoGeral.bdServidorTabelaExtracao(Tag.ToString())), labCombo))
                return;
            btnImprimir.Enabled = dtgValores.Rows.Count > 0;
        }

        public override void btnImprimir_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // Prints the grid under the functionality label, with the same distribution title that
            // labDescricao shows.
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, "", clUsoGeral.contexto.Observacao, dtgValores);
        }

        private void dtgValores_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling is logged as access even though no button is involved.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind through DataPropertyName to the aliases txtFaixa, codElemento, nomeElemento
        /// and valor in qryValoresFaixas, so renaming an alias there leaves that grid column empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgValores = new DataGridView();
            this.txtFaixa = new DataGridViewTextBoxColumn();
            this.codElemento = new DataGridViewTextBoxColumn();
            this.nomeElemento = new DataGridViewTextBoxColumn();
            this.valor = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgValores)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgValores);
            this.panCentral.Size = new Size(800, 300);
            // 
            // dtgValores
            // 
            this.dtgValores.AllowUserToAddRows = false;
            this.dtgValores.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgValores.Columns.AddRange(new DataGridViewColumn[] {
            this.txtFaixa,
            this.codElemento,
            this.nomeElemento,
            this.valor});
            this.dtgValores.Dock = DockStyle.Fill;
            this.dtgValores.Location = new Point(0, 0);
            this.dtgValores.MultiSelect = false;
            this.dtgValores.Name = "dtgValores";
            this.dtgValores.ReadOnly = true;
            this.dtgValores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgValores.Size = new Size(800, 300);
            this.dtgValores.TabIndex = 0;
            this.dtgValores.TabStop = false;
            this.dtgValores.Scroll += new ScrollEventHandler(this.dtgValores_Scroll);
            // 
            // txtFaixa
            // 
            this.txtFaixa.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.txtFaixa.DataPropertyName = "txtFaixa";
            this.txtFaixa.HeaderText = "Faixa";
            this.txtFaixa.Name = "txtFaixa";
            this.txtFaixa.ReadOnly = true;
            // 
            // codElemento
            // 
            this.codElemento.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.codElemento.DataPropertyName = "codElemento";
            this.codElemento.HeaderText = "Código";
            this.codElemento.Name = "codElemento";
            this.codElemento.ReadOnly = true;
            // 
            // nomeElemento
            // 
            this.nomeElemento.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nomeElemento.DataPropertyName = "nomeElemento";
            this.nomeElemento.HeaderText = "Nome";
            this.nomeElemento.Name = "nomeElemento";
            this.nomeElemento.ReadOnly = true;
            // 
            // valor
            // 
            this.valor.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.valor.DataPropertyName = "valor";
            this.valor.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.valor.HeaderText = "Valor";
            this.valor.Name = "valor";
            this.valor.ReadOnly = true;
            // 
            // fmValoresDistribuicao
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 460);
            this.Name = "fmValoresDistribuicao";
            this.Text = "fmValoresDistribuicao";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgValores)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
