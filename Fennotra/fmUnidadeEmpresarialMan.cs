/*
 * Shows, edits and creates rows of fennotra.UnidadeAuditoria, each holding a sigla, a descrição
 * and a situação flag. The form's Tag carries the key: "0" means a new record, and any other value
 * is used as codUnidadeAuditoria. On load, an existing row is read into the controls. On save, the
 * input is validated, the sigla is checked for uniqueness, and an update or insert is built from
 * the format strings and run. After an update the form closes; after an insert the fields are
 * cleared for the next entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public class fmUnidadeEmpresarialMan : Modelos.fmModeloAlteracaoDetalhe
    {
        public RadioButton radNaoVigente;
        public RadioButton radVigente;
        public Label labSituacao;
        public TableLayoutPanel tblCentral;
        private Label labSigla;
        private TextBox txtSigla;
        private Label labDescricao;
        private TextBox txtDescricao;

        /// <summary>
        /// The form's Tag is placed into {0} unchanged, so Tag must hold the numeric key itself.
        /// </summary>
        private string qryUnidade = "select UA.txtSigla, UA.txtDescricao, UA.indSituacao from fennotra.UnidadeAuditoria UA where UA.codUnidadeAuditoria = {0} ";
        /// <summary>
        /// Text values go inside quotes in the template, while indSituacao and the key are written
        /// bare.
        /// </summary>
        private string qryUpdateUnidade = "Update fennotra.UnidadeAuditoria set txtSigla = '{0}', txtDescricao = '{1}', indSituacao = {2}  Where codUnidadeAuditoria = {3} ";
        private string qryInsertUnidade = "Insert into fennotra.UnidadeAuditoria (txtSigla, txtDescricao, indSituacao ) values ('{0}','{1}', {2} )";
        /// <summary>
        /// Holds the text captured at save time, which the query building below uses instead of the
        /// controls.
        /// </summary>
        private string txtSiglaText = "";
        private string txtDescricaoText = "";

        private System.ComponentModel.IContainer components = null;

        public fmUnidadeEmpresarialMan()
        {
            InitializeComponent();
        }

        // Eventos ----------------------------------------------------------------------
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;
            txtSigla.Tag = clUsoGeral.obterComptoColuna("UnidadeAuditoria", "txtSigla");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("UnidadeAuditoria", "txtDescricao");

            // When editing, only row 0 of the result is read, so a key with no matching row makes
            // Rows[0] throw.
            if (Tag.ToString() != "0")
            {
                System.Data.DataTable dat = clUsoGeral.bdInterfaceDataReader(String.Format(qryUnidade, Tag.ToString()));
                txtSigla.Text = dat.Rows[0]["txtSigla"].ToString();
                txtDescricao.Text = dat.Rows[0]["txtDescricao"].ToString();
                // Only the stored value "1" counts as Vigente; any other value checks Não Vigente.
                radVigente.Checked = dat.Rows[0]["indSituacao"].ToString() == "1";
                radNaoVigente.Checked = !radVigente.Checked;
            }
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);
            string fmtResultado = "";
            txtSiglaText = txtSigla.Text;
            txtDescricaoText = clUsoGeral.fnAspas(txtDescricao.Text);
            
            // Each check returns an empty string when the field passes. Uniqueness is queried only
            // when both name checks pass, so an empty sigla reports its error without touching the
            // database.
            fmtResultado = clUsoGeral.validaPadraoNome(labSigla, txtSigla, true, false);
            fmtResultado += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, true, true, true);
            if (fmtResultado == "") fmtResultado += clUsoGeral.testeUnicidade("UnidadeAuditoria", "txtSigla", txtSiglaText, "codUnidadeAuditoria", Tag.ToString(), "1", "1");
            
            if (fmtResultado != "")
            {
                clUsoGeral.mensagemFennotra(fmtResultado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string query = "";
            // Stored as 1 for Vigente and 0 for Não Vigente, which matches the rule used when
            // loading.
            int indSituacao = radVigente.Checked ? 1 : 0;

            if (Tag.ToString() != "0")
            {
                query = String.Format(qryUpdateUnidade, clUsoGeral.fnAspas(txtSiglaText.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), Tag.ToString());
            }
            else
            {
                query = String.Format(qryInsertUnidade, clUsoGeral.fnAspas(txtSiglaText.Trim()), txtDescricaoText.Trim(), indSituacao.ToString() );
            }

            // On failure the method returns without the success message and leaves the entered
            // values in place.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(query))
                return;

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Resetting radVigente restores the designer default, so the next insert starts out as
            // Vigente.
            if (Tag.ToString() != "0") Close();
            txtDescricao.Text = "";
            txtSigla.Text = "";
            txtSigla.Text = "";
            radVigente.Checked = true;

        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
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
        /// Controls sit in a 5-column by 8-row grid of equal percentages, and txtDescricao spans
        /// two columns and two rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.radNaoVigente = new RadioButton();
            this.radVigente = new RadioButton();
            this.labSituacao = new Label();
            this.tblCentral = new TableLayoutPanel();
            this.txtDescricao = new TextBox();
            this.txtSigla = new TextBox();
            this.labSigla = new Label();
            this.labDescricao = new Label();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new Point(474, 247);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new Size(151, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new Point(317, 247);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new Size(151, 21);
            this.radVigente.TabIndex = 16;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new Point(160, 249);
            this.labSituacao.Margin = new Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new Size(151, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.txtDescricao, 2, 4);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.txtSigla, 2, 3);
            this.tblCentral.Controls.Add(this.labSigla, 1, 3);
            this.tblCentral.Controls.Add(this.labDescricao, 1, 4);
            this.tblCentral.Dock = DockStyle.Fill;
            this.tblCentral.Location = new Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 8;
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tblCentral.Size = new Size(789, 277);
            this.tblCentral.TabIndex = 30;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Dock = DockStyle.Fill;
            this.txtDescricao.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new Point(317, 139);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = ScrollBars.Vertical;
            this.txtDescricao.Size = new Size(308, 62);
            this.txtDescricao.TabIndex = 14;
            // 
            // txtSigla
            // 
            this.txtSigla.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSigla.Location = new Point(317, 107);
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.Size = new Size(151, 23);
            this.txtSigla.TabIndex = 12;
            // 
            // labSigla
            // 
            this.labSigla.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labSigla.AutoSize = true;
            this.labSigla.Location = new Point(160, 110);
            this.labSigla.Margin = new Padding(3);
            this.labSigla.Name = "labSigla";
            this.labSigla.Size = new Size(151, 17);
            this.labSigla.TabIndex = 11;
            this.labSigla.Text = "Sigla:";
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new Point(160, 144);
            this.labDescricao.Margin = new Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new Size(151, 17);
            this.labDescricao.TabIndex = 13;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fmUnidadeEmpresarialMan
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(789, 394);
            this.Controls.Add(this.tblCentral);
            this.Margin = new Padding(5);
            this.Name = "fmUnidadeEmpresarialMan";
            this.Text = "fmUnidadeEmpresarialMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
