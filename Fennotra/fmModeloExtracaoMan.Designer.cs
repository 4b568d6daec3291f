namespace Fennotra
{
    partial class fmModeloExtracaoMan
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
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.tblSituacao = new System.Windows.Forms.TableLayoutPanel();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labElemento = new System.Windows.Forms.Label();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.labNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labSituacao = new System.Windows.Forms.Label();
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.tblCentral.SuspendLayout();
            this.tblSituacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(910, 60);
            this.tblSuperior.TabIndex = 14;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(3, 22);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(904, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "MODELO DE EXTRAÇÃO ";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(773, 1);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(136, 54);
            this.btnRetornar.TabIndex = 52;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 5;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblControles.Controls.Add(this.btnRetornar, 4, 0);
            this.tblControles.Controls.Add(this.btnSalvar, 3, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 251);
            this.tblControles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 1;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControles.Size = new System.Drawing.Size(910, 56);
            this.tblControles.TabIndex = 15;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.Location = new System.Drawing.Point(637, 1);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(134, 54);
            this.btnSalvar.TabIndex = 51;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 4;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblCentral.Controls.Add(this.txtDescricao, 2, 2);
            this.tblCentral.Controls.Add(this.tblSituacao, 2, 4);
            this.tblCentral.Controls.Add(this.labElemento, 1, 0);
            this.tblCentral.Controls.Add(this.cboTipoElemento, 2, 0);
            this.tblCentral.Controls.Add(this.labNome, 1, 1);
            this.tblCentral.Controls.Add(this.txtNome, 2, 1);
            this.tblCentral.Controls.Add(this.labDescricao, 1, 2);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 4);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 60);
            this.tblCentral.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 5;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tblCentral.Size = new System.Drawing.Size(910, 191);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(232, 81);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(581, 66);
            this.txtDescricao.TabIndex = 2;
            // 
            // tblSituacao
            // 
            this.tblSituacao.ColumnCount = 2;
            this.tblSituacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSituacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSituacao.Controls.Add(this.radVigente, 0, 0);
            this.tblSituacao.Controls.Add(this.radNaoVigente, 1, 0);
            this.tblSituacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSituacao.Location = new System.Drawing.Point(230, 156);
            this.tblSituacao.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblSituacao.Name = "tblSituacao";
            this.tblSituacao.RowCount = 1;
            this.tblSituacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSituacao.Size = new System.Drawing.Size(585, 31);
            this.tblSituacao.TabIndex = 9;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(5, 5);
            this.radVigente.Margin = new System.Windows.Forms.Padding(5);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(282, 21);
            this.radVigente.TabIndex = 10;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(297, 5);
            this.radNaoVigente.Margin = new System.Windows.Forms.Padding(5);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(283, 21);
            this.radNaoVigente.TabIndex = 1;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labElemento
            // 
            this.labElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElemento.AutoSize = true;
            this.labElemento.Location = new System.Drawing.Point(94, 10);
            this.labElemento.Name = "labElemento";
            this.labElemento.Size = new System.Drawing.Size(130, 17);
            this.labElemento.TabIndex = 10;
            this.labElemento.Text = "Sigla Elemento:";
            this.labElemento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.FormattingEnabled = true;
            this.cboTipoElemento.Location = new System.Drawing.Point(232, 8);
            this.cboTipoElemento.Margin = new System.Windows.Forms.Padding(5);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(581, 25);
            this.cboTipoElemento.TabIndex = 0;
            // 
            // labNome
            // 
            this.labNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labNome.AutoSize = true;
            this.labNome.Location = new System.Drawing.Point(94, 48);
            this.labNome.Name = "labNome";
            this.labNome.Size = new System.Drawing.Size(130, 17);
            this.labNome.TabIndex = 12;
            this.labNome.Text = "Nome:";
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNome.Location = new System.Drawing.Point(232, 45);
            this.txtNome.Margin = new System.Windows.Forms.Padding(5);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(581, 23);
            this.txtNome.TabIndex = 1;
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(97, 86);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(124, 17);
            this.labDescricao.TabIndex = 1;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(97, 163);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(124, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fmModeloExtracaoMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 307);
            this.Controls.Add(this.tblCentral);
            this.Controls.Add(this.tblSuperior);
            this.Controls.Add(this.tblControles);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmModeloExtracaoMan";
            this.Text = "FENNOTRA - Just Online Navigation Analisis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmModeloExtracaoMan_FormClosing);
            this.Load += new System.EventHandler(this.fmModeloExtracaoMan_Load);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.tblSituacao.ResumeLayout(false);
            this.tblSituacao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.TableLayoutPanel tblCentral;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label labSituacao;
        private System.Windows.Forms.TableLayoutPanel tblSituacao;
        private System.Windows.Forms.RadioButton radVigente;
        private System.Windows.Forms.RadioButton radNaoVigente;
        private System.Windows.Forms.Label labElemento;
        private System.Windows.Forms.Label labNome;
        private System.Windows.Forms.ComboBox cboTipoElemento;

        private string qrySelecionarElementosAcervo = "select distinct EL.codTipoElemento codItem, EL.txtSigla txtItem from fennotra.AcervoObjeto AO " +
                                                      "inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 " +
                                                      "inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema " +
                                                      "inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 " +
                                                      "and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 " +
                                                      "inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento and EL.indSituacao = 1 " +
                                                      "order by txtItem ";

        private string qryAtualizarModelo = "Update fennotra.ModeloExtracao set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, " +
                                            "codTipoElemento = {3}, codAcervo = {4}, codUsuario = {5} Where codModeloExtracao = {6} ";

        private string qriCriarModelo = "Insert into fennotra.ModeloExtracao (txtNome, txtDescricao, indSituacao, codTipoElemento, codAcervo, " +
                                        "codUsuario, codUnidadeAuditoria ) values ('{0}','{1}', {2}, {3}, {4}, {5}, {6} )";

        private string qryModeloExtracao = "select * from fennotra.ModeloExtracao where codModeloExtracao = {0} ";


        private string qryTema = "select coalesce(codTema,0) from fennotra.ModeloExtracao where codModeloExtracao = {0} ";
    }
}
