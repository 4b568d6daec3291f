/*
 * Lets the user pick a database schema, lists its active tables in a grid with an unmarked
 * selection column, and exports the metadata of the marked tables as one semicolon-delimited text
 * file. The export handler resets three shared fields (the line buffer linhas, the pivot-code list
 * pvt and the counter nLinha), then fills linhas in a fixed order: a header, the records of each
 * marked table, the logical names of pivoted attributes, the global element-type and dimension
 * lists, and a 99 trailer. Every line starts with the prefix built from fmtLinhaDados.
 * gerarSelectClause and gerarInsertClause produce the subtype 1 and 2 header lines, and
 * gerarDadosTabela appends the subtype 3 data lines, each taking the next nLinha. gerarArquivo
 * then writes linhas to a file chosen in a save dialog, and this happens only when at least one
 * table was marked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FenraTec;

using System.IO;

namespace Fennotra
{
    public partial class fmExportObjetos : Modelos.fmModeloAlteracao
    {
        #region atributos

        /// <summary>
        /// The grid and its columns are created and configured in InitializeComponent; code reaches
        /// cells by the column names chbSelecionar, codTabelaBD and txtDescricao, so renaming a
        /// column breaks those lookups.
        /// </summary>
        private DataGridView dtgTabela;
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtAlias;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn codTabelaBD;
        private DataGridViewTextBoxColumn codEsquemaBD;
        /// <summary>
        /// Fills the grid for schema code {0}; the literal '0' column starts every row unmarked,
        /// matching the checkbox column's FalseValue, and the aliases match the grid columns'
        /// DataPropertyName values.
        /// </summary>
        private string qryLoadTabelas = @"SELECT '0' chbSelecionar,TA.txtNome, TA.txtAlias, TA.txtDescricao, TA.codEsquemaBD, TA.codTabelaBD FROM fennotra.TabelaBD TA where TA.codEsquemaBD = {0} and TA.indSituacao = 1 ORDER BY TA.txtNome ";

        /// <summary>
        /// Same as qryLoadTabelas plus a substring match of {1} against name, description and
        /// alias; {1} must arrive uppercased so it compares with the upper() values.
        /// </summary>
        private string qryLoadTabelasFiltroSchema =
            @"SELECT '0' chbSelecionar,TA.txtNome, TA.txtAlias, TA.txtDescricao, TA.codEsquemaBD, TA.codTabelaBD FROM fennotra.TabelaBD TA where TA.codEsquemaBD = {0} and TA.indSituacao = 1" +
            " and (upper(TA.txtNome) like '%{1}%' OR upper(TA.txtDescricao) like '%{1}%' OR upper(TA.txtAlias) like '%{1}%' ) " +
            " ORDER BY TA.txtNome";

        /// <summary>
        /// Fills the schema combo with codItem and txtItem pairs, limited to active schemas whose
        /// code appears in the ##CodigoSelecionado table.
        /// </summary>
        private string qrySelecionaEsquema = @"SELECT  SC.codEsquemaBD as codItem, TM.Descricao AS txtItem FROM fennotra.EsquemaBD SC INNER JOIN fennotra.##CodigoSelecionado TM ON TM.Codigo = SC.codEsquemaBD WHERE (SC.indSituacao = 1) order by TM.Descricao ";

        /// <summary>
        /// Distinct codes of active schemas whose database and server are also active; handed to
        /// fnCriarEnderecosObjetosBD at load.
        /// </summary>
        private string qrySelecionaCodigosEsquema =
            @"select distinct ES.codEsquemaBD from fennotra.servidor SE inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 ";

        #endregion

        #region geração de dados a partir do FENNOTRA

        /// <summary>
        /// The table, column, attribute, theme and dimension queries select every column, so the
        /// headers written by gerarSelectClause mirror the stored table layout.
        /// </summary>
        private string qryTabelas =
            "Select * from fennotra.tabelaBD where codTabelaBD = {0} and indSituacao = 1 order by txtNome ";

        private string qryColunas =
            "Select * from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1 order by txtNome ";

        private string qryColuna =
            "Select * from fennotra.ColunaTabela where codColunaTabela = {0} and indSituacao = 1 ";

        private string qryDadosLogicos =
@"select SE.txtAlias Servidor, BD.txtAlias BancoDados, SC.txtAlias Esquema, TB.txtAlias Tabela, CO.txtAlias Coluna from fennotra.servidor SE inner join fennotra.BancoDados BD on bd.codServidor = se.codServidor inner join fennotra.EsquemaBD SC on sc.codBancoDados = bd.codBancoDados inner join fennotra.TabelaBD tb on tb.codEsquemaBD = sc.codEsquemaBD inner join fennotra.ColunaTabela co on co.codTabelaBD = tb.codTabelaBD where co.codColunaTabela = {0}";

        /// <summary>
        /// Dimensions and element types are reached through the table's own columns:
        /// codCodigoTabela or codChaveElemento must hold the code of an active column of table {0}.
        /// </summary>
        private string qryDimensao =
            "select * from fennotra.Dimensao where codCodigoTabela in (select codColunaTabela from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1) and indSituacao = 1 order by txtNome";

        private string qryElemento =
            "select * from fennotra.TipoElemento where codChaveElemento in  (select codColunaTabela from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1) and indSituacao = 1 order by txtNome";

        private string qryAtributos =
            "select * from fennotra.Atributo where codColunaTabela in (select codColunaTabela from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1) and indSituacao = 1 order by txtNome";

        private string qryAtributo =
            "select * from fennotra.Atributo where codAtributo = {0} ";

        private string qryTemas =
            "Select * from fennotra.Tema where codTabelaBD = {0} and indSituacao = 1 order by txtNome ";

        private string qryTema =
            "Select * from fennotra.Tema where codTema = {0} order by txtNome ";

        /// <summary>
        /// Only links to active attributes are exported for a theme.
        /// </summary>
        private string qryTemaAtributo =
            "Select * from fennotra.TemaAtributo where codTema = {0} and codAtributo in (select codAtributo from fennotra.Atributo where indSituacao = 1) ";

        /// <summary>
        /// Attributes with indClasse = 6 on the table's active columns; their codes go into pvt so
        /// the attributes they point to can be exported after all tables.
        /// </summary>
        private string qryPivotados =
            "select codAtributo from fennotra.Atributo where codColunaTabela in (select codColunaTabela from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1) and indSituacao = 1 and indClasse = 6 order by txtNome";

        /// <summary>
        /// Unlike the per-table queries, this one and qryDimensoesFennotra take no filter and
        /// include inactive rows, exporting the whole lists.
        /// </summary>
        private string qryElementosFennotra =
            "select * from fennotra.TipoElemento order by codTipoElemento ";

        private string qryDimensoesFennotra =
            "select * from fennotra.Dimensao order by  codDimensao ";

        /// <summary>
        /// Line prefix of sequence number, record type and subtype, e.g. nLinha 7, type 4, subtype
        /// 3 gives "000007;04;3;". In table records subtype 1 carries column names, 2 an insert
        /// clause and 3 a data row.
        /// </summary>
        private string fmtLinhaDados = @"{0:000000};{1:00};{2};";

        #endregion

        /// <summary>
        /// Shared by the export methods; btnFuncao2_Click clears them at the start of each export,
        /// and every writer increments nLinha before formatting, so line numbers run consecutively
        /// from 0.
        /// </summary>
        private List<string> linhas = new List<string>();
        private List<string> pvt = new List<string>();
        private int nLinha = 0;

        public fmExportObjetos()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            // The combo label is set before the base load runs.
            labCombo.Text = "Schema BD:";

            base.fmModeloAlteracao_Load(sender, e);

            // The buttons are configured only when the schema addresses are created and the combo
            // is filled; the combo is enabled either way.
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosEsquema, clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Schema))
                if (clUsoGeral.fnPovoarCombo(cboPesquisa, qrySelecionaEsquema, ""))
            {
                btnIncluir.Visible = false;
                btnAlterar.Visible = false;
                btnExcluir.Visible = false;

                btnFuncao1.Visible = true;
                btnFuncao1.Text = clDicionario.palMarcarTodos;
                // Export is offered only when the group's authorization level string equals the
                // numeric AcessoTotal value.
                btnFuncao2.Visible = (clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == ((int)clUsoGeral.NivelAutorizacao.AcessoTotal).ToString());

                btnFuncao2.Text = clDicionario.palExportarObjetos;
            }

            cboPesquisa.Enabled = true;
        }

        /// <summary>
        /// Seleciona campos que atendem aos dados da pesquisa
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {

            base.btnFiltrar_Click(sender, e);

            // An empty search word reloads every table of the schema; otherwise the filtered query
            // runs, and a failed load closes the form.
            if (txtPalavra.Text == "")
                cboPesquisa_SelectedIndexChanged(sender, e);
            else
            {
                string where = "";
                where = String.Format(qryLoadTabelasFiltroSchema, cboPesquisa.SelectedValue.ToString(), txtPalavra.Text.Trim().ToUpper().Replace("'", "''"));
                if (!clUsoGeral.fnCarregaGrid(dtgTabela, where, labCombo))
                    Close();
            }
            // The word is cleared after each search so the next filter starts empty.
            txtPalavra.Text = "";

            base.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Carga da grid a partir do esquemaBD selecionado
        /// </summary>
        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without schemas there is no SelectedValue to format, so nothing loads.
            if (cboPesquisa.Items.Count == 0) return;

            string where = String.Format(qryLoadTabelas, cboPesquisa.SelectedValue.ToString());

            // On a failed load the action buttons keep their previous state.
            if (!clUsoGeral.fnCarregaGrid(dtgTabela, where, labCombo))
                return;

            base.cboPesquisa_SelectedIndexChanged(sender, e);
            btnFuncao1.Enabled = true;
            btnFuncao2.Enabled = true;

            // Freshly loaded rows are all unmarked, so the marking button returns to its mark-all
            // label.
            btnFuncao1.Text = clDicionario.palMarcarTodos;
        }

        #region eventos dos controles

        //troca a descrição na label do painel inferior a cada linha selecionada na grade
        private void dtgTabela_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the txtDescricao value of the current row in the lower label.
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgTabela, "txtDescricao");
        }

        //Registra o momento último que o usuário mostrou atividade
        private void dtgTabela_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling counts as user activity for the access record.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }
        #endregion

        #region eventos dos botões de ação
        /// <summary>
        /// Marca os objetos
        /// </summary>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            // Marks or unmarks the chbSelecionar cells through the shared helper, which also
            // receives the button.
            clUsoGeral.selecionarGrid(btnFuncao1, dtgTabela, "chbSelecionar");
        }

        //
        //  Coleta os dados selecionados
        //  Chama métodos para gerar o SELECT e o INSERT respectivos
        //  

        /// <summary>
        /// Exporta os objetos selecionados.
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            // Counts marked tables; at zero no file is produced, although the global records are
            // still built in memory.
            int selecionados = 0;
            nLinha = 0;

            string linha = "";
            linhas.Clear();
            pvt.Clear();

            base.btnFuncao2_Click(sender, e);

            //gera cabeçalho
            // 0: header

            linha = String.Format(fmtLinhaDados, nLinha, 0, 0);
            // Record 0 is the header "000000;00;0;", written before numbering continues with
            // ++nLinha.
            linhas.Add(linha);

            string select = "";
            string insert  = "";
            



            string destino = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Schema, cboPesquisa.SelectedValue.ToString(), 
                                                      clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Logico);
            // The schema's logical path is split after its first colon: e.g. "x:A.B" gives resto
            // "A.B" and pos 1, so record 1 receives "A" and record 2 receives "B". The path needs
            // a dot after the colon for these substrings.
            int pos = destino.IndexOf(":");
            string resto = destino.Substring(pos+1);
            pos = resto.IndexOf(".");
            destino = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Schema, cboPesquisa.SelectedValue.ToString(), 
                                                      clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Logico);



            // 1-10: header exportação da definição do Fennotra
            // 1: linha 1 - Header dados fennotra
            // 2: linha 2 - Header dados fennotra
            linha = String.Format(fmtLinhaDados, ++nLinha, 1, 1)+resto.Substring(0,pos);
            linhas.Add(linha);
            linha = String.Format(fmtLinhaDados, ++nLinha, 2, 1) + resto.Substring(pos + 1);
            linhas.Add(linha);
            



            // 3: Tabela BD
            for (int i = 0; i < dtgTabela.Rows.Count; i++)
            {
                

                // Marked rows hold "1", the column's TrueValue; every query below is keyed by the
                // same codTabelaBD cell.
                if (dtgTabela.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                {
                    selecionados++;
                    DataTable tbTabelaBD = clUsoGeral.bdInterfaceDataReader(String.Format(qryTabelas, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    DataTable tbColunas = clUsoGeral.bdInterfaceDataReader(String.Format(qryColunas, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    DataTable tbDimensao = clUsoGeral.bdInterfaceDataReader(String.Format(qryDimensao, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    DataTable tbElemento = clUsoGeral.bdInterfaceDataReader(String.Format(qryElemento, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    DataTable tbAtributos = clUsoGeral.bdInterfaceDataReader(String.Format(qryAtributos, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    DataTable tbTemas = clUsoGeral.bdInterfaceDataReader(String.Format(qryTemas, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    DataTable tbPvts = clUsoGeral.bdInterfaceDataReader(String.Format(qryPivotados, dtgTabela.Rows[i].Cells["codTabelaBD"].Value.ToString()));
                    // Pivot codes accumulate over all marked tables and are processed after this
                    // loop.
                    for (int w = 0; w < tbPvts.Rows.Count; w++) pvt.Add( tbPvts.Rows[w]["codAtributo"].ToString());
                    
                    // Each group writes subtype 1 with the column names, subtype 2 with the insert
                    // clause, then the subtype 3 data rows; the selected table itself is always
                    // written, while the groups below are skipped when their query returns null or
                    // no rows.
                    select = gerarSelectClause(tbTabelaBD);
                    insert = gerarInsertClause(tbTabelaBD, "fennotra.TabelaBD", "codTabelaBD");

                    linha = String.Format(fmtLinhaDados, ++nLinha, 3, 1)+select;
                    linhas.Add(linha);
                    linha = String.Format(fmtLinhaDados, ++nLinha, 3, 2)+insert;
                    linhas.Add(linha);

                    // Records follow in the order 3, 4, 9, 8, 5, then 6 and 7, not in numeric
                    // order.
                    gerarDadosTabela(tbTabelaBD, 3);

                    // 4: Colunas BD
                    if (tbColunas != null)
                        if (tbColunas.Rows.Count > 0)
                        {
                            select = gerarSelectClause(tbColunas);
                            insert = gerarInsertClause(tbColunas, "fennotra.ColunaTabela", "codColunaTabela");

                            linha = String.Format(fmtLinhaDados, ++nLinha, 4, 1) + select;
                            linhas.Add(linha);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 4, 2) + insert;
                            linhas.Add(linha);

                            gerarDadosTabela(tbColunas, 4);
                        }

                    // 9: Dimensões
                    if (tbDimensao != null)
                        if (tbDimensao.Rows.Count > 0)
                        {
                            select = gerarSelectClause(tbDimensao);
                            insert = gerarInsertClause(tbDimensao, "fennotra.Dimensao", "codDimensao");

                            linha = String.Format(fmtLinhaDados, ++nLinha, 9, 1) + select;
                            linhas.Add(linha);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 9, 2) + insert;
                            linhas.Add(linha);

                            gerarDadosTabela(tbDimensao, 9);
                        }

                    // 8: Tipo elemento
                    if (tbElemento != null)
                        if (tbElemento.Rows.Count > 0)
                        {
                            select = gerarSelectClause(tbElemento);
                            insert = gerarInsertClause(tbElemento, "fennotra.TipoElemento", "codTipoElemento");

                            linha = String.Format(fmtLinhaDados, ++nLinha, 8, 1) + select;
                            linhas.Add(linha);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 8, 2) + insert;
                            linhas.Add(linha);

                            gerarDadosTabela(tbElemento, 8);
                        }

                    // 5: Atributos
                    if (tbAtributos != null)
                        if (tbAtributos.Rows.Count > 0)
                        {
                            select = gerarSelectClause(tbAtributos);
                            insert = gerarInsertClause(tbAtributos, "fennotra.Atributo", "codAtributo");

                            linha = String.Format(fmtLinhaDados, ++nLinha, 5, 1) + select;
                            linhas.Add(linha);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 5, 2) + insert;
                            linhas.Add(linha);

                            gerarDadosTabela(tbAtributos, 5);
                        }

                    // 6: Temas
                    // 7: TemaAtributo
                    if (tbTemas != null)
                        if (tbTemas.Rows.Count > 0)
                        {
                            // Each theme is re-read by its code, and its attribute links follow as
                            // type 7, so each theme's 6 records come right before its own 7
                            // records.
                            foreach (DataRow row in tbTemas.Rows)
                            {
                                DataTable tbTema = clUsoGeral.bdInterfaceDataReader(String.Format(qryTema, row["codTema"]));
                               
                                select = gerarSelectClause(tbTema);
                                insert = gerarInsertClause(tbTema, "fennotra.Tema", "codTema");

                                linha = String.Format(fmtLinhaDados, ++nLinha, 6, 1) + select;
                                linhas.Add(linha);
                                linha = String.Format(fmtLinhaDados, ++nLinha, 6, 2) + insert;
                                linhas.Add(linha);

                                gerarDadosTabela(tbTema, 6);

                                DataTable tbTemaAtributo = clUsoGeral.bdInterfaceDataReader(String.Format(qryTemaAtributo, row["codTema"]));
                                if (tbTemaAtributo != null)
                                    if (tbTemaAtributo.Rows.Count > 0)
                                    {
                                         select = gerarSelectClause(tbTemaAtributo);
                                        insert = gerarInsertClause(tbTemaAtributo, "fennotra.TemaAtributo", "codTemaAtributo");

                                        linha = String.Format(fmtLinhaDados, ++nLinha, 7, 1) + select;
                                        linhas.Add(linha);
                                        linha = String.Format(fmtLinhaDados, ++nLinha, 7, 2) + insert;
                                        linhas.Add(linha);

                                        gerarDadosTabela(tbTemaAtributo, 7);
                                    }
                            }
                        }
                }
            }

            //Nomes lógicos para os códigos de atributos pivotados da tabela que está sendo tratada
            if (pvt.Count > 0)
            {
                DataTable tbAtributos;
                DataTable fennotraAtributos;
                DataTable tbDadosLogicos;
                DataTable tbTabelaBD;
                DataTable tbColuna;
                DataTable tbObjetoTabelaBD;

                string strColuna = "";
                string strTabelaBD = "";
                string caminhoLogicoTabelaBD = "";

                for (int j = 0; j < pvt.Count; j++)
                {
                    // qryAtributo returns the pivoted attribute's row; its codPivot names another
                    // attribute whose column, table and aliases are exported as records 21 to 26.
                    tbAtributos = clUsoGeral.bdInterfaceDataReader(String.Format(qryAtributo, pvt[j]));

                    // Se o atributo a pivotar tem algum outro atributo associado, vai exportar os nomes lógicos
                    if (tbAtributos != null)
                    {
                        foreach (DataRow row in tbAtributos.Rows)
                        {
                            fennotraAtributos = clUsoGeral.bdInterfaceDataReader(String.Format(qryAtributo, row["codPivot"].ToString()));
                            // Row 0 is read without a count check, so the attribute named by
                            // codPivot and its column must exist.
                            strColuna = fennotraAtributos.Rows[0]["codColunaTabela"].ToString();
                            tbDadosLogicos = clUsoGeral.bdInterfaceDataReader(String.Format(qryDadosLogicos, strColuna));

                            // A null logical-data result ends the whole export here, with no
                            // trailer, no file and no message.
                            if (tbDadosLogicos == null)
                                return;

                            // 21: banco de dados, 22: esquema
                            linha = String.Format(fmtLinhaDados, ++nLinha, 21, 1) + tbDadosLogicos.Rows[0]["BancoDados"].ToString();
                            // Records 21 and 22 carry only the database and schema aliases of the
                            // target column, with subtype 1.
                            linhas.Add(linha);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 22, 1) + tbDadosLogicos.Rows[0]["Esquema"].ToString();
                            linhas.Add(linha);

                            caminhoLogicoTabelaBD = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Coluna, strColuna,
                                                                             clUsoGeral.ObjetoBD.Tabela,
                                                                             clUsoGeral.RepositorioObjeto.Logico);

                            // 23: Tabela
                            tbColuna = clUsoGeral.bdInterfaceDataReader(String.Format(qryColuna, strColuna));
                            // The target column's row gives the table code; records 23 and 24 are
                            // written as a header plus data, with no insert clause.
                            strTabelaBD = tbColuna.Rows[0]["codTabelaBD"].ToString();
                            tbTabelaBD = clUsoGeral.bdInterfaceDataReader(String.Format(qryTabelas, strTabelaBD));

                            select = gerarSelectClause(tbTabelaBD);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 23, 1) + select;
                            linhas.Add(linha);

                            gerarDadosTabela(tbTabelaBD, 23);

                            // 24: Colunas
                            select = gerarSelectClause(tbColuna);

                            linha = String.Format(fmtLinhaDados, ++nLinha, 24, 1) + select;
                            linhas.Add(linha);

                            gerarDadosTabela(tbColuna, 24);

                            // 25: Atributos
                            tbObjetoTabelaBD = clUsoGeral.bdInterfaceDataReader(String.Format(qryAtributos, strTabelaBD));

                            // Record 25 takes its header from all attributes of the target table
                            // but its data only from the codPivot attribute; both come from
                            // fennotra.Atributo with all columns, so the fields line up.
                            select = gerarSelectClause(tbObjetoTabelaBD);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 25, 1) + select;
                            linhas.Add(linha);

                            gerarDadosTabela(fennotraAtributos, 25);

                            insert = gerarInsertClause(tbObjetoTabelaBD, "fennotra.Atributo", "codAtributo");

                            // Record 26 reuses the same attribute header plus an insert clause,
                            // and its data row is the pivoted attribute itself.
                            linha = String.Format(fmtLinhaDados, ++nLinha, 26, 1) + select;
                            linhas.Add(linha);
                            linha = String.Format(fmtLinhaDados, ++nLinha, 26, 2) + insert;
                            linhas.Add(linha);
                            
                            gerarDadosTabela(tbAtributos, 26);
                        }
                    }
                }
            }
            
            //Exporta os tipos de Elementos do Fennotra
            DataTable tb31 = clUsoGeral.bdInterfaceDataReader(qryElementosFennotra);
            // The global element types and dimensions go out as types 31 and 32 after all table
            // records, with a header and data but no insert clause.
            if (tb31.Rows.Count > 0)
            {
                select = gerarSelectClause(tb31);
                linha = String.Format(fmtLinhaDados, ++nLinha, 31, 1) + select;
                linhas.Add(linha);

                gerarDadosTabela(tb31, 31);
            }

            //Exporta os tipos de Dimensões do Fennotra
            DataTable tb32 = clUsoGeral.bdInterfaceDataReader(qryDimensoesFennotra);
            if (tb32.Rows.Count > 0)
            {
                select = gerarSelectClause(tb32);
                linha = String.Format(fmtLinhaDados, ++nLinha, 32, 1) + select;
                linhas.Add(linha);

                gerarDadosTabela(tb32, 32);
            }

            // Nothing is saved without a marked table; otherwise a trailer such as "000123;99;9;"
            // closes the list before writing.
            if (selecionados == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                linha = String.Format(fmtLinhaDados, ++nLinha, 99, 9);
                linhas.Add(linha);
                gerarArquivo();
            }

        }

        //
        //  Gera o cabeçalho SELECT
        //
        public string gerarSelectClause(DataTable tabela)
        {
            string selectClause = "";

            // Joins the column names with semicolons, e.g. codTema, txtNome, indSituacao gives
            // "codTema;txtNome;indSituacao"; the last separator is cut, so the table needs at
            // least one column.
            for (int i = 0; i < tabela.Columns.Count; i++)
            {
                selectClause = selectClause + tabela.Columns[i].ColumnName + ";";
            }

            return selectClause.Substring(0, selectClause.Length - 1);
        }

        //
        //  Gera o cabeçalho INSERT
        //
        public string gerarInsertClause(DataTable tabela, string nomeTabela, string PK)
        {
            string insertClause = String.Format("Insert into {0} (", nomeTabela);

            // Lists every column except the key, compared without case, e.g. codTema, txtNome,
            // indSituacao with key codTema gives "Insert into fennotra.Tema
            // (txtNome,indSituacao)". The data rows from gerarDadosTabela still include the key
            // value.
            for (int j = 0; j < tabela.Columns.Count; j++)
            {
                if (PK.ToUpper() != tabela.Columns[j].ColumnName.ToUpper())
                {
                    insertClause = insertClause + tabela.Columns[j].ColumnName + ",";
                }
            }

            // The cut removes the trailing comma before the closing parenthesis.
            return insertClause.Substring(0, insertClause.Length - 1) + ")";
        }

        //
        // Gera as linhas com os dados da tabela
        /// <param name="tabela"></param>
        /// <param name="idTabela"></param> 
        public void gerarDadosTabela(DataTable tabela, int idTabela)
        {
            string valorString = "";
            string linha = "";

            // One line per row, each with the next sequence number and subtype 3, with the values
            // in column order.
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                linha = String.Format(fmtLinhaDados, ++nLinha, idTabela, 3);

                for (int j = 0; j < tabela.Columns.Count; j++)
                {
                    // Keeps each value as one field on one line: "a;b" becomes "a.,b", CR and LF
                    // become the two-character texts /r and /n, and single quotes are doubled.
                    // DBNull values turn into empty fields.
                    valorString = tabela.Rows[i][j].ToString().Replace(";", ".,").Replace("\n", "/n").Replace("\r", "/r").Replace("'", "''");
                    //Tratamento do ponto e vírgula para evitar deslocamento dos campos no resultado

                    linha = linha + valorString+";";
                }

                // Drops the final semicolon, e.g. values 12 and X at nLinha 7 in type 4 give
                // "000007;04;3;12;X".
                linhas.Add(linha.Substring(0, linha.Length - 1));
            }
        }

        #endregion

        private void dtgTabela_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so checkbox clicks are handled by the helper for the named
            // column.
            clUsoGeral.usrClickGrid(dtgTabela, e, "chbSelecionar");
        }

        //
        /// <summary>
        /// Gera um arquivo no caminho especificado pelo usuário para salvar os dados dos campos da tabela.
        /// </summary>
        public void gerarArquivo()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = clDicionario.palExportar;
            saveFileDialog1.Filter = clDicionario.palArquivoTexto + " *.csv | *.csv";
            // The default name combines the export word, the combo label, the schema and the
            // server; colons and dots are then replaced by hyphens.
            saveFileDialog1.FileName = clDicionario.palExportar + " " + labCombo.Text+
                cboPesquisa.Text + " (" + clUsoGeral.ServidorBDFennotra + ")";
            saveFileDialog1.FileName = saveFileDialog1.FileName.Replace(":", "-").Replace(".", "-");

            // Cancelling leaves linhas filled but writes nothing.
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            //verificação p/ confirmar a substituição de arquivo preexistente e
            // não permitir a produção de arquivo quando do não cancelamento
            //pode ocorrer o filename estar em uso, levando à exceção
            if (clUsoGeral.arquivoEmUso(saveFileDialog1))
                return;

            clUsoGeral.mensagemAguarde();

            // Overwrites any existing file, since append is false, and writes UTF-8 with a byte
            // order mark.
            StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.UTF8);

            for (int i = 0; i < linhas.Count; i++ )
            {
                // Lines end with a bare LF, not CRLF.
                sw.Write(linhas[i] + "\n");
            }

            sw.Flush();
            sw.Close();
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //

        // Determina a posição do campo na array
        //
        /// <param name="cols">DataColumn da tabela</param>
        /// <param name="qry">nome do campo a localizar</param>
        public int posicao(string[] cols, string qry)
        {
            int pos = -1;

            // Case-insensitive search that returns the first index of qry in cols, or -1 when it
            // is absent or the array is empty.
            for (pos = 0; pos < cols.Length; pos++)
                if (cols[pos].ToUpper() == qry.ToUpper())
                    return pos;

            return -1;
        }
    }
}
