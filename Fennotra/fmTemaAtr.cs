/*
 * Edits which attributes are linked to one Tema, whose code arrives in Tag before the form loads.
 * The Load override reads the Tema's table with qryTabelaTema and lists the active attributes of
 * that table's columns, with indSelecao nonzero for those already linked; the Shown handler then
 * ticks those rows. On Salvar, checked pivoted attributes are resolved through qryPivot and must
 * not share a column and must all lie on one table. Then, inside one transaction, each row with a
 * checkbox value gets an insert when checked or a delete when unchecked. The query text is chosen
 * per database server through the two properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    /// <summary> <para>Nome: Fennotra</para>
    /// <para>Classe: fmTemaAtr - Editar os atributos de um tema</para>
    /// </summary>
    public class fmTemaAtr : Modelos.fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Picks the MySQL text on a MySQL server and the other text on any other server. {0} is
        /// the Tema's codTabelaBD and {1} is its codTema.
        /// </summary>
        private string qryLoadAtributos
        {

            get
            {
               if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) 
                      return qryLoadAtributosMy;
                else 
                      return qryLoadAtributosSql;
            }
        }
        /// <summary>
        /// Oracle needs FROM dual for the insert's SELECT, so only that server gets the second
        /// text.
        /// </summary>
        private string qryInserAtributosTema
        { 
            get
            {
               if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) 
                      return qryInserAtributosTemaOra;
                else 
                      return qryInserAtributosTemaSql;
            }
        }

        /// <summary>
        /// The link to the Tema is tested in the ON clause, so every active attribute of a column
        /// of table {0} comes back, with TE empty when it is not linked. indSelecao is the linked
        /// codAtributo or 0, for example 17 for a linked attribute 17.
        /// </summary>
        private string qryLoadAtributosSql = "SELECT AT.txtNome, CO.txtDescricao, T2.txtDescricao AS txtClasse, AT.codAtributo, "
                                           + "coalesce(TE.codAtributo, 0) AS indSelecao, AT.indClasse, AT.codPivot FROM fennotra.TemaAtributo TE "
                                           + "FULL OUTER JOIN fennotra.Atributo AT ON AT.codAtributo = TE.codAtributo and TE.codTema = {1} " 
                                           + "INNER JOIN fennotra.TipoConstante T2 ON AT.indClasse = T2.codChave AND T2.codTabela = 2 " 
                                           + "INNER JOIN fennotra.ColunaTabela CO ON CO.codColunaTabela = AT.codColunaTabela AND CO.codTabelaBD = {0} "
                                           + "WHERE (AT.indSituacao = 1) ORDER BY AT.txtNome ";
        /// <summary>
        /// MySQL has no FULL OUTER JOIN, so a RIGHT OUTER JOIN keeps every attribute. ISNULL
        /// returns 1 for a null, so indSelecao is 1 when linked and 0 when not.
        /// </summary>
        private string qryLoadAtributosMy = "SELECT AT.txtNome, CO.txtDescricao, T2.txtDescricao AS txtClasse, AT.codAtributo, "
                                           + "1-ISNULL(TE.codAtributo) AS indSelecao, AT.indClasse, AT.codPivot FROM fennotra.TemaAtributo TE "
                                           + "RIGHT OUTER JOIN fennotra.Atributo AT ON AT.codAtributo = TE.codAtributo and TE.codTema = {1} " 
                                           + "INNER JOIN fennotra.TipoConstante T2 ON AT.indClasse = T2.codChave AND T2.codTabela = 2 " 
                                           + "INNER JOIN fennotra.ColunaTabela CO ON CO.codColunaTabela = AT.codColunaTabela AND CO.codTabelaBD = {0} "
                                           + "WHERE (AT.indSituacao = 1) ORDER BY AT.txtNome ";
        /// <summary>
        /// NOT EXISTS keeps a second save of an already linked attribute from adding a duplicate
        /// TemaAtributo row; {0} is codTema and {1} is codAtributo.
        /// </summary>
        private string qryInserAtributosTemaSql = "Insert into fennotra.TemaAtributo (indSituacao,codTema, codAtributo) "
                                                 + "select 1, {0}, {1} where not exists (select * from fennotra.TemaAtributo where codTema = {0} and codAtributo = {1} )";
        private string qryInserAtributosTemaOra = "Insert into fennotra.TemaAtributo (indSituacao,codTema, codAtributo) "
                                                 + "select 1, {0}, {1} from dual where not exists (select * from fennotra.TemaAtributo where codTema = {0} and codAtributo = {1} )";
        /// <summary>
        /// Removing a pair that is not linked deletes no row.
        /// </summary>
        private string qryDeleteAtributoTema = "Delete from fennotra.TemaAtributo Where codTema = {0} and codAtributo = {1} ";
        /// <summary>
        /// Returns the column and table of attribute {0}. Salvar passes a row's codPivot here and
        /// reads only the first returned row.
        /// </summary>
        private string qryPivot = "select TB.txtNome txtTabela, CT.txtNome txtColuna, CT.codTabelaBD, CT.codColunaTabela "
                                        + "from fennotra.ColunaTabela CT "
                                        + "inner join fennotra.atributo AT on AT.codColunaTabela = CT.CODCOLUNATABELA "
                                        + "inner join fennotra.tabelaBD TB on tb.codTabelaBD = CT.codTabelaBD "
                                        + "where AT.codAtributo = {0} ";
        /// <summary>
        /// Gives the codTabelaBD of Tema {0}, read with ExecuteScalar during load.
        /// </summary>
        private string qryTabelaTema = "select codTabelaBD from fennotra.Tema where codTema = {0} ";
        private System.ComponentModel.IContainer components = null;
        private DataGridView dtgAtributos;
        /// <summary>
        /// Checkbox column. The load queries return no chbSelecionar field, so its value comes from
        /// the Shown handler and from clicks rather than from the query.
        /// </summary>
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtClasse;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn codAtributo;
        private DataGridViewTextBoxColumn indSelecao;
        private DataGridViewTextBoxColumn indClasse;
        private DataGridViewTextBoxColumn codPivot;

        /// <summary>
        /// Holds, for one checked pivoted attribute, its codAtributo, its codPivot, and the column
        /// and table that codPivot resolves to through qryPivot. Salvar compares these to reject
        /// conflicting choices.
        /// </summary>
        public class Pivotados
        {
            public string codPivotado { get; set; }
            public string codPivot { get; set; }
            public string codColuna{ get; set; }
            public string codTabela { get; set; }

            public Pivotados(string pPivotado, string pPivot, string pColuna, string pTabela)
            {
                this.codPivotado = pPivotado;
                this.codPivot = pPivot;
                this.codColuna = pColuna;
                this.codTabela = pTabela;
            }
        }
        public fmTemaAtr()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Operações pre-fennotraLoad da fmTemaAtr
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade + ":"+ clDicionario.palAtributosTema.ToUpper();
            // Two round trips: the Tema's table is looked up from Tag first, then both values fill
            // the attribute query. Tag must already hold the codTema, as fmTema sets it before
            // ShowDialog.
            string nomeFuncaoLoad = string.Format(qryLoadAtributos,clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryTabelaTema,this.Tag.ToString())),this.Tag.ToString());
            // Funcao2 becomes the mark-all button, handled by btnFuncao2_Click.
            btnFuncao2.Visible = true;
            btnFuncao2.Text = clDicionario.palMarcarTodos;
            if (clUsoGeral.fnCarregaGrid(dtgAtributos, nomeFuncaoLoad, labFuncionalidade))
            { }
        }
        /// <summary>
        /// Evento que trata o clique do botão Marcar
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Marcar)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
            FenraTec.clUsoGeral.selecionarGrid(btnFuncao2, dtgAtributos, "chbSelecionar");
        }

        /// <summary>
        /// Evento que trata o clique do botão Salvar
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Salvar)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            // Collects the checked pivoted attributes for the checks that run before any database
            // change.
            List<Pivotados> listaPivot = new List<Pivotados>();
            base.btnSalvar_Click(sender, e);
            DataTable t1;
            DataRow rwTabela;
            int intSelecao = 0;
            string instrucaoAtributosTema = "";
            // The first pass only counts checked rows and gathers pivoted ones; "1" is the
            // checkbox TrueValue, and a null cell counts as unchecked.
            for (int i = 0; i < dtgAtributos.RowCount; i++)
            {
                if (dtgAtributos.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgAtributos.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    {
                        // Rows whose indClasse equals TipoAtributo.Pivotado are resolved through
                        // their codPivot, and the first row of the result supplies the column and
                        // table.
                        if (dtgAtributos.Rows[i].Cells["indClasse"].Value.ToString() == ((int)clUsoGeral.TipoAtributo.Pivotado).ToString())    
                        {
                            t1 = clUsoGeral.bdInterfaceDataReader(string.Format(qryPivot,dtgAtributos.Rows[i].Cells["codPivot"].Value.ToString()));
                            rwTabela = t1.Rows[0];
                            Pivotados pvC = new Pivotados(dtgAtributos.Rows[i].Cells["codAtributo"].Value.ToString(), dtgAtributos.Rows[i].Cells["codPivot"].Value.ToString(), rwTabela["codColunaTabela"].ToString(),rwTabela["codTabelaBD"].ToString());
                            listaPivot.Add(pvC);
                        }
                        intSelecao++;
                    }
            }
            // Saving with nothing checked is refused before any transaction starts.
            if (intSelecao == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Pivot checks run only with two or more pivoted attributes, comparing each ordered
            // pair. With A on column 5 of table 3 and B on column 7 of table 3 the checks pass. B
            // on column 5 gives msgColunaJaUsada, and B on table 4 gives msgPivotadoTabela.
            if (listaPivot.Count > 1)
            {
                for (int i = 0; i < listaPivot.Count; i++)
                {
                    for (int j = 0; j < listaPivot.Count; j++)
                    {
                        if (i != j)
                        {
                            Pivotados p1 = listaPivot.ElementAt(i);
                            Pivotados p2 = listaPivot.ElementAt(j);
                            if (p1.codColuna == p2.codColuna)
                            {
                                clUsoGeral.mensagemFennotra(clUsoGeral.msgColunaJaUsada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (p1.codTabela != p2.codTabela)
                            {
                                clUsoGeral.mensagemFennotra(clUsoGeral.msgPivotadoTabela, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                
                // Every entry must also carry the table of the first entry, or
                // msgPivotadoUmaTabela is shown.
                string tabelaObrigatoria = listaPivot.ElementAt(0).codTabela;
                for (int i = 1; i < listaPivot.Count; i++)
                {
                    if (tabelaObrigatoria != listaPivot.ElementAt(i).codTabela)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgPivotadoUmaTabela, "FennoTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

            }
            instrucaoAtributosTema = "";
            // Statements run only after the transaction starts; a false return from iniciar ends
            // the save.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            // In the second pass, a checked row inserts its link and an unchecked one deletes it.
            // A row whose checkbox cell is still null produces no statement, so its link is left
            // as it is.
            for (int i = 0; i < dtgAtributos.RowCount;i++)
            {
                if (dtgAtributos.Rows[i].Cells["chbSelecionar"].Value != null)
                {
                    if (dtgAtributos.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    {
                        instrucaoAtributosTema = string.Format(qryInserAtributosTema, this.Tag.ToString(), dtgAtributos.Rows[i].Cells["codAtributo"].Value.ToString());
                    }
                    else
                    {
                        instrucaoAtributosTema = string.Format(qryDeleteAtributoTema,this.Tag.ToString(),dtgAtributos.Rows[i].Cells["codAtributo"].Value.ToString());
                    }
                    // The first failing statement ends the save, without concluir and without the
                    // success message.
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(instrucaoAtributosTema)) return;
                }
            }
            // The success message appears only after concluir returns true.
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Evento colocar no check os atributos que estão selecionados
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, form com evento Shown)</param>
        /// <param name="e">Argumentos adicionais</param>
        private void fmTemaAtr_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < dtgAtributos.RowCount; i++)
            {
                // indSelecao is "0" for unlinked rows on every server, while a linked row holds 1
                // on MySQL or the codAtributo elsewhere, so the test is against "0" rather than
                // "1".
                if (dtgAtributos.Rows[i].Cells["indSelecao"].Value.ToString() != "0")
                    dtgAtributos.Rows[i].Cells["chbSelecionar"].Value = "1";
            }
        }

        /// <summary>
        /// The grid and the checkbox column are read-only, so clicks are passed to
        /// clUsoGeral.usrClickGrid with that column name.
        /// </summary>
        private void dtgAtributos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.usrClickGrid(dtgAtributos, e, "chbSelecionar");
        }

        private void dtgAtributos_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row the buttons keep their state; otherwise Salvar and Filtrar are
            // enabled only when the grid has rows.
            if (dtgAtributos.CurrentRow == null) return;
            btnSalvar.Enabled = dtgAtributos.RowCount > 0;
            btnFiltrar.Enabled = btnSalvar.Enabled;
        }
        private void dtgAtributos_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here, and only when disposing is true; the
            // base Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkbox column stores "1" for checked and "0" for unchecked or indeterminate, the
        /// strings compared in Salvar and set in the Shown handler; the key and class columns are
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgAtributos = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPivot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAtributos)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgAtributos
            // 
            this.dtgAtributos.AllowUserToAddRows = false;
            this.dtgAtributos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAtributos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtNome,
            this.txtClasse,
            this.txtDescricao,
            this.codAtributo,
            this.indSelecao,
            this.indClasse,
            this.codPivot});
            this.dtgAtributos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgAtributos.Location = new System.Drawing.Point(0, 54);
            this.dtgAtributos.MultiSelect = false;
            this.dtgAtributos.Name = "dtgAtributos";
            this.dtgAtributos.ReadOnly = true;
            this.dtgAtributos.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgAtributos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAtributos.Size = new System.Drawing.Size(971, 464);
            this.dtgAtributos.TabIndex = 27;
            this.dtgAtributos.TabStop = false;
            this.dtgAtributos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgAtributos_CellContentClick);
            this.dtgAtributos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgAtributos_Scroll);
            this.dtgAtributos.SelectionChanged += new System.EventHandler(this.dtgAtributos_SelectionChanged);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 33;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Nome";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 73;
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
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // codAtributo
            // 
            this.codAtributo.DataPropertyName = "codAtributo";
            this.codAtributo.HeaderText = "codAtributo";
            this.codAtributo.Name = "codAtributo";
            this.codAtributo.ReadOnly = true;
            this.codAtributo.Visible = false;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // indClasse
            // 
            this.indClasse.DataPropertyName = "indClasse";
            this.indClasse.HeaderText = "indClasse";
            this.indClasse.Name = "indClasse";
            this.indClasse.ReadOnly = true;
            this.indClasse.Visible = false;
            // 
            // codPivot
            // 
            this.codPivot.DataPropertyName = "codPivot";
            this.codPivot.HeaderText = "codPivot";
            this.codPivot.Name = "codPivot";
            this.codPivot.ReadOnly = true;
            this.codPivot.Visible = false;
            // 
            // fmTemaAtr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 581);
            this.Controls.Add(this.dtgAtributos);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmTemaAtr";
            this.Text = "fmTemaAtr";
            this.Shown += new System.EventHandler(this.fmTemaAtr_Shown);
            this.Controls.SetChildIndex(this.dtgAtributos, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtgAtributos)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
