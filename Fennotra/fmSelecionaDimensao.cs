/*
 * On load, resolves the attribute's column, the element column and the theme's projection table.
 * It then fills ##CodigoAnalisado with the dimension's codes, either with one insert-select or row
 * by row from a separate connection, and ticks the codes that already have a summary row for the
 * attribute. Saving clears the attribute's work rows and writes only the ticked codes back to
 * ##CodigoAnalisado. It then inserts the matching elements with a single statement or key by key
 * on the theme's server, moves rows from key to code where they differ, and hands the selection
 * statement to concluirSelecao. The column, table and server fields set at load are what the save
 * reads, so a load that stopped early leaves them empty.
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
    /// Seleção de um atributo de dimensão (classe 2) em fmAnaliseInformacao: lista os códigos da
    /// dimensão do atributo (contexto.Dimensao) e, ao salvar, grava os códigos marcados como a
    /// seleção do atributo (contexto.Atributo) em ##CodigoAnalisado, ##ElementosSelecao e
    /// ##ResumoSelecao, refaz ##ElementosPesquisa e devolve retornoSalvo = true.
    /// </summary>
    public class fmSelecionaDimensao : fmSelecionaAtributo
    {
        #region "constantes"
        /// <summary>
        /// Active attribute and column only; indReferencia tells whether the attribute column holds
        /// the dimension key.
        /// </summary>
        private string qryObterDadosAtributo = "select CO.codTabelaBD, CO.txtNome, AT.indReferencia from fennotra.Atributo AT inner join fennotra.ColunaTabela CO " +
                                       "on AT.codColunaTabela = CO.codColunaTabela where AT.indSituacao = 1 and CO.indSituacao = 1 and AT.codAtributo = {0} ";
        /// <summary>
        /// Server of the repository object of type {0} for dimension {1} in repository {2}; load
        /// passes type 2.
        /// </summary>
        private string qryObterServidorObjetoAcervo = "Select codServidor from fennotra.AcervoObjeto where indTipoObjeto = {0} and codDimensao = {1} and indSituacao = 1 and codAcervo = {2} ";
        /// <summary>
        /// The key column is outer-joined, so colChave is empty for a dimension without one.
        /// </summary>
        private string qryObterDadosDimensao = "select TB.codTabelaBD, DI.codCodigoTabela, DI.codDimensao, DI.txtNome, DI.txtAliasCodigo, DI.txtAliasDescricao, DI.txtDescricao, CO.txtNome colCodigo, DE.txtNome colDescricao, CH.txtNome colChave from fennotra.Dimensao DI inner join fennotra.ColunaTabela CO on CO.codColunaTabela = DI.codCodigoTabela inner join fennotra.ColunaTabela DE on DE.codColunaTabela = DI.codDescricaoCodigo inner join fennotra.tabelaBD TB on TB.codTabelaBD = CO.codTabelaBD left outer join fennotra.ColunaTabela CH on CH.codColunaTabela = DI.codChaveTabela where DI.codDimensao = {0}";
        /// <summary>
        /// Placeholders are listed as {0},{1},{3} and then {2}: code, description and key columns,
        /// then the aliased table.
        /// </summary>
        private string qryCriarCodigosDimensao = "insert into ##CodigoAnalisado (codigo, descricao, chave) Select {0},{1},{3} from {2} ";
        private string qryObterCodigosDimensao = "Select {0},{1},{3} from {2} ";
        /// <summary>
        /// Row-by-row form, used when the repository's database cannot read the dimension table
        /// itself.
        /// </summary>
        private string qryCriarCodigoDimensao = "insert into ##CodigoAnalisado (codigo, descricao, chave) values (@p0, @p1, @p2) ";
        /// <summary>
        /// indSelecao is '0' for a code not yet chosen for the attribute, so a second visit shows
        /// the earlier choice ticked.
        /// </summary>
        private string qryDimensao = "select coalesce(RS.codigo,'0') indSelecao, CS.codigo txtCodigo, CS.descricao txtDescricao, CS.chave codChave from ##CodigoAnalisado CS " +
                                     "left outer join ##ResumoSelecao RS on RS.codigo = CS.codigo and RS.codAtributo = @p0 and RS.indTipo = 1 {0} order by CS.codigo ";
        /// <summary>
        /// Applied only when a word was typed; upper on both sides makes it case-insensitive.
        /// </summary>
        private string qryDimensaoFiltro = "where (upper(CS.codigo) like upper(@p1) OR upper(CS.descricao) like upper(@p2)) ";
        /// <summary>
        /// txtSQL receives that code's quoted key-to-code update, or an empty string when code and
        /// key match.
        /// </summary>
        private string qryCriarCodigoSelecionado = "insert into ##CodigoAnalisado (codigo, descricao, chave, txtSQL) values (@p0, @p1, @p2, @p3) ";
        /// <summary>
        /// With the theme on the repository's server, one insert takes every chosen key left in
        /// ##CodigoAnalisado. Otherwise the select runs on the theme's server once per key, which
        /// replaces {{0}}; this is also how fmAnaliseInformacao replays the total row's txtSql.
        /// </summary>
        private string qryCriarElementosSelecao = "insert into ##ElementosSelecao (codAtributo,indRegistroSelecionado,qtdRegistros,codigo,valor,codElemento) " +
                                                  "select {0}, 1, 1, {1}, 0, {2} from {3} {4} {1} in (select chave from ##CodigoAnalisado) {5} ";
        /// <summary>
        /// After the first Format the doubled braces become {0}, so each key can fill it later; for
        /// example, "... where TB3.UF = '{0}' " becomes "... where TB3.UF = '35' ".
        /// </summary>
        private string qryCriarElementosSelecaoP1 = "select {0}, 1, 1, {1}, 0, {2} from {3} {4} {1} = '{{0}}' {5} ";
        /// <summary>
        /// When the attribute holds the dimension key, its rows arrive under the key and are moved
        /// to the code; the statement is kept, with its values written in, as the code's txtSQL so a
        /// replay (fmAnaliseInformacao runs txtSQL as it is) does the same.
        /// </summary>
        private string qryTrocarChaveCodigo = "update ##ElementosSelecao set codigo = '{0}' where codAtributo = {1} and codigo = '{2}' ";
        /// <summary>
        /// Parameterised form that actually runs during the save; the quoted form is only stored.
        /// </summary>
        private string qryTrocarChaveCodigoP = "update ##ElementosSelecao set codigo = @p0 where codAtributo = @p1 and codigo = @p2 ";
        /// <summary>
        /// With table 12 and column UF this gives "TB12.UF ", which matches the alias "TB12" that
        /// fmtTabela gives the same table.
        /// </summary>
        private string fmtColuna = "TB{0}.{1} ";
        private string fmtTabela = "{0} TB{1} ";
        #endregion

        /// <summary>
        /// Filled during load and read by the save.
        /// </summary>
        private string colNome = "", colElemento = "", tabelaTema = "", indReferencia = "";

        private DataGridView dtgDimensao;
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtCodigo;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn codChave;
        private DataGridViewTextBoxColumn indSelecao;
        private System.ComponentModel.IContainer components = null;

        public fmSelecionaDimensao()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            string bd = "";
            labCombo.Text = "Atributo:";
            base.fmModeloAlteracao_Load(sender, e);
            this.Text = clUsoGeral.fennotraTituloForm;
            // The heading uses the hypertheme name when there is one, otherwise the theme name.
            string tema = clUsoGeral.contexto.HiperTemaNome != "" ? clUsoGeral.contexto.HiperTemaNome : clUsoGeral.contexto.TemaNome;
            labFuncionalidade.Text = clDicionario.palDimensao.ToUpper() + ": " + tema.ToUpper() + "." + clUsoGeral.contexto.AtributoNome.ToUpper();
            // The combo holds only the attribute's name, selected at once.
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

            // Coluna do atributo e coluna do elemento na projeção do tema, como em fmSelecionaMetrica
            DataTable dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryObterDadosAtributo, clUsoGeral.contexto.Atributo));
            // A failed read ends the load with the grid unfilled; Rows[0] expects the attribute to
            // be found.
            if (dt == null) return;
            colNome = string.Format(fmtColuna, dt.Rows[0]["codTabelaBD"].ToString(), dt.Rows[0]["txtNome"].ToString());
            indReferencia = dt.Rows[0]["indReferencia"].ToString();
            // Class 1, together with the theme and element type, locates the element's column.
            dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryObterColunaElemento, clUsoGeral.contexto.Tema, 1, clUsoGeral.contexto.Elemento));
            if (dt == null) return;
            colElemento = string.Format(fmtColuna, dt.Rows[0]["codTabelaBD"].ToString(), dt.Rows[0]["txtNome"].ToString());
            // These come from the theme's projection table; the save writes them into the total
            // row and uses them for per-key reads.
            servidor = clUsoGeral.contexto.ServidorTabelaProjecao;
            conexao = clUsoGeral.contexto.ConexaoTabelaProjecao;
            produtoBD = clUsoGeral.contexto.ProdutoBDTabelaProjecao;
            // Decides at load whether the save runs the selection as one statement.
            produtoBDResolve = clUsoGeral.fnProdutoResolve(conexao);
            // Also sets proximoJoin, which becomes {4} of the selection statement.
            tabelaTema = tabelaComRestricoes();

            // Códigos da dimensão, lidos da tabela da dimensão no servidor do acervo, como em fmModeloExtracaoDim
            string acervoServidor = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterServidorObjetoAcervo, 2, clUsoGeral.contexto.Dimensao, clUsoGeral.contexto.Acervo));
            // With no server for the dimension, the load reports the problem and stops.
            if (acervoServidor == "" || acervoServidor == null)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgDimensãoNãoConfigurada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryObterDadosDimensao, clUsoGeral.contexto.Dimensao));
            if (dt == null) return;
            DataRow dim = dt.Rows[0];
            // Column headers take the dimension's own code and description aliases.
            dtgDimensao.Columns["txtCodigo"].HeaderText = dim["txtAliasCodigo"].ToString();
            dtgDimensao.Columns["txtDescricao"].HeaderText = dim["txtAliasDescricao"].ToString();
            string codTabelaDimensao = dim["codTabelaBD"].ToString();
            string colCodigo = string.Format(fmtColuna, codTabelaDimensao, dim["colCodigo"].ToString());
            string colDescricao = string.Format(fmtColuna, codTabelaDimensao, dim["colDescricao"].ToString());
            // chave is the value the attribute column holds: the key column when the attribute
            // refers to it (indReferencia 1), otherwise the code itself.
            string colChave = indReferencia == "1" ? string.Format(fmtColuna, codTabelaDimensao, dim["colChave"].ToString()) : colCodigo;
            clUsoGeral.contexto.DimensaoNome = dim["txtNome"].ToString();
            // Physical path of the dimension table on the repository's server, followed by the
            // alias TB plus its table code.
            string tabelaDimensao = string.Format(fmtTabela, clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabelaDimensao, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, acervoServidor), codTabelaDimensao);

            // Cleared first so reopening the form does not duplicate codes.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoAnalisadoWRK)) return;
            // When fnProdutoResolve accepts the pair, one insert-select copies every code on the
            // repository database. Otherwise the codes are read through clUsoGeral.objeto's
            // connection and inserted one parameterised row at a time.
            if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), clUsoGeral.objeto.produtoBD, clUsoGeral.objeto.conexao))
            {
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarCodigosDimensao, colCodigo, colDescricao, tabelaDimensao, colChave))) return;
            }
            else
            {
                dt = clUsoGeral.bdInterfaceDataReader(clUsoGeral.objeto.produtoBD, string.Format(qryObterCodigosDimensao, colCodigo, colDescricao, tabelaDimensao, colChave), clUsoGeral.objeto.conexao);
                if (dt == null) return;
                foreach (DataRow r in dt.Rows)
                {
                    // Columns arrive in code, description, key order, matching the select.
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryCriarCodigoDimensao, new object[] { r[0].ToString(), r[1].ToString(), r[2].ToString() })) return;
                }
            }
            // First fill, unfiltered.
            carregarGrid("");
        }

        private void carregarGrid(string palavra)
        {
            // All three parameters are always passed, even when the filter clause is omitted; for
            // example, "sp" gives "%sp%" for both code and description.
            object[] valores = { Convert.ToInt64(clUsoGeral.contexto.Atributo), "%" + palavra + "%", "%" + palavra + "%" };
            if (!clUsoGeral.fnCarregaGrid(dtgDimensao, string.Format(qryDimensao, palavra == "" ? "" : qryDimensaoFiltro), labCombo, valores)) return;
            // indSelecao holds the summary row's code or '0', so any other value ticks the row.
            for (int i = 0; i < dtgDimensao.RowCount; i++)
            {
                if (dtgDimensao.Rows[i].Cells["indSelecao"].Value.ToString() != "0")
                    dtgDimensao.Rows[i].Cells["chbSelecionar"].Value = "1";
                else
                    dtgDimensao.Rows[i].Cells["chbSelecionar"].Value = "0";
            }
            // Saving and printing need at least one code listed.
            btnFuncao1.Enabled = dtgDimensao.RowCount > 0;
            btnImprimir.Enabled = btnFuncao1.Enabled;
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // The typed word is passed as is, and the box is then cleared.
            carregarGrid(txtPalavra.Text);
            txtPalavra.Text = "";
        }

        private void dtgDimensao_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.usrClickGrid(dtgDimensao, e, "chbSelecionar");
            // After a click, the label shows the current code's description.
            if (dtgDimensao.CurrentRow != null) labDescricao.Text = dtgDimensao.CurrentRow.Cells["txtDescricao"].Value.ToString();
        }

        private void dtgDimensao_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            clUsoGeral.selecionarGrid(btnFuncao2, dtgDimensao, "chbSelecionar");
        }

        /// <summary>
        /// Salva os códigos marcados como a seleção do atributo, na mesma forma em que
        /// fmAnaliseInformacao a refaz a partir de fennotra.Selecao.
        /// </summary>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            // codigo, descricao, chave of each ticked row
            List<string[]> marcados = new List<string[]>();
            // Only cells holding exactly "1" count; cells never set are skipped.
            for (int i = 0; i < dtgDimensao.RowCount; i++)
            {
                if (dtgDimensao.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgDimensao.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                        marcados.Add(new string[] {
                            dtgDimensao.Rows[i].Cells["txtCodigo"].Value.ToString(),
                            dtgDimensao.Rows[i].Cells["txtDescricao"].Value.ToString(),
                            dtgDimensao.Rows[i].Cells["codChave"].Value.ToString() });
            }
            if (marcados.Count == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Both limits are checked before anything is written, so a refused save leaves the
            // work tables as they were.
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
            // A PesquisaBase other than "0" limits the elements to that saved search.
            if (clUsoGeral.contexto.PesquisaBase != "0")
            {
                // On the repository's database the restriction reads fennotra.ElementosPesquisa
                // directly. Otherwise it reads a temporary table, and the search's elements are
                // fetched now so they can be sent with each per-key read.
                if (produtoBDResolve)
                    restricao = string.Format(qryRestricaoBase, colElemento, clUsoGeral.contexto.PesquisaBase);
                else
                {
                    restricao = string.Format(qryRestricaoBaseP1, colElemento, clUsoGeral.bdServidorTabelaTemp());
                    if ((baseTB = clUsoGeral.bdInterfaceDataReader(string.Format(qryPesquisaBase, clUsoGeral.contexto.PesquisaBase))) == null) return;
                }
            }
            // Arguments fill {0} attribute, {1} attribute column, {2} element column, {3} table
            // with restrictions, {4} connector and {5} base-search restriction. The resulting text
            // is also what concluirSelecao stores in the total row.
            string selecao = string.Format(produtoBDResolve ? qryCriarElementosSelecao : qryCriarElementosSelecaoP1,
                clUsoGeral.contexto.Atributo, colNome, colElemento, tabelaTema, proximoJoin, restricao);

            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            // The attribute's summary and element rows, and the whole code table, are cleared
            // inside the transaction before being rewritten.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparResumoSelecaoAtributoWRK, clUsoGeral.contexto.Atributo))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, clUsoGeral.contexto.Atributo))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK)) return;
            foreach (string[] m in marcados)
            {
                // Quotes are doubled because the values are written into stored text. Code "SP"
                // with key "35" for attribute 7 gives "update ##ElementosSelecao set codigo = 'SP'
                // where codAtributo = 7 and codigo = '35' ".
                string troca = m[0] == m[2] ? "" : string.Format(qryTrocarChaveCodigo, m[0].Replace("'", "''"), clUsoGeral.contexto.Atributo, m[2].Replace("'", "''"));
                // ##CodigoAnalisado now holds only the ticked codes, which both the single
                // insert's subquery and the per-code summary read.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryCriarCodigoSelecionado, new object[] { m[0], m[1], m[2], troca })) return;
            }

            // Elementos dos códigos marcados
            if (produtoBDResolve)
            {
                // One statement inserts the elements of every ticked key.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(selecao)) return;
            }
            else
                foreach (string[] m in marcados)
                {
                    DataTable elementos;
                    // Each key, with quotes doubled, fills the {0} slot left in the P1 statement,
                    // and the read runs on the theme's server; baseTB goes along when a base
                    // search applies.
                    if (baseTB == null) elementos = clUsoGeral.bdInterfaceDataReader(produtoBD, string.Format(selecao, m[2].Replace("'", "''")), conexao);
                    else elementos = clUsoGeral.bdInterfaceDataReader(produtoBD, string.Format(selecao, m[2].Replace("'", "''")), conexao, baseTB);
                    // A failed read cancels the transaction and ends the save.
                    if (elementos == null)
                    {
                        clUsoGeral.bdInterfaceEmTransacao.cancelar();
                        return;
                    }
                    // fnCriaElementosSelecaoTmp advances posicao through the rows, and the loop
                    // ends when it returns an empty string, so one key's elements may take several
                    // inserts.
                    int posicao = 0;
                    while ((bd = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref posicao, elementos)) != "")
                    {
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;
                    }
                }
            // Elements were inserted under their keys, so codes that differ from their key are
            // rewritten only after every insert.
            foreach (string[] m in marcados)
            {
                if (m[0] != m[2])
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryTrocarChaveCodigoP, new object[] { m[0], Convert.ToInt64(clUsoGeral.contexto.Atributo), m[2] })) return;
            }

            // Linha total (com o comando da seleção, para a pesquisa salva) e uma linha por código
            concluirSelecao(selecao);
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
        /// The tick column's TrueValue "1" and FalseValue "0" are the strings carregarGrid writes
        /// and btnFuncao1_Click compares. Because the grid and the column are read-only, the user
        /// does not edit the tick cell directly, and clicks reach dtgDimensao_CellContentClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgDimensao = new DataGridView();
            this.chbSelecionar = new DataGridViewCheckBoxColumn();
            this.txtCodigo = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.codChave = new DataGridViewTextBoxColumn();
            this.indSelecao = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDimensao)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgDimensao);
            this.panCentral.Size = new Size(800, 300);
            // 
            // dtgDimensao
            // 
            this.dtgDimensao.AllowUserToAddRows = false;
            this.dtgDimensao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDimensao.Columns.AddRange(new DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtCodigo,
            this.txtDescricao,
            this.codChave,
            this.indSelecao});
            this.dtgDimensao.Dock = DockStyle.Fill;
            this.dtgDimensao.Location = new Point(0, 0);
            this.dtgDimensao.MultiSelect = false;
            this.dtgDimensao.Name = "dtgDimensao";
            this.dtgDimensao.ReadOnly = true;
            this.dtgDimensao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgDimensao.Size = new Size(800, 300);
            this.dtgDimensao.TabIndex = 0;
            this.dtgDimensao.CellContentClick += new DataGridViewCellEventHandler(this.dtgDimensao_CellContentClick);
            this.dtgDimensao.Scroll += new ScrollEventHandler(this.dtgDimensao_Scroll);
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
            this.txtCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtCodigo.DataPropertyName = "txtCodigo";
            this.txtCodigo.HeaderText = "Código";
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // codChave
            // 
            this.codChave.DataPropertyName = "codChave";
            this.codChave.HeaderText = "codChave";
            this.codChave.Name = "codChave";
            this.codChave.ReadOnly = true;
            this.codChave.Visible = false;
            // 
            // indSelecao
            // 
            this.indSelecao.DataPropertyName = "indSelecao";
            this.indSelecao.HeaderText = "indSelecao";
            this.indSelecao.Name = "indSelecao";
            this.indSelecao.ReadOnly = true;
            this.indSelecao.Visible = false;
            // 
            // fmSelecionaDimensao
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 460);
            this.Name = "fmSelecionaDimensao";
            this.Text = "fmSelecionaDimensao";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDimensao)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
