/*
 * Shows, as a read-only list, the elements that the caller left in a global temporary table. On
 * load, the header lines come from the context, and the element type name, looked up from the code
 * in Tag, becomes the combo's only item. Names are then filled in before the grid loads. Filtering
 * reloads the grid with a LIKE match on code or name, and printing sends the type name and header
 * text together with the grid. Tag must hold the type code before load, and filtering reads it
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenraTec;
using Modelos;

namespace Fennotra
{
    /// <summary>
    /// Lista, só para consulta, os elementos que o chamador deixou em ##ExtratoCadastro. Tag traz o
    /// código do tipo de elemento e contexto.Observacao o texto de cabeçalho (pesquisa, faixas...).
    /// </summary>
    public class fmExibeElementos : fmModeloAlteracao
    {
        private DataGridView dtgElementos;
        private DataGridViewTextBoxColumn codElemento;
        private DataGridViewTextBoxColumn nomeElemento;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The type code from Tag is inserted into the text by string.Format.
        /// </summary>
        private string qryObterNomeElemento = "Select txtNome from fennotra.TipoElemento where codTipoElemento = {0}";
        /// <summary>
        /// {0} receives the suffix from bdServidorTabelaExtracao, so load and filter read the same
        /// table.
        /// </summary>
        private string qryExtratoCadastro = "select codElemento, nomeElemento from ##ExtratoCadastro{0} order by codElemento ";
        /// <summary>
        /// {1} must already have its quotes doubled.
        /// </summary>
        private string qryExtratoCadastroFiltro = "select codElemento, nomeElemento from ##ExtratoCadastro{0} where (upper(codElemento) like upper(@p0) OR upper(nomeElemento) like upper(@p1)) order by codElemento ";

        /// <summary>
        /// Kept from load so that printing can reuse the header text.
        /// </summary>
        private string observacao = "";

        public fmExibeElementos()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Elemento:";
            base.fmModeloAlteracao_Load(sender, e);
            this.Text = clUsoGeral.fennotraTituloForm;

            // Only consults: nothing is inserted, changed or deleted here.
            btnIncluir.Visible = false;
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnConsultar.Visible = false;

            // fmImportarPesquisa opens this form without setting the header text.
            observacao = clUsoGeral.contexto.Observacao ?? "";
            // CRLF is reduced to LF before splitting, so "a\r\nb" becomes two lines, "a" and "b".
            labDescricao.Lines = observacao.Replace("\r\n", "\n").Split('\n');
            // Its only item is the type name, which becomes visible once index 0 is selected.
            cboPesquisa.Items.Add(clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterNomeElemento, Tag.ToString())));
            cboPesquisa.SelectedIndex = 0;

            // The caller left only the codes; the names come from the element type's tables.
            if (!clUsoGeral.fnObterNomesElementos(Tag.ToString()))
                return;
            // If either step fails, the Print button keeps its base state.
            if (!clUsoGeral.fnCarregaGrid(dtgElementos, string.Format(qryExtratoCadastro, clUsoGeral.bdServidorTabelaExtracao(Tag.ToString())), labCombo))
                return;
            // Printing is enabled only when the grid has at least one row.
            btnImprimir.Enabled = dtgElementos.Rows.Count > 0;
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            string servidor = clUsoGeral.bdServidorTabelaExtracao(Tag.ToString());
            // Wildcards go on both sides: "abc" becomes "%abc%", used for both the code and name
            // parameters.
            string palavra = "%" + txtPalavra.Text.Trim() + "%";
            // An empty word reloads the unfiltered list with null parameters.
            string str = string.Format(txtPalavra.Text.Trim() == "" ? qryExtratoCadastro : qryExtratoCadastroFiltro, servidor);
            if (!clUsoGeral.fnCarregaGrid(dtgElementos, str, labCombo, txtPalavra.Text.Trim() == "" ? null : new object[] { palavra, palavra }))
                return;
            // The base filter runs and the word is cleared only after the grid reloads
            // successfully.
            base.btnFiltrar_Click(sender, e);
            txtPalavra.Text = "";
        }

        public override void btnImprimir_Click(object sender, EventArgs e)
        {
            // The access is recorded before the report is produced.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // The header text from the caller goes under the element type.
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, labCombo.Text, cboPesquisa.Text + "\n" + observacao, dtgElementos);
        }

        private void dtgElementos_Scroll(object sender, ScrollEventArgs e)
        {
            // Each scroll of the grid records an access.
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

        private void InitializeComponent()
        {
            this.dtgElementos = new DataGridView();
            this.codElemento = new DataGridViewTextBoxColumn();
            this.nomeElemento = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgElementos)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgElementos);
            this.panCentral.Size = new Size(800, 300);
            // 
            // dtgElementos
            // 
            this.dtgElementos.AllowUserToAddRows = false;
            this.dtgElementos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgElementos.Columns.AddRange(new DataGridViewColumn[] {
            this.codElemento,
            this.nomeElemento});
            this.dtgElementos.Dock = DockStyle.Fill;
            this.dtgElementos.Location = new Point(0, 0);
            this.dtgElementos.MultiSelect = false;
            this.dtgElementos.Name = "dtgElementos";
            this.dtgElementos.ReadOnly = true;
            this.dtgElementos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgElementos.Size = new Size(800, 300);
            this.dtgElementos.TabIndex = 0;
            this.dtgElementos.TabStop = false;
            this.dtgElementos.Scroll += new ScrollEventHandler(this.dtgElementos_Scroll);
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
            // fmExibeElementos
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 460);
            this.Name = "fmExibeElementos";
            this.Text = "fmExibeElementos";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgElementos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
