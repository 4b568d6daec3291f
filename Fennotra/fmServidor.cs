/*
 * Lists servers from fennotra.Servidor, each with a situation description joined from
 * fennotra.TipoConstante, and lets the user filter, add, edit, view and delete them or open the
 * database screen for the selected one. The form overrides its base form's button handlers. Add
 * and edit open fmServidorMan as a modal dialog, with the server key in Tag, and then reload the
 * grid through clUsoGeral.fnCarregaGrid. After a reload, several handlers call
 * cboPesquisa_SelectedIndexChanged and copy btnAlterar.Enabled onto btnFuncao1. The selected
 * codServidor reaches fmBancoDados through its Tag and through clUsoGeral.contexto.
 */
namespace Fennotra {
    using FenraTec;
    using Modelos;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class fmServidor : fmModeloAlteracao {
        private IContainer components = null;
        private DataGridViewTextBoxColumn codServidor;
        private DataGridView dtgServidor;
        private DataGridViewTextBoxColumn indSituacao;
        /// <summary>
        /// The {0} placeholder receives the selected row's codServidor text, which btnExcluir_Click
        /// hands to clUsoGeral.fnExcluirTabela.
        /// </summary>
        private string qryDeleteServidor = "delete from fennotra.Servidor where codServidor = {0}";
        /// <summary>
        /// The inner join with codTabela = 0 supplies txtSituacao, so a server whose indSituacao
        /// has no matching codChave in that table is not listed.
        /// </summary>
        private string qryLoadServidor = "SELECT SE.codServidor, SE.txtNome, SE.txtDescricao, SE.txtAlias, T0.txtDescricao AS txtSituacao, SE.indSituacao FROM fennotra.Servidor SE INNER JOIN fennotra.TipoConstante T0 ON SE.indSituacao = T0.codChave AND T0.codTabela = 0 ORDER BY SE.txtNome ";
        /// <summary>
        /// The search word fills {0} three times and is upper-cased by btnFiltrar_Click, so it
        /// matches case-insensitively against the upper-cased columns; for example, "abc" becomes
        /// "ABC" and matches a name "xAbcY".
        /// </summary>
        private string qryLoadServidorFiltro = "SELECT SE.codServidor, SE.txtNome, SE.txtDescricao, SE.txtAlias, T0.txtDescricao AS txtSituacao, SE.indSituacao FROM fennotra.Servidor SE INNER JOIN fennotra.TipoConstante T0 ON SE.indSituacao = T0.codChave AND T0.codTabela = 0 and (upper(SE.txtNome) like '%{0}%' OR upper(SE.txtDescricao) like '%{0}%' OR upper(SE.txtAlias) like '%{0}%') ORDER BY SE.txtNome  ";
        private DataGridViewTextBoxColumn txtAlias;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtSituacao;

        public fmServidor() {
            this.InitializeComponent();
        }

        public override void btnAlterar_Click(object sender, EventArgs e) {
            base.btnAlterar_Click(sender, e);

            fmServidorMan man = new fmServidorMan();
            man.Owner = this;
            man.Tag = this.dtgServidor.CurrentRow.Cells["codServidor"].Value.ToString();
            // The key is read before the dialog opens, so the same server can be reselected after
            // the reload below.
            string chave = Convert.ToString(this.dtgServidor.CurrentRow.Cells["codServidor"].Value);
            man.ShowDialog();
            // The row is reselected only when the reload succeeds, and a failed reload here does
            // not close the form.
            if (clUsoGeral.fnCarregaGrid(this.dtgServidor, this.qryLoadServidor, base.labCombo)) {
                clUsoGeral.fnSelecionarLinha(this.dtgServidor, "codServidor", chave, 1);
            }
        }

        public override void btnConsultar_Click(object sender, EventArgs e) {
            base.btnConsultar_Click(sender, e);
            // Viewing goes through the same dialog as editing.
            this.btnAlterar_Click(sender, e);
        }

        public override void btnExcluir_Click(object sender, EventArgs e) {
            base.btnExcluir_Click(sender, e);
            // The form closes only when the delete succeeds and the reload that follows fails; if
            // the delete fails, the grid is not reloaded.
            if (clUsoGeral.fnExcluirTabela(this.qryDeleteServidor, this.dtgServidor.CurrentRow.Cells["codServidor"].Value.ToString()) && !clUsoGeral.fnCarregaGrid(this.dtgServidor, this.qryLoadServidor, base.labCombo)) {
                base.Close();
            }
            this.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e) {
            // The word passes through fnAspas before it is trimmed and upper-cased, and the form
            // closes if the filtered load fails.
            if (!clUsoGeral.fnCarregaGrid(this.dtgServidor, string.Format(this.qryLoadServidorFiltro, clUsoGeral.fnAspas(base.txtPalavra.Text).Trim().ToUpper()), base.labCombo)) {
                base.Close();
            }
            // The search box is cleared after the grid loads, so the next filter starts empty.
            base.txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);
            base.btnFuncao1.Enabled = base.btnAlterar.Enabled;
        }

