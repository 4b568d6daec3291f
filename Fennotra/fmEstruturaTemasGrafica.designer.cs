namespace Fennotra {
	partial class fmEstruturaTemasGrafica {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Método necessário para suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Size = new System.Drawing.Size(1252, 407);
            this.panCentral.Paint += new System.Windows.Forms.PaintEventHandler(this.panCentral_Paint);
            this.panCentral.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panCentral_MouseClick);
            // 
            // fmEstruturaTemasGrafica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1252, 614);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmEstruturaTemasGrafica";
            this.Text = "FENNOTRA - Just OnLine Navigation Analysis and Selection System 2.0 -  - ";
            this.Load += new System.EventHandler(this.fmEstruturaTemasGrafica_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.fmEstruturaTemasGrafica_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fmEstruturaTemasGrafica_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fmEstruturaTemasGrafica_KeyUp);
            this.panCentral.Resize += new System.EventHandler(this.fmEstruturaTemasGrafica_Resize);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
