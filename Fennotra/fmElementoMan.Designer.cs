namespace Fennotra
{
    partial class fmElementoMan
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
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.tblSituacao = new System.Windows.Forms.TableLayoutPanel();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labElemento = new System.Windows.Forms.Label();
            this.txtElemento = new System.Windows.Forms.TextBox();
            this.txtSigla = new System.Windows.Forms.TextBox();
            this.labSigla = new System.Windows.Forms.Label();
            this.labTabela = new System.Windows.Forms.Label();
            this.cboTabela = new System.Windows.Forms.ComboBox();
            this.radCboTabela = new System.Windows.Forms.RadioButton();
            this.radCboCodigo = new System.Windows.Forms.RadioButton();
            this.labColCodigo = new System.Windows.Forms.Label();
            this.cboCodigo = new System.Windows.Forms.ComboBox();
            this.labDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.labSiglaAuxiliar = new System.Windows.Forms.Label();
            this.cboTabelaAuxiliar = new System.Windows.Forms.ComboBox();
            this.radCboTabAux = new System.Windows.Forms.RadioButton();
            this.radCboDescricao = new System.Windows.Forms.RadioButton();
            this.labColDescricao = new System.Windows.Forms.Label();
            this.cboDescricao = new System.Windows.Forms.ComboBox();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.tblSituacao, 2, 7);
            this.tblCentral.Controls.Add(this.labElemento, 0, 0);
            this.tblCentral.Controls.Add(this.txtElemento, 1, 0);
            this.tblCentral.Controls.Add(this.txtSigla, 1, 1);
            this.tblCentral.Controls.Add(this.labSigla, 0, 1);
            this.tblCentral.Controls.Add(this.labTabela, 0, 2);
            this.tblCentral.Controls.Add(this.cboTabela, 1, 2);
            this.tblCentral.Controls.Add(this.radCboTabela, 4, 2);
            this.tblCentral.Controls.Add(this.radCboCodigo, 4, 3);
            this.tblCentral.Controls.Add(this.labColCodigo, 0, 3);
            this.tblCentral.Controls.Add(this.cboCodigo, 1, 3);
            this.tblCentral.Controls.Add(this.labDescricao, 0, 4);
            this.tblCentral.Controls.Add(this.txtDescricao, 1, 4);
            this.tblCentral.Controls.Add(this.labSiglaAuxiliar, 0, 5);
            this.tblCentral.Controls.Add(this.cboTabelaAuxiliar, 1, 5);
            this.tblCentral.Controls.Add(this.radCboTabAux, 4, 5);
            this.tblCentral.Controls.Add(this.radCboDescricao, 4, 6);
            this.tblCentral.Controls.Add(this.labColDescricao, 0, 6);
            this.tblCentral.Controls.Add(this.cboDescricao, 1, 6);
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
            this.tblCentral.Size = new System.Drawing.Size(917, 386);
            this.tblCentral.TabIndex = 0;
            // 
            // tblSituacao
            // 
            this.tblSituacao.ColumnCount = 2;
            this.tblSituacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSituacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCentral.SetColumnSpan(this.tblSituacao, 2);
            this.tblSituacao.Controls.Add(this.radVigente, 0, 0);
            this.tblSituacao.Controls.Add(this.radNaoVigente, 1, 0);
            this.tblSituacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSituacao.Margin = new System.Windows.Forms.Padding(0);
            this.tblSituacao.Name = "tblSituacao";
            this.tblSituacao.RowCount = 1;
            this.tblSituacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSituacao.TabIndex = 64;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(186, 352);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(177, 17);
            this.labSituacao.TabIndex = 63;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(369, 350);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(177, 21);
            this.radVigente.TabIndex = 22;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(552, 350);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(177, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labElemento
            // 
            this.labElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElemento.AutoSize = true;
            this.labElemento.Location = new System.Drawing.Point(3, 15);
            this.labElemento.Name = "labElemento";
            this.labElemento.Size = new System.Drawing.Size(177, 17);
            this.labElemento.TabIndex = 45;
            this.labElemento.Text = "Nome:";
            // 
            // txtElemento
            // 
            this.txtElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtElemento, 2);
            this.txtElemento.Location = new System.Drawing.Point(188, 12);
            this.txtElemento.Margin = new System.Windows.Forms.Padding(5);
            this.txtElemento.Name = "txtElemento";
            this.txtElemento.Size = new System.Drawing.Size(356, 23);
            this.txtElemento.TabIndex = 2;
            // 
            // txtSigla
            // 
            this.txtSigla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSigla.Location = new System.Drawing.Point(188, 60);
            this.txtSigla.Margin = new System.Windows.Forms.Padding(5);
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.Size = new System.Drawing.Size(173, 23);
            this.txtSigla.TabIndex = 4;
            // 
            // labSigla
            // 
            this.labSigla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSigla.AutoSize = true;
            this.labSigla.Location = new System.Drawing.Point(4, 63);
            this.labSigla.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSigla.Name = "labSigla";
            this.labSigla.Size = new System.Drawing.Size(175, 17);
            this.labSigla.TabIndex = 47;
            this.labSigla.Text = "Sigla:";
            // 
            // labTabela
            // 
            this.labTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTabela.AutoSize = true;
            this.labTabela.Location = new System.Drawing.Point(4, 111);
            this.labTabela.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labTabela.Name = "labTabela";
            this.labTabela.Size = new System.Drawing.Size(175, 17);
            this.labTabela.TabIndex = 51;
            this.labTabela.Text = "Tabela da Sigla:";
            // 
            // cboTabela
            // 
            this.cboTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTabela, 3);
            this.cboTabela.DisplayMember = "txtItem";
            this.cboTabela.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabela.FormattingEnabled = true;
            this.cboTabela.ItemHeight = 17;
            this.cboTabela.Location = new System.Drawing.Point(188, 109);
            this.cboTabela.Margin = new System.Windows.Forms.Padding(5);
            this.cboTabela.Name = "cboTabela";
            this.cboTabela.Size = new System.Drawing.Size(539, 25);
            this.cboTabela.TabIndex = 5;
            this.cboTabela.ValueMember = "codItem";
            this.cboTabela.SelectedIndexChanged += new System.EventHandler(this.cboTabela_SelectedIndexChanged);
            // 
            // radCboTabela
            // 
            this.radCboTabela.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radCboTabela.AutoSize = true;
            this.radCboTabela.Location = new System.Drawing.Point(742, 109);
            this.radCboTabela.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radCboTabela.Name = "radCboTabela";
            this.radCboTabela.Size = new System.Drawing.Size(36, 21);
            this.radCboTabela.TabIndex = 59;
            this.radCboTabela.Text = " *";
            this.radCboTabela.UseVisualStyleBackColor = true;
            // 
            // radCboCodigo
            // 
            this.radCboCodigo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radCboCodigo.AutoSize = true;
            this.radCboCodigo.Location = new System.Drawing.Point(742, 157);
            this.radCboCodigo.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radCboCodigo.Name = "radCboCodigo";
            this.radCboCodigo.Size = new System.Drawing.Size(36, 21);
            this.radCboCodigo.TabIndex = 60;
            this.radCboCodigo.Text = " *";
            this.radCboCodigo.UseVisualStyleBackColor = true;
            // 
            // labColCodigo
            // 
            this.labColCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labColCodigo.AutoSize = true;
            this.labColCodigo.Location = new System.Drawing.Point(4, 159);
            this.labColCodigo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labColCodigo.Name = "labColCodigo";
            this.labColCodigo.Size = new System.Drawing.Size(175, 17);
            this.labColCodigo.TabIndex = 53;
            this.labColCodigo.Text = "Coluna da Sigla:";
            // 
            // cboCodigo
            // 
            this.cboCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboCodigo, 2);
            this.cboCodigo.DisplayMember = "txtItem";
            this.cboCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodigo.FormattingEnabled = true;
            this.cboCodigo.Location = new System.Drawing.Point(188, 157);
            this.cboCodigo.Margin = new System.Windows.Forms.Padding(5);
            this.cboCodigo.Name = "cboCodigo";
            this.cboCodigo.Size = new System.Drawing.Size(356, 25);
            this.cboCodigo.TabIndex = 8;
            this.cboCodigo.ValueMember = "codItem";
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Location = new System.Drawing.Point(4, 207);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(175, 17);
            this.labDescricao.TabIndex = 49;
            this.labDescricao.Text = "Sigla por Extenso:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Location = new System.Drawing.Point(188, 204);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(356, 23);
            this.txtDescricao.TabIndex = 12;
            // 
            // labSiglaAuxiliar
            // 
            this.labSiglaAuxiliar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSiglaAuxiliar.AutoSize = true;
            this.labSiglaAuxiliar.Location = new System.Drawing.Point(3, 247);
            this.labSiglaAuxiliar.Name = "labSiglaAuxiliar";
            this.labSiglaAuxiliar.Size = new System.Drawing.Size(177, 34);
            this.labSiglaAuxiliar.TabIndex = 55;
            this.labSiglaAuxiliar.Text = "Tabela da Sigla por Extenso:";
            // 
            // cboTabelaAuxiliar
            // 
            this.cboTabelaAuxiliar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTabelaAuxiliar, 3);
            this.cboTabelaAuxiliar.DisplayMember = "txtItem";
            this.cboTabelaAuxiliar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabelaAuxiliar.FormattingEnabled = true;
            this.cboTabelaAuxiliar.Location = new System.Drawing.Point(188, 253);
            this.cboTabelaAuxiliar.Margin = new System.Windows.Forms.Padding(5);
            this.cboTabelaAuxiliar.Name = "cboTabelaAuxiliar";
            this.cboTabelaAuxiliar.Size = new System.Drawing.Size(539, 25);
            this.cboTabelaAuxiliar.TabIndex = 14;
            this.cboTabelaAuxiliar.ValueMember = "codItem";
            this.cboTabelaAuxiliar.SelectedIndexChanged += new System.EventHandler(this.cboTabelaAuxiliar_SelectedIndexChanged);
            // 
            // radCboTabAux
            // 
            this.radCboTabAux.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radCboTabAux.AutoSize = true;
            this.radCboTabAux.Location = new System.Drawing.Point(742, 253);
            this.radCboTabAux.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radCboTabAux.Name = "radCboTabAux";
            this.radCboTabAux.Size = new System.Drawing.Size(36, 21);
            this.radCboTabAux.TabIndex = 61;
            this.radCboTabAux.Text = " *";
            this.radCboTabAux.UseVisualStyleBackColor = true;
            // 
            // radCboDescricao
            // 
            this.radCboDescricao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radCboDescricao.AutoSize = true;
            this.radCboDescricao.Location = new System.Drawing.Point(742, 301);
            this.radCboDescricao.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radCboDescricao.Name = "radCboDescricao";
            this.radCboDescricao.Size = new System.Drawing.Size(36, 21);
            this.radCboDescricao.TabIndex = 62;
            this.radCboDescricao.Text = " *";
            this.radCboDescricao.UseVisualStyleBackColor = true;
            // 
            // labColDescricao
            // 
            this.labColDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labColDescricao.AutoSize = true;
            this.labColDescricao.Location = new System.Drawing.Point(4, 295);
            this.labColDescricao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labColDescricao.Name = "labColDescricao";
            this.labColDescricao.Size = new System.Drawing.Size(175, 34);
            this.labColDescricao.TabIndex = 57;
            this.labColDescricao.Text = "Coluna da Sigla por Extenso:";
            // 
            // cboDescricao
            // 
            this.cboDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboDescricao, 2);
            this.cboDescricao.DisplayMember = "txtItem";
            this.cboDescricao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescricao.FormattingEnabled = true;
            this.cboDescricao.Location = new System.Drawing.Point(188, 301);
            this.cboDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.cboDescricao.Name = "cboDescricao";
            this.cboDescricao.Size = new System.Drawing.Size(356, 25);
            this.cboDescricao.TabIndex = 18;
            this.cboDescricao.ValueMember = "codItem";
            // 
            // fmElementoMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 503);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmElementoMan";
            this.Text = "fmElementoMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.TableLayoutPanel tblSituacao;
        public System.Windows.Forms.RadioButton radVigente;
        public System.Windows.Forms.RadioButton radNaoVigente;
        private System.Windows.Forms.Label labElemento;
        private System.Windows.Forms.TextBox txtElemento;
        private System.Windows.Forms.Label labSigla;
        private System.Windows.Forms.TextBox txtSigla;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label labTabela;
        private System.Windows.Forms.ComboBox cboTabela;
        private System.Windows.Forms.Label labColCodigo;
        private System.Windows.Forms.ComboBox cboCodigo;
        private System.Windows.Forms.Label labSiglaAuxiliar;
        private System.Windows.Forms.ComboBox cboTabelaAuxiliar;
        private System.Windows.Forms.Label labColDescricao;
        private System.Windows.Forms.ComboBox cboDescricao;
        private System.Windows.Forms.RadioButton radCboTabela;
        private System.Windows.Forms.RadioButton radCboCodigo;
        private System.Windows.Forms.RadioButton radCboTabAux;
        private System.Windows.Forms.RadioButton radCboDescricao;
        public System.Windows.Forms.Label labSituacao;
    }
}
