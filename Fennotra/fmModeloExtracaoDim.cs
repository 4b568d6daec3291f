/*
 * Lets the user pick which codes of a dimension are saved as extraction parameters for one model
 * attribute. On load it reads the attribute and its dimension, builds table-aliased column and
 * table expressions, and fills the global temp table ##codigoAnalisado with each code, description
 * and key. The grid is then loaded from that table, left-joined to parametroExtracao so
 * already-saved codes come back ticked. Filtering reloads from the same temp table, so it depends
 * on a completed load. Saving deletes the attribute's parameters and reinserts every ticked row
 * inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    /// <summary>
    /// Overrides the load, filter, button and resize handlers of fmModeloAlteracao; the overridden
    /// handlers that run base logic call the base handler first.
    /// </summary>
    public class fmModeloExtracaoDim : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// {0} is the model attribute (Tag), {1} an optional WHERE from qryDimensaoFiltro, {2} the
        /// temp column ("codigo" or "chave") matched to PE.codCodigo. indSelecao is the saved code
        /// when a parameter row matches, else '0', which is what pre-ticks the grid.
        /// </summary>
        private string qryDimensao = "select coalesce(PE.codCodigo,'0') indSelecao, CS.codigo txtCodigo, CS.Descricao txtDescricao, CS.chave codChave, 1 indDetalhe from ##codigoAnalisado CS left outer join fennotra.parametroExtracao PE on CS.{2} = PE.codCodigo and PE.codModeloAtributo = {0} {1} order by CS.codigo ";
        /// <summary>
        /// {0} code column, {1} description column, {2} aliased table, {3} key column; run against
        /// the dimension's own connection.
        /// </summary>
        private string qryObterCodigosDimensao = "Select {0},{1}, {3} , ''  from {2} ";
        /// <summary>
        /// Same select, inserted straight into the temp table in one statement; used when
        /// produtoBDResolve is true.
        /// </summary>
        private string qryCriarTabelaTemp = "insert into ##codigoAnalisado Select {0},{1}, {3} , ''  from {2} ";
        /// <summary>
        /// Row-by-row insert for the other route; each value must already have its single quotes
        /// doubled.
        /// </summary>
        private string qryCriarTabelaTempP1 = "insert into ##codigoAnalisado values ('{0}', '{1}', '{2}', '') ";
        /// <summary>
        /// {0} appears twice, so one case-insensitive text matches anywhere in either the code or
        /// the description.
        /// </summary>
        private string qryDimensaoFiltro = "where (upper(CS.codigo) like upper('%{0}%') OR upper(CS.descricao) like upper('%{0}%')) "; 
        private string qryObterDadosAtributo = "select * from fennotra.Atributo where codAtributo = {0} ";
        private string qryObterServidorObjetoAcervo = "Select codServidor from fennotra.AcervoObjeto where indTipoObjeto = {0} and codDimensao = {1} and indSituacao = 1 and codAcervo = {2} ";
        /// <summary>
        /// The key column comes through a left join, so colChave is empty for a dimension without
        /// one.
        /// </summary>
        private string qryObterDadosDimensao = "select TB.codTabelaBD, DI.codCodigoTabela, DI.codDimensao, DI.txtNome, DI.txtAliasCodigo, DI.txtAliasDescricao, DI.txtDescricao, CO.txtNome colCodigo, DE.txtNome colDescricao, CH.txtNome colChave from fennotra.Dimensao DI inner join fennotra.ColunaTabela CO on CO.codColunaTabela = DI.codCodigoTabela inner join fennotra.ColunaTabela DE on DE.codColunaTabela = DI.codDescricaoCodigo inner join fennotra.tabelaBD TB on TB.codTabelaBD = CO.codTabelaBD left outer join fennotra.ColunaTabela CH on CH.codColunaTabela = DI.codChaveTabela where DI.codDimensao = {0}";
        private string qryDeleteParametros = "Delete from fennotra.parametroExtracao where codModeloAtributo={0} ";
        private string qryCriaParametros = "insert into fennotra.parametroExtracao (codCodigo, txtDescricao, codModeloAtributo) values ('{0}','{1}',{2})";
        private string qryLimparCodigoSelecionado = "delete from  ##codigoAnalisado";

        string codDimensao;
        /// <summary>
        /// "1" makes parameters match and store the hidden key instead of the visible code.
        /// </summary>
        string indReferencia; 
        string tabelaDimensao;
        string conexao;
        string servidor;
        string produtoBD;
        /// <summary>
        /// Result of clUsoGeral.fnProdutoResolve; picks which of the two temp-table fill routes the
        /// load uses.
        /// </summary>
        Boolean produtoBDResolve;
        string codTabelaDimensao;
        string colCodigoDimensao;
        string colDescricaoDimensao;
        string colChaveDimensao;

        /// <summary>
        /// With codTabelaBD "15" and column "cod", fmtColuna gives "TB15.cod " and fmtTabela gives
        /// "&lt;path&gt; TB15 ", so column prefixes match the table alias.
        /// </summary>
        string fmtColuna = "TB{0}.{1} ";
        string fmtTabela = "{0} TB{1} ";
        private DataGridView dtgDimensao;
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtCodigo;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn codChave;
        private DataGridViewTextBoxColumn indDetalhe;
        private DataGridViewTextBoxColumn indSelecao;
        private IContainer components = null;

        public fmModeloExtracaoDim()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            string SQLstr = "";
            labCombo.Text = "Atributo:";
            base.fmModeloAlteracao_Load(sender, e);
            labFuncionalidade.Text = labFuncionalidade.Text + ":" + clDicionario.fnTraduzTexto(Convert.ToInt32(clUsoGeral.codIdioma) - 1, "Parâmetro").ToUpper();

            cboPesquisa.Items.Add(clUsoGeral.contexto.AtributoNome);
            cboPesquisa.Text = clUsoGeral.contexto.AtributoNome;
            btnFuncao2.Text = clDicionario.palTodos;
            btnImprimir.Enabled = true;
            btnFuncao2.Visible = true;
            btnExcluir.Visible = false;
            btnIncluir.Visible = false;
            this.Text = clUsoGeral.fennotraTituloForm;

            // Reads the current attribute to learn its dimension and whether it works by key.
            SQLstr = string.Format(qryObterDadosAtributo, clUsoGeral.contexto.Atributo);
            DataTable dtable = FenraTec.clUsoGeral.bdInterfaceDataReader(SQLstr);

            if (dtable == null) return;

            codDimensao = dtable.Rows[0]["codDimensao"].ToString();
            indReferencia = dtable.Rows[0]["indReferencia"].ToString();
            SQLstr = string.Format(qryObterServidorObjetoAcervo, 2, codDimensao, clUsoGeral.contexto.Acervo);
            string acervoServidor = clUsoGeral.bdInterfaceExecuteScalar(SQLstr);

            // Without an active acervo object for this dimension there is no server to read from,
            // so the form stops before building any query.
            if (acervoServidor == "" || acervoServidor == null)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgDimensãoNãoConfigurada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SQLstr = string.Format(qryObterDadosDimensao, codDimensao);
            DataTable rs062 = clUsoGeral.bdInterfaceDataReader(SQLstr);
            DataRow r062 = rs062.Rows[0];
            dtgDimensao.Columns["txtCodigo"].HeaderText = r062["txtAliasCodigo"].ToString();
            dtgDimensao.Columns["txtDescricao"].HeaderText = r062["txtAliasDescricao"].ToString() + "*";
            codTabelaDimensao = r062["codTabelaBD"].ToString();
            colCodigoDimensao = string.Format(fmtColuna, codTabelaDimensao, r062["colCodigo"].ToString());
            colDescricaoDimensao = string.Format(fmtColuna, codTabelaDimensao, r062["colDescricao"].ToString());
            // No key column leaves colChaveDimensao empty rather than "TBn. ".
            colChaveDimensao = r062["colChave"].ToString() == "" ? "" : string.Format(fmtColuna, codTabelaDimensao, r062["colChave"].ToString());
            clUsoGeral.contexto.DimensaoNome = r062["txtNome"].ToString();
            // The table path is resolved from the code column's table on the acervo server and
            // given the same TB alias as the columns.
            tabelaDimensao = string.Format(fmtTabela, clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Coluna, r062["codCodigoTabela"].ToString(), clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, acervoServidor), codTabelaDimensao);

            servidor = clUsoGeral.objeto.servidor;
            conexao = clUsoGeral.objeto.conexao;
            produtoBD = ((int)clUsoGeral.objeto.produtoBD).ToString();
            clUsoGeral.contexto.ProdutoBDTabelaProjecao = clUsoGeral.objeto.produtoBD;

            // The temp table is emptied first so rows from an earlier load do not mix with this
            // dimension's rows.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionado)) return;

            produtoBDResolve = clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), clUsoGeral.objeto.produtoBD, conexao);
            string codCodigo = "codigo";
            // Must agree with the indReferencia test in btnAlterar_Click so saved values and the
            // join column are the same kind.
            if (indReferencia == "1") codCodigo = "chave"; 

            if (produtoBDResolve)
            {
                SQLstr = string.Format(qryCriarTabelaTemp, colCodigoDimensao, colDescricaoDimensao, tabelaDimensao, colChaveDimensao);
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(SQLstr)) return;
                SQLstr = string.Format(qryDimensao, Tag.ToString(), "", codCodigo);
                if (!clUsoGeral.fnCarregaGrid(dtgDimensao, SQLstr, labFuncionalidade)) return;
            }
            else
            {
                // Reads the dimension through its own connection and copies the rows over one
                // insert at a time.
                SQLstr = string.Format(qryObterCodigosDimensao, colCodigoDimensao, colDescricaoDimensao, tabelaDimensao, colChaveDimensao);
                DataTable rs204 = clUsoGeral.bdInterfaceDataReader(clUsoGeral.objeto.produtoBD, SQLstr, conexao);
                if (rs204 == null) return;

                foreach (DataRow r204 in rs204.Rows)
                {
                    // Doubling single quotes keeps values such as O'Neil inside the SQL literal.
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarTabelaTempP1, r204[0].ToString().Replace("'", "''"), r204[1].ToString().Replace("'", "''"), r204[2].ToString().Replace("'", "''"))))
                        return;

                }
                SQLstr = string.Format(qryDimensao, Tag.ToString(), "", codCodigo);
                if (!clUsoGeral.fnCarregaGrid(dtgDimensao, SQLstr, labFuncionalidade))
                {
                }
            }

            btnAlterar.Enabled = dtgDimensao.Rows.Count >= 0;
            btnImprimir.Enabled = btnAlterar.Enabled;
            // Turns indSelecao into the checkbox's string TrueValue "1" or FalseValue "0".
            for (int i = 0; i < dtgDimensao.RowCount; i++)
            {
                if (dtgDimensao.Rows[i].Cells["indSelecao"].Value.ToString() != "0")
                    dtgDimensao.Rows[i].Cells["chbSelecionar"].Value = "1";
                else
                    dtgDimensao.Rows[i].Cells["chbSelecionar"].Value = "0";
            }
        }

        /// <summary>
        /// Delegates the click to clUsoGeral.usrClickGrid for the checkbox column, then shows the
        /// current row's description in labDescricao.
        /// </summary>
        private void dtgDimensao_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.usrClickGrid(dtgDimensao, e, "chbSelecionar");
            if (dtgDimensao.CurrentRow != null) labDescricao.Text = dtgDimensao.CurrentRow.Cells["txtDescricao"].Value.ToString();
        }

        /// <summary>
        /// Reloads from the temp table only, not from the source, and resets every tick from saved
        /// state, so unsaved ticks are dropped.
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e){
            base.btnFiltrar_Click(sender, e);
            string indSelecionar = "";
            // An empty search box gives an empty {1}, so all temp rows return.
            if (txtPalavra.Text == "") indSelecionar = ""; else indSelecionar = string.Format(qryDimensaoFiltro, txtPalavra.Text.Replace("'", "''"));
            string codCodigo = "codigo";
            if (indReferencia == "1") codCodigo = "chave";

            if (!clUsoGeral.fnCarregaGrid(dtgDimensao, string.Format(qryDimensao, Tag.ToString(), indSelecionar, codCodigo), labCombo)) return;
            // The search text is cleared only after the grid loads successfully.
            txtPalavra.Text = "";
            btnAlterar.Enabled = dtgDimensao.Rows.Count >= 0;
            btnImprimir.Enabled = btnAlterar.Enabled;
            for (int i = 0; i < dtgDimensao.RowCount; i++)
            { 
                if (dtgDimensao.Rows[i].Cells["indSelecao"].Value.ToString() != "0")
                    dtgDimensao.Rows[i].Cells["chbSelecionar"].Value = "1";
                else
                    dtgDimensao.Rows[i].Cells["chbSelecionar"].Value = "0";
            }
        }

        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
            // Passes the button itself, which is labelled with clDicionario.palTodos, to
            // clUsoGeral.selecionarGrid along with the grid and checkbox column.
            clUsoGeral.selecionarGrid(btnFuncao2, dtgDimensao, "chbSelecionar");
        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            clUsoGeral.mensagemAguarde();
            int selecionados = 0;
            // Ticked cells hold "1", so the sum equals the ticked count; three ticked rows give 3.
            for (int i = 0; i < dtgDimensao.RowCount; i++)
            {
                if (dtgDimensao.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgDimensao.Rows[i].Cells["chbSelecionar"].Value.ToString() != "0")
                        selecionados = selecionados + Convert.ToInt32(dtgDimensao.Rows[i].Cells["chbSelecionar"].Value.ToString());
            }
            
            // With nothing ticked the save would only delete the saved parameters, so the user
            // must confirm.
            if (selecionados == 0){
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgPerdaInformacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }

            // More than 1000 ticked rows is refused before the transaction starts.
            if (selecionados > 1000) 
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNumeroMaximoParametros, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The delete and all inserts go into one transaction that concluir commits; any
            // failing step returns before concluir.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryDeleteParametros, Tag.ToString()))) return; 
               

            for (int i = 0; i < dtgDimensao.RowCount; i++)
            { 
                if (dtgDimensao.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgDimensao.Rows[i].Cells["chbSelecionar"].Value.ToString() != "0")
                    {
                        // "0" stores the visible code; otherwise the hidden codChave, matching the
                        // "chave" join used when loading.
                        if (indReferencia == "0") 
                        {
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(
                                string.Format(qryCriaParametros,
                                dtgDimensao.Rows[i].Cells["txtCodigo"].Value.ToString().Replace("'", "''"),
                                dtgDimensao.Rows[i].Cells["txtDescricao"].Value.ToString().Replace("'", "''"),
                                Tag.ToString()))) return;
                        }
                        else {
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(
                                string.Format(qryCriaParametros,
                                dtgDimensao.Rows[i].Cells["codChave"].Value.ToString().Replace("'", "''"),
                                dtgDimensao.Rows[i].Cells["txtDescricao"].Value.ToString().Replace("'", "''"),
                                Tag.ToString()))) return;
                        }
                    }
            }
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The empty override means no base resize handling runs through this handler for this
        /// form.
        /// </summary>
        public override void fmModeloAlteracao_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container only for an explicit dispose, then lets the base release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column DataPropertyName values match the query aliases so fnCarregaGrid fills them by
        /// name. The grid is read-only, so ticks change only through the click handler.
        /// AllowUserToAddRows is false, so RowCount has no blank new-row that the loops would read.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgDimensao = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codChave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indDetalhe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDimensao)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgDimensao);
            this.panCentral.Size = new System.Drawing.Size(886, 226);
            // 
            // dtgDimensao
            // 
            this.dtgDimensao.AllowUserToAddRows = false;
            this.dtgDimensao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDimensao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtCodigo,
            this.txtDescricao,
            this.codChave,
            this.indDetalhe,
            this.indSelecao});
            this.dtgDimensao.Location = new System.Drawing.Point(0, 0);
            this.dtgDimensao.MultiSelect = false;
            this.dtgDimensao.Name = "dtgDimensao";
            this.dtgDimensao.ReadOnly = true;
            this.dtgDimensao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDimensao.Size = new System.Drawing.Size(886, 226);
            this.dtgDimensao.TabIndex = 2;
            this.dtgDimensao.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDimensao_CellContentClick);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 33;
            // 
            // txtCodigo
            // 
            this.txtCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Código";
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txtCodigo.Width = 83;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição da Dimensão";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // codChave
            // 
            this.codChave.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codChave.DataPropertyName = "codChave";
            this.codChave.HeaderText = "codChave";
            this.codChave.Name = "codChave";
            this.codChave.ReadOnly = true;
            this.codChave.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.codChave.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.codChave.Visible = false;
            this.codChave.Width = 84;
            // 
            // indDetalhe
            // 
            this.indDetalhe.DataPropertyName = "indDetalhe";
            this.indDetalhe.HeaderText = "indDetalhe";
            this.indDetalhe.Name = "indDetalhe";
            this.indDetalhe.ReadOnly = true;
            this.indDetalhe.Visible = false;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // fmModeloExtracaoDim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 433);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmModeloExtracaoDim";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDimensao)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
