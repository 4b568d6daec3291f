/*
 * A read-only text viewer. The caller puts the text in Tag before showing the form, Load splits it
 * into lines, and Retornar or Escape closes the form.
 */
namespace Modelos {
    using FenraTec;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modelo de visualização de texto longo (observação): mostra, só para leitura, o texto recebido
    /// em Tag e fecha com Retornar.
    /// </summary>
    public class fmModeloTextoObs : Form {
        private IContainer components = null;
        protected TextBox txtTexto;
        protected Button btnRetornar;

        public fmModeloTextoObs() {
            this.InitializeComponent();
        }

        //Carga do formulário: o texto vem em Tag; quebras "\n" viram linhas da caixa
        public virtual void fmModeloTextoObs_Load(object sender, EventArgs e) {
            Text = clUsoGeral.fennotraTituloForm;
            btnRetornar.Text = clDicionario.palRetornar;
            CancelButton = btnRetornar;
            // With Tag null, the box stays empty.
            if (Tag != null)
                txtTexto.Lines = Tag.ToString().Replace("\r\n", "\n").Split('\n');
        }

        public virtual void btnRetornar_Click(object sender, EventArgs e) {
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtTexto is added before the button, so the button docks at the bottom first and the
        /// Fill box takes the rest of the space.
        /// </summary>
        private void InitializeComponent() {
            this.txtTexto = new TextBox();
            this.btnRetornar = new Button();
            this.SuspendLayout();
            //
            // txtTexto
            //
            this.txtTexto.Dock = DockStyle.Fill;
            this.txtTexto.Multiline = true;
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.ReadOnly = true;
            this.txtTexto.ScrollBars = ScrollBars.Vertical;
            //
            // btnRetornar
            //
            this.btnRetornar.Dock = DockStyle.Bottom;
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new Size(600, 30);
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += (s, e) => btnRetornar_Click(s, e);
            //
            // fmModeloTextoObs
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.txtTexto);
            this.Controls.Add(this.btnRetornar);
            this.Name = "fmModeloTextoObs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += (s, e) => fmModeloTextoObs_Load(s, e);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
