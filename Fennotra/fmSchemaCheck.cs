/*
 * Checks one schema, given by Tag, against the live database catalog and lists the results in
 * dtgTabelas. For each table registered in fennotra.TabelaBD for that schema, in name order,
 * validaTabelaServidor confirms the table exists on the server and then that each active column
 * from fennotra.ColunaTabela exists in it. Each table gets one row, followed by one row per
 * missing column, and names are compared case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using UserClasses;

namespace Fennotra
{
    public class fmSchemaCheck : Modelos.fmModeloAlteracao
    {
        private System.Windows.Forms.DataGridView dtgTabelas;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtTabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtMensagem;
        
        string qryTabelaSchema = "select codTabelaBD  from fennotra.TabelaBD where codEsquemaBD = {0} order by txtNome ";

        private System.ComponentModel.IContainer components = null;

        public fmSchemaCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The add, edit, delete and filter controls are hidden, and the schema's logical path
        /// becomes the combo's only item.
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Schema BD:";

            base.fmModeloAlteracao_Load(sender, e);

            btnIncluir.Visible = false;
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;

            string cab = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Schema, Tag.ToString(), clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Logico,"");
            cboPesquisa.Items.Add(cab);
            cboPesquisa.Text = cab;

            DataTable t = clUsoGeral.bdInterfaceDataReader(string.Format(qryTabelaSchema, Tag.ToString()));

            btnImprimir.Enabled = true;

            // A false result ends only that table's check; the loop goes on to the next table.
            for (int i = 0; i < t.Rows.Count; i++)  
            {
                validaTabelaServidor(t.Rows[i]["codTabelaBD"].ToString());
            }
        }
        /// <summary>
        /// Returns false when the catalog or a column lookup returns null or the table is missing,
        /// and true once every registered column has been compared.
        /// </summary>
        private bool validaTabelaServidor(string codTabela)
        {
            string qryColunaTabela = "select txtNome from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1 order by txtNome";

            // Server, database, schema, connection and product are read from clUsoGeral.objeto
            // after these two caminhoObjeto calls.
            string jon       = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Schema, Tag.ToString(), clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Fisico, "");
            string tab       = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, "");
            tab              = clUsoGeral.objeto.tabela;            

            string schJon    = clUsoGeral.objeto.schema;            
            string bcoJon    = clUsoGeral.objeto.banco;
            string servJon   = clUsoGeral.objeto.servidor;
            string conexJon  = clUsoGeral.objeto.conexao;
            clUsoGeral.ServidorBD pro = clUsoGeral.objeto.produtoBD;

            DataTable tabJon = clUsoGeral.fnObterCatalogoBD(pro, conexJon, servJon, bcoJon, schJon);
            if (tabJon == null) return false;

            bool fnd = false;

            // Valida se a tabela existe no schema
            clUsoGeral.mensagemAguarde();           
            // The first case-insensitive name match adds the table's row and stops the scan.
            foreach (DataRow tj in tabJon.Rows)
                if (tj["Table_name"].ToString().ToUpper() == tab.ToUpper())
                {
                    dtgTabelas.Rows.Add();
                    dtgTabelas.Rows[dtgTabelas.Rows.Count - 1].Cells[0].Value = tab;                    
                    fnd = true;
                    break;                    
                }

            // A missing table gets a row with msgTabelaInexistente, and its columns are not
            // checked.
            if (!fnd)
            {
                dtgTabelas.Rows.Add();
                dtgTabelas.Rows[dtgTabelas.Rows.Count - 1].Cells[0].Value = tab;
                dtgTabelas.Rows[dtgTabelas.Rows.Count - 1].Cells[2].Value = clUsoGeral.msgTabelaInexistente;

                return false;
            }


            // Valida se as colunas de fennotra.ColunaTabela existem no servidor de bd
            DataTable coluTabelaFennotra =  clUsoGeral.fnObterColunasTabelaBD(pro, conexJon, bcoJon, schJon, tab, servJon);            

            // Counted right after the table's row was added, so totLinhas - 1 is that row's index.
            int totLinhas = dtgTabelas.Rows.Count;

            if (coluTabelaFennotra == null) return false;

            DataTable colFennotra = clUsoGeral.bdInterfaceDataReader(string.Format(qryColunaTabela,codTabela));
            if (colFennotra == null) return false;

            foreach (DataRow cj in colFennotra.Rows)
            {
                fnd = false;

                foreach (DataRow ctj in coluTabelaFennotra.Rows)
                    if (ctj["Column_name"].ToString().ToUpper() == cj["txtNome"].ToString().ToUpper())
                    { fnd = true; break; }

                if (!fnd)
                {
                    dtgTabelas.Rows.Add();
                    dtgTabelas.Rows[dtgTabelas.Rows.Count - 1].Cells[0].Value = tab;
                    dtgTabelas.Rows[dtgTabelas.Rows.Count - 1].Cells[1].Value = cj["txtNome"].ToString();
                    dtgTabelas.Rows[dtgTabelas.Rows.Count - 1].Cells[2].Value = clUsoGeral.msgColunaInexistente;
                }
            }
            // With 3 rows before this table, its row is index 3 and totLinhas is 4. If no column
            // is missing there are still 4 rows and the last one, the table's, gets msgExito; two
            // missing columns make 6 rows, and row 3 gets msgColunaInexistente.
            if (totLinhas == dtgTabelas.Rows.Count) dtgTabelas.Rows[dtgTabelas.Rows.Count-1].Cells[2].Value = clUsoGeral.msgExito;
            else dtgTabelas.Rows[totLinhas - 1].Cells[2].Value = clUsoGeral.msgColunaInexistente;

            return true;
        }

        private void dtgTabelas_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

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
            this.dtgTabelas = new System.Windows.Forms.DataGridView();
            this.txtTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMensagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTabelas)).BeginInit();
            this.SuspendLayout();

            this.panCentral.Controls.Add(this.dtgTabelas);
            this.panCentral.Size = new System.Drawing.Size(858, 241);

            this.dtgTabelas.AllowUserToAddRows = false;
            this.dtgTabelas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTabelas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.txtTabela,
                this.txtColuna,
                this.txtMensagem});
            this.dtgTabelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgTabelas.Location = new System.Drawing.Point(0, 0);
            this.dtgTabelas.MultiSelect = false;
            this.dtgTabelas.Name = "dtgTabelas";
            this.dtgTabelas.ReadOnly = true;
            this.dtgTabelas.Size = new System.Drawing.Size(858, 241);
            this.dtgTabelas.TabIndex = 0;
            this.dtgTabelas.TabStop = false;
            this.dtgTabelas.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgTabelas_Scroll);

            this.txtTabela.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtTabela.DataPropertyName = "txtTabela";
            this.txtTabela.HeaderText = "Tabela";
            this.txtTabela.Name = "txtTabela";
            this.txtTabela.ReadOnly = true;
            this.txtTabela.Width = 76;

            this.txtColuna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtColuna.DataPropertyName = "txtColuna";
            this.txtColuna.HeaderText = "Coluna";
            this.txtColuna.Name = "txtColuna";
            this.txtColuna.ReadOnly = true;
            this.txtColuna.Width = 81;

            this.txtMensagem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtMensagem.DataPropertyName = "txtMensagem";
            this.txtMensagem.HeaderText = "Observação";
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.ReadOnly = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 448);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmSchemaCheck";
            this.Text = "fmSchemaCheck";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTabelas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