        public override void btnFuncao1_Click(object sender, EventArgs e) {
            // A server whose hidden indSituacao is "0" is refused with msgNaoVigente and the
            // database screen is not opened.
            if ((this.dtgServidor.Rows.Count > 0) && (this.dtgServidor.CurrentRow.Cells["indSituacao"].Value.ToString() == "0")) {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNaoVigente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                base.btnFuncao1_Click(sender, e);
                clUsoGeral.itemMenuFennotra = clDicionario.palBancoDados;
                // The shared context gets the server code before the database screen is opened or
                // activated.
                clUsoGeral.contexto.codServidor = this.dtgServidor.CurrentRow.Cells[this.dtgServidor.Columns["codServidor"].Index].Value.ToString();
                // The lookup by Name keeps a single fmBancoDados open; an existing one only gets
                // the new Tag and is brought forward.
                Form form = (from Form x in Application.OpenForms
                             where x.Name == "fmBancoDados"
                             select x).FirstOrDefault();
                if (form == null) {
                    fmBancoDados man = new fmBancoDados();
                    man.MdiParent = base.MdiParent;
                    man.Tag = this.dtgServidor.CurrentRow.Cells[this.dtgServidor.Columns["codServidor"].Index].Value.ToString();
                    man.Show();
                } else {
                    form.Tag = this.dtgServidor.CurrentRow.Cells[this.dtgServidor.Columns["codServidor"].Index].Value.ToString();
                    form.Activate();
                }
            }
        }

        public override void btnIncluir_Click(object sender, EventArgs e) {
            base.btnIncluir_Click(sender, e);
            fmServidorMan man = new fmServidorMan();
            man.Owner = this;
            // Tag "0" is passed instead of a server code, unlike the edit path, which passes the
            // selected codServidor.
            man.Tag = "0";
            man.ShowDialog();
            if (!clUsoGeral.fnCarregaGrid(this.dtgServidor, this.qryLoadServidor, base.labCombo)) {
                base.Close();
            }
            this.cboPesquisa_SelectedIndexChanged(sender, e);
            base.btnFuncao1.Enabled = base.btnAlterar.Enabled;
        }

        public override void btnRetornar_Click(object sender, EventArgs e) {
            base.btnRetornar_Click(sender, e);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dtgServidor_Scroll(object sender, ScrollEventArgs e) {
            // Each scroll of the grid records access data for this form.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void dtgServidor_SelectionChanged(object sender, EventArgs e) {
            // The description of the newly selected row is shown in labDescricao.
            base.labDescricao.Text = clUsoGeral.fnDtgObservacao(this.dtgServidor, "txtDescricao");
            this.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Inicializa componentes
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();

            this.dtgServidor = new DataGridView();
            this.codServidor = new DataGridViewTextBoxColumn();
            this.txtNome = new DataGridViewTextBoxColumn();
            this.txtAlias = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.txtSituacao = new DataGridViewTextBoxColumn();
            this.indSituacao = new DataGridViewTextBoxColumn();

            base.panCentral.SuspendLayout();
            ((ISupportInitialize)this.dtgServidor).BeginInit();
            base.SuspendLayout();

            base.panCentral.Controls.Add(this.dtgServidor);
            base.panCentral.Size = new Size(0x387, 0x119);

            this.dtgServidor.AllowUserToAddRows = false;
            this.dtgServidor.AllowUserToOrderColumns = true;
            this.dtgServidor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Century Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = Color.Navy;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dtgServidor.ColumnHeadersDefaultCellStyle = style;
            this.dtgServidor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgServidor.Columns.AddRange(new DataGridViewColumn[] { this.codServidor, this.txtNome, this.txtAlias, this.txtDescricao, this.txtSituacao, this.indSituacao });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("Century Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = Color.Navy;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = Color.White;
            style2.WrapMode = DataGridViewTriState.False;
            this.dtgServidor.DefaultCellStyle = style2;
            this.dtgServidor.Dock = DockStyle.Fill;
            this.dtgServidor.Location = new Point(0, 0);
            this.dtgServidor.Margin = new Padding(4);
            this.dtgServidor.MultiSelect = false;
            this.dtgServidor.Name = "dtgServidor";
            this.dtgServidor.ReadOnly = true;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("Century Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = Color.Navy;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dtgServidor.RowHeadersDefaultCellStyle = style3;
            this.dtgServidor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgServidor.Size = new Size(0x387, 0x119);
            this.dtgServidor.TabIndex = 3;
            this.dtgServidor.TabStop = false;
            this.dtgServidor.Scroll += new ScrollEventHandler(this.dtgServidor_Scroll);
            this.dtgServidor.SelectionChanged += new EventHandler(this.dtgServidor_SelectionChanged);
            this.codServidor.DataPropertyName = "codServidor";
            this.codServidor.HeaderText = "Id ";
            this.codServidor.Name = "codServidor";
            this.codServidor.ReadOnly = true;
            this.codServidor.Visible = false;
            this.codServidor.Width = 0x31;
            this.txtNome.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Servidor* ";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 0x5e;
            this.txtAlias.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAlias.DataPropertyName = "txtAlias";
            this.txtAlias.HeaderText = "Alias*";
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.ReadOnly = true;
            this.txtAlias.Width = 0x44;
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtSituacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            this.indSituacao.Width = 110;

            base.AutoScaleDimensions = new SizeF(8f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x387, 0x1e8);
            base.KeyPreview = true;
            base.Margin = new Padding(5);
            base.Name = "fmServidor";
            this.Text = "fmServidor";

            base.panCentral.ResumeLayout(false);
            ((ISupportInitialize)this.dtgServidor).EndInit();
            base.ResumeLayout(false);
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e) {
            base.fmModeloAlteracao_Load(sender, e);
            // The search combo and its label are hidden on this screen.
            base.labCombo.Visible = false;
            base.cboPesquisa.Visible = false;
            if (!clUsoGeral.fnCarregaGrid(this.dtgServidor, this.qryLoadServidor, base.labCombo)) {
                base.Close();
            }
            base.btnFuncao1.Visible = true;
            base.btnFuncao1.Text = clDicionario.palBancoDados;
            this.cboPesquisa_SelectedIndexChanged(sender, e);
            // btnFuncao1 follows the edit button's enabled state.
            base.btnFuncao1.Enabled = base.btnAlterar.Enabled;
        }
    }
}
