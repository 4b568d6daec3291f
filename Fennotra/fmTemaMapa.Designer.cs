using System.ComponentModel;
using System.Windows.Forms;

namespace Fennotra
{
    partial class fmTemaMapa
    {
        System.ComponentModel.IContainer components = null;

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
            DataGridViewCellStyle cellStyle3 = new DataGridViewCellStyle();
            dtgMapa = new DataGridView();
            Rota = new DataGridViewTextBoxColumn();
            panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dtgMapa)).BeginInit();
            SuspendLayout();
            // 
            // panCentral
            // 
            panCentral.Controls.Add(dtgMapa);
            panCentral.Size = new System.Drawing.Size(800, 243);
            // 
            // dtgMapa
            // 
            dtgMapa.AllowUserToAddRows = false;
            dtgMapa.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dtgMapa.Columns.AddRange(new DataGridViewColumn[] {
            Rota});
            dtgMapa.Dock = DockStyle.Fill;
            dtgMapa.Location = new System.Drawing.Point(0, 0);
            dtgMapa.Name = "dtgMapa";
            dtgMapa.ReadOnly = true;
            dtgMapa.Size = new System.Drawing.Size(800, 243);
            dtgMapa.TabIndex = 0;
            dtgMapa.TabStop = false;
            dtgMapa.CellClick += dtgMapa_CellClick;
            dtgMapa.CellDoubleClick += dtgMapa_CellDoubleClick;
            dtgMapa.Scroll += this.dtgMapa_Scroll;
            // 
            // Rota
            // 
            Rota.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Rota.DataPropertyName = "Rota";
            cellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Rota.DefaultCellStyle = cellStyle3;
            Rota.HeaderText = "Rota";
            Rota.Name = "Rota";
            Rota.ReadOnly = true;
            Rota.Width = 64;
            // 
            // fmTemaMapa
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Name = "fmTemaMapa";
            this.Text = "fmTemaMapa";
            panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dtgMapa)).EndInit();
            ResumeLayout(false);

        }
        private DataGridView dtgMapa;
        private DataGridViewTextBoxColumn Rota;
    }
}
