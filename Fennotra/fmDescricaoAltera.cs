/*
 * Edits one free-text note in a multiline box. On load the box is filled from
 * clUsoGeral.contexto.Observacao, and on save the text is written back there only if it is neither
 * blank nor longer than the int held in Tag. The caller reads salvar after the form closes to
 * learn whether the note was stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public class fmDescricaoAltera : Modelos.fmModeloAlteracaoDetalhe
    {

        private System.Windows.Forms.TextBox txtDescricao;
        private System.ComponentModel.IContainer components = null;

        public fmDescricaoAltera()
        {
            InitializeComponent();
        }
        public override void fmModeloAlteracaoDetalhe_Load(System.Object sender, System.EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            // Returns before reading the shared context or setting captions when the form is open
            // in the designer.
            if ((DesignMode)) return;
            // The box is found by name among the form's direct children; InitializeComponent adds
            // txtDescricao straight to Controls, so the loop reaches it.
            foreach (Control O in Controls)
            {
                if ((O.Name == "txtDescricao"))
                    O.Text = clUsoGeral.contexto.Observacao;
            }
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palSalvar;

        }

        public override void btnSalvar_Click(object sender, System.EventArgs e)
        {
            base.btnSalvar_Click(sender, e);
            // Both checks use the trimmed text, so whitespace alone counts as empty. Tag must hold
            // a boxed int, or the cast throws. With Tag = 10, "  abcdefghij  " trims to 10
            // characters, passes, and is stored with its spaces.
            if ((txtDescricao.Text.Trim().Length == 0))
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgDescricaoVazia, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((txtDescricao.Text.Trim().Length > (int)Tag))
            {
                clUsoGeral.mensagemFennotra(string.Format(clUsoGeral.msgTamanhoInvalido, (int)Tag), "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // Apostrophes are replaced with acute accents before the text goes into the shared
                // context.
                clUsoGeral.contexto.Observacao = txtDescricao.Text.Replace("'", "´");
                salvar = true;
                Close();
            }
        }

        public override void btnRetornar_Click(object sender, System.EventArgs e)
        {
            base.btnRetornar_Click(sender, e);
            // Marks the edit as discarded, so the caller leaves the note unchanged.
            salvar = false;
        }

        /// <summary>
        /// True only after a save that passed both checks; it stays at its default false if the
        /// window closes without saving.
        /// </summary>
        public bool salvar { get; set; }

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
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtDescricao
            // 
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Location = new System.Drawing.Point(0, 54);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(763, 136);
            this.txtDescricao.TabIndex = 1;
            // 
            // fmDescricaoAltera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 253);
            this.Controls.Add(this.txtDescricao);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmDescricaoAltera";
            this.Text = "fmDescricaoAltera";
            this.Controls.SetChildIndex(this.txtDescricao, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
