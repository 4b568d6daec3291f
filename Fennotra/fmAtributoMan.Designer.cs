namespace Fennotra
{
    partial class fmAtributoMan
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
            this.labTabela = new System.Windows.Forms.Label();
            this.cboTabela = new System.Windows.Forms.ComboBox();
            this.labColuna = new System.Windows.Forms.Label();
            this.cboColuna = new System.Windows.Forms.ComboBox();
            this.labNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.labClasse = new System.Windows.Forms.Label();
            this.cboClasse = new System.Windows.Forms.ComboBox();
            this.labTipoElemento = new System.Windows.Forms.Label();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.labDimensao = new System.Windows.Forms.Label();
            this.cboDimensao = new System.Windows.Forms.ComboBox();
            this.labPivot = new System.Windows.Forms.Label();
            this.cboPivot = new System.Windows.Forms.ComboBox();
            this.chbRadical = new System.Windows.Forms.CheckBox();
            this.labTamanho = new System.Windows.Forms.Label();
            this.txtTamMinimoRadical = new System.Windows.Forms.TextBox();
            this.labInicio = new System.Windows.Forms.Label();
            this.txtPosInicial = new System.Windows.Forms.TextBox();
            this.labFim = new System.Windows.Forms.Label();
            this.txtPosFinal = new System.Windows.Forms.TextBox();
            this.chbListaFiltro = new System.Windows.Forms.CheckBox();
            this.chbReferencia = new System.Windows.Forms.CheckBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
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
            this.tblCentral.Controls.Add(this.labTabela, 1, 0);
            this.tblCentral.Controls.Add(this.cboTabela, 2, 0);
            this.tblCentral.Controls.Add(this.labColuna, 1, 1);
            this.tblCentral.Controls.Add(this.cboColuna, 2, 1);
            this.tblCentral.Controls.Add(this.labNome, 1, 2);
            this.tblCentral.Controls.Add(this.txtNome, 2, 2);
            this.tblCentral.Controls.Add(this.labClasse, 1, 3);
            this.tblCentral.Controls.Add(this.cboClasse, 2, 3);
            this.tblCentral.Controls.Add(this.labTipoElemento, 1, 4);
            this.tblCentral.Controls.Add(this.cboTipoElemento, 2, 4);
            this.tblCentral.Controls.Add(this.labDimensao, 1, 5);
            this.tblCentral.Controls.Add(this.cboDimensao, 2, 5);
            this.tblCentral.Controls.Add(this.labPivot, 1, 6);
            this.tblCentral.Controls.Add(this.cboPivot, 2, 6);
            this.tblCentral.Controls.Add(this.chbRadical, 1, 7);
            this.tblCentral.Controls.Add(this.labTamanho, 2, 7);
            this.tblCentral.Controls.Add(this.txtTamMinimoRadical, 3, 7);
            this.tblCentral.Controls.Add(this.labInicio, 1, 8);
            this.tblCentral.Controls.Add(this.txtPosInicial, 2, 8);
            this.tblCentral.Controls.Add(this.labFim, 3, 8);
            this.tblCentral.Controls.Add(this.txtPosFinal, 4, 8);
            this.tblCentral.Controls.Add(this.chbListaFiltro, 1, 9);
            this.tblCentral.Controls.Add(this.chbReferencia, 2, 9);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 10);
            this.tblCentral.Controls.Add(this.radVigente, 2, 10);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 10);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 11;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.0909F));
            this.tblCentral.Size = new System.Drawing.Size(920, 436);
            this.tblCentral.TabIndex = 0;
            // 
            // labTabela
            // 
            this.labTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTabela.AutoSize = true;
            this.labTabela.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labTabela.Margin = new System.Windows.Forms.Padding(3);
            this.labTabela.Name = "labTabela";
            this.labTabela.TabIndex = 1;
            this.labTabela.Text = "Tabela:";
            this.labTabela.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTabela
            // 
            this.cboTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTabela, 3);
            this.cboTabela.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabela.FormattingEnabled = true;
            this.cboTabela.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboTabela.Name = "cboTabela";
            this.cboTabela.SelectedIndexChanged += new System.EventHandler(this.cboTabela_SelectedIndexChanged);
            this.cboTabela.TabIndex = 2;
            // 
            // labColuna
            // 
            this.labColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labColuna.AutoSize = true;
            this.labColuna.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labColuna.Margin = new System.Windows.Forms.Padding(3);
            this.labColuna.Name = "labColuna";
            this.labColuna.TabIndex = 3;
            this.labColuna.Text = "Coluna:";
            this.labColuna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboColuna
            // 
            this.cboColuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboColuna, 2);
            this.cboColuna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColuna.FormattingEnabled = true;
            this.cboColuna.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboColuna.Name = "cboColuna";
            this.cboColuna.TabIndex = 4;
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labNome.Margin = new System.Windows.Forms.Padding(3);
            this.labNome.Name = "labNome";
            this.labNome.TabIndex = 5;
            this.labNome.Text = "Nome:";
            this.labNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtNome, 2);
            this.txtNome.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtNome.Name = "txtNome";
            this.txtNome.TabIndex = 6;
            // 
            // labClasse
            // 
            this.labClasse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labClasse.AutoSize = true;
            this.labClasse.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labClasse.Margin = new System.Windows.Forms.Padding(3);
            this.labClasse.Name = "labClasse";
            this.labClasse.TabIndex = 7;
            this.labClasse.Text = "Classe:";
            this.labClasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboClasse
            // 
            this.cboClasse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboClasse, 2);
            this.cboClasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasse.FormattingEnabled = true;
            this.cboClasse.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboClasse.Name = "cboClasse";
            this.cboClasse.SelectedIndexChanged += new System.EventHandler(this.cboClasse_SelectedIndexChanged);
            this.cboClasse.TabIndex = 8;
            // 
            // labTipoElemento
            // 
            this.labTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElemento.AutoSize = true;
            this.labTipoElemento.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labTipoElemento.Margin = new System.Windows.Forms.Padding(3);
            this.labTipoElemento.Name = "labTipoElemento";
            this.labTipoElemento.TabIndex = 9;
            this.labTipoElemento.Text = "Tipo Elemento:";
            this.labTipoElemento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTipoElemento, 2);
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.FormattingEnabled = true;
            this.cboTipoElemento.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.TabIndex = 10;
            // 
            // labDimensao
            // 
            this.labDimensao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDimensao.AutoSize = true;
            this.labDimensao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labDimensao.Margin = new System.Windows.Forms.Padding(3);
            this.labDimensao.Name = "labDimensao";
            this.labDimensao.TabIndex = 11;
            this.labDimensao.Text = "Dimensão:";
            this.labDimensao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDimensao
            // 
            this.cboDimensao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboDimensao, 2);
            this.cboDimensao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimensao.FormattingEnabled = true;
            this.cboDimensao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboDimensao.Name = "cboDimensao";
            this.cboDimensao.TabIndex = 12;
            // 
            // labPivot
            // 
            this.labPivot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPivot.AutoSize = true;
            this.labPivot.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labPivot.Margin = new System.Windows.Forms.Padding(3);
            this.labPivot.Name = "labPivot";
            this.labPivot.TabIndex = 13;
            this.labPivot.Text = "Pivot:";
            this.labPivot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPivot
            // 
            this.cboPivot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboPivot, 2);
            this.cboPivot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPivot.FormattingEnabled = true;
            this.cboPivot.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.cboPivot.Name = "cboPivot";
            this.cboPivot.TabIndex = 14;
            // 
            // chbRadical
            // 
            this.chbRadical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbRadical.AutoSize = true;
            this.chbRadical.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.chbRadical.Name = "chbRadical";
            this.chbRadical.TabIndex = 15;
            this.chbRadical.Text = "Aceita Radical";
            this.chbRadical.UseVisualStyleBackColor = true;
            // 
            // labTamanho
            // 
            this.labTamanho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTamanho.AutoSize = true;
            this.labTamanho.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labTamanho.Margin = new System.Windows.Forms.Padding(3);
            this.labTamanho.Name = "labTamanho";
            this.labTamanho.TabIndex = 16;
            this.labTamanho.Text = "Tamanho:";
            this.labTamanho.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTamMinimoRadical
            // 
            this.txtTamMinimoRadical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTamMinimoRadical.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtTamMinimoRadical.Name = "txtTamMinimoRadical";
            this.txtTamMinimoRadical.TabIndex = 17;
            // 
            // labInicio
            // 
            this.labInicio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labInicio.AutoSize = true;
            this.labInicio.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labInicio.Margin = new System.Windows.Forms.Padding(3);
            this.labInicio.Name = "labInicio";
            this.labInicio.TabIndex = 18;
            this.labInicio.Text = "Início:";
            this.labInicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPosInicial
            // 
            this.txtPosInicial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosInicial.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtPosInicial.Name = "txtPosInicial";
            this.txtPosInicial.TabIndex = 19;
            // 
            // labFim
            // 
            this.labFim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFim.AutoSize = true;
            this.labFim.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labFim.Margin = new System.Windows.Forms.Padding(3);
            this.labFim.Name = "labFim";
            this.labFim.TabIndex = 20;
            this.labFim.Text = "Fim:";
            this.labFim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPosFinal
            // 
            this.txtPosFinal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosFinal.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.txtPosFinal.Name = "txtPosFinal";
            this.txtPosFinal.TabIndex = 21;
            // 
            // chbListaFiltro
            // 
            this.chbListaFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbListaFiltro.AutoSize = true;
            this.chbListaFiltro.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.chbListaFiltro.Name = "chbListaFiltro";
            this.chbListaFiltro.TabIndex = 22;
            this.chbListaFiltro.Text = "Listar";
            this.chbListaFiltro.UseVisualStyleBackColor = true;
            // 
            // chbReferencia
            // 
            this.chbReferencia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbReferencia.AutoSize = true;
            this.chbReferencia.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.chbReferencia.Name = "chbReferencia";
            this.chbReferencia.TabIndex = 23;
            this.chbReferencia.Text = "Referência";
            this.chbReferencia.UseVisualStyleBackColor = true;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.TabIndex = 24;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.radVigente.Name = "radVigente";
            this.radVigente.Checked = true;
            this.radVigente.TabStop = true;
            this.radVigente.TabIndex = 25;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.TabIndex = 26;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // fmAtributoMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 553);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmAtributoMan";
            this.Text = "fmAtributoMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.Label labTabela;
        private System.Windows.Forms.ComboBox cboTabela;
        private System.Windows.Forms.Label labColuna;
        private System.Windows.Forms.ComboBox cboColuna;
        private System.Windows.Forms.Label labNome;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label labClasse;
        private System.Windows.Forms.ComboBox cboClasse;
        private System.Windows.Forms.Label labTipoElemento;
        private System.Windows.Forms.ComboBox cboTipoElemento;
        private System.Windows.Forms.Label labDimensao;
        private System.Windows.Forms.ComboBox cboDimensao;
        private System.Windows.Forms.Label labPivot;
        private System.Windows.Forms.ComboBox cboPivot;
        private System.Windows.Forms.CheckBox chbRadical;
        private System.Windows.Forms.Label labTamanho;
        private System.Windows.Forms.TextBox txtTamMinimoRadical;
        private System.Windows.Forms.Label labInicio;
        private System.Windows.Forms.TextBox txtPosInicial;
        private System.Windows.Forms.Label labFim;
        private System.Windows.Forms.TextBox txtPosFinal;
        private System.Windows.Forms.CheckBox chbListaFiltro;
        private System.Windows.Forms.CheckBox chbReferencia;
        public System.Windows.Forms.Label labSituacao;
        public System.Windows.Forms.RadioButton radVigente;
        public System.Windows.Forms.RadioButton radNaoVigente;
    }
}
