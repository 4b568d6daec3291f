namespace Fennotra
{
    partial class fmDimensaoMan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.labSituacao = new System.Windows.Forms.Label();
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.labAliasDescricao = new System.Windows.Forms.Label();
            this.txtAliasDescricao = new System.Windows.Forms.TextBox();
            this.labAliasCodigo = new System.Windows.Forms.Label();
            this.txtAliasCodigo = new System.Windows.Forms.TextBox();
            this.labDimCodigo = new System.Windows.Forms.Label();
            this.cboCodigo = new System.Windows.Forms.ComboBox();
            this.labTabela = new System.Windows.Forms.Label();
            this.cboTabela = new System.Windows.Forms.ComboBox();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labDimensao = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.labDimDescricao = new System.Windows.Forms.Label();
            this.cboDescricao = new System.Windows.Forms.ComboBox();
            this.chbChave = new System.Windows.Forms.CheckBox();
            this.cboChave = new System.Windows.Forms.ComboBox();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(486, 397);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(155, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(325, 397);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(155, 21);
            this.radVigente.TabIndex = 22;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(164, 399);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(155, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.txtDescricao, 1, 1);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.labAliasDescricao, 0, 5);
            this.tblCentral.Controls.Add(this.txtAliasDescricao, 1, 5);
            this.tblCentral.Controls.Add(this.labAliasCodigo, 0, 3);
            this.tblCentral.Controls.Add(this.txtAliasCodigo, 1, 3);
            this.tblCentral.Controls.Add(this.labDimCodigo, 0, 4);
            this.tblCentral.Controls.Add(this.cboCodigo, 1, 4);
            this.tblCentral.Controls.Add(this.labTabela, 0, 2);
            this.tblCentral.Controls.Add(this.cboTabela, 1, 2);
            this.tblCentral.Controls.Add(this.labDescricao, 0, 1);
            this.tblCentral.Controls.Add(this.labDimensao, 0, 0);
            this.tblCentral.Controls.Add(this.txtNome, 1, 0);
            this.tblCentral.Controls.Add(this.labDimDescricao, 0, 6);
            this.tblCentral.Controls.Add(this.cboDescricao, 1, 6);
            this.tblCentral.Controls.Add(this.chbChave, 3, 3);
            this.tblCentral.Controls.Add(this.cboChave, 3, 4);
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
            this.tblCentral.Size = new System.Drawing.Size(805, 437);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 4);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Location = new System.Drawing.Point(166, 59);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(634, 44);
            this.txtDescricao.TabIndex = 4;
            // 
            // labAliasDescricao
            // 
            this.labAliasDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAliasDescricao.AutoSize = true;
            this.labAliasDescricao.Location = new System.Drawing.Point(3, 288);
            this.labAliasDescricao.Name = "labAliasDescricao";
            this.labAliasDescricao.Size = new System.Drawing.Size(155, 17);
            this.labAliasDescricao.TabIndex = 49;
            this.labAliasDescricao.Text = "Alias da Descrição:";
            // 
            // txtAliasDescricao
            // 
            this.txtAliasDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAliasDescricao, 2);
            this.txtAliasDescricao.Location = new System.Drawing.Point(166, 285);
            this.txtAliasDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.txtAliasDescricao.Multiline = true;
            this.txtAliasDescricao.Name = "txtAliasDescricao";
            this.txtAliasDescricao.Size = new System.Drawing.Size(312, 24);
            this.txtAliasDescricao.TabIndex = 16;
            // 
            // labAliasCodigo
            // 
            this.labAliasCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAliasCodigo.AutoSize = true;
            this.labAliasCodigo.Location = new System.Drawing.Point(3, 180);
            this.labAliasCodigo.Name = "labAliasCodigo";
            this.labAliasCodigo.Size = new System.Drawing.Size(155, 17);
            this.labAliasCodigo.TabIndex = 39;
            this.labAliasCodigo.Text = "Alias do Código:";
            // 
            // txtAliasCodigo
            // 
            this.txtAliasCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAliasCodigo, 2);
            this.txtAliasCodigo.Location = new System.Drawing.Point(166, 177);
            this.txtAliasCodigo.Margin = new System.Windows.Forms.Padding(5);
            this.txtAliasCodigo.Name = "txtAliasCodigo";
            this.txtAliasCodigo.Size = new System.Drawing.Size(312, 23);
            this.txtAliasCodigo.TabIndex = 8;
            // 
            // labDimCodigo
            // 
            this.labDimCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDimCodigo.AutoSize = true;
            this.labDimCodigo.Location = new System.Drawing.Point(3, 234);
            this.labDimCodigo.Name = "labDimCodigo";
            this.labDimCodigo.Size = new System.Drawing.Size(155, 17);
            this.labDimCodigo.TabIndex = 43;
            this.labDimCodigo.Text = "Coluna do Código:";
            // 
            // cboCodigo
            // 
            this.cboCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboCodigo, 2);
            this.cboCodigo.DisplayMember = "txtItem";
            this.cboCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodigo.FormattingEnabled = true;
            this.cboCodigo.Location = new System.Drawing.Point(166, 232);
            this.cboCodigo.Margin = new System.Windows.Forms.Padding(5);
            this.cboCodigo.Name = "cboCodigo";
            this.cboCodigo.Size = new System.Drawing.Size(312, 25);
            this.cboCodigo.TabIndex = 12;
            this.cboCodigo.ValueMember = "codItem";
            // 
            // labTabela
            // 
            this.labTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTabela.AutoSize = true;
            this.labTabela.Location = new System.Drawing.Point(3, 126);
            this.labTabela.Name = "labTabela";
            this.labTabela.Size = new System.Drawing.Size(155, 17);
            this.labTabela.TabIndex = 41;
            this.labTabela.Text = "Tabela*:";
            // 
            // cboTabela
            // 
            this.cboTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTabela, 4);
            this.cboTabela.DisplayMember = "txtItem";
            this.cboTabela.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabela.FormattingEnabled = true;
            this.cboTabela.ItemHeight = 17;
            this.cboTabela.Location = new System.Drawing.Point(166, 124);
            this.cboTabela.Margin = new System.Windows.Forms.Padding(5);
            this.cboTabela.Name = "cboTabela";
            this.cboTabela.Size = new System.Drawing.Size(634, 25);
            this.cboTabela.TabIndex = 5;
            this.cboTabela.ValueMember = "codItem";
            this.cboTabela.SelectedIndexChanged += new System.EventHandler(this.cboTabela_SelectedIndexChanged);
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Location = new System.Drawing.Point(3, 72);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(155, 17);
            this.labDescricao.TabIndex = 37;
            this.labDescricao.Text = "Descrição:";
            // 
            // labDimensao
            // 
            this.labDimensao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDimensao.AutoSize = true;
            this.labDimensao.Location = new System.Drawing.Point(3, 18);
            this.labDimensao.Name = "labDimensao";
            this.labDimensao.Size = new System.Drawing.Size(155, 17);
            this.labDimensao.TabIndex = 31;
            this.labDimensao.Text = "Nome:";
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNome, 2);
            this.txtNome.Location = new System.Drawing.Point(166, 15);
            this.txtNome.Margin = new System.Windows.Forms.Padding(5);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(312, 23);
            this.txtNome.TabIndex = 2;
            // 
            // labDimDescricao
            // 
            this.labDimDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDimDescricao.AutoSize = true;
            this.labDimDescricao.Location = new System.Drawing.Point(3, 342);
            this.labDimDescricao.Name = "labDimDescricao";
            this.labDimDescricao.Size = new System.Drawing.Size(155, 17);
            this.labDimDescricao.TabIndex = 45;
            this.labDimDescricao.Text = "Coluna da Descrição:";
            // 
            // cboDescricao
            // 
            this.cboDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboDescricao, 2);
            this.cboDescricao.DisplayMember = "txtItem";
            this.cboDescricao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescricao.FormattingEnabled = true;
            this.cboDescricao.Location = new System.Drawing.Point(166, 340);
            this.cboDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.cboDescricao.Name = "cboDescricao";
            this.cboDescricao.Size = new System.Drawing.Size(312, 25);
            this.cboDescricao.TabIndex = 18;
            this.cboDescricao.ValueMember = "codItem";
            // 
            // chbChave
            // 
            this.chbChave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbChave.AutoSize = true;
            this.chbChave.Location = new System.Drawing.Point(486, 178);
            this.chbChave.Name = "chbChave";
            this.chbChave.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbChave.Size = new System.Drawing.Size(155, 21);
            this.chbChave.TabIndex = 10;
            this.chbChave.Text = "Chave da Tabela";
            this.chbChave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbChave.UseVisualStyleBackColor = true;
            this.chbChave.CheckedChanged += new System.EventHandler(this.chbChave_CheckedChanged);
            // 
            // cboChave
            // 
            this.cboChave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboChave, 2);
            this.cboChave.DisplayMember = "txtItem";
            this.cboChave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChave.FormattingEnabled = true;
            this.cboChave.Location = new System.Drawing.Point(488, 232);
            this.cboChave.Margin = new System.Windows.Forms.Padding(5);
            this.cboChave.Name = "cboChave";
            this.cboChave.Size = new System.Drawing.Size(312, 25);
            this.cboChave.TabIndex = 14;
            this.cboChave.ValueMember = "codItem";
            // 
            // fmDimensaoMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 554);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmDimensaoMan";
            this.Text = "fmDimensaoMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RadioButton radNaoVigente;
        public System.Windows.Forms.RadioButton radVigente;
        public System.Windows.Forms.Label labSituacao;
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label labDimensao;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.Label labAliasCodigo;
        private System.Windows.Forms.TextBox txtAliasDescricao;
        private System.Windows.Forms.CheckBox chbChave;
        private System.Windows.Forms.ComboBox cboChave;
        private System.Windows.Forms.Label labDimDescricao;
        private System.Windows.Forms.ComboBox cboDescricao;
        private System.Windows.Forms.Label labDimCodigo;
        private System.Windows.Forms.ComboBox cboCodigo;
        private System.Windows.Forms.Label labTabela;
        private System.Windows.Forms.Label labAliasDescricao;
        private System.Windows.Forms.TextBox txtAliasCodigo;
        private System.Windows.Forms.ComboBox cboTabela;
    }
}
