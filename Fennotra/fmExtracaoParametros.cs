/*
 * Read-only screen listing the extraction parameters of a single extraction model. The model code
 * comes from the form's Tag. On load, the screen puts that model's name in the search combo, hides
 * the editing and filter controls, and fills the grid from a join of model attributes, themes and
 * parameters. Each time the grid selection changes, the description of the current row is copied
 * into the description label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    /// <summary>
    /// Tela de consulta dos parametros de um modelo de extração
    /// </summary>
    public class fmExtracaoParametros : Modelos.fmModeloAlteracao
    {
        #region Declarações ...

        //Mapeamento do DataGrid
        /// <summary>
        /// DataGrid de Parametros
        /// </summary>
        private System.Windows.Forms.DataGridView dtgParametros;
        /// <summary>
        /// Código do Parametro
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn codCodigo;
        /// <summary>
        /// Atributo Pai
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAtributo;
        /// <summary>
        /// Descrição Tema
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn txtTema;
        /// <summary>
        /// Descrição do Parametro
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoParm;

        /// <summary>
        /// SQL que traz as informações dos parametros para serem exibidos no GRID
        /// </summary>
        private string qryAtributoDetalhe = "select PE.codCodigo AS codCodigo, " +
                                            "TE.txtNome as txtTema, " +
                                            "AT.txtNome as txtAtributo, " +
                                            "PE.txtDescricao AS txtDescricaoParm " +
                                            "from fennotra.ModeloAtributo MA " +
                                            "inner join fennotra.Atributo AT " +
                                            "on MA.codAtributo = AT.codAtributo " +
                                            "inner join fennotra.Tema TE " +
                                            "on TE.codTema = MA.codTema " +
                                            "inner join fennotra.ParametroExtracao PE " +
                                            "on PE.codModeloAtributo = MA.codModeloAtributo " +
                                            "where MA.codModeloExtracao = {0} " +
                                    " order by TE.txtNome, " +
                                    "AT.txtNome, " +
                                    "PE.codCodigo ";

        /// <summary>
        /// Retorna o código e o nome do modelo para o combo
        /// </summary>
        private string qryModelo = "select codModeloExtracao AS codItem, " +
                                   "txtNome AS txtItem " +
                                   "from fennotra.ModeloExtracao " +
                                    "where codModeloExtracao = {0} ";

        #endregion

        #region Construtor

        public fmExtracaoParametros()
        {
            // Creates the grid and its four columns. It also hooks the SelectionChanged handler,
            // so the description label follows the selected row.
            InitializeComponent();
        }

        #endregion

        #region Métodos do Controle

        /// <summary>
        /// Carregamento do Controle
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            // The base load runs first, so the inherited controls used below are ready before they
            // are changed.
            base.fmModeloAlteracao_Load(sender, e);

            labFuncionalidade.Text = clDicionario.palParmModelo;

            // Converting Tag to Int64 and back makes a non-numeric Tag throw before any SQL is
            // built. For example, a Tag of "0042" becomes "42" in both queries.
            string codModelo = Convert.ToInt64(this.Tag.ToString()).ToString();

            cboPesquisa.Items.Clear();
            this.labCombo.Text = clDicionario.fnTraduzTexto("Nome Modelo:");
            // qryModelo filters on this single model code, so the combo is filled with just that
            // model's name.
            clUsoGeral.fnPovoarCombo(cboPesquisa, string.Format(this.qryModelo, codModelo), "");
            // The screen only shows data, so include, change, delete and filter are hidden and
            // only printing stays available.
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnIncluir.Visible = false;
            btnImprimir.Visible = true;
            btnImprimir.Enabled = true;
            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;

            // The aliases in qryAtributoDetalhe match each column's DataPropertyName, which lets
            // the rows bind to the designer columns. Rows come sorted by theme name, then
            // attribute name, then parameter code. The result of the call is not used.
            if (clUsoGeral.fnCarregaGrid(dtgParametros, String.Format(this.qryAtributoDetalhe, codModelo), this.labCombo) == false) { }
        }

        private void dtgParametros_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged can fire while the grid is being filled or cleared, when there is
            // no current row yet.
            if (dtgParametros.CurrentRow == null)
                return;
            if (dtgParametros.Rows.Count == 0)
                return;
            // The cell is looked up by the column Name "txtDescricaoParm", so renaming that column
            // in the designer breaks this line.
            this.labDescricao.Text = dtgParametros.CurrentRow.Cells["txtDescricaoParm"].Value.ToString();
        }

        #endregion

        #region Código gerado automaticamente pelo Windows Forms Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit Dispose, not from
            // the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form always gets to release its own controls, whatever the disposing flag
            // is.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método used for DESIGNER support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgParametros = new System.Windows.Forms.DataGridView();
            this.codCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoParm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgParametros)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgParametros);
            this.panCentral.Size = new System.Drawing.Size(869, 263);
            // 
            // dtgParametros
            // 
            this.dtgParametros.AllowUserToAddRows = false;
            this.dtgParametros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgParametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codCodigo,
            this.txtAtributo,
            this.txtTema,
            this.txtDescricaoParm});
            this.dtgParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgParametros.Location = new System.Drawing.Point(0, 0);
            this.dtgParametros.Name = "dtgParametros";
            this.dtgParametros.ReadOnly = true;
            this.dtgParametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgParametros.Size = new System.Drawing.Size(869, 263);
            this.dtgParametros.TabIndex = 0;
            this.dtgParametros.SelectionChanged += new System.EventHandler(this.dtgParametros_SelectionChanged);
            // 
            // codCodigo
            // 
            this.codCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codCodigo.DataPropertyName = "codCodigo";
            this.codCodigo.HeaderText = "Código";
            this.codCodigo.Name = "codCodigo";
            this.codCodigo.ReadOnly = true;
            this.codCodigo.Width = 83;
            // 
            // txtAtributo
            // 
            this.txtAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAtributo.DataPropertyName = "txtAtributo";
            this.txtAtributo.HeaderText = "Atributo";
            this.txtAtributo.Name = "txtAtributo";
            this.txtAtributo.ReadOnly = true;
            this.txtAtributo.Width = 85;
            // 
            // txtTema
            // 
            this.txtTema.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtTema.DataPropertyName = "txtTema";
            this.txtTema.HeaderText = "Tema / Hiper Tema";
            this.txtTema.Name = "txtTema";
            this.txtTema.ReadOnly = true;
            this.txtTema.Width = 109;
            // 
            // txtDescricaoParm
            // 
            this.txtDescricaoParm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricaoParm.DataPropertyName = "txtDescricaoParm";
            this.txtDescricaoParm.HeaderText = "Descrição";
            this.txtDescricaoParm.Name = "txtDescricaoParm";
            this.txtDescricaoParm.ReadOnly = true;
            // 
            // fmExtracaoParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 470);
            this.Name = "fmExtracaoParametros";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgParametros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
