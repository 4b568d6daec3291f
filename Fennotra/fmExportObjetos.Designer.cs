using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Fennotra
{
    partial class fmExportObjetos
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgTabela = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codEsquemaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTabela)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgTabela);
            this.panCentral.Size = new System.Drawing.Size(903, 300);
            // 
            // dtgTabela
            // 
            this.dtgTabela.AllowUserToAddRows = false;
            this.dtgTabela.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTabela.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.chbSelecionar,
                    this.txtNome,
                    this.txtAlias,
                    this.txtDescricao,
                    this.codTabelaBD,
                    this.codEsquemaBD});
            this.dtgTabela.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgTabela.Location = new System.Drawing.Point(0, 0);
            this.dtgTabela.MultiSelect = false;
            this.dtgTabela.Name = "dtgTabela";
            this.dtgTabela.ReadOnly = true;
            this.dtgTabela.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgTabela.Size = new System.Drawing.Size(903, 300);
            this.dtgTabela.TabIndex = 2;
            this.dtgTabela.TabStop = false;
            this.dtgTabela.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgTabela_CellContentClick);
            this.dtgTabela.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgTabela_Scroll);
            this.dtgTabela.SelectionChanged += new System.EventHandler(this.dtgTabela_SelectionChanged);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 30;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Tabela BD*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 103;
            // 
            // txtAlias
            // 
            this.txtAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAlias.DataPropertyName = "txtAlias";
            this.txtAlias.HeaderText = "Alias*";
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.ReadOnly = true;
            this.txtAlias.Width = 68;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.ReadOnly = true;
            this.codTabelaBD.Visible = false;
            // 
            // codEsquemaBD
            // 
            this.codEsquemaBD.DataPropertyName = "codEsquemaBD";
            this.codEsquemaBD.HeaderText = "codEsquemaBD";
            this.codEsquemaBD.Name = "codEsquemaBD";
            this.codEsquemaBD.ReadOnly = true;
            this.codEsquemaBD.Visible = false;
            // 
            // fmExportObjetos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 507);
            this.Name = "fmExportObjetos";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTabela)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
