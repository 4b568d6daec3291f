/*
 * Lets the user choose which distinct values of one attribute's column, taken from the theme's
 * projection, make up that attribute's selection. On load it reads the column's metadata, builds
 * the search expression and fills ##CodigoAnalisado with the distinct values. When the projection
 * shares the work tables' server this is one insert-select; otherwise the values are read on the
 * projection's server and inserted one at a time. The grid then joins those values to
 * ##ResumoSelecao. Saving runs in one transaction: it rebuilds the attribute's work rows from the
 * ticked values and hands off to concluirSelecao. Load must run first, because it sets the column
 * and connection fields that saving reuses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FenraTec;
using Modelos;

namespace Fennotra
{
    /// <summary>
    /// Seleção de um atributo de filtro (classe 3) em fmAnaliseInformacao: lista os valores da
    /// coluna do atributo (contexto.Atributo) na projeção do tema e, ao salvar, grava os valores
    /// marcados como a seleção do atributo em ##CodigoAnalisado, ##ElementosSelecao e
    /// ##ResumoSelecao, refaz ##ElementosPesquisa e devolve retornoSalvo = true.
    /// </summary>
    public class fmSelecionaFiltro : fmSelecionaAtributo
    {
        #region "constantes"
        /// <summary>
        /// {0} is the attribute code; posInicial and posFinal are coalesced to 0 so the
        /// Convert.ToInt32 calls in load never meet DBNull for them.
        /// </summary>
        private string qryObterDadosAtributoFiltro = "select CO.codTabelaBD, CO.txtNome, CO.codColunaTabela, AT.txtNome txtAlias, co.tamMaximo, indRadical, coalesce(tamMinimoRadical,0) AS tamMinimoRadical, coalesce(posInicial,0) AS posInicial, coalesce(posFinal,0) AS posFinal, indListaFiltro, indTipo from fennotra.Atributo AT inner join fennotra.ColunaTabela CO on AT.codColunaTabela = CO.codColunaTabela where AT.indSituacao = 1 and CO.indSituacao = 1 and AT.codAtributo = {0} ";
        /// <summary>
        /// Same-server path: {0} is colPesquisa and {1} the theme table with its restrictions, and
        /// distinct stores each value once.
        /// </summary>
        private string qryCriarTabelaTemp = "insert into ##CodigoAnalisado (codigo) Select distinct {0} from {1} ";
        /// <summary>
        /// Other-server path: this select runs on the projection's connection, and each returned
        /// value is then inserted with qryCriarTabelaTempP1 as a parameter.
        /// </summary>
        private string qryObterTabelaTempP1 = "Select distinct {0} from {1} ";
        private string qryCriarTabelaTempP1 = "insert into ##CodigoAnalisado (codigo) Values (@p0) ";
        /// <summary>
        /// indSelecao is '0' for a value not yet chosen for the attribute, so a second visit shows
        /// the earlier choice ticked.
        /// </summary>
        private string qryAtFiltro = "select coalesce(RS.codigo,'0') indSelecao, CS.codigo txtCodigo from ##CodigoAnalisado CS " +
                                     "left outer join ##ResumoSelecao RS on RS.codigo = CS.codigo and RS.codAtributo = @p0 and RS.indTipo = 1 {0} order by CS.codigo ";
        /// <summary>
        /// Added as {0} of qryAtFiltro only when a search word is given; upper on both sides makes
        /// the match case-insensitive.
        /// </summary>
        private string qryPreencherGridFiltroFiltro = "where upper(CS.codigo) like upper(@p1)";
        /// <summary>
        /// txtSQL keeps the command that produced the value's elements, next to the value itself.
        /// </summary>
        private string qryCriarCodigoSelecionado = "insert into ##CodigoAnalisado (codigo, txtSQL) values (@p0, @p1) ";
        /// <summary>
        /// One command per chosen value, kept as that value's txtSQL: an insert when the theme is
        /// on the repository's server, otherwise a select run on the theme's server, as
        /// fmAnaliseInformacao replays it.
        /// </summary>
        private string qryCriarElementosSelecao = "insert into ##ElementosSelecao (codAtributo,indRegistroSelecionado,qtdRegistros,codigo,valor,codElemento) " +
                                                  "select {0}, 1, 1, '{1}', 0, {2} from {3} {4} {5} = '{1}' {6} ";
        /// <summary>
        /// The insert-less form, run on the theme's server; its rows are copied into
        /// ##ElementosSelecao afterwards.
        /// </summary>
        private string qryCriarElementosSelecaoP1 = "select {0}, 1, 1, '{1}', 0, {2} from {3} {4} {5} = '{1}' {6} ";
        /// <summary>
        /// For table code 12 and column NOME this gives "TB12.NOME ", and the trailing space lets
        /// it be concatenated straight into a query.
        /// </summary>
        private string fmtColuna = "TB{0}.{1} ";
        #endregion

        /// <summary>
        /// Empty until load succeeds; filled there and reused by the save.
        /// </summary>
        private string colNome = "", colPesquisa = "", colElemento = "", tabelaTema = "";

        /// <summary>
        /// Dates are listed by month, the default of fmModeloExtracaoFil; geraRestricoesAtributos
        /// reads the format back from the length of the chosen codes.
        /// </summary>
        private int dataSelecionada = 1;

        /// <summary>
        /// The hidden indSelecao column carries the query's value, and chbSelecionar holds the tick
        /// as the strings "1" and "0".
        /// </summary>
        private DataGridView dtgFiltro;
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtCodigo;
        private DataGridViewTextBoxColumn indSelecao;
        private System.ComponentModel.IContainer components = null;

        public fmSelecionaFiltro()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Atributo:";
            base.fmModeloAlteracao_Load(sender, e);
            this.Text = clUsoGeral.fennotraTituloForm;
            // A non-empty hyper-theme name takes precedence over the theme name in the title.
            string tema = clUsoGeral.contexto.HiperTemaNome != "" ? clUsoGeral.contexto.HiperTemaNome : clUsoGeral.contexto.TemaNome;
            labFuncionalidade.Text = clDicionario.palFiltro.ToUpper() + ": " + tema.ToUpper() + "." + clUsoGeral.contexto.AtributoNome.ToUpper();
            cboPesquisa.Items.Add(clUsoGeral.contexto.AtributoNome);
            cboPesquisa.SelectedIndex = 0;
            btnFuncao1.Text = clDicionario.palSalvar;
            btnFuncao2.Text = clDicionario.palMarcarTodos;
            btnFuncao1.Visible = true;
            btnFuncao2.Visible = true;
            btnIncluir.Visible = false;
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnConsultar.Visible = false;

            // Coluna do atributo, formatada como em fmModeloExtracaoFil, e coluna do elemento na projeção do tema
            DataTable dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryObterDadosAtributoFiltro, clUsoGeral.contexto.Atributo));
            if (dt == null) return;
            // The row is kept because dt is reassigned on the next line.
            DataRow linha = dt.Rows[0];
            colNome = string.Format(fmtColuna, linha["codTabelaBD"].ToString(), linha["txtNome"].ToString());
            // Looks up the element column of the theme's projection and formats it the same way as
            // colNome.
            dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryObterColunaElemento, clUsoGeral.contexto.Tema, 1, clUsoGeral.contexto.Elemento));
            if (dt == null) return;
            colElemento = string.Format(fmtColuna, dt.Rows[0]["codTabelaBD"].ToString(), dt.Rows[0]["txtNome"].ToString());
            // From here produtoBDResolve decides, both in load and in save, whether statements run
            // on the work tables' server or on the projection's connection.
            servidor = clUsoGeral.contexto.ServidorTabelaProjecao;
            conexao = clUsoGeral.contexto.ConexaoTabelaProjecao;
            produtoBD = clUsoGeral.contexto.ProdutoBDTabelaProjecao;
            produtoBDResolve = clUsoGeral.fnProdutoResolve(conexao);
            tabelaTema = tabelaComRestricoes();
            // Wraps colNome according to the column type, the month date format, the radical flag
            // and the positions, for the projection's product.
            colPesquisa = clUsoGeral.colunaPesquisa(colNome, Convert.ToInt32(linha["indTipo"].ToString()), dataSelecionada, Convert.ToInt32(linha["indRadical"].ToString()),
                Convert.ToInt32(linha["posInicial"].ToString()), Convert.ToInt32(linha["posFinal"].ToString()), produtoBD);
            dtgFiltro.Columns["txtCodigo"].HeaderText = linha["txtAlias"].ToString() + "*";

            // Valores distintos da coluna na projeção do tema
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoAnalisadoWRK)) return;
            if (produtoBDResolve)
            {
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarTabelaTemp, colPesquisa, tabelaTema))) return;
            }
            else
            {
                // Values come back as rows, and r[0] is converted to a string before insert. A
                // failing insert stops the loop with the earlier rows already stored.
                dt = clUsoGeral.bdInterfaceDataReader(produtoBD, string.Format(qryObterTabelaTempP1, colPesquisa, tabelaTema), conexao);
                if (dt == null) return;
                foreach (DataRow r in dt.Rows)
                {
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarTabelaTempP1, new object[] { r[0].ToString() })) return;
                }
            }
            // An empty word lists every value.
            carregarGrid("");
        }

        private void carregarGrid(string palavra)
        {
            // For the word "ab", @p1 is "%ab%". With no word, the filter clause is left out, so
            // @p1 goes unused.
            object[] valores = { Convert.ToInt64(clUsoGeral.contexto.Atributo), "%" + palavra + "%" };
            if (!clUsoGeral.fnCarregaGrid(dtgFiltro, string.Format(qryAtFiltro, palavra == "" ? "" : qryPreencherGridFiltroFiltro), labCombo, valores)) return;
            for (int i = 0; i < dtgFiltro.RowCount; i++)
            {
                // Any value other than '0' ticks the row, and "1" matches the column's TrueValue.
                if (dtgFiltro.Rows[i].Cells["indSelecao"].Value.ToString() != "0")
                    dtgFiltro.Rows[i].Cells["chbSelecionar"].Value = "1";
                else
                    dtgFiltro.Rows[i].Cells["chbSelecionar"].Value = "0";
            }
            // Save and print are disabled when nothing is listed, such as after a filter that
            // matches no value.
            btnFuncao1.Enabled = dtgFiltro.RowCount > 0;
            btnImprimir.Enabled = btnFuncao1.Enabled;
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            carregarGrid(txtPalavra.Text);
            // Clearing the word means the next filter with nothing typed lists every value again.
            txtPalavra.Text = "";
        }

        private void dtgFiltro_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid and the check column are read-only, so ticking is handled by usrClickGrid
            // for chbSelecionar.
            clUsoGeral.usrClickGrid(dtgFiltro, e, "chbSelecionar");
        }

        private void dtgFiltro_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            clUsoGeral.selecionarGrid(btnFuncao2, dtgFiltro, "chbSelecionar");
        }

        /// <summary>
        /// Salva os valores marcados como a seleção do atributo, na mesma forma em que
        /// fmAnaliseInformacao a refaz a partir de fennotra.Selecao.
        /// </summary>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            // value of each ticked row
            List<string> marcados = new List<string>();
            for (int i = 0; i < dtgFiltro.RowCount; i++)
            {
                // A cell whose value was never set counts as unticked.
                if (dtgFiltro.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgFiltro.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                        marcados.Add(dtgFiltro.Rows[i].Cells["txtCodigo"].Value.ToString());
            }
            if (marcados.Count == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // More than 1000 ticked values are refused before anything is written.
            if (marcados.Count > 1000)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNumeroMaximoParametros, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            clUsoGeral.mensagemAguarde();
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            string bd = "";
            string restricao = "";
            DataTable baseTB = null;
            // A PesquisaBase of "0" leaves restricao empty. Otherwise the elements are limited to
            // the base search: the same-server path uses the base code in the restriction, and the
            // other path restricts through the temp table's server and loads the base rows into
            // baseTB.
            if (clUsoGeral.contexto.PesquisaBase != "0")
            {
                if (produtoBDResolve)
                    restricao = string.Format(qryRestricaoBase, colElemento, clUsoGeral.contexto.PesquisaBase);
                else
                {
                    restricao = string.Format(qryRestricaoBaseP1, colElemento, clUsoGeral.bdServidorTabelaTemp());
                    if ((baseTB = clUsoGeral.bdInterfaceDataReader(string.Format(qryPesquisaBase, clUsoGeral.contexto.PesquisaBase))) == null) return;
                }
            }
            // Every statement below runs inside this transaction.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            // The attribute's previous rows are cleared first, so saving again replaces the
            // earlier selection instead of adding to it. ##CodigoAnalisado is emptied too; the
            // grid values are already held in marcados.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, clUsoGeral.contexto.Atributo))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK)) return;
            foreach (string valor in marcados)
            {
                // The value is written into the command, kept as its txtSQL and replayed as it is
                string selecao = string.Format(produtoBDResolve ? qryCriarElementosSelecao : qryCriarElementosSelecaoP1,
                    clUsoGeral.contexto.Atributo, valor.Replace("'", "''"), colElemento, tabelaTema, proximoJoin, colPesquisa, restricao);
                // The value is stored raw as codigo, while the command carries it with doubled
                // quotes. For example, D'AGUA is written as D''AGUA inside selecao.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryCriarCodigoSelecionado, new object[] { valor, selecao })) return;

                // Elementos do valor marcado
                if (produtoBDResolve)
                {
                    // Same server: the insert-select fills ##ElementosSelecao directly, and
                    // continue skips the copy path.
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(selecao)) return;
                    continue;
                }
                DataTable elementos;
                // Runs the select on the theme's server, passing baseTB along when a base search
                // restricts it.
                if (baseTB == null) elementos = clUsoGeral.bdInterfaceDataReader(produtoBD, selecao, conexao);
                else elementos = clUsoGeral.bdInterfaceDataReader(produtoBD, selecao, conexao, baseTB);
                if (elementos == null)
                {
                    // A failed read cancels the transaction, so no part of the selection is kept.
                    clUsoGeral.bdInterfaceEmTransacao.cancelar();
                    return;
                }
                // posicao restarts for each value. fnCriaElementosSelecaoTmp returns successive
                // statements built from elementos, advancing posicao, and the loop ends when it
                // returns an empty string.
                int posicao = 0;
                while ((bd = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref posicao, elementos)) != "")
                {
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;
                }
            }

            // Linha total e uma linha por valor (com o comando de cada valor, para a pesquisa salva)
            concluirSelecao("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills panCentral with three columns: the tick, the value and the hidden
        /// indSelecao. The tick column stores the strings "1" and "0", which the string comparisons
        /// in carregarGrid and the save rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgFiltro = new DataGridView();
            this.chbSelecionar = new DataGridViewCheckBoxColumn();
            this.txtCodigo = new DataGridViewTextBoxColumn();
            this.indSelecao = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgFiltro)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgFiltro);
            this.panCentral.Size = new Size(800, 300);
            // 
            // dtgFiltro
            // 
            this.dtgFiltro.AllowUserToAddRows = false;
            this.dtgFiltro.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgFiltro.Columns.AddRange(new DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtCodigo,
            this.indSelecao});
            this.dtgFiltro.Dock = DockStyle.Fill;
            this.dtgFiltro.Location = new Point(0, 0);
            this.dtgFiltro.MultiSelect = false;
            this.dtgFiltro.Name = "dtgFiltro";
            this.dtgFiltro.ReadOnly = true;
            this.dtgFiltro.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgFiltro.Size = new Size(800, 300);
            this.dtgFiltro.TabIndex = 0;
            this.dtgFiltro.CellContentClick += new DataGridViewCellEventHandler(this.dtgFiltro_CellContentClick);
            this.dtgFiltro.Scroll += new ScrollEventHandler(this.dtgFiltro_Scroll);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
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
            this.txtCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Código";
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // fmSelecionaFiltro
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 460);
            this.Name = "fmSelecionaFiltro";
            this.Text = "fmSelecionaFiltro";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgFiltro)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
