namespace Fennotra
{
    partial class fmBancoDadosMan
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
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.txtStringConexao = new System.Windows.Forms.TextBox();
            this.labNome = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.labBancoDados = new System.Windows.Forms.Label();
            this.txtBancoDados = new System.Windows.Forms.TextBox();
            this.labAlias = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labConexao = new System.Windows.Forms.Label();
            this.labUpLoad = new System.Windows.Forms.Label();
            this.txtPastaUpLoad = new System.Windows.Forms.TextBox();
            this.chbPassagem = new System.Windows.Forms.CheckBox();
            this.cboProdutoBD = new System.Windows.Forms.ComboBox();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.52029F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.81384F));
            this.tblCentral.Controls.Add(this.txtDescricao, 2, 3);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 9);
            this.tblCentral.Controls.Add(this.radVigente, 2, 9);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 9);
            this.tblCentral.Controls.Add(this.txtStringConexao, 2, 5);
            this.tblCentral.Controls.Add(this.labNome, 1, 0);
            this.tblCentral.Controls.Add(this.txtServidor, 2, 0);
            this.tblCentral.Controls.Add(this.labBancoDados, 1, 1);
            this.tblCentral.Controls.Add(this.txtBancoDados, 2, 1);
            this.tblCentral.Controls.Add(this.labAlias, 1, 2);
            this.tblCentral.Controls.Add(this.txtAlias, 2, 2);
            this.tblCentral.Controls.Add(this.labDescricao, 1, 3);
            this.tblCentral.Controls.Add(this.labConexao, 1, 5);
            this.tblCentral.Controls.Add(this.labUpLoad, 1, 7);
            this.tblCentral.Controls.Add(this.txtPastaUpLoad, 2, 7);
            this.tblCentral.Controls.Add(this.chbPassagem, 2, 8);
            this.tblCentral.Controls.Add(this.cboProdutoBD, 1, 6);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 10;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.Size = new System.Drawing.Size(838, 388);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 2);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(253, 117);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(482, 70);
            this.txtDescricao.TabIndex = 15;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(86, 356);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(161, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(253, 354);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(244, 21);
            this.radVigente.TabIndex = 25;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(503, 354);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(232, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // txtStringConexao
            // 
            this.tblCentral.SetColumnSpan(this.txtStringConexao, 2);
            this.txtStringConexao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStringConexao.Location = new System.Drawing.Point(253, 193);
            this.txtStringConexao.Multiline = true;
            this.txtStringConexao.Name = "txtStringConexao";
            this.tblCentral.SetRowSpan(this.txtStringConexao, 2);
            this.txtStringConexao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStringConexao.Size = new System.Drawing.Size(482, 70);
            this.txtStringConexao.TabIndex = 21;
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labNome.Location = new System.Drawing.Point(86, 10);
            this.labNome.Margin = new System.Windows.Forms.Padding(3);
            this.labNome.Name = "labNome";
            this.labNome.Size = new System.Drawing.Size(161, 17);
            this.labNome.TabIndex = 8;
            this.labNome.Text = "Servidor:";
            this.labNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtServidor
            // 
            this.txtServidor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtServidor, 2);
            this.txtServidor.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidor.Location = new System.Drawing.Point(253, 7);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.ReadOnly = true;
            this.txtServidor.Size = new System.Drawing.Size(482, 23);
            this.txtServidor.TabIndex = 9;
            this.txtServidor.TabStop = false;
            // 
            // labBancoDados
            // 
            this.labBancoDados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labBancoDados.AutoSize = true;
            this.labBancoDados.Location = new System.Drawing.Point(86, 48);
            this.labBancoDados.Margin = new System.Windows.Forms.Padding(3);
            this.labBancoDados.Name = "labBancoDados";
            this.labBancoDados.Size = new System.Drawing.Size(161, 17);
            this.labBancoDados.TabIndex = 16;
            this.labBancoDados.Text = "Banco de Dados:";
            // 
            // txtBancoDados
            // 
            this.txtBancoDados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtBancoDados, 2);
            this.txtBancoDados.Location = new System.Drawing.Point(253, 45);
            this.txtBancoDados.Multiline = true;
            this.txtBancoDados.Name = "txtBancoDados";
            this.txtBancoDados.Size = new System.Drawing.Size(482, 23);
            this.txtBancoDados.TabIndex = 5;
            this.txtBancoDados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBancoDados_KeyDown);
            // 
            // labAlias
            // 
            this.labAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAlias.AutoSize = true;
            this.labAlias.Location = new System.Drawing.Point(86, 86);
            this.labAlias.Margin = new System.Windows.Forms.Padding(3);
            this.labAlias.Name = "labAlias";
            this.labAlias.Size = new System.Drawing.Size(161, 17);
            this.labAlias.TabIndex = 12;
            this.labAlias.Text = "Alias:";
            // 
            // txtAlias
            // 
            this.txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtAlias, 2);
            this.txtAlias.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlias.Location = new System.Drawing.Point(253, 83);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(482, 23);
            this.txtAlias.TabIndex = 11;
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(86, 124);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(161, 17);
            this.labDescricao.TabIndex = 13;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labConexao
            // 
            this.labConexao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labConexao.AutoSize = true;
            this.labConexao.Location = new System.Drawing.Point(86, 200);
            this.labConexao.Name = "labConexao";
            this.labConexao.Size = new System.Drawing.Size(161, 17);
            this.labConexao.TabIndex = 20;
            this.labConexao.Text = "String Conexão:";
            // 
            // labUpLoad
            // 
            this.labUpLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labUpLoad.AutoSize = true;
            this.labUpLoad.Location = new System.Drawing.Point(86, 276);
            this.labUpLoad.Name = "labUpLoad";
            this.labUpLoad.Size = new System.Drawing.Size(161, 17);
            this.labUpLoad.TabIndex = 22;
            this.labUpLoad.Text = "Pasta UpLoad:";
            this.labUpLoad.Visible = false;
            // 
            // txtPastaUpLoad
            // 
            this.txtPastaUpLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtPastaUpLoad, 2);
            this.txtPastaUpLoad.Location = new System.Drawing.Point(253, 273);
            this.txtPastaUpLoad.Name = "txtPastaUpLoad";
            this.txtPastaUpLoad.ReadOnly = true;
            this.txtPastaUpLoad.Size = new System.Drawing.Size(482, 23);
            this.txtPastaUpLoad.TabIndex = 23;
            this.txtPastaUpLoad.Visible = false;
            // 
            // chbPassagem
            // 
            this.chbPassagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chbPassagem.AutoSize = true;
            this.chbPassagem.Location = new System.Drawing.Point(253, 312);
            this.chbPassagem.Name = "chbPassagem";
            this.chbPassagem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPassagem.Size = new System.Drawing.Size(244, 21);
            this.chbPassagem.TabIndex = 24;
            this.chbPassagem.Text = "Servidor de Passagem";
            this.chbPassagem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbPassagem.UseVisualStyleBackColor = true;
            // 
            // cboProdutoBD
            // 
            this.cboProdutoBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboProdutoBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProdutoBD.FormattingEnabled = true;
            this.cboProdutoBD.Location = new System.Drawing.Point(86, 236);
            this.cboProdutoBD.Name = "cboProdutoBD";
            this.cboProdutoBD.Size = new System.Drawing.Size(161, 25);
            this.cboProdutoBD.TabIndex = 19;
            this.cboProdutoBD.SelectedIndexChanged += new System.EventHandler(this.cboProdutoBD_SelectedIndexChanged);
            // 
            // fmBancoDadosMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 505);
            this.Controls.Add(this.tblCentral);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmBancoDadosMan";
            this.Text = "fmBancoDadosMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.TextBox txtDescricao;
        public System.Windows.Forms.Label labSituacao;
        public System.Windows.Forms.RadioButton radVigente;
        public System.Windows.Forms.RadioButton radNaoVigente;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Label labNome;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Label labAlias;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.Label labBancoDados;
        private System.Windows.Forms.TextBox txtBancoDados;
        private System.Windows.Forms.ComboBox cboProdutoBD;
        private System.Windows.Forms.Label labConexao;
        private System.Windows.Forms.TextBox txtStringConexao;
        private System.Windows.Forms.Label labUpLoad;
        private System.Windows.Forms.TextBox txtPastaUpLoad;
        private System.Windows.Forms.CheckBox chbPassagem;


    }
}
