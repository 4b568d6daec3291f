namespace Fennotra
{
    partial class fmRegistroAcessoExpande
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
            this.pbxExpande = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxExpande)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxExpande
            // 
            this.pbxExpande.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxExpande.Location = new System.Drawing.Point(0, 54);
            this.pbxExpande.Name = "pbxExpande";
            this.pbxExpande.Size = new System.Drawing.Size(1103, 460);
            this.pbxExpande.TabIndex = 51;
            this.pbxExpande.TabStop = false;
            // 
            // fmRegistroAcessoExpande
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 577);
            this.Controls.Add(this.pbxExpande);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "fmRegistroAcessoExpande";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pbxExpande, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxExpande)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pbxExpande;
    }
}
