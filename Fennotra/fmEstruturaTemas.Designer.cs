using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fennotra
{
    partial class fmEstruturaTemas
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgEstruturaTemas = new System.Windows.Forms.DataGridView();
            this.numSequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numRota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtrbuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indReferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoHiper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEstruturaTemas)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgEstruturaTemas
            // 
            this.dtgEstruturaTemas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgEstruturaTemas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numSequencia,
            this.numRota,
            this.numOrdem,
            this.nomTema,
            this.codAtrbuto,
            this.indReferencia,
            this.codTema,
            this.tipoHiper});
            this.dtgEstruturaTemas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgEstruturaTemas.Location = new System.Drawing.Point(0, 0);
            this.dtgEstruturaTemas.Name = "dtgEstruturaTemas";
            this.dtgEstruturaTemas.Size = new System.Drawing.Size(876, 468);
            this.dtgEstruturaTemas.TabIndex = 0;
            this.dtgEstruturaTemas.TabStop = false;
            this.dtgEstruturaTemas.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgEstruturaTemas_Scroll);
            // 
            // numSequencia
            // 
            this.numSequencia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numSequencia.DataPropertyName = "numSequencia";
            this.numSequencia.HeaderText = "Sequencia";
            this.numSequencia.Name = "numSequencia";
            this.numSequencia.Width = 83;
            // 
            // numRota
            // 
            this.numRota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numRota.DataPropertyName = "numRota";
            this.numRota.HeaderText = "Rota";
            this.numRota.Name = "numRota";
            this.numRota.Width = 55;
            // 
            // numOrdem
            // 
            this.numOrdem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.numOrdem.DataPropertyName = "numOrdem";
            this.numOrdem.HeaderText = "Ordem";
            this.numOrdem.Name = "numOrdem";
            this.numOrdem.Width = 63;
            // 
            // nomTema
            // 
            this.nomTema.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nomTema.DataPropertyName = "nomTema";
            this.nomTema.HeaderText = "Tema";
            this.nomTema.Name = "nomTema";
            // 
            // codAtrbuto
            // 
            this.codAtrbuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codAtrbuto.DataPropertyName = "codAtrbuto";
            this.codAtrbuto.HeaderText = "Atributo";
            this.codAtrbuto.Name = "codAtrbuto";
            this.codAtrbuto.Width = 68;
            // 
            // indReferencia
            // 
            this.indReferencia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.indReferencia.DataPropertyName = "indReferencia";
            this.indReferencia.HeaderText = "Referência";
            this.indReferencia.Name = "indReferencia";
            this.indReferencia.Width = 84;
            // 
            // codTema
            // 
            this.codTema.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codTema.DataPropertyName = "codTema";
            this.codTema.HeaderText = "Código Tema";
            this.codTema.Name = "codTema";
            this.codTema.Width = 95;
            // 
            // tipoHiper
            // 
            this.tipoHiper.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.tipoHiper.DataPropertyName = "tipoHiper";
            this.tipoHiper.HeaderText = "Hiper";
            this.tipoHiper.Name = "tipoHiper";
            this.tipoHiper.Width = 57;
            // 
            // fmEstruturaTemas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 468);
            this.Controls.Add(this.dtgEstruturaTemas);
            this.Name = "fmEstruturaTemas";
            this.Text = "fmEstruturaTemas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmEstruturaTemas_FormClosing);
            this.Load += new System.EventHandler(this.fmEstruturaTemas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgEstruturaTemas)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private DataGridView dtgEstruturaTemas;
        private DataGridViewTextBoxColumn numSequencia;
        private DataGridViewTextBoxColumn numRota;
        private DataGridViewTextBoxColumn numOrdem;
        private DataGridViewTextBoxColumn nomTema;
        private DataGridViewTextBoxColumn codAtrbuto;
        private DataGridViewTextBoxColumn indReferencia;
        private DataGridViewTextBoxColumn codTema;
        private DataGridViewTextBoxColumn tipoHiper;
    }
}
