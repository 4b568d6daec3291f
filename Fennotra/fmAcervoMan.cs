/*
 * A maintenance form for one row of fennotra.Acervo, where the form's Tag carries the codAcervo
 * being edited and "0" means a new record. On load it fills the visibility combo from
 * fennotra.TipoConstante, stores a per-column value from obterComptoColuna in each text box's Tag,
 * and, for an existing record, copies that row into the controls. On save it validates, checks
 * name uniqueness, then builds an UPDATE or INSERT with string.Format. After an update the form
 * closes; after an insert it clears the fields for another entry.
 */
using Modelos;
using System;
using System.Data;
using System.Windows.Forms;

namespace Fennotra
{
    public class fmAcervoMan : fmModeloAlteracaoDetalhe
    {
        public TableLayoutPanel tblCentral;
        public Label labSituacao;
        public RadioButton radVigente;
        public RadioButton radNaoVigente;
        private TextBox txtAcervo;
        private Label labAcervo;
        private TextBox txtDescricao;
        private Label labDescricao;
        private Label labVisibilidade;
        private ComboBox cboVisibilidade;
        /// <summary>
        /// Aliases the columns to codItem and txtItem so they match the combo's DisplayMember and
        /// ValueMember.
        /// </summary>
        private string qryTipoConstante = "select codChave AS codItem, txtDescricao as txtItem from fennotra.TipoConstante where codTabela = 3 and codChave > 0 order by codItem";
        /// <summary>
        /// The text values go inside quotes and the numeric values do not; the argument order is
        /// name, description, situation, visibility and key.
        /// </summary>
        private string qryUpdateAcervo = "Update fennotra.Acervo set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, indVisibilidade = {3} Where codAcervo = {4} ";
        private string qryInsertAcervo = "Insert into fennotra.Acervo (txtNome, txtDescricao, indSituacao, indVisibilidade) values ('{0}','{1}', {2}, {3} )";
        private string qryAcervo = "select * from fennotra.acervo where codAcervo = {0} ";
        private System.ComponentModel.IContainer components = null;

        public fmAcervoMan()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;

            cboVisibilidade.DisplayMember = "txtItem";
            cboVisibilidade.ValueMember = "codItem";
            FenraTec.clUsoGeral.fnPovoarCombo(cboVisibilidade, qryTipoConstante, "");
            txtAcervo.Tag = FenraTec.clUsoGeral.obterComptoColuna("Acervo", "txtNome");
            txtDescricao.Tag = FenraTec.clUsoGeral.obterComptoColuna("Acervo", "txtDescricao");

            // Reading Rows[0] assumes the lookup by Tag returns at least one row.
            if (Tag.ToString() != "0")
            {
                DataTable tabela = FenraTec.clUsoGeral.bdInterfaceDataReader(string.Format(qryAcervo, Tag.ToString()));
                txtAcervo.Text = tabela.Rows[0]["txtNome"].ToString();
                txtDescricao.Text = tabela.Rows[0]["txtDescricao"].ToString();
                // Only "1" maps to Vigente; any other stored value, 0 for example, checks Não
                // Vigente.
                radVigente.Checked = tabela.Rows[0]["indSituacao"].ToString() == "1";
                radNaoVigente.Checked = !radVigente.Checked;
                // The stored code is kept in the combo's Tag and then used to select the matching
                // item.
                cboVisibilidade.Tag = tabela.Rows[0]["indVisibilidade"].ToString();
                FenraTec.clUsoGeral.ComboItem.posicionaSelectedIndex(cboVisibilidade, cboVisibilidade.Tag.ToString());
            }
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);

            string msgErro = "";
            msgErro = FenraTec.clUsoGeral.validaPadraoNome(labAcervo, txtAcervo, true, true);
            msgErro += FenraTec.clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            // Uniqueness is tested only when both field checks returned empty text, so the user
            // sees field errors first.
            if (msgErro == "") msgErro += FenraTec.clUsoGeral.testeUnicidade("Acervo", "txtNome", txtAcervo.Text, "codAcervo", Tag.ToString(), "1", "1");

            if (msgErro != "")
            {
                FenraTec.clUsoGeral.mensagemFennotra(msgErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string comandoSql = "";
            // Uses the same 1/0 encoding that the load step reads back.
            int indSituacao = radVigente.Checked ? 1 : 0;
            if (Tag.ToString() != "0")
            {
                comandoSql = string.Format(qryUpdateAcervo, FenraTec.clUsoGeral.fnAspas(txtAcervo.Text).Trim(), FenraTec.clUsoGeral.fnAspas(txtDescricao.Text).Trim(),
                    indSituacao.ToString(), cboVisibilidade.SelectedValue.ToString(), Tag.ToString());
                // On a failed command the method returns without the success message and keeps the
                // typed values.
                if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(comandoSql)) return;
                FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                comandoSql = string.Format(qryInsertAcervo, FenraTec.clUsoGeral.fnAspas(txtAcervo.Text).Trim(), FenraTec.clUsoGeral.fnAspas(txtDescricao.Text).Trim(),
                    indSituacao.ToString(), cboVisibilidade.SelectedValue.ToString());
                if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(comandoSql)) return;
                FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Close does not leave this method, so the reset below still runs after an update.
            if (Tag.ToString() != "0") Close();

            txtDescricao.Text = "";
            txtAcervo.Text = "";
            // The visibility selection is not reset and keeps its last value for the next insert.
            radVigente.Checked = true;
        }

