namespace Fennotra
{
    partial class fmAcervoObjeto
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.labAcervo = new System.Windows.Forms.Label();
            this.cboServidor = new System.Windows.Forms.ComboBox();
            this.labServidor = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.labDescricao = new System.Windows.Forms.Label();
            this.panCentral = new System.Windows.Forms.Panel();
            this.dtgObjeto = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOrigem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAcervoObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTipoObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codServidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgObjeto)).BeginInit();
            this.SuspendLayout();
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.labAcervo, 0, 1);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 2;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1012, 66);
            this.tblSuperior.TabIndex = 29;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.ForeColor = System.Drawing.Color.Navy;
            this.labFuncionalidade.Location = new System.Drawing.Point(3, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1006, 33);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "SERVIDORES DO ACERVO";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAcervo
            // 
            this.labAcervo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAcervo.AutoSize = true;
            this.labAcervo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labAcervo.ForeColor = System.Drawing.Color.Navy;
            this.labAcervo.Location = new System.Drawing.Point(3, 41);
            this.labAcervo.Name = "labAcervo";
            this.labAcervo.Size = new System.Drawing.Size(1006, 16);
            this.labAcervo.TabIndex = 1;
            this.labAcervo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboServidor
            // 
            this.cboServidor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboServidor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServidor.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboServidor.FormattingEnabled = true;
            this.cboServidor.Location = new System.Drawing.Point(256, 61);
            this.cboServidor.Name = "cboServidor";
            this.cboServidor.Size = new System.Drawing.Size(449, 25);
            this.cboServidor.TabIndex = 1;
            this.cboServidor.Visible = false;
            // 
            // labServidor
            // 
            this.labServidor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labServidor.AutoSize = true;
            this.labServidor.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labServidor.Location = new System.Drawing.Point(3, 65);
            this.labServidor.Name = "labServidor";
            this.labServidor.Size = new System.Drawing.Size(247, 17);
            this.labServidor.TabIndex = 0;
            this.labServidor.Text = "Neste Acervo Usar o Servidor:";
            this.labServidor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labServidor.Visible = false;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimir.Location = new System.Drawing.Point(709, 50);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(149, 47);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(860, 50);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(151, 47);
            this.btnRetornar.TabIndex = 3;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 4;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblControles.Controls.Add(this.btnRetornar, 3, 1);
            this.tblControles.Controls.Add(this.btnImprimir, 2, 1);
            this.tblControles.Controls.Add(this.labServidor, 0, 1);
            this.tblControles.Controls.Add(this.cboServidor, 1, 1);
            this.tblControles.Controls.Add(this.labDescricao, 0, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 481);
            this.tblControles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 2;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControles.Size = new System.Drawing.Size(1012, 98);
            this.tblControles.TabIndex = 1;
            // 
            // labDescricao
            // 
            this.labDescricao.AutoSize = true;
            this.labDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblControles.SetColumnSpan(this.labDescricao, 4);
            this.labDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(3, 0);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(1006, 49);
            this.labDescricao.TabIndex = 4;
            this.labDescricao.DoubleClick += new System.EventHandler(this.labDescricao_DoubleClick);
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgObjeto);
            this.panCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCentral.Location = new System.Drawing.Point(0, 66);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new System.Drawing.Size(1012, 415);
            this.panCentral.TabIndex = 31;
            // 
            // dtgObjeto
            // 
            this.dtgObjeto.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgObjeto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgObjeto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgObjeto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtObjeto,
            this.txtDescricao,
            this.txtOrigem,
            this.txtDestino,
            this.codObjeto,
            this.indSelecao,
            this.codAcervoObjeto,
            this.codAcervo,
            this.indTipoObjeto,
            this.codServidor,
            this.codTabelaBD});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgObjeto.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgObjeto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgObjeto.Location = new System.Drawing.Point(0, 0);
            this.dtgObjeto.MultiSelect = false;
            this.dtgObjeto.Name = "dtgObjeto";
            this.dtgObjeto.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgObjeto.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Navy;
            this.dtgObjeto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgObjeto.Size = new System.Drawing.Size(1012, 415);
            this.dtgObjeto.TabIndex = 0;
            this.dtgObjeto.TabStop = false;
            this.dtgObjeto.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgObjeto_Scroll);
            this.dtgObjeto.SelectionChanged += new System.EventHandler(this.dtgObjeto_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Nome";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 73;
            // 
            // txtObjeto
            // 
            this.txtObjeto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtObjeto.DataPropertyName = "txtObjeto";
            this.txtObjeto.HeaderText = "Objeto";
            this.txtObjeto.Name = "txtObjeto";
            this.txtObjeto.ReadOnly = true;
            this.txtObjeto.Width = 78;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // txtOrigem
            // 
            this.txtOrigem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtOrigem.DataPropertyName = "txtOrigem";
            this.txtOrigem.HeaderText = "Tabela";
            this.txtOrigem.Name = "txtOrigem";
            this.txtOrigem.ReadOnly = true;
            this.txtOrigem.Width = 76;
            // 
            // txtDestino
            // 
            this.txtDestino.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtDestino.DataPropertyName = "txtDestino";
            this.txtDestino.HeaderText = "Servidor Acervo";
            this.txtDestino.Name = "txtDestino";
            this.txtDestino.ReadOnly = true;
            this.txtDestino.Visible = false;
            // 
            // codObjeto
            // 
            this.codObjeto.DataPropertyName = "codObjeto";
            this.codObjeto.HeaderText = "codObjeto";
            this.codObjeto.Name = "codObjeto";
            this.codObjeto.ReadOnly = true;
            this.codObjeto.Visible = false;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // codAcervoObjeto
            // 
            this.codAcervoObjeto.DataPropertyName = "codAcervoObjeto";
            this.codAcervoObjeto.HeaderText = "codAcervoObjeto";
            this.codAcervoObjeto.Name = "codAcervoObjeto";
            this.codAcervoObjeto.ReadOnly = true;
            this.codAcervoObjeto.Visible = false;
            // 
            // codAcervo
            // 
            this.codAcervo.DataPropertyName = "codAcervo";
            this.codAcervo.HeaderText = "codAcervo";
            this.codAcervo.Name = "codAcervo";
            this.codAcervo.Visible = false;
            // 
            // indTipoObjeto
            // 
            this.indTipoObjeto.DataPropertyName = "indTipoObjeto";
            this.indTipoObjeto.HeaderText = "indTipoObjeto";
            this.indTipoObjeto.Name = "indTipoObjeto";
            this.indTipoObjeto.ReadOnly = true;
            this.indTipoObjeto.Visible = false;
            // 
            // codServidor
            // 
            this.codServidor.DataPropertyName = "codServidor";
            this.codServidor.HeaderText = "codServidor";
            this.codServidor.Name = "codServidor";
            this.codServidor.Visible = false;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.Visible = false;
            // 
            // fmAcervoObjeto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 579);
            this.Controls.Add(this.panCentral);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.tblSuperior);
            this.Name = "fmAcervoObjeto";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmAcervoObjeto_FormClosing);
            this.Load += new System.EventHandler(this.fmAcervoObjeto_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.fmAcervoObjeto_Scroll);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.tblControles.PerformLayout();
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgObjeto)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.ComboBox cboServidor;
        private System.Windows.Forms.Label labServidor;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Panel panCentral;
        private System.Windows.Forms.DataGridView dtgObjeto;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtObjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn codObjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSelecao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAcervoObjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAcervo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTipoObjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn codServidor;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTabelaBD;
        private System.Windows.Forms.Label labAcervo;
    }
}
