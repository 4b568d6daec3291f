namespace Fennotra
{
    partial class fmAtributo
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
            this.dtgAtributo = new System.Windows.Forms.DataGridView();
            this.txtClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNomeAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNomeColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTipoColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDimensao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPivot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codColunaTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indRadical = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tamMinimoRadical = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indListaFiltro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indReferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAtributo)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgAtributo);
            this.panCentral.Size = new System.Drawing.Size(963, 320);
            // 
            // dtgAtributo
            // 
            this.dtgAtributo.AllowUserToAddRows = false;
            this.dtgAtributo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAtributo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtClasse,
            this.txtNomeAtributo,
            this.txtNomeColuna,
            this.txtTipoColuna,
            this.txtDescricaoColuna,
            this.Local,
            this.txtSituacao,
            this.codTabelaBD,
            this.indTipo,
            this.codDimensao,
            this.codPivot,
            this.codAtributo,
            this.codColunaTabela,
            this.indSituacao,
            this.indClasse,
            this.indRadical,
            this.posInicial,
            this.posFinal,
            this.tamMinimoRadical,
            this.indListaFiltro,
            this.indReferencia,
            this.codTipoElemento});
            this.dtgAtributo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgAtributo.Location = new System.Drawing.Point(0, 0);
            this.dtgAtributo.MultiSelect = false;
            this.dtgAtributo.Name = "dtgAtributo";
            this.dtgAtributo.ReadOnly = true;
            this.dtgAtributo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAtributo.Size = new System.Drawing.Size(963, 320);
            this.dtgAtributo.TabIndex = 1;
            this.dtgAtributo.TabStop = false;
            this.dtgAtributo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgAtributo_Scroll);
            this.dtgAtributo.SelectionChanged += new System.EventHandler(this.dtgAtributo_SelectionChanged);
            // 
            // txtClasse
            // 
            this.txtClasse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtClasse.DataPropertyName = "txtClasse";
            this.txtClasse.HeaderText = "Classe";
            this.txtClasse.Name = "txtClasse";
            this.txtClasse.ReadOnly = true;
            this.txtClasse.Width = 74;
            // 
            // txtNomeAtributo
            // 
            this.txtNomeAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNomeAtributo.DataPropertyName = "txtNomeAtributo";
            this.txtNomeAtributo.HeaderText = "Nome*";
            this.txtNomeAtributo.Name = "txtNomeAtributo";
            this.txtNomeAtributo.ReadOnly = true;
            this.txtNomeAtributo.Width = 79;
            // 
            // txtNomeColuna
            // 
            this.txtNomeColuna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNomeColuna.DataPropertyName = "txtNomeColuna";
            this.txtNomeColuna.HeaderText = "Coluna*";
            this.txtNomeColuna.Name = "txtNomeColuna";
            this.txtNomeColuna.ReadOnly = true;
            this.txtNomeColuna.Width = 87;
            // 
            // txtTipoColuna
            // 
            this.txtTipoColuna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtTipoColuna.DataPropertyName = "txtTipoColuna";
            this.txtTipoColuna.HeaderText = "Tipo";
            this.txtTipoColuna.Name = "txtTipoColuna";
            this.txtTipoColuna.ReadOnly = true;
            this.txtTipoColuna.Width = 59;
            // 
            // txtDescricaoColuna
            // 
            this.txtDescricaoColuna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricaoColuna.DataPropertyName = "txtDescricaoColuna";
            this.txtDescricaoColuna.HeaderText = "Descrição*";
            this.txtDescricaoColuna.Name = "txtDescricaoColuna";
            this.txtDescricaoColuna.ReadOnly = true;
            // 
            // Local
            // 
            this.Local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Local.DataPropertyName = "Local";
            this.Local.HeaderText = "Tabela";
            this.Local.Name = "Local";
            this.Local.ReadOnly = true;
            this.Local.Width = 76;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.ReadOnly = true;
            this.codTabelaBD.Visible = false;
            // 
            // indTipo
            // 
            this.indTipo.DataPropertyName = "indTipo";
            this.indTipo.HeaderText = "indTipo";
            this.indTipo.Name = "indTipo";
            this.indTipo.ReadOnly = true;
            this.indTipo.Visible = false;
            // 
            // codDimensao
            // 
            this.codDimensao.DataPropertyName = "codDimensao";
            this.codDimensao.HeaderText = "codDimensao";
            this.codDimensao.Name = "codDimensao";
            this.codDimensao.ReadOnly = true;
            this.codDimensao.Visible = false;
            // 
            // codPivot
            // 
            this.codPivot.DataPropertyName = "codPivot";
            this.codPivot.HeaderText = "codPivot";
            this.codPivot.Name = "codPivot";
            this.codPivot.ReadOnly = true;
            this.codPivot.Visible = false;
            // 
            // codAtributo
            // 
            this.codAtributo.DataPropertyName = "codAtributo";
            this.codAtributo.HeaderText = "codAtributo";
            this.codAtributo.Name = "codAtributo";
            this.codAtributo.ReadOnly = true;
            this.codAtributo.Visible = false;
            // 
            // codColunaTabela
            // 
            this.codColunaTabela.DataPropertyName = "codColunaTabela";
            this.codColunaTabela.HeaderText = "codColunaTabela";
            this.codColunaTabela.Name = "codColunaTabela";
            this.codColunaTabela.ReadOnly = true;
            this.codColunaTabela.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // indClasse
            // 
            this.indClasse.DataPropertyName = "indClasse";
            this.indClasse.HeaderText = "indClasse";
            this.indClasse.Name = "indClasse";
            this.indClasse.ReadOnly = true;
            this.indClasse.Visible = false;
            // 
            // indRadical
            // 
            this.indRadical.DataPropertyName = "indRadical";
            this.indRadical.HeaderText = "indRadical";
            this.indRadical.Name = "indRadical";
            this.indRadical.ReadOnly = true;
            this.indRadical.Visible = false;
            // 
            // posInicial
            // 
            this.posInicial.DataPropertyName = "posInicial";
            this.posInicial.HeaderText = "posInicial";
            this.posInicial.Name = "posInicial";
            this.posInicial.ReadOnly = true;
            this.posInicial.Visible = false;
            // 
            // posFinal
            // 
            this.posFinal.DataPropertyName = "posFinal";
            this.posFinal.HeaderText = "posFinal";
            this.posFinal.Name = "posFinal";
            this.posFinal.ReadOnly = true;
            this.posFinal.Visible = false;
            // 
            // tamMinimoRadical
            // 
            this.tamMinimoRadical.DataPropertyName = "tamMinimoRadical";
            this.tamMinimoRadical.HeaderText = "tamMinimoRadical";
            this.tamMinimoRadical.Name = "tamMinimoRadical";
            this.tamMinimoRadical.ReadOnly = true;
            this.tamMinimoRadical.Visible = false;
            // 
            // indListaFiltro
            // 
            this.indListaFiltro.DataPropertyName = "indListaFiltro";
            this.indListaFiltro.HeaderText = "indListaFiltro";
            this.indListaFiltro.Name = "indListaFiltro";
            this.indListaFiltro.ReadOnly = true;
            this.indListaFiltro.Visible = false;
            // 
            // indReferencia
            // 
            this.indReferencia.DataPropertyName = "indReferencia";
            this.indReferencia.HeaderText = "indReferencia";
            this.indReferencia.Name = "indReferencia";
            this.indReferencia.ReadOnly = true;
            this.indReferencia.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.indReferencia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.indReferencia.Visible = false;
            // 
            // codTipoElemento
            // 
            this.codTipoElemento.DataPropertyName = "codTipoElemento";
            this.codTipoElemento.HeaderText = "codTipoelemento";
            this.codTipoElemento.Name = "codTipoElemento";
            this.codTipoElemento.ReadOnly = true;
            this.codTipoElemento.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.codTipoElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.codTipoElemento.Visible = false;
            // 
            // fmAtributo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 527);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmAtributo";
            this.Text = "fmAtributo";
            this.Activated += new System.EventHandler(this.fmAtributo_Activated);
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgAtributo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dtgAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtClasse;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNomeAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtNomeColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtTipoColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn Local;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTabelaBD;
        private System.Windows.Forms.DataGridViewTextBoxColumn indTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codDimensao;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPivot;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codColunaTabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn indClasse;
        private System.Windows.Forms.DataGridViewTextBoxColumn indRadical;
        private System.Windows.Forms.DataGridViewTextBoxColumn posInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn posFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn tamMinimoRadical;
        private System.Windows.Forms.DataGridViewTextBoxColumn indListaFiltro;
        private System.Windows.Forms.DataGridViewTextBoxColumn indReferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTipoElemento;
    }
}
