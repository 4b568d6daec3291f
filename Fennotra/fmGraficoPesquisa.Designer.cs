namespace Fennotra
{
    partial class fmGraficoPesquisa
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
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.cboChart = new System.Windows.Forms.ComboBox();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.tblControles = new System.Windows.Forms.TableLayoutPanel();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.chrSelecao = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrSelecao)).BeginInit();
            this.SuspendLayout();
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.ForeColor = System.Drawing.Color.Navy;
            this.labFuncionalidade.Location = new System.Drawing.Point(4, 0);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.tblSuperior.SetRowSpan(this.labFuncionalidade, 2);
            this.labFuncionalidade.Size = new System.Drawing.Size(991, 62);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "GRÁFICO DOS ELEMENTOS DA PESQUISA ";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboChart
            // 
            this.cboChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(1000, 32);
            this.cboChart.Margin = new System.Windows.Forms.Padding(1);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(231, 25);
            this.cboChart.TabIndex = 0;
            this.cboChart.SelectedIndexChanged += new System.EventHandler(this.cboChart_SelectedIndexChanged);
            this.cboChart.Click += new System.EventHandler(this.cboChart_Click);
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 2;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.cboChart, 1, 1);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 2;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1232, 62);
            this.tblSuperior.TabIndex = 37;
            // 
            // tblControles
            // 
            this.tblControles.ColumnCount = 11;
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblControles.Controls.Add(this.btnRetornar, 10, 0);
            this.tblControles.Controls.Add(this.btnImprimir, 9, 0);
            this.tblControles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblControles.Location = new System.Drawing.Point(0, 499);
            this.tblControles.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tblControles.Name = "tblControles";
            this.tblControles.RowCount = 1;
            this.tblControles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControles.Size = new System.Drawing.Size(1232, 59);
            this.tblControles.TabIndex = 36;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetornar.Location = new System.Drawing.Point(1114, 1);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(117, 57);
            this.btnRetornar.TabIndex = 52;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Location = new System.Drawing.Point(1004, 1);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(108, 57);
            this.btnImprimir.TabIndex = 51;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // chrSelecao
            // 
            this.chrSelecao.BorderlineColor = System.Drawing.Color.WhiteSmoke;
            this.chrSelecao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chrSelecao.Location = new System.Drawing.Point(0, 62);
            this.chrSelecao.Name = "chrSelecao";
            this.chrSelecao.Size = new System.Drawing.Size(1232, 437);
            this.chrSelecao.TabIndex = 39;
            this.chrSelecao.TabStop = false;
            // 
            // fmGraficoPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 558);
            this.Controls.Add(this.chrSelecao);
            this.Controls.Add(this.tblSuperior);
            this.Controls.Add(this.tblControles);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmGraficoPesquisa";
            this.Text = "fmGraficoPesquisa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmGraficoPesquisa_FormClosing);
            this.Load += new System.EventHandler(this.fmGraficoPesquisa_Load);
            this.Resize += new System.EventHandler(this.fmGraficoPesquisa_Resize);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chrSelecao)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.ComboBox cboChart;
        private System.Windows.Forms.TableLayoutPanel tblControles;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrSelecao;
    }
}
