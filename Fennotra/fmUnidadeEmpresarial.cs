/*
 * Lists audit units in a read-only grid, ordered by sigla, and lets the user filter, add, edit or
 * delete them. Each unit is joined to its status description from the TipoConstante rows with
 * codTabela 0. Add and edit open fmUnidadeEmpresarialMan as a modal dialog, passing the key in its
 * Tag ("0" for a new unit). After the dialog closes, the grid reloads from the full query. Every
 * reload goes through clUsoGeral.fnCarregaGrid, and a false result closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public class fmUnidadeEmpresarial : Modelos.fmModeloAlteracao
    {
        private DataGridView dtgUnidades;
        private DataGridViewTextBoxColumn txtSigla;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn codUnidadeAuditoria;
        private DataGridViewTextBoxColumn indSituacao;

        /// <summary>
        /// Each unit takes the TipoConstante row whose codChave equals its indSituacao, so
        /// txtSituacao holds readable status text. A unit with no such row is dropped by the inner
        /// join.
        /// </summary>
        private string qryLoadUnidade = "SELECT UA.codUnidadeAuditoria, UA.txtSigla, UA.txtDescricao, UA.indSituacao, T0.txtDescricao txtSituacao FROM fennotra.UnidadeAuditoria UA INNER JOIN fennotra.TipoConstante T0 ON UA.indSituacao = T0.codChave AND T0.codTabela = 0 ORDER BY UA.txtSigla ";
        /// <summary>
        /// Both {0} slots get the same search text, which may match anywhere in the upper-cased
        /// sigla or description. For example, "ab" becomes "AB" and matches sigla "XABY".
        /// </summary>
        private string qryLoadUnidadeFiltro = "SELECT UA.codUnidadeAuditoria, UA.txtSigla, UA.txtDescricao, UA.indSituacao, T0.txtDescricao txtSituacao FROM fennotra.UnidadeAuditoria UA INNER JOIN fennotra.TipoConstante T0 ON UA.indSituacao = T0.codChave AND T0.codTabela = 0  where upper(UA.txtSigla) like '%{0}%' or upper(UA.txtDescricao) like '%{0}%' ORDER BY UA.txtSigla ";
        /// <summary>
        /// {0} receives the key as text, inserted without quotes.
        /// </summary>
        private string qryDeleteUnidade = "Delete from fennotra.UnidadeAuditoria where codUnidadeAuditoria = {0} ";

        private System.ComponentModel.IContainer components = null;

        public fmUnidadeEmpresarial()
        {
            InitializeComponent();
        }

        // Eventos ----------------------------------------------------------------------
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            labCombo.Visible = false;
            cboPesquisa.Visible = false;

            if (clUsoGeral.fnCarregaGrid(dtgUnidades, qryLoadUnidade, labCombo))
            {

            }
            // Runs the combo's selection handler once after the first load, even though the combo
            // was just hidden.
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        private void dtgUnidades_SelectionChanged(object sender, EventArgs e)
        {
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgUnidades, "txtDescricao");
        }

        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);

            // CurrentRow is checked first so Cells is never read when no row is selected. The grid
            // reloads only when fnExcluirTabela returns true.
            if (dtgUnidades.CurrentRow != null && clUsoGeral.fnExcluirTabela(qryDeleteUnidade, dtgUnidades.CurrentRow.Cells["codUnidadeAuditoria"].Value.ToString()))
                if (!clUsoGeral.fnCarregaGrid(dtgUnidades, qryLoadUnidade, labCombo))
                    Close();
        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);

            if (dtgUnidades.CurrentRow == null) { return; }

            fmUnidadeEmpresarialMan f = new fmUnidadeEmpresarialMan
            {
                Owner = this,
                Tag = dtgUnidades.CurrentRow.Cells["codUnidadeAuditoria"].Value.ToString()
            };
            // The key is saved before the dialog and the reload, because the reload replaces the
            // rows and CurrentRow. It is used afterwards to reselect the edited row.
            string chave = Convert.ToString(dtgUnidades.CurrentRow.Cells["codUnidadeAuditoria"].Value);
            f.ShowDialog();

            if (!clUsoGeral.fnCarregaGrid(dtgUnidades, qryLoadUnidade, labCombo))
                Close();

            clUsoGeral.fnSelecionarLinha(dtgUnidades, "codUnidadeAuditoria", chave, 1);
        }

        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);

            fmUnidadeEmpresarialMan f = new fmUnidadeEmpresarialMan
            {
                Owner = this,
                Tag = "0"
            };
            
            // Reloading with the unfiltered query shows the new unit even if a filter was active.
            f.ShowDialog();

            if (!clUsoGeral.fnCarregaGrid(dtgUnidades, qryLoadUnidade, labCombo))
                Close();
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            // The search text goes through fnAspas, then is trimmed and upper-cased, to match the
            // upper() comparisons in the filter query.
            if (!clUsoGeral.fnCarregaGrid(dtgUnidades, String.Format(qryLoadUnidadeFiltro, clUsoGeral.fnAspas(txtPalavra.Text).Trim().ToUpper()), labCombo))
                Close();

            // The search box is cleared only after the filter has been applied and before the base
            // handler runs.
            txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);

        }

        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            // Consultar opens the same edit dialog as Alterar, on the current row.
            btnAlterar_Click(sender, e);
        }

        private void dtgUnidades_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling the grid reports this form to fnRegistrarDadosAcesso.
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dtgUnidades = new DataGridView();
            this.txtSigla = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.txtSituacao = new DataGridViewTextBoxColumn();
            this.codUnidadeAuditoria = new DataGridViewTextBoxColumn();
            this.indSituacao = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgUnidades)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgUnidades);
            this.panCentral.Size = new Size(902, 320);
            // 
            // dtgUnidades
            // 
            this.dtgUnidades.AllowUserToAddRows = false;
            this.dtgUnidades.AllowUserToOrderColumns = true;
            this.dtgUnidades.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dtgUnidades.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgUnidades.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgUnidades.Columns.AddRange(new DataGridViewColumn[] {
            this.txtSigla,
            this.txtDescricao,
            this.txtSituacao,
            this.codUnidadeAuditoria,
            this.indSituacao});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dtgUnidades.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgUnidades.Dock = DockStyle.Fill;
            this.dtgUnidades.Location = new Point(0, 0);
            this.dtgUnidades.Margin = new Padding(4);
            this.dtgUnidades.MultiSelect = false;
            this.dtgUnidades.Name = "dtgUnidades";
            this.dtgUnidades.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dtgUnidades.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgUnidades.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgUnidades.Size = new Size(902, 320);
            this.dtgUnidades.TabIndex = 5;
            this.dtgUnidades.TabStop = false;
            this.dtgUnidades.Scroll += new ScrollEventHandler(this.dtgUnidades_Scroll);
            this.dtgUnidades.SelectionChanged += new EventHandler(this.dtgUnidades_SelectionChanged);
            // 
            // txtSigla
            // 
            this.txtSigla.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSigla.DataPropertyName = "txtSigla";
            this.txtSigla.HeaderText = "Sigla*";
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.ReadOnly = true;
            this.txtSigla.Width = 69;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            // 
            // codUnidadeAuditoria
            // 
            this.codUnidadeAuditoria.DataPropertyName = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.HeaderText = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.Name = "codUnidadeAuditoria";
            this.codUnidadeAuditoria.ReadOnly = true;
            this.codUnidadeAuditoria.Visible = false;
            this.codUnidadeAuditoria.Width = 172;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            this.indSituacao.Width = 110;
            // 
            // fmUnidadeEmpresarial
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(902, 527);
            this.Margin = new Padding(5);
            this.Name = "fmUnidadeEmpresarial";
            this.Text = "fmUnidadeEmpresarial";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgUnidades)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
