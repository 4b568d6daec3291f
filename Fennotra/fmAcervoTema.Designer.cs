namespace Fennotra
{
    partial class fmAcervoTema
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

        private void InitializeComponent()
        {
            this.tblDescricao = new System.Windows.Forms.TableLayoutPanel();
            this.labDescricao = new System.Windows.Forms.Label();
            this.tblAcervo = new System.Windows.Forms.TableLayoutPanel();
            this.labAcervo = new System.Windows.Forms.Label();
            this.dtgTemas = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOrigem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codServidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codServidorOrigem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTipoObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblDescricao.SuspendLayout();
            this.tblAcervo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTemas)).BeginInit();
            this.SuspendLayout();
            // 
            // tblDescricao
            // 
            this.tblDescricao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblDescricao.ColumnCount = 2;
            this.tblDescricao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDescricao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDescricao.Controls.Add(this.labDescricao, 0, 0);
            this.tblDescricao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblDescricao.Location = new System.Drawing.Point(0, 456);
            this.tblDescricao.Name = "tblDescricao";
            this.tblDescricao.RowCount = 1;
            this.tblDescricao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblDescricao.Size = new System.Drawing.Size(973, 51);
            this.tblDescricao.TabIndex = 28;
            // 
            // labDescricao
            // 
            this.labDescricao.AutoSize = true;
            this.tblDescricao.SetColumnSpan(this.labDescricao, 2);
            this.labDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labDescricao.Location = new System.Drawing.Point(4, 4);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(965, 43);
            this.labDescricao.TabIndex = 1;
            // 
            // tblAcervo
            // 
            this.tblAcervo.ColumnCount = 1;
            this.tblAcervo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblAcervo.Controls.Add(this.labAcervo, 0, 0);
            this.tblAcervo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblAcervo.Location = new System.Drawing.Point(0, 54);
            this.tblAcervo.Name = "tblAcervo";
            this.tblAcervo.RowCount = 1;
            this.tblAcervo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblAcervo.Size = new System.Drawing.Size(973, 31);
            this.tblAcervo.TabIndex = 30;
            // 
            // labAcervo
            // 
            this.labAcervo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAcervo.AutoSize = true;
            this.labAcervo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labAcervo.Location = new System.Drawing.Point(3, 7);
            this.labAcervo.Name = "labAcervo";
            this.labAcervo.Size = new System.Drawing.Size(967, 16);
            this.labAcervo.TabIndex = 0;
            this.labAcervo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtgTemas
            // 
            this.dtgTemas.AllowUserToAddRows = false;
            this.dtgTemas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTemas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.codTabelaBD,
            this.txtNome,
            this.txtDescricao,
            this.txtOrigem,
            this.txtDestino,
            this.indSelecao,
            this.codServidor,
            this.codAcervo,
            this.codObjeto,
            this.codServidorOrigem,
            this.txtObjeto,
            this.indTipoObjeto});
            this.dtgTemas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgTemas.Location = new System.Drawing.Point(0, 85);
            this.dtgTemas.Margin = new System.Windows.Forms.Padding(4);
            this.dtgTemas.MultiSelect = false;
            this.dtgTemas.Name = "dtgTemas";
            this.dtgTemas.ReadOnly = true;
            this.dtgTemas.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgTemas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgTemas.Size = new System.Drawing.Size(973, 371);
            this.dtgTemas.TabIndex = 31;
            this.dtgTemas.TabStop = false;
            this.dtgTemas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgTemas_CellContentClick);
            this.dtgTemas.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgTemas_Scroll);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 33;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.ReadOnly = true;
            this.codTabelaBD.Visible = false;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Tema";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 68;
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
            this.txtDestino.HeaderText = "Servidor em Uso";
            this.txtDestino.Name = "txtDestino";
            this.txtDestino.ReadOnly = true;
            this.txtDestino.Visible = false;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // codServidor
            // 
            this.codServidor.DataPropertyName = "codServidor";
            this.codServidor.HeaderText = "codServidor";
            this.codServidor.Name = "codServidor";
            this.codServidor.ReadOnly = true;
            this.codServidor.Visible = false;
            // 
            // codAcervo
            // 
            this.codAcervo.DataPropertyName = "codAcervo";
            this.codAcervo.HeaderText = "codAcervo";
            this.codAcervo.Name = "codAcervo";
            this.codAcervo.ReadOnly = true;
            this.codAcervo.Visible = false;
            // 
            // codObjeto
            // 
            this.codObjeto.DataPropertyName = "codObjeto";
            this.codObjeto.HeaderText = "codObjeto";
            this.codObjeto.Name = "codObjeto";
            this.codObjeto.ReadOnly = true;
            this.codObjeto.Visible = false;
            // 
            // codServidorOrigem
            // 
            this.codServidorOrigem.DataPropertyName = "codServidorOrigem";
            this.codServidorOrigem.HeaderText = "codServidorOrigem";
            this.codServidorOrigem.Name = "codServidorOrigem";
            this.codServidorOrigem.ReadOnly = true;
            this.codServidorOrigem.Visible = false;
            // 
            // txtObjeto
            // 
            this.txtObjeto.DataPropertyName = "txtObjeto";
            this.txtObjeto.HeaderText = "txtObjeto";
            this.txtObjeto.Name = "txtObjeto";
            this.txtObjeto.ReadOnly = true;
            this.txtObjeto.Visible = false;
            // 
            // indTipoObjeto
            // 
            this.indTipoObjeto.DataPropertyName = "indTipoObjeto";
            this.indTipoObjeto.HeaderText = "indTipoObjeto";
            this.indTipoObjeto.Name = "indTipoObjeto";
            this.indTipoObjeto.ReadOnly = true;
            this.indTipoObjeto.Visible = false;
            // 
            // fmAcervoTema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 570);
            this.Controls.Add(this.dtgTemas);
            this.Controls.Add(this.tblAcervo);
            this.Controls.Add(this.tblDescricao);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmAcervoTema";
            this.Text = "fmAcervoTema";
            this.Shown += new System.EventHandler(this.fmAcervoTema_Shown);
            this.Controls.SetChildIndex(this.tblDescricao, 0);
            this.Controls.SetChildIndex(this.tblAcervo, 0);
            this.Controls.SetChildIndex(this.dtgTemas, 0);
            this.tblDescricao.ResumeLayout(false);
            this.tblDescricao.PerformLayout();
            this.tblAcervo.ResumeLayout(false);
            this.tblAcervo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTemas)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tblDescricao;
        private System.Windows.Forms.Label labDescricao;
        private System.Windows.Forms.TableLayoutPanel tblAcervo;
        private System.Windows.Forms.Label labAcervo;
        private System.Windows.Forms.DataGridView dtgTemas;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chbSelecionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTabelaBD;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSelecao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codServidor;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAcervo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codObjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn codServidorOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtObjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTipoObjeto;
    }
}