        #region ImplementaçãoDoDesigner
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are placed by (column, row) in a five-column grid, with each column at 20
        /// percent.
        /// </summary>
        private void InitializeComponent()
        {
            tblCentral = new TableLayoutPanel();
            txtDescricao = new TextBox();
            labSituacao = new Label();
            radVigente = new RadioButton();
            radNaoVigente = new RadioButton();
            labAcervo = new Label();
            txtAcervo = new TextBox();
            labDescricao = new Label();
            labVisibilidade = new Label();
            cboVisibilidade = new ComboBox();
            tblCentral.SuspendLayout();
            SuspendLayout();

            tblCentral.ColumnCount = 5;
            tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tblCentral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tblCentral.Controls.Add(txtDescricao, 1, 3);
            tblCentral.Controls.Add(labSituacao, 1, 7);
            tblCentral.Controls.Add(radVigente, 2, 7);
            tblCentral.Controls.Add(radNaoVigente, 3, 7);
            tblCentral.Controls.Add(labAcervo, 0, 2);
            tblCentral.Controls.Add(txtAcervo, 1, 2);
            tblCentral.Controls.Add(labDescricao, 0, 3);
            tblCentral.Controls.Add(labVisibilidade, 0, 5);
            tblCentral.Controls.Add(cboVisibilidade, 1, 5);
            tblCentral.Dock = DockStyle.Fill;
            tblCentral.Location = new System.Drawing.Point(0, 54);
            tblCentral.Name = "tblCentral";
            tblCentral.RowCount = 8;
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tblCentral.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblCentral.Size = new System.Drawing.Size(805, 344);
            tblCentral.TabIndex = 0;

            txtDescricao.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tblCentral.SetColumnSpan(txtDescricao, 3);
            txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDescricao.Location = new System.Drawing.Point(164, 137);
            txtDescricao.Multiline = true;
            txtDescricao.Name = "txtDescricao";
            tblCentral.SetRowSpan(txtDescricao, 2);
            txtDescricao.ScrollBars = ScrollBars.Vertical;
            txtDescricao.Size = new System.Drawing.Size(477, 69);
            txtDescricao.TabIndex = 9;

            labSituacao.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labSituacao.AutoSize = true;
            labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labSituacao.Location = new System.Drawing.Point(164, 314);
            labSituacao.Margin = new Padding(3);
            labSituacao.Name = "labSituacao";
            labSituacao.Size = new System.Drawing.Size(155, 17);
            labSituacao.TabIndex = 2;
            labSituacao.Text = "Situação:";
            labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            radVigente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            radVigente.AutoSize = true;
            radVigente.Checked = true;
            radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            radVigente.Location = new System.Drawing.Point(325, 312);
            radVigente.Name = "radVigente";
            radVigente.Size = new System.Drawing.Size(155, 21);
            radVigente.TabIndex = 21;
            radVigente.TabStop = true;
            radVigente.Text = "Vigente";
            radVigente.UseVisualStyleBackColor = true;

            radNaoVigente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            radNaoVigente.AutoSize = true;
            radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            radNaoVigente.Location = new System.Drawing.Point(486, 312);
            radNaoVigente.Name = "radNaoVigente";
            radNaoVigente.Size = new System.Drawing.Size(155, 21);
            radNaoVigente.TabIndex = 5;
            radNaoVigente.Text = "Não Vigente";
            radNaoVigente.UseVisualStyleBackColor = true;

            labAcervo.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labAcervo.AutoSize = true;
            labAcervo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labAcervo.Location = new System.Drawing.Point(5, 99);
            labAcervo.Margin = new Padding(5);
            labAcervo.Name = "labAcervo";
            labAcervo.Size = new System.Drawing.Size(151, 17);
            labAcervo.TabIndex = 6;
            labAcervo.Text = "Acervo:";
            labAcervo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            txtAcervo.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tblCentral.SetColumnSpan(this.txtAcervo, 3);
            txtAcervo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAcervo.Location = new System.Drawing.Point(164, 96);
            txtAcervo.Name = "txtAcervo";
            txtAcervo.Size = new System.Drawing.Size(477, 23);
            txtAcervo.TabIndex = 7;
            
            labDescricao.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labDescricao.AutoSize = true;
            labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labDescricao.Location = new System.Drawing.Point(5, 142);
            labDescricao.Margin = new Padding(5);
            labDescricao.Name = "labDescricao";
            labDescricao.Size = new System.Drawing.Size(151, 17);
            labDescricao.TabIndex = 8;
            labDescricao.Text = "Descrição:";
            labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            labVisibilidade.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            labVisibilidade.AutoSize = true;
            labVisibilidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labVisibilidade.Location = new System.Drawing.Point(5, 228);
            labVisibilidade.Margin = new Padding(5);
            labVisibilidade.Name = "labVisibilidade";
            labVisibilidade.Size = new System.Drawing.Size(151, 17);
            labVisibilidade.TabIndex = 10;
            labVisibilidade.Text = "Visibilidade:";
            labVisibilidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            cboVisibilidade.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            tblCentral.SetColumnSpan(this.cboVisibilidade, 3);
            cboVisibilidade.DisplayMember = "txtItem";
            cboVisibilidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboVisibilidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboVisibilidade.FormattingEnabled = true;
            cboVisibilidade.Location = new System.Drawing.Point(164, 224);
            cboVisibilidade.Name = "cboVisibilidade";
            cboVisibilidade.Size = new System.Drawing.Size(477, 25);
            cboVisibilidade.TabIndex = 11;
            cboVisibilidade.ValueMember = "codItem";
            
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(805, 461);
            Controls.Add(tblCentral);
            Margin = new Padding(5);
            Name = "fmAcervoMan";
            Text = "fmAcervoMan";
            Controls.SetChildIndex(tblCentral, 0);

            tblCentral.ResumeLayout(false);
            tblCentral.PerformLayout();
            ResumeLayout(false);
        }
        #endregion ImplementaçãoDoDesigner
    }
}
