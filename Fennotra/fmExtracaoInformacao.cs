/*
 * Runs the extraction screen: the user picks an element type, a saved search and an extraction
 * model, and the code builds one SQL SELECT from the model's attributes. It adds dimension and
 * element-description subselects, plus the parameter filters from gerarParametrosExtracao, then
 * loads the result into dtgExtracao through clUsoGeral.fnCarregaGrid. Column 2 of the result is
 * then overwritten with element names read from the ##ExtratoCadastro work table. The produto
 * field is shared state: the dialect properties read it, and btnExtrair_Click switches it to the
 * projection product while it builds the query and sets it back at the end. TBparm, filled by an
 * extraction, is read by export and print, so those buttons depend on an extraction having run
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Text;
using FenraTec;
using System.Data.SqlClient;
using System.Linq;

namespace Fennotra
{
    public partial class fmExtracaoInformacao : Form
    {
        /// <summary>
        /// Set to ServidorBDFennotra on load and on every element-type change. btnExtrair_Click
        /// points it at ProdutoBDTabelaProjecao while it composes the query and resets it at its
        /// end, so the dialect properties below return whichever product is current when they are
        /// read.
        /// </summary>
        private clUsoGeral.ServidorBD produto;              // determina o produto que contém a base de dados de localização

        /// <summary>
        /// Assigned only in btnExtrair_Click, from ConexaoTabelaProjecao, and then passed to
        /// resolveConexao, which decides by operating mode alone.
        /// </summary>
        private string conexao;                             // determina a conexão com a base a ser manipulada
        private DataGridViewTextBoxColumn codPesquisaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn datSelecaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtSQLDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn indSituacaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codUsuarioDesignadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codTipoElementoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtDescricaoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn codOperacaoDataGridViewTextBoxColumn;
        private Label labFuncionalidade;
        private TableLayoutPanel tblSuperior;
        private DataGridView dtgExtracao;
        private TableLayoutPanel tblHistoricoPesquisa;
        private Button btnRetornar;
        private Button btnFiltrar;
        private ComboBox cboPesquisa;
        private ComboBox cboModelo;
        private Button btnExportar;
        private Button btnExtrair;
        private Label labElemento;
        private ComboBox cboTipoElemento;
        private Label labDataExtracao;
        private TextBox txtDataExtracao;
        private Button btnImprimir;
        private TextBox txtPalavra;
        private Button btnExcel;
        private Label labPesquisa;
        private Label labModelo;
        private Label labQtdElementos;
        /// <summary>
        /// Despite its prefix this is a read-only multiline TextBox. It shows the model description
        /// or the search text, is passed to printing, and opens a viewer on double-click.
        /// </summary>
        private TextBox labObserva;

        // queries dependentes do produto de banco de dados
        private string qryListHistoricoPesquisa
        {
            // Any product other than SQL Server, Oracle or PgSql falls through to the MySQL text.
            // In every variant {0} is the element type and {1} is the visibility fragment from
            // qryVisbilidade.
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    return qryListHistoricoPesquisaSql;
                else if (produto == clUsoGeral.ServidorBD.Oracle)
                    return qryListHistoricoPesquisaOra;
                else if (produto == clUsoGeral.ServidorBD.PgSql)
                    return qryListHistoricoPesquisaPgSql;
                else
                    return qryListHistoricoPesquisaMy;
            }
        }

        private string qryListHistoricoPesquisaFiltro
        {
            // Chooses by ServidorBDFennotra, not by produto, so the search list keeps the repository
            // dialect even while produto points at the projection server.
            get
            {
                // Placeholder order differs from the unfiltered list: here {0} is the element
                // type, {1} the word searched in description and code text, and {2} the visibility
                // fragment.
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                    return qryListHistoricoPesquisaFiltroSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                    return qryListHistoricoPesquisaFiltroOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                    return qryListHistoricoPesquisaFiltroPgSql;
                else
                    return qryListHistoricoPesquisaFiltroMy;
            }
        }

        /// <summary>
        /// Chosen by produto like the list above. {0} is the element type and {1} the acervo, and
        /// only active models are returned, newest code first.
        /// </summary>
        private string qryListModeloExtracao
        {
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    return qryListModeloExtracaoSql;
                else if (produto == clUsoGeral.ServidorBD.Oracle)
                    return qryListModeloExtracaoOra;
                else if (produto == clUsoGeral.ServidorBD.PgSql)
                    return qryListModeloExtracaoPgSql;
                else
                    return qryListModeloExtracaoMy;
            }
        }

        /// <summary>
        /// Only the SQL Server text uses its arguments: with table code 12 and column codLote it
        /// gives "Select ROW_NUMBER() over (order by TB12.codLote) AS Ordem, ". The other texts
        /// have no placeholders, so string.Format ignores the extra arguments and numbering follows
        /// the engine's row order.
        /// </summary>
        private string qryIndicarOrdem
        {
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    return qryIndicarOrdemSql;
                else if (produto == clUsoGeral.ServidorBD.Oracle)
                    return qryIndicarOrdemOra;
                else if (produto == clUsoGeral.ServidorBD.PgSql)
                    return qryIndicarOrdemPgSql;
                else
                    return qryIndicarOrdemMy;
            }
        }

        /// <summary>
        /// A two-way choice: SQL Server gets the bracket-aliased text and every other product gets
        /// the double-quoted one. The setter stores nothing, so assignments never change what is
        /// returned.
        /// </summary>
        private string qryInSelectClause
        {
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    return qryInSelectClauseSql;
                else
                    return qryInSelectClauseOra;
            }
            set
            {
            }
        }

        /// <summary>
        /// Same two-way choice as qryInSelectClause, but for the variant whose FROM list already
        /// carries its own aliases. The setter has no effect.
        /// </summary>
        private string qryInSelectClauseFinal
        {
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    return qryInSelectClauseFinalSql;
                else
                    return qryInSelectClauseFinalOra;
            }
            set
            {
            }
        }

        /// <summary>
        /// Brackets for SQL Server, double quotes otherwise. The setter has no effect.
        /// </summary>
        private string qryFormataColuna
        {
            get
            {
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    return qryFormataColunaSql;
                else
                    return qryFormataColunaOra;
            }
            set
            {
            }
        }

        // restringe as pesquisas visíveis conforme o usuário
        private string qryVisbilidade
        {
            get
            {
                // In Demo mode every login except "1" sees its own searches and those of user 1,
                // limited to the current acervo. Otherwise the fragment follows
                // indVisibilidadeUsuario. Each fragment starts with " and" because it is appended
                // right after the codTipoElemento condition.
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo && clUsoGeral.codUsrLogin != "1")
                    return string.Format(" and codUsuario in ({0},1) and codAcervo = {1} ", clUsoGeral.codUsrLogin, clUsoGeral.contexto.Acervo);
                else
                {
                    // Example: with visibility Usuario, login 7 and acervo 3, the fragment is "
                    // and codUsuario = 7 and codAcervo = 3 ".
                    switch (clUsoGeral.indVisibilidadeUsuario)
                    {
                        case clUsoGeral.Visbilidade.Usuario:
                            return string.Format(" and codUsuario = {0} and codAcervo = {1} ", clUsoGeral.codUsrLogin, clUsoGeral.contexto.Acervo);
                        case clUsoGeral.Visbilidade.MesmoAcervo:
                            return string.Format(" and codAcervo = {0} ", clUsoGeral.contexto.Acervo);
                        case clUsoGeral.Visbilidade.MesmaUnidadeAcervo:
                            return string.Format(" and codUnidadeAuditoria = {0} and codAcervo = {1} ", clUsoGeral.usrCodigoUnidade, clUsoGeral.contexto.Acervo);
                    }
                    return "Erro";
                }
            }
        }

        /// <summary>
        /// Holds the model's parameter detail rows (qryAtributoDetalhe), set at the start of each
        /// extraction. The columns codCodigo, txtTema, txtAtributo and txtDescricaoParm are what
        /// export and print list.
        /// </summary>
        private DataTable TBparm = null;
        /// <summary>
        /// Lists element types that have an active class-1 attribute on an active theme linked to
        /// acervo {0} with object type 3. It returns the same codItem/txtItem pair of names as the
        /// other combo queries.
        /// </summary>
        private string qryObterElementosAcervo = "select distinct EL.codTipoElemento codItem, EL.txtSigla txtItem from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento and EL.indSituacao = 1 order by txtItem ";
        /// <summary>
        /// The item text joins code and description, so search 42 "Solo" shows as "42 - Solo".
        /// Ordering by descending code puts the newest search first.
        /// </summary>
        private string qryListHistoricoPesquisaSql = "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {1} order by codPesquisa desc ";
        private string qryListHistoricoPesquisaOra = "select codPesquisa AS codItem, To_char(codPesquisa) || ' - ' || txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {1} order by codPesquisa desc ";
        private string qryListHistoricoPesquisaMy = "select codPesquisa AS codItem, concat(codPesquisa,' - ' ,txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {1} order by codPesquisa desc ";
        private string qryListHistoricoPesquisaPgSql = "select codPesquisa AS codItem, concat(codPesquisa,' - ' ,txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {1} order by codPesquisa desc ";
        /// <summary>
        /// Reads the element count stored on the search row itself. It does not count
        /// ElementosPesquisa.
        /// </summary>
        private string qryQtdElementos = "select qtdElementos from fennotra.historicoPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// The leading space lets the label read as "&lt;count&gt; &lt;word&gt;".
        /// </summary>
        private string elementos = " " + clDicionario.palElementos;
        /// <summary>
        /// {1} appears twice, matched inside '%...%' against the description and against the code
        /// as text. btnFiltrar_Click doubles single quotes in the word before formatting.
        /// </summary>
        private string qryListHistoricoPesquisaFiltroSql = "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR convert(varchar,codPesquisa) like '%{1}%') order by codPesquisa desc ";
        private string qryListHistoricoPesquisaFiltroOra = "select codPesquisa AS codItem, to_char(codPesquisa) || ' - ' || txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR to_char(codPesquisa) like '%{1}%') order by codPesquisa desc ";
        private string qryListHistoricoPesquisaFiltroMy = "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR CONVERT(codPesquisa,CHAR) like '%{1}%') order by codPesquisa desc ";
        private string qryListHistoricoPesquisaFiltroPgSql = "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and (txtDescricao like '%{1}%' OR cast(codPesquisa as varchar) like '%{1}%') order by codPesquisa desc ";
        private string qryListModeloExtracaoSql = "select codModeloExtracao AS codItem, convert(varchar,codModeloExtracao) + ' - ' + txtNome AS txtItem from fennotra.ModeloExtracao where codTipoElemento = {0} and codAcervo = {1} and indSituacao = 1 order by codModeloExtracao desc ";
        private string qryListModeloExtracaoOra = "select codModeloExtracao AS codItem, To_Char(codModeloExtracao) || ' - ' || txtNome AS txtItem from fennotra.ModeloExtracao where codTipoElemento = {0} and codAcervo = {1} and indSituacao = 1 order by codModeloExtracao desc ";
        private string qryListModeloExtracaoMy = "select codModeloExtracao AS codItem, concat(codModeloExtracao,' - ',txtNome) AS txtItem from fennotra.ModeloExtracao where codTipoElemento = {0} and codAcervo = {1} and indSituacao = 1 order by codModeloExtracao desc ";
        private string qryListModeloExtracaoPgSql = "select codModeloExtracao AS codItem, concat(codModeloExtracao,' - ',txtNome) AS txtItem from fennotra.ModeloExtracao where codTipoElemento = {0} and codAcervo = {1} and indSituacao = 1 order by codModeloExtracao desc ";
        /// <summary>
        /// Returns the model's free-text description, which cboModelo_SelectedIndexChanged shows in
        /// labObserva.
        /// </summary>
        private string qryModeloExtracao = "select txtDescricao from fennotra.ModeloExtracao where codModeloExtracao = {0}";
        /// <summary>
        /// One row per model attribute in numOrdem order. Each row becomes one output column in
        /// btnExtrair_Click, with table code, column name and attribute name used as
        /// TB&lt;table&gt;.&lt;column&gt; [&lt;name&gt;].
        /// </summary>
        private string qryObterAtributosModelo = "Select MA.codAtributo, MA.codTema, CT.codColunaTabela, CT.codTabelaBD, CT.txtNome AS txtNomeCT, AT.txtNome AS txtNomeAT, AT.indClasse, AT.indReferencia, MA.indDescricao, AT.codDimensao, AT.codTipoElemento from fennotra.ModeloAtributo MA inner join fennotra.Atributo AT on AT.codAtributo = MA.codAtributo inner join fennotra.Tema TE on TE.codTema = MA.codTema inner join fennotra.ColunaTabela CT on CT.codColunaTabela = AT.codColunaTabela where codModeloExtracao = {0} order by numOrdem ";
        /// <summary>
        /// The inner join to parametroExtracao keeps only attributes that have at least one
        /// parameter row. distinct keeps one row per attribute and model attribute.
        /// </summary>
        private string qryObterAtributosComParametros = "Select distinct AT.codAtributo,MA.codModeloAtributo, operador1 from fennotra.ModeloAtributo MA inner join fennotra.Atributo AT on AT.codAtributo = MA.codAtributo inner join fennotra.parametroExtracao PE on PE.codmodeloatributo = MA.codModeloAtributo where codModeloExtracao = {0} ";
        /// <summary>
        /// Besides column metadata it returns every Atributo column. gerarParametrosExtracao reads
        /// indClasse, indRadical, posInicial and posFinal from there, and indTipo from
        /// ColunaTabela.
        /// </summary>
        private string qryObterDadosAtributos = "Select CT.codColunaTabela, CT.codTabelaBD, CT.txtNome AS txtNome, CT.indTipo, AT.* from fennotra.ModeloAtributo MA inner join fennotra.Atributo AT on AT.codAtributo = MA.codAtributo inner join fennotra.ColunaTabela CT on CT.codColunaTabela = AT.codColunaTabela where codModeloExtracao = {0} and MA.codAtributo = {1} order by numOrdem ";
        private string qryParametrosAtributo = "select * from fennotra.parametroExtracao where codModeloAtributo = {0}";
        private string qryObterServidorAcervoTipoElemento = "select codServidor from fennotra.AcervoObjeto where codTipoElemento = {0} and codAcervo = {1} and indSituacao = 1 and indTipoObjeto = 1 ";
        /// <summary>
        /// Feeds TBparm. operadorRelacao values 1 and 2 become text labels and anything else
        /// becomes empty. Ordering by theme, attribute and code fixes the order of the parameter
        /// listing in export and print.
        /// </summary>
        private string qryAtributoDetalhe = "select PE.codCodigo AS codCodigo, TE.txtNome as txtTema, PE.txtDescricao AS txtDescricaoParm, AT.txtNome as txtAtributo, Case MA.operadorRelacao When 1 then 'PTC' When 2 then 'NÃO' Else '' END txtOperadorRelacao, MA.operadorRelacao, TE.codTema, MA.codAtributo, MA.numOrdem, MA.codModeloAtributo codModAtributo, MA.codModeloExtracao codModExtracao, AT.indClasse from fennotra.ModeloAtributo MA inner join fennotra.Atributo AT on MA.codAtributo = AT.codAtributo inner join fennotra.Tema TE on TE.codTema = MA.codTema inner join fennotra.ParametroExtracao PE on PE.codModeloAtributo = MA.codModeloAtributo where MA.codModeloExtracao = {0} order by TE.txtNome, AT.txtNome, PE.codCodigo ";
        /// <summary>
        /// Server holding dimension {0} inside acervo {1}, object type 2. btnExtrair_Click takes
        /// the scalar and treats a null result as no server.
        /// </summary>
        private string qryObterServidorAcervoDimensao = "select codServidor from fennotra.AcervoObjeto where codDimensao = {0} and codAcervo = {1} and indSituacao = 1 and indTipoObjeto = 2 ";
        /// <summary>
        /// Reaches the server through the theme linked to table {1} in acervo {0}. The first row
        /// wins when several themes share the table.
        /// </summary>
        private string qryObterServidorTabelaAcervo = "select AO.codServidor from fennotra.TabelaBD TB inner join fennotra.Tema TE on TE.codTabelaBD = TB.codTabelaBD inner join fennotra.AcervoObjeto AO on AO.codTema = TE.codTema where TB.indSituacao = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and AO.codAcervo = {0} and TB.codTabelaBD = {1} ";
        /// <summary>
        /// {0} theme, {1} attribute class (the Elemento value of TipoAtributo), {2} element type.
        /// The first row gives the column that carries the element code.
        /// </summary>
        private string qryObterColunaElemento = "select CO.txtNome, AT.txtNome txtAlias from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela inner join fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo and TA.codTema = {0} where AT.indClasse = {1} and AT.codTipoElemento = {2} and CO.indSituacao = 1 and AT.indSituacao = 1 and TA.indSituacao = 1 ";
        /// <summary>
        /// The left outer join keeps the element type even without a description column. txtNome
        /// and codTabelaBD then come back empty, which btnExtrair_Click turns into an "N/A" header.
        /// </summary>
        private string qryObterDadosTipoElemento = "select CT.txtNome, TE.txtDescricao, TE.codDescricaoElemento,  TE.codChaveElemento, CT.codTabelaBD from fennotra.TipoElemento TE left outer join fennotra.ColunaTabela CT on TE.codDescricaoElemento = CT.codColunaTabela where TE.codTipoElemento = {0} ";
        /// <summary>
        /// txtNomeChave comes from a correlated subselect on codChaveTabela, so it is empty rather
        /// than missing when that column is not found.
        /// </summary>
        private string qryObterDadosDimensao = "select DI.txtNome, DI.codCodigoTabela, DI.codDescricaoCodigo, DI.codChaveTabela,  CT.codTabelaBD, DI.txtAliasCOdigo, DI.txtAliasDescricao, CT.txtNome AS txtNomeDescricao, cd.txtNome txtNomeCodigo, (select txtNome from fennotra.ColunaTabela where codColunaTabela = DI.codChaveTabela) txtNomeChave from fennotra.Dimensao DI inner join fennotra.ColunaTabela CT on DI.codDescricaoCodigo = CT.codColunaTabela and DI.codDimensao = {0} inner join fennotra.ColunaTabela CD on CD.codColunaTabela = di.codCodigoTabela and DI.indSituacao = 1 and CT.indSituacao = 1 ";
        /// <summary>
        /// The coalesce calls turn a missing subtheme into 0. btnExtrair_Click compares codSubTema
        /// and codTabSubTema against the text "0".
        /// </summary>
        private string qryObterDadosTemaModelo = "select coalesce(ME.codTema,0) codTema, coalesce(ME.codSubTema,0) codSubTema, TB.codTabelaBD, coalesce((select codTabelaBD from fennotra.Tema where codTema = ME.codSubTema),0) codTabSubTema, ME.codTipoElemento from fennotra.ModeloExtracao ME inner join fennotra.Tema TE on TE.codTema = ME.codTema inner join fennotra.TabelaBD TB on TB.codTabelaBD = TE.codTabelaBD  where ME.codModeloExtracao = {0} and TE.indSituacao = 1 and TB.indSituacao = 1 and ME.indSituacao = 1 ";
        private string qryIndicarOrdemSql = "Select ROW_NUMBER() over (order by TB{0}.{1}) AS Ordem, ";
        private string qryIndicarOrdemOra = "Select rownum AS Ordem, ";
        private string qryIndicarOrdemMy = "Select ROW_NUMBER() over () AS Ordem, ";
        private string qryIndicarOrdemPgSql = "Select row_number() over () AS Ordem, ";
        /// <summary>
        /// {0} is the word and {1} the work-table suffix. Comparing upper to upper makes the match
        /// case-insensitive on both code and name. In Demo mode it is nested in
        /// qryWhereElementosFiltro; otherwise it runs on its own.
        /// </summary>
        private string qryFmtFiltro = "select codElemento from ##ExtratoCadastro{1} where ( upper(codElemento) like upper('%{0}%') OR upper(nomeElemento) like upper('%{0}%'))";
        /// <summary>
        /// {0} alias, {1} column returned, {2} table path, {3} outer table code, {4} outer column,
        /// {5} key column, {6} inner alias suffix. Example with Cor, txtCor, srv.tbCor, 12, codCor,
        /// codCor, 30: "(select TX30.txtCor from srv.tbCor TX30 where TB12.codCor = TX30.codCor)
        /// [Cor] ".
        /// </summary>
        private string qryInSelectClauseSql = "(select TX{6}.{1} from {2} TX{6} where TB{3}.{4} = TX{6}.{5}) [{0}] ";
        private string qryInSelectClauseOra = "(select TX{6}.{1} from {2} TX{6} where TB{3}.{4} = TX{6}.{5}) \"{0}\" ";
        /// <summary>
        /// Here {2} is a whole FROM list with its own TX aliases (from qryInSelectClauseInner and
        /// qryInnerJoin), {6} is the key table's alias suffix and {7} the description table's. The
        /// value is read from TX{7} but matched on TX{6}.
        /// </summary>
        private string qryInSelectClauseFinalSql = "(select TX{7}.{1} from {2} where TB{3}.{4} = TX{6}.{5}) [{0}] ";
        private string qryInSelectClauseFinalOra = "(select TX{7}.{1} from {2} where TB{3}.{4} = TX{6}.{5}) \"{0}\" ";
        private string qryObterNomeColuna = "select txtNome, codTabelaBD from fennotra.ColunaTabela where codColunaTabela = {0} ";
        /// <summary>
        /// Finds the class-6 column of table {0} and its codPivot, which gerarJoinTabelas follows
        /// to reach the next table in the chain.
        /// </summary>
        private string qryObterCodigoPivot = "select CO.txtNome, AT.codPivot  from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela and AT.indClasse = 6 and CO.codTabelaBD = {0}";
        private string qryObterDadosElemento = "Select ROW_NUMBER() over(order by T{2}.{3}) AS numOrdem, T{0}.{1} txtElemento,T{2}.{3} AS txtDescricao from {4} T{0}  ";
        /// <summary>
        /// For class-5 attribute {0}, gives the table and column to join next and the following
        /// pivot code.
        /// </summary>
        private string qryObterDadosPivot = "select AT.codPivot, CO.codTabelaBD, CO.txtNome from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela and AT.indClasse = 5 and AT.codAtributo = {0} ";
        /// <summary>
        /// Example: table 12, column codLote, alias Lote gives " TB12.codLote [Lote] ".
        /// </summary>
        private string qryFormataColunaSql = " TB{0}.{1} [{2}] ";
        private string qryFormataColunaOra = " TB{0}.{1} \"{2}\" ";
        private string qryObterNomeElemento = "Select EC.nomeElemento from ##ExtratoCadastro{1} EC where EC.codElemento = '{0}'";
        /// <summary>
        /// Fills the work table for one element type (suffix {1}) with the distinct codes of search
        /// {0}. btnExtrair_Click empties the table first.
        /// </summary>
        private string qryPreparaExibirElementosPesquisa = "insert into ##ExtratoCadastro{1} (codElemento) select distinct codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        private string qryLimpaExtratoCadastroWrk = "delete from ##ExtratoCadastro{0} ";
        private string qryExtratoCadastro = "select codElemento, nomeElemento from ##ExtratoCadastro{0} order by codElemento ";
        /// <summary>
        /// {0} receives the table chain produced by clUsoGeral.gerarProjecaoTemas.
        /// </summary>
        private string qryFormataTabelas = "FROM {0} ";
        /// <summary>
        /// Used only outside Demo mode, where the codes are read here and handed to fnCarregaGrid
        /// instead of being joined in the query.
        /// </summary>
        private string qryPesquisaBase = "select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// {0} and {1} name the code column, {2} is the search and {3} the parameter fragments that
        /// gerarParametrosExtracao returns.
        /// </summary>
        private string qryWhereElementos = "Where TB{0}.{1} in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {2}) {3} ";
        /// <summary>
        /// {2} is the full qryFmtFiltro subselect, so only codes whose code or name matches the
        /// word stay.
        /// </summary>
        private string qryWhereElementosFiltro = "Where TB{0}.{1} in ({2}) {3} ";
        /// <summary>
        /// Reads ##ElementosPesquisa with the suffix from bdServidorTabelaTemp instead of
        /// fennotra.ElementosPesquisa. Here {2} is the parameter fragments and {3} the suffix, the
        /// reverse of qryWhereElementos.
        /// </summary>
        private string qryWhereElementosOutroProduto = "Where TB{0}.{1} in (select codElemento from ##ElementosPesquisa{3} ) {2} ";
        /// <summary>
        /// First entry of the FROM list in gerarJoinTabelas: the key table path aliased TX&lt;table
        /// code&gt;.
        /// </summary>
        private string qryInSelectClauseInner = " {0} TX{1} ";
        /// <summary>
        /// {1} and {2} are the previous alias and its column, {3} the next table path, {4} its
        /// alias and {5} its column. Example: "inner join srv.tb20 TX20 ON TX10.codA = TX20.codB ".
        /// {0} is passed but not used by the text.
        /// </summary>
        private string qryInnerJoin = "inner join {3} TX{4} ON TX{1}.{2} = TX{4}.{5} ";
        /// <summary>
        /// Unaliased column reference, for example " TB12.area ". It is used for filter conditions
        /// where an alias would not be valid.
        /// </summary>
        private string qryFiltraColuna = " TB{0}.{1} ";

        public fmExtracaoInformacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Translates the form, fills the element-type combo for the current acervo, and shows the
        /// extraction and output buttons only to users with the required authorization level.
        /// </summary>
        private void fmExtracaoInformacao_Load(object sender, System.EventArgs e)
        {
            // monta form conforme configurações de operação e Produto em uso
            this.Text = clUsoGeral.fennotraTituloForm;

            // carrega campos variaveis com o Idioma selecionado
            clDicionario.fnTraduzir(this);
            // atribui textos aos itens de interface com o usuário
            labFuncionalidade.Text = clDicionario.fnTraduzTexto("Extração de Informação").ToUpper() + "." + labFuncionalidade.Text.ToUpper();

            // carrega títulos de botões
            btnExcel.Text = clDicionario.palExcel;
            btnExportar.Text = clDicionario.palExportar;
            btnExtrair.Text = clDicionario.palExtrair;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnImprimir.Text = clDicionario.palImprimir;
            btnRetornar.Text = clDicionario.palRetornar;

            // obtem informaçes da string de conexão
            produto = clUsoGeral.ServidorBDFennotra;

            // carrega combo com os tipos de elementos com o acervo em uso
            string sqlElementosAcervo = string.Format(qryObterElementosAcervo, clUsoGeral.contexto.Acervo);

            string tabelaPesquisaInicial = clUsoGeral.contexto.PesquisaBase;
            if (clUsoGeral.fnPovoarCombo(cboTipoElemento, sqlElementosAcervo, ""))
            {
                // A Tag set on the combo selects that element type once the list is loaded.
                if (cboTipoElemento.Tag != null)
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());
            }

            // Habilita / desabilita rotinas administrativas
            // Quando o usuário tem acesso à edição de informação
            btnExtrair.Enabled = (cboPesquisa.Items.Count > 0 && cboModelo.Items.Count > 0);
            // Compared as text: the authorization level must be the string "3". Export, print and
            // Excel then copy this visibility.
            btnExtrair.Visible = (clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == 3.ToString());
            btnExportar.Visible = btnExtrair.Visible;
            btnImprimir.Visible = btnExtrair.Visible;
            btnExcel.Visible = btnExtrair.Visible;

            // define tipo bem a tratar, caso seja informado parâmetro
            if (this.Tag != null)
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, this.Tag.ToString());
        }
        /// <summary>
        /// Stores the chosen type in the shared context, then fills the search list and then the
        /// model list. A failed fill returns at once, which leaves the grid and btnExtrair as they
        /// were.
        /// </summary>
        private void cboTipoElemento_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // passa para a posição exibida os valores correspondentes
                clUsoGeral.contexto.Elemento = cboTipoElemento.SelectedValue.ToString();
                clUsoGeral.contexto.ElementoNome = cboTipoElemento.Text;

                // obtem informaçes da string de conexão
                produto = clUsoGeral.ServidorBDFennotra;

                // carrega combo com as pesquisas existentes cadastradas
                string qryListHistoricoPesquisa2;
                // The visibility fragment goes in as {1}, right after the element type condition.
                qryListHistoricoPesquisa2 = string.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
                if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qryListHistoricoPesquisa2, ""))
                    return;
                string qryListModeloExtracao2;

                qryListModeloExtracao2 = string.Format(qryListModeloExtracao, clUsoGeral.contexto.Elemento, clUsoGeral.contexto.Acervo);
                if (!clUsoGeral.fnPovoarCombo(cboModelo, qryListModeloExtracao2, ""))
                    return;
                // limpa grid visualizador
                dtgExtracao.Columns.Clear();
            }
            catch (Exception erro)
            {
                // Any exception in the block, for example when SelectedValue is null, is reported
                // as a database error. Execution then continues to the button update.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, erro.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Habilita / desabilita rotinas de gravação de informação
            btnExtrair.Enabled = (cboPesquisa.Items.Count > 0 && cboModelo.Items.Count > 0);
        }

        /// <summary>
        /// Builds and runs the extraction. It loads parameters and confirms, fills the work table
        /// with the search codes, composes ordering, code and description columns, one column per
        /// model attribute with dimension and description subselects, then the FROM chain and
        /// WHERE, then swaps codes for names in column 2.
        /// </summary>
        private void btnExtrair_Click(object sender, System.EventArgs e)
        {
            // verifica se o modelo tem parametros na seleção
            TBparm = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoDetalhe, cboModelo.SelectedValue.ToString()));
            // A null result stops before any confirmation. A non-null TBparm is kept for export
            // and print.
            if (TBparm == null)
                return;
            // When the model has parameter rows, fmExtracaoParametros opens modally with the model
            // code in its Tag. The extraction continues however that dialog closes.
            if (TBparm.Rows.Count > 0)
            {
                fmExtracaoParametros f = new fmExtracaoParametros();
                f.Tag = cboModelo.SelectedValue.ToString();
                f.ShowDialog();
            }

            // ve se confirma a opção de extração
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaOperacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            List<clUsoGeral.EstruturaTemas> EstruturaTemas = new List<clUsoGeral.EstruturaTemas>();
            List<clUsoGeral.TabelasRefereciadas> TabelasRef = new List<clUsoGeral.TabelasRefereciadas>();
            if (cboModelo.SelectedValue == null)
                return;

            // Records the access with the clicked button. This is the same call the export, print
            // and filter handlers make.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Definição de variáveis
            string virgula = ",";
            string codTabelaAtributo = "";
            string codTematicaDimensao = "";
            string codDimensao = "";

            // obtem dados do tema do modelo
            string sql = string.Format(qryObterDadosTemaModelo, cboModelo.SelectedValue.ToString());
            // Returns nothing when the model, its theme or its table is inactive, because
            // qryObterDadosTemaModelo filters on all three.
            DataTable TB = clUsoGeral.bdInterfaceDataReader(sql);
            if (TB.Rows.Count == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInexistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // inicia a mensagem de espera
            clUsoGeral.mensagemAguarde();

            // obtem os dados do tema para obtenção do atributo de ligação com os elementos da pesquisa
            DataRow Row = TB.Rows[0];
            // These values come from the model row: codTema anchors the theme structure,
            // codTabelaBD prefixes the code column as TB<code>, and codTipoElemento drives the
            // element queries below.
            string codTemaDef = Row["codTema"].ToString();
            string codSubTemaModelo = Row["codSubTema"].ToString();
            string codTabelaBD = Row["codTabelaBD"].ToString();
            string codTabelaSubTema = Row["codTabSubTema"].ToString();
            string codTipoElementoLista = Row["codTipoElemento"].ToString();

            // limpa dados da tabela temporária
            sql = string.Format(qryLimpaExtratoCadastroWrk, clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString()));
            // Clears the work table for this element type first, so codes and names left from an
            // earlier extraction do not mix with this search.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(sql))
                return;

            // Loads the distinct codes of the chosen search, which later provide both the WHERE
            // filter and the name lookup.
            sql = string.Format(qryPreparaExibirElementosPesquisa, cboPesquisa.SelectedValue.ToString(), clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString()));
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(sql))
                return;

            // obtem os nomes dos elementos
            if (!clUsoGeral.fnObterNomesElementos(codTipoElementoLista))
                return;

            // obtem os dados da coluna do tema associada ao elemento
            sql = string.Format(qryObterColunaElemento, codTemaDef, ((int)clUsoGeral.TipoAtributo.Elemento).ToString(), codTipoElementoLista);
            // No column linking the theme to the element code means no key to filter on, so the
            // extraction stops with a message.
            TB = clUsoGeral.bdInterfaceDataReader(sql);
            if (TB.Rows.Count == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgColunaInexistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Row = TB.Rows[0];

            string txtColunaElemento = Row["txtNome"].ToString();
            string txtAliasElemento = Row["txtAlias"].ToString();

            // obtem o código e a descrição do tipo de elemento
            sql = string.Format(qryObterDadosTipoElemento, codTipoElementoLista);
            // Row 0 is read without a count check. The left outer join still returns a row for any
            // existing element type.
            TB = clUsoGeral.bdInterfaceDataReader(sql);

            Row = TB.Rows[0];
            string txtColunaElementoDescricao = Row["txtNome"].ToString();
            string txtDescricaoElemento = Row["txtDescricao"].ToString();
            // An empty value here means the type has no description column, which selects the
            // "N/A" header below.
            string codTabelaElementoDescricao = Row["codTabelaBD"].ToString();

            // obtem a ligação com a tabela de cada atributo do modelo
            if (codSubTemaModelo == "0")
                codSubTemaModelo = codTemaDef;

            // cria estrutura de temas a partir do tema a selecionar até o tema ancestral
            clUsoGeral.criarEstruturaTemas(ref EstruturaTemas, Convert.ToInt16(codTemaDef));

            // obtem ancestral
            string codTemaAncestral = clUsoGeral.obterTemaAncestral(EstruturaTemas, Convert.ToInt16(codSubTemaModelo)).ToString();

            // gera ligação entre tabelas
            string sqlTabelaRef = clUsoGeral.gerarProjecaoTemas(EstruturaTemas, Convert.ToInt16(codSubTemaModelo), Convert.ToInt16(codTemaAncestral));

            // verifica se os atributos podem ser processados no servidor
            produto = clUsoGeral.contexto.ProdutoBDTabelaProjecao;
            // From this point produto and conexao describe the projection server.
            // gerarParametrosExtracao and the dialect properties read that value until it is reset
            // at the end.
            conexao = clUsoGeral.contexto.ConexaoTabelaProjecao;

            // When the model's subtheme has no table, entries with indHiper 0 are dropped from the
            // structure before the attribute loop looks themes up in it.
            if (codTabelaSubTema == "0")
                EstruturaTemas.RemoveAll(x => x.indHiper == 0);

            clUsoGeral.EstruturaTemas esTmp;
            clUsoGeral.TabelasRefereciadas temasRef;

            sql = string.Format(qryObterAtributosModelo, cboModelo.SelectedValue.ToString());
            DataTable TBmodelo = clUsoGeral.bdInterfaceDataReader(sql);
            // Counts the model's attribute rows. Zero means there is nothing to project, and the
            // extraction stops after the loop.
            int numPropriedades = 0;
            string strColunasExtra = "";

            codTematicaDimensao = "";
            txtFiltroDescricao = "";

            // obtem os dados da propriedade núclea 
            txtFiltroCodigo = string.Format(qryFiltraColuna, codTabelaBD, txtColunaElemento);

            // obtem os dados das propriedades a acrescentar e gera string de ligação
            string parms = gerarParametrosExtracao(cboModelo.SelectedValue.ToString());

            // monta coluna base descrição
            string descricaoElementoBase = txtDescricaoElemento + "*";
            // Header of the name column, for example "Nome*" for description "Nome". With no
            // description table it becomes the translated "N/A", indexed by codIdioma minus one.
            if (codTabelaElementoDescricao.Trim() == "")
                descricaoElementoBase = clDicionario.fnTraduzTexto(Convert.ToInt32(clUsoGeral.codIdioma) - 1, "N/A");
            string qryExtraPrincipal;


            // Both branches produce the order column, the code column aliased <alias>*, and the
            // same code column again under the description header; that third column (index 2) is
            // later overwritten with names. Example for SQL Server: "Select ROW_NUMBER() over
            // (order by TB12.codLote) AS Ordem,  TB12.codLote [Lote*] , TB12.codLote [Nome*] ".
            if (resolveConexao(conexao))
            {
                strColunasExtra = string.Format(qryIndicarOrdem, codTabelaBD, txtColunaElemento) +
                    string.Format(qryFormataColuna, codTabelaBD, txtColunaElemento, txtAliasElemento + "*") + "," +
                    string.Format(qryFormataColuna, codTabelaBD, txtColunaElemento, descricaoElementoBase);
                txtFiltroDescricao = string.Format(qryFiltraColuna, codTabelaElementoDescricao, txtColunaElementoDescricao);
            }
            else
            {
                strColunasExtra = string.Format(qryIndicarOrdem, codTabelaBD, txtColunaElemento) +
            string.Format(qryFormataColuna, codTabelaBD, txtColunaElemento, txtAliasElemento + "*") + "," +
            string.Format(qryFormataColuna, codTabelaBD, txtColunaElemento, descricaoElementoBase);
                txtFiltroDescricao = string.Format(qryFiltraColuna, codTabelaElementoDescricao, txtColunaElementoDescricao);
            }

            // determina a string de colunas a acrescentar
            foreach (DataRow dr in TBmodelo.Rows)
            {
                // Each pass adds at least one column to the list, and each earlier item was
                // written before it, so the comma always goes in front.
                numPropriedades++;

                // Adds the attribute itself as " TB<table>.<column> [<attribute name>] ", in
                // numOrdem order.
                strColunasExtra = strColunasExtra + virgula + string.Format(qryFormataColuna, dr["codTabelaBD"].ToString(), dr["txtNomeCT"].ToString(), dr["txtNomeAT"].ToString());

                // obtem o tema durante varredura
                codTemaDef = dr["codTema"].ToString();

                // obtem a tabela da coluna
                codTabelaAtributo = dr["codTabelaBD"].ToString();
                
                // obtem o tipo de classe
                string codIndClasse = dr["indClasse"].ToString();

                // obtem o indica de que a coluna descreve o elemento da pesquisa
                string codIndDesc = dr["indDescricao"].ToString();

                // trata coluna de descrição
                if (codIndDesc == ((int)clUsoGeral.ObjetoFennotra.Elemento).ToString())
                {
                    // Element-type or dimension extras are added only when indDescricao marks the
                    // attribute as describing an element.
                    codTematicaDimensao = dr["codTipoElemento"].ToString();
                    if (codIndClasse == ((int)clUsoGeral.TipoAtributo.Elemento).ToString())
                    {
                        // verifica se o elemento representativo da tabela esta no fennotra ou na tabela projecao. Caso esteja no fennotra, devera ser
                        // inserida uma consulta na sql no lugar do nome da tabela, pois o servidor nao saberia encontra-la.
                        string conexaoElementoTemp = "";
                        string servidorElementoTemp = "";
                        clUsoGeral.ServidorBD produtoElementoTemp = clUsoGeral.ServidorBDFennotra;
                        // A false result (no server for the element's key table) ends the whole
                        // extraction, not only this column.
                        if (!obterConexaoElemento(codTematicaDimensao, ref conexaoElementoTemp, ref servidorElementoTemp, ref produtoElementoTemp))
                            return;
                        // An empty connection means obterConexaoElemento found no description for
                        // the type and left the values untouched, so no name column is added.
                        if (conexaoElementoTemp != "")
                        {
                            // Only when clUsoGeral.fnProdutoResolve accepts both connections is
                            // the name subselect from gerarJoinTabelas added as an extra column.
                            if (clUsoGeral.fnProdutoResolve(produtoElementoTemp, conexaoElementoTemp, produto, conexao))
                            {
                                string qryJoinTabelas = gerarJoinTabelas(codTematicaDimensao, dr["codTabelaBD"].ToString(), dr["txtNomeCT"].ToString());
                                strColunasExtra = strColunasExtra + virgula + qryJoinTabelas;
                            }                                    
                        }
                    }
                    else if (codIndClasse == ((int)clUsoGeral.TipoAtributo.Dimensão).ToString())
                    {
                        // Dimension attributes get subselect columns that read the code and/or
                        // description from the dimension table, matched on the attribute's column.
                        codDimensao = dr["codDimensao"].ToString();
                        string indReferencia = dr["indReferencia"].ToString();
                        // monta representacao do atributo de dimensão
                        // obtem dados da dimensao
                        sql = string.Format(qryObterDadosDimensao, codDimensao);
                        DataTable TBdim = clUsoGeral.bdInterfaceDataReader(sql);
                        // Row 0 is read directly; qryObterDadosDimensao only joins active
                        // dimension rows.
                        DataRow Rowdim = TBdim.Rows[0];
                        string tabelaDimensao = Rowdim["codTabelaBD"].ToString();
                        string txtColunaChave = Rowdim["txtNomeChave"].ToString();
                        string txtColunaCodigodimensao = Rowdim["txtNomeCodigo"].ToString();
                        string txtColunaDescricaodimensao = Rowdim["txtNomeDescricao"].ToString();
                        string txtAliasCodigo = Rowdim["txtAliasCodigo"].ToString();
                        string txtAliasDescricao = Rowdim["txtAliasDescricao"].ToString();
                        string txtNomeDimensao = Rowdim["txtNome"].ToString();

                        sql = string.Format(qryObterServidorAcervoDimensao, codDimensao, clUsoGeral.contexto.Acervo);
                        // A null scalar (no active object type 2 for this dimension in the acervo)
                        // becomes "" just below. That empty value then stops the extraction with
                        // the dimension's name in the message.
                        string txtEnderTabDimensao = clUsoGeral.bdInterfaceExecuteScalar(sql);
                        // controle para garantir que tabela esta associada ao acervo
                        if (txtEnderTabDimensao == null)
                            txtEnderTabDimensao = "";
                        string tabelaDimensaoEntrada = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, tabelaDimensao, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, txtEnderTabDimensao);

                        if (txtEnderTabDimensao == "")
                        {
                            clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaObjetoInexiste + txtNomeDimensao, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        string sqlCodigoDimensao = "";
                        // With indReferencia "1" the code column comes before the description
                        // column. Example: dimension table 30 and attribute column codCor on table
                        // 12 give "(select TX30.<code col> from <path> TX30 where TB12.codCor =
                        // TX30.<key>) [<code alias>] ".
                        if (indReferencia == "1")
                        {
                            sqlCodigoDimensao = string.Format(qryInSelectClause, txtAliasCodigo,
                            txtColunaCodigodimensao, tabelaDimensaoEntrada, codTabelaAtributo, dr["txtNomeCT"].ToString(),
                            txtColunaChave, tabelaDimensao);
                            strColunasExtra = strColunasExtra + virgula + sqlCodigoDimensao;

                        }

                        // The description subselect is added for every dimension attribute,
                        // whether or not the code column was added.
                        sqlCodigoDimensao = string.Format(qryInSelectClause, txtAliasDescricao, 
                        txtColunaDescricaodimensao, tabelaDimensaoEntrada, codTabelaAtributo, dr["txtNomeCT"].ToString(), 
                        txtColunaChave, tabelaDimensao);
                        strColunasExtra = strColunasExtra + virgula + sqlCodigoDimensao;
                    }
                }

                // monta a estrutura de temas
                esTmp = EstruturaTemas.Find(p => p.nodoTema == Convert.ToInt16(codTemaDef));

                // insere a tabela do tema se ela não existir
                temasRef = TabelasRef.FirstOrDefault(x => x.codTema == Convert.ToInt16(codTemaDef));
                if (temasRef == null)
                    TabelasRef.Add(new clUsoGeral.TabelasRefereciadas(Convert.ToInt16(codTabelaAtributo), esTmp.numRota, esTmp.numOrdem, Convert.ToInt16(codTemaDef), esTmp.indHiper));
            }

            // No attribute rows in the model: the form is reported as incomplete and nothing runs.
            if (numPropriedades == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgFormularioIncompleto, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // finaliza a query de extração
            qryExtraPrincipal = strColunasExtra + string.Format(qryFormataTabelas, sqlTabelaRef);

            // cria tabela com as opírias da tabela Elemento da pesquisa - TEMPORÁRIA no caso de extração com produtos diferentes

            DataTable TBextratoPesquisaRemoto = null;
            // In Demo mode the query itself filters on the repository's ElementosPesquisa.
            // Otherwise the codes are read here and handed to fnCarregaGrid together with the
            // projection connection.
            if (resolveConexao(conexao))
            {
                // inseri filtros de pesquisa de dados
                if (txtPalavra.Text.Trim() == "")
                    qryExtraPrincipal = qryExtraPrincipal + string.Format(qryWhereElementos, codTabelaBD,
                    txtColunaElemento, cboPesquisa.SelectedValue.ToString(), parms);
                else
                {
                    // Single quotes in the word are doubled before it goes into the LIKE text. The
                    // resulting subselect becomes the IN list of the WHERE clause.
                    string sqlFiltro = string.Format(qryFmtFiltro, txtPalavra.Text.Trim().Replace("'", "''"), clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString()));
                    qryExtraPrincipal = qryExtraPrincipal + string.Format(qryWhereElementosFiltro, codTabelaBD,
                        txtColunaElemento, sqlFiltro, parms);
                }
                // monstra extração filtrada
                sql = qryExtraPrincipal;
                // The word is cleared once used, so the next extraction is unfiltered unless a new
                // word is typed.
                txtPalavra.Text = "";
                // On failure the method returns before the name swap, date stamp and button
                // updates, and produto keeps the projection value.
                if (!clUsoGeral.fnCarregaGrid(dtgExtracao, sql, labFuncionalidade))
                    return;
            }
            else
            {
                // gera consulta para tabela de extratos de pesquisa indpendentemente do filtro, quando a extração ocorre no modo cliente/Servidor
                if (txtPalavra.Text.Trim() == "")
                    TBextratoPesquisaRemoto = clUsoGeral.bdInterfaceDataReader(string.Format(qryPesquisaBase, cboPesquisa.SelectedValue.ToString()));
                else
                {
                    // Outside Demo mode the codes, filtered or not, are read from the repository
                    // now. They reach the projection server only through the table passed to
                    // fnCarregaGrid.
                    TBextratoPesquisaRemoto = clUsoGeral.bdInterfaceDataReader(string.Format(qryFmtFiltro, txtPalavra.Text.Trim().Replace("'", "''"), clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString())));
                }

                // inseri filtros de pesquisa de dados
                qryExtraPrincipal = qryExtraPrincipal + string.Format(qryWhereElementosOutroProduto, codTabelaBD, txtColunaElemento,
                        parms, clUsoGeral.bdServidorTabelaTemp());

                // monstra extração filtrada
                sql = qryExtraPrincipal;
                txtPalavra.Text = "";
                // Passes the projection connection, its product and the code table. The query's
                // WHERE reads ##ElementosPesquisa with the suffix from bdServidorTabelaTemp.
                if (!clUsoGeral.fnCarregaGrid(dtgExtracao, sql, labFuncionalidade, clUsoGeral.contexto.ConexaoTabelaProjecao, this.produto, TBextratoPesquisaRemoto))
                    return;

            }
            // The name replaces the key that the query put in column 2, so that column is made
            // text when the key is numeric.
            DataTable tabExtracao = ((DataTable)dtgExtracao.DataSource).Clone();
            tabExtracao.Columns[2].DataType = typeof(string);
            // Clone copies only the schema, so the column type is changed before ImportRow copies
            // each row. Numeric keys are then stored as text.
            foreach (DataRow linhaExtracao in ((DataTable)dtgExtracao.DataSource).Rows) tabExtracao.ImportRow(linhaExtracao);
            dtgExtracao.DataSource = tabExtracao;
            // Pads the Ordem column to six digits, so 7 shows as "000007".
            dtgExtracao.Columns[0].DefaultCellStyle.Format = "000000";
            // ajusta a tela para o conteúdo
            for (int i = 0; i < dtgExtracao.ColumnCount; ++i)
                dtgExtracao.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            // atribui ao elemento principal os dados descritivor
            string descElemento = "";
            sql = string.Format(qryExtratoCadastro, clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString()));
            DataTable TBExt = clUsoGeral.bdInterfaceDataReader(sql);
            // A null table stops here. The grid then keeps codes in column 2 and the output
            // buttons are not updated.
            if (TBExt == null)
                return;
            // Making codElemento the primary key is what allows Rows.Find by the code string
            // below.
            TBExt.PrimaryKey = new DataColumn[] { TBExt.Columns["codElemento"] };

            for (int i = 0; i < dtgExtracao.RowCount; ++i)
            {
                // Column 1 holds the element code. Its text is the key looked up in the work
                // table, and the row's name replaces the code in column 2.
                DataRow RowExt = TBExt.Rows.Find(dtgExtracao.Rows[i].Cells[1].Value.ToString());
                descElemento = RowExt["nomeElemento"].ToString();
                if (descElemento == null)
                    descElemento = "";
                // atribui a descrição do elemento
                dtgExtracao.Rows[i].Cells[2].Value = descElemento;
            }

            // The timestamp uses day/month/year with 24-hour time; export repeats it at the end of
            // the file.
            txtDataExtracao.Text = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            // Habilita/Desabilita rotinas de gravação/leitura de informação
            btnImprimir.Enabled = (dtgExtracao.Rows.Count > 0);
            // Export, Excel and print are enabled only when the extraction returned rows.
            btnExportar.Enabled = btnImprimir.Enabled;
            btnExcel.Enabled = btnImprimir.Enabled;

            // restabelece a conexão com a base original
            produto = clUsoGeral.ServidorBDFennotra;
        }

        private void btnRetornar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The parameters conexao and produto shadow the fields of the same name, so writes go only
        /// to the caller's variables. With no description it returns true without writing them.
        /// With no server for the key table it shows a message and returns false. Otherwise the
        /// three values are read from clUsoGeral.objeto after the caminhoObjeto call.
        /// </summary>
        private bool obterConexaoElemento(string codTipoElementoLista, ref string conexao, ref string servidor, ref clUsoGeral.ServidorBD produto)
        {
            // verifica se a identificação do elemento pode ser acessado na conexão definida - o servidor destino é o responsável pela query
            // se o servidor de destino conseguir acessar, passa a conexao do servidor a ser usado para verificar o elemento
            // caso contrario, o volume do sql é incerto, e a conexão deve ser direta aquela da tabela amarrada no atributo

            // obtem o código e a descrição do tipo de elemento
            string sql = string.Format(qryObterDadosTipoElemento, codTipoElementoLista);
            DataTable TB = clUsoGeral.bdInterfaceDataReader(sql);

            // Row 0 is read without a count check, so the element type is expected to exist.
            DataRow Row = TB.Rows[0];
            string txtDescricaoElemento = Row["txtDescricao"].ToString();

            // se não tem identificação do elemento, tudo bem
            if (txtDescricaoElemento == "")
                return true;

            string codChaveElemento = Row["codChaveElemento"].ToString();
            string codDescricaoElemento = Row["codDescricaoElemento"].ToString();

            // obtem o nome da coluna e a tabela a que ela pertence para verificar o endereço da tabela
            sql = string.Format(qryObterNomeColuna, codChaveElemento);
            TB = clUsoGeral.bdInterfaceDataReader(sql);

            Row = TB.Rows[0];
            string txtColunaElementoChave = Row["txtNome"].ToString();
            string codTabelaElementoChave = Row["codTabelaBD"].ToString();

            sql = string.Format(qryObterNomeColuna, codDescricaoElemento);
            TB = clUsoGeral.bdInterfaceDataReader(sql);
            Row = TB.Rows[0];

            // obtem o endereco do servidor que responde à query do Elemento
            sql = string.Format(qryObterServidorTabelaAcervo, clUsoGeral.contexto.Acervo, codTabelaElementoChave);
            DataTable TBTemaServ = clUsoGeral.bdInterfaceDataReader(sql);
            // No active theme in this acervo uses the key column's table, so there is no server to
            // ask and the caller aborts.
            if (TBTemaServ.Rows.Count == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInalcancavel, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            DataRow RowTemaServ = TBTemaServ.Rows[0];

            // obtem o endereco do objeto
            string txtEnderTab = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabelaElementoChave, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, RowTemaServ["codServidor"].ToString());

            // These three assignments come after caminhoObjeto, and the caller depends on that
            // order for the values it receives.
            conexao = clUsoGeral.objeto.conexao;
            servidor = clUsoGeral.objeto.servidor;
            produto = clUsoGeral.objeto.produtoBD;
            return true;
        }

        /// <summary>
        /// Returns a column expression for the element's description, matched on the attribute
        /// column. It returns "''" when the type has no description and "" when a table has no
        /// server. It uses one subselect when key and description share a table, and otherwise a
        /// subselect over a joined pivot chain.
        /// </summary>
        private string gerarJoinTabelas(string codTipoElementoLista, string codTabelaAtributo, string txtColunaAtributo)
        {
            // cria ligações quando o elemento é acessado em uma tabela diferente da tabela à qual o atributo está amarrado

            string innerJoin = "";
            string qryResultado = "";

            string sql = string.Format(qryObterDadosTipoElemento, codTipoElementoLista);
            DataTable TB = clUsoGeral.bdInterfaceDataReader(sql);

            DataRow Row = TB.Rows[0];
            string txtDescricaoElemento = Row["txtDescricao"].ToString();

            // se não tem identificação do elemento, tudo bem
            if (txtDescricaoElemento == "")
                return "''";

            string codChaveElemento = Row["codChaveElemento"].ToString();
            string codDescricaoElemento = Row["codDescricaoElemento"].ToString();

            // obtem o nome da coluna e a tabela a que ela pertence para verificar o endereço da tabela
            sql = string.Format(qryObterNomeColuna, codChaveElemento);
            TB = clUsoGeral.bdInterfaceDataReader(sql);

            Row = TB.Rows[0];
            string txtColunaElementoChave = Row["txtNome"].ToString();
            string codTabelaElementoChave = Row["codTabelaBD"].ToString();

            sql = string.Format(qryObterNomeColuna, codDescricaoElemento);
            TB = clUsoGeral.bdInterfaceDataReader(sql);
            Row = TB.Rows[0];

            string txtColunaElementoDescricao = Row["txtNome"].ToString();
            string codTabelaElementoDescricao = Row["codTabelaBD"].ToString();

            // obtem o endereco do servidor que responde à query do Elemento
            sql = string.Format(qryObterServidorTabelaAcervo, clUsoGeral.contexto.Acervo, codTabelaElementoChave);
            DataTable TBTemaServ = clUsoGeral.bdInterfaceDataReader(sql);
            if (TBTemaServ.Rows.Count == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInalcancavel, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            DataRow RowTemaServ = TBTemaServ.Rows[0];

            // obtem o endereco do objeto
            string txtEnderTabCob = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabelaElementoChave, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, RowTemaServ["codServidor"].ToString());

            // Same table for key and description: a single correlated subselect. Example:
            // description header Nome, column txtNome, path srv.tbSolo, attribute table 12, column
            // codSerie, key codSerie, table 40 gives "(select TX40.txtNome from srv.tbSolo TX40
            // where TB12.codSerie = TX40.codSerie) [Nome] ".
            if (codTabelaElementoChave == codTabelaElementoDescricao)
            {
                // para ir mais rapido, caso exemplo srvd.tbSolo o.codserie = st.codserie, provisoriamente considera o tempo de resposta 
                // da propria tabela
                qryResultado = string.Format(qryInSelectClause, txtDescricaoElemento, txtColunaElementoDescricao, txtEnderTabCob, codTabelaAtributo,
                    txtColunaAtributo, txtColunaElementoChave, codTabelaElementoChave);
                return qryResultado;
            }
            else
            {                
                // obtem a coluna pivot do elemento - PK
                sql = string.Format(qryObterCodigoPivot, codTabelaElementoChave);
                DataTable TBTempPivot = clUsoGeral.bdInterfaceDataReader(sql);

                // Row 0 of the class-6 lookup seeds the chain: its column is the first join column
                // and its codPivot the first step.
                DataRow RowTemp = TBTempPivot.Rows[0];
                string codTabelaElementoChaveTmp = codTabelaElementoChave;
                string txtColunaElemento = RowTemp["txtNome"].ToString();
                string txtServerDatabaseTempChave = txtEnderTabCob;
                string codPivot = RowTemp["codPivot"].ToString();

                // The FROM list starts with the key table aliased TX<key table code>. Each loop
                // pass appends one inner join.
                innerJoin = string.Format(qryInSelectClauseInner, txtServerDatabaseTempChave, codTabelaElementoChaveTmp);

                // Walks the pivot chain one table per pass. The value checked here is the one set
                // at the end of the previous pass.
                while (codPivot != "")
                {
                    sql = string.Format(qryObterDadosPivot, codPivot);
                    DataTable TBTempPivot2 = clUsoGeral.bdInterfaceDataReader(sql);

                    DataRow RowTemp2 = TBTempPivot2.Rows[0];
                    string codTabela = RowTemp2["codTabelaBD"].ToString();
                    string txtColuna = RowTemp2["txtNome"].ToString();
                    // This value is only read if the lookup below finds no class-6 row; otherwise
                    // the next pivot code replaces it.
                    codPivot = RowTemp2["codPivot"].ToString();

                    // obtem o servidor para o acesso à tabela elemento
                    sql = string.Format(qryObterServidorTabelaAcervo, clUsoGeral.contexto.Acervo, codTabela);
                    DataTable TBTemaServ2 = clUsoGeral.bdInterfaceDataReader(sql);
                    if (TBTemaServ2.Rows.Count == 0)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInalcancavel, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return "";
                    }
                    DataRow RowTemaServ2 = TBTemaServ2.Rows[0];
                    string txtEnderTabCob2 = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabela, clUsoGeral.ObjetoBD.Tabela, 
                        clUsoGeral.RepositorioObjeto.Fisico, RowTemaServ2["codServidor"].ToString());

                    // Joins the previous alias and column to the next table, for example "inner
                    // join srv.tb20 TX20 ON TX10.codA = TX20.codB ".
                    innerJoin = innerJoin + string.Format(qryInnerJoin, txtServerDatabaseTempChave, codTabelaElementoChaveTmp,
                    txtColunaElemento, txtEnderTabCob2, codTabela, txtColuna);
                    // The joined table becomes the left side of the next join.
                    codTabelaElementoChaveTmp = codTabela;
                    txtColunaElemento = txtColuna;
                    txtServerDatabaseTempChave = txtEnderTabCob2;

                    // obtem o código PK para a próxima rotina
                    sql = string.Format(qryObterCodigoPivot, codTabelaElementoChaveTmp);
                    TBTempPivot2 = clUsoGeral.bdInterfaceDataReader(sql);
                    // Without a class-6 column in the new table the chain ends, and the last
                    // joined column stays as it is.
                    if (TBTempPivot2.Rows.Count > 0)
                    {
                        RowTemp2 = TBTempPivot2.Rows[0];
                        codPivot = RowTemp2["codPivot"].ToString();  // qual a proxima chave pivot
                        txtColunaElemento = RowTemp2["txtNome"].ToString();    // qual o nome da chave pivot ?
                    }
                    else
                    {
                        codPivot = "";  // qual a proxima chave pivot, NÃO EXISTE ... o nome da chave pivot fica como esta ... será o campo intermediário de comparação com a tabela base
                    }
                }
                // The description is read from TX<description table> inside the joined FROM list
                // and matched to the outer row through TX<key table>.<key column>.
                qryResultado = string.Format(qryInSelectClauseFinal, txtDescricaoElemento, txtColunaElementoDescricao, innerJoin,
                    codTabelaAtributo, txtColunaAtributo, txtColunaElementoChave, codTabelaElementoChave, codTabelaElementoDescricao);
                return qryResultado;
            }
        }

        /// <summary>
        /// Shows the model description. A grid with rows is cleared only when the user changed the
        /// combo (it has focus), so a programmatic refill keeps the result visible.
        /// </summary>
        private void cboModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // monta a descrição do relatório para ser impressa se o usuario selecionar a tela
            labObserva.Text = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryModeloExtracao, cboModelo.SelectedValue.ToString()));

            if (dtgExtracao.Rows.Count == 0)
                return;
            if (cboModelo.Focused)
                dtgExtracao.Columns.Clear();
            btnImprimir.Enabled = false;
            btnExportar.Enabled = false;
            btnExtrair.Enabled = (cboPesquisa.Items.Count > 0 && cboModelo.Items.Count > 0);
        }

        /// <summary>
        /// Shows the stored count of the chosen search; a null scalar leaves the label blank. It
        /// then resets the result view like the model combo handler does.
        /// </summary>
        private void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strResult = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryQtdElementos, cboPesquisa.SelectedValue.ToString()));
            if (strResult != null)
                labQtdElementos.Text = strResult + elementos;
            else
                labQtdElementos.Text = "";

            // monta a descrição da extração apresentada no relatório para ser impressa se o usuario selecionar a tela
            labObserva.Text = cboPesquisa.Text;

            if (dtgExtracao.Rows.Count == 0)
                return;
            // Only a user-driven change (combo focused) clears the grid; refills done in code keep
            // it.
            if (cboPesquisa.Focused)
                dtgExtracao.Columns.Clear();
            btnImprimir.Enabled = false;
            btnExportar.Enabled = false;
            btnExcel.Enabled = false;
            btnExtrair.Enabled = (cboPesquisa.Items.Count > 0 && cboModelo.Items.Count > 0);
            // Sets labObserva to the search text again at the end, so the text stays current.
            labObserva.Text = cboPesquisa.Text;
        }

        /// <summary>
        /// Passes its own sender along, so btnExportar_Click sees btnExcel and switches to tabs and
        /// the Excel dialog texts.
        /// </summary>
        private void btnExcel_Click(object sender, System.EventArgs e)
        {
            btnExportar_Click(sender, e);
        }

        // btnExcel writes the same file with tabs, as .xls for Excel.
        private void btnExportar_Click(object sender, System.EventArgs e)
        {
            // Tab for Excel, semicolon otherwise. Each header and cell is followed by the
            // separator, so every data line ends with one.
            string separador = sender == btnExcel ? "\t" : ";";
            if (dtgExtracao.Rows.Count == 0)
                return;

            // Records the access with whichever button started the export, btnExcel or
            // btnExportar.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // cria um Save File
            SaveFileDialog sfdExporta = new SaveFileDialog();
            sfdExporta.Title = sender == btnExcel ? clDicionario.palExportarExcelTitulo : clDicionario.palArquivoTexto;
            sfdExporta.Filter = sender == btnExcel ? clDicionario.palExportarExcelFiltro : clDicionario.palArquivoTexto + " | *.csv";
            // ':' and '/' in the search text become spaces in the suggested file name, so "12 -
            // Lote 01/02" is offered as "12 - Lote 01 02".
            sfdExporta.FileName = cboPesquisa.Text.Replace(':', ' ').Replace('/', ' ');    // nome inicial do arquivo

            // exibe a dialog
            if (sfdExporta.ShowDialog() == DialogResult.Cancel)
                return;

            // verifica se o arquivo selecionado está em uso
            if (clUsoGeral.arquivoEmUso(sfdExporta))
                return;

            // inicia a mensagem de espera
            clUsoGeral.mensagemAguarde();

            // grava array no arquivo selecionado
            StreamWriter Escritor = new StreamWriter(sfdExporta.FileName, false, System.Text.Encoding.UTF8);
            // Row and column counters shared by the header and body loops.
            int i = 0;
            int j = 0;

            //cria cabeçalho por coluna de acordo com as colunas do modelo.

            Escritor.WriteLine(clUsoGeral.entidadeUsuaria);
            // The extra "\n" in the text adds a blank line after the unit line; the same is done
            // after the model line.
            Escritor.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");

            Escritor.WriteLine(clDicionario.palAcervo + " - " + clUsoGeral.contexto.AcervoNome);
            Escritor.WriteLine(labFuncionalidade.Text);
            Escritor.WriteLine(labElemento.Text + " " + cboTipoElemento.Text);
            Escritor.WriteLine(labPesquisa.Text + " " + cboPesquisa.Text);
            Escritor.WriteLine(labModelo.Text + " " + cboModelo.Text + "\n");

            // Exibe as colunas atribuindo-lhes um Cabeçalho por Coluna
            for (j = 0; j < dtgExtracao.ColumnCount; j++)
            {
                // Writes one header per grid column in display order, matching the cell order
                // written below.
                Escritor.Write(dtgExtracao.Columns[j].HeaderText.ToString() + separador);
            }

            // Atribui ao registro a variável de controle da exibição de linhas
            Escritor.Write("\n");  // Indica que terminou aquele registro e inicia outro

            // Exibe os registros selecionado na tela
            for (i = 0; i < dtgExtracao.RowCount; i++)
            {
                for (j = 0; j <= dtgExtracao.ColumnCount - 1; j++)
                {
                        DataGridViewCell cellCorr = dtgExtracao[j, i];
                        // Cell text is trimmed and written as is, without quoting; any separator
                        // inside a value splits it across columns.
                        Escritor.Write(cellCorr.Value.ToString().Trim() + separador);

                }
                Escritor.Write("\n");  // Indica que terminou aquele registro e inicia outro
            }

            // aumenta a tela para incluir o registro da extração

            if (TBparm.Rows.Count > 0)
            {
                Escritor.Write("\n");
                // Two leading separators push the parameter block two columns to the right of the
                // data.
                Escritor.WriteLine(separador + separador + clDicionario.palParmModelo);
                foreach (DataRow Row in TBparm.Rows)
                {
                    Escritor.WriteLine(separador + separador + Row["codCodigo"].ToString() + separador + Row["txtTema"].ToString() + separador + Row["txtAtributo"].ToString() + separador + Row["txtDescricaoParm"].ToString());
                }
                Escritor.Write("\n");
            }

            Escritor.Write("\n");
            // Footer: user, product and station identification, then the extraction timestamp from
            // txtDataExtracao.
            Escritor.WriteLine(clUsoGeral.codUsrLogin + " - " + clUsoGeral.usrNome);
            Escritor.WriteLine(clUsoGeral.nomeProdutoFennotra + " - " + clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
            Escritor.WriteLine(clDicionario.palFimExtracao + ": " + txtDataExtracao.Text);

            
            Escritor.Flush();
            // The file is flushed and closed before the success message is shown.
            Escritor.Close();

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Builds a text block with one line per TBparm row, fields joined by " :: ", and passes it
        /// with the header texts and the grid to clUsoGeral.fnImprimeModelo.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            string separador = " :: ";
            string strAtributos = "";

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // verifica se tem parâmetros para a extração do modelo
            if (TBparm.Rows.Count > 0)
            {
                strAtributos = "\n" + clDicionario.palParmModelo + "\n";
                foreach (DataRow Row in TBparm.Rows)
                {
                    strAtributos = strAtributos + Row["codCodigo"].ToString() + separador + Row["txtTema"].ToString() + separador + Row["txtAtributo"].ToString() + separador + Row["txtDescricaoParm"].ToString() + "\n";
                }
                strAtributos += "\n";
            }
            // Title, element line, then search, model and labObserva text as the description,
            // followed by the grid and the parameter block.
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, labElemento.Text + " " + cboTipoElemento.Text + "\n",
                labPesquisa.Text + " " + cboPesquisa.Text + "\n" + labModelo.Text + " " + cboModelo.Text + "\n" + labObserva.Text,
                dtgExtracao, strAtributos);
        }

        /// <summary>
        /// With an empty grid it refills the search list, filtered by the typed word if any. With a
        /// result on screen it reruns the extraction, which uses the word to filter elements by
        /// code or name.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            // Nothing is done when no acervo is in the context or it is "0".
            if (clUsoGeral.contexto.Acervo == null || clUsoGeral.contexto.Acervo == "0")
                return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // monta o combo com os filtros selecionados
            if (dtgExtracao.Rows.Count == 0)
            {

                // carrega combo com as pesquisas existentes cadastradas
                string qryListHistoricoPesquisa2;
                if (txtPalavra.Text.Trim() == "")
                    qryListHistoricoPesquisa2 = string.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
                else
                    qryListHistoricoPesquisa2 = string.Format(qryListHistoricoPesquisaFiltro, clUsoGeral.contexto.Elemento, txtPalavra.Text.Trim().Replace("'", "''"), qryVisbilidade);
                clUsoGeral.fnPovoarCombo(cboPesquisa, qryListHistoricoPesquisa2, "");
            }
            else
                btnExtrair_Click(sender, e);
            // Cleared after both paths; btnExtrair_Click also clears it after building its query.
            txtPalavra.Text = "";
        }

        public void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The title shows only in the normal window state and is blank when minimized or
        /// maximized.
        /// </summary>
        private void fmExtracaoInformacao_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.Text = clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";
        }

        /// <summary>
        /// Returns a string of " AND ..." fragments appended after the IN clause of the WHERE.
        /// Attributes are read from the selected model, and each kind is handled by its class:
        /// dimension and filter attributes give IN lists, metric attributes give comparisons.
        /// </summary>
        private string gerarParametrosExtracao(string codModeloExtracao)
        {
            string sql = "";
            string strParms = "";

            string cblParametros = "";

            string codTabelaParm = "";
            string txtNomeColunaBD = "";
            string colunaParm = "";
            string codModeloAtributo = "";

            // obtem os atributos selecionados que podem ser parametrizados - DESC FILTROS que são atributos com PARAMETROS
            sql = string.Format(qryObterAtributosComParametros, cboModelo.SelectedValue.ToString());
            DataTable TB = clUsoGeral.bdInterfaceDataReader(sql);
            // A null attribute table means no filters, so the extraction runs with the element
            // filter alone.
            if (TB == null)
                return "";

            foreach (DataRow Row in TB.Rows)
            {
                codModeloAtributo = Row["codModeloAtributo"].ToString();
                sql = string.Format(qryObterDadosAtributos, cboModelo.SelectedValue.ToString(), Row["codAtributo"].ToString());
                DataTable TBatr = clUsoGeral.bdInterfaceDataReader(sql);
                if (TBatr == null)
                    return "";

                // The first row gives the table and column the filter applies to; these become
                // TB<table>.<column>.
                codTabelaParm = TBatr.Rows[0]["codTabelaBD"].ToString();
                txtNomeColunaBD = TBatr.Rows[0]["txtNome"].ToString();

                // identifica o indicador de classe para montagem das parametrizações
                int indClasse = Convert.ToInt32(TBatr.Rows[0]["indClasse"].ToString());

                // define o tipo de dados para montagem da query
                int indTipo = Convert.ToInt32(TBatr.Rows[0]["indTipo"].ToString());

                // obtem os parâmetros deste atributo
                DataTable TBparametros = clUsoGeral.bdInterfaceDataReader(string.Format(qryParametrosAtributo, codModeloAtributo));

                switch (indClasse)
                {
                    // Example: table 12, column codCor, codes A and B give " AND  TB12.codCor  in
                    // ('A','B')". The Substring drops the trailing comma before the closing
                    // parenthesis.
                    case ((int)clUsoGeral.TipoAtributo.Dimensão):
                        {
                            colunaParm = " AND " + string.Format(qryFiltraColuna, codTabelaParm, txtNomeColunaBD);
                            cblParametros = colunaParm + " in (";
                            foreach (DataRow Row2 in TBparametros.Rows)
                                cblParametros = cblParametros + "'" + Row2["codCodigo"].ToString().Replace("'", "''") + "',";
                            cblParametros = cblParametros.Substring(0, cblParametros.Length - 1) + ")";
                            strParms = strParms + cblParametros;
                            break;
                        }
                    // Filter attributes wrap the column with clUsoGeral.colunaPesquisa using type,
                    // operator, radical and positions. Blank operator and positions default to
                    // "0".
                    case ((int)clUsoGeral.TipoAtributo.Filtro):
                        {
                            // obtem os operandos da comparação 
                            string oper = TBparametros.Rows[0]["operador1"].ToString();
                            
                            // Obtendo parametros de radical
                            string radical = TBatr.Rows[0]["indRadical"].ToString();
                            string posIni = TBatr.Rows[0]["posInicial"].ToString();
                            string posFin = TBatr.Rows[0]["posFinal"].ToString();
                            if (posIni == "")
                                posIni = "0";
                            if (posFin == "")
                                posFin = "0";
                            if (oper == "")
                                oper = "0";

                            // This method runs after produto was switched to the projection
                            // product, so colunaPesquisa receives that dialect.
                            colunaParm = " AND " + clUsoGeral.colunaPesquisa(string.Format(qryFiltraColuna, codTabelaParm, txtNomeColunaBD), indTipo, System.Convert.ToInt32(oper), System.Convert.ToInt32(radical), System.Convert.ToInt32(posIni), System.Convert.ToInt32(posFin), produto);
                            cblParametros = colunaParm + " in (";
                            foreach (DataRow Row2 in TBparametros.Rows)
                                cblParametros = cblParametros + "'" + Row2["codCodigo"].ToString().Replace("'", "''") + "',";
                            cblParametros = cblParametros.Substring(0, cblParametros.Length - 1) + ")";
                            strParms = strParms + cblParametros;
                            break;
                        }
                    // Only the first parameter row is used. With one operator the fragment is "
                    // AND col op value "; with both it is " AND (col op1 v1 logic col op2 v2) ",
                    // for example " AND ( TB12.area  >= 10 and  TB12.area  < 20) ".
                    case ((int)clUsoGeral.TipoAtributo.Métrica):
                        {
                            DataRow Rowparm = TBparametros.Rows[0];
                            string txtNomeColuna = string.Format(qryFiltraColuna, codTabelaParm, txtNomeColunaBD);
                            string opera1 = Rowparm["operador1"].ToString();
                            string opera2 = Rowparm["operador2"].ToString();
                            string sqlLogico = Rowparm["txtLogica"].ToString();

                            // A value is parsed only when its operator is filled; otherwise it
                            // stays zero and is not used in the text.
                            decimal v1 = (opera1 != "" ? Convert.ToDecimal(Rowparm["valor1"].ToString()) : decimal.Zero);
                            decimal v2 = (opera2 != "" ? Convert.ToDecimal(Rowparm["valor2"].ToString()) : decimal.Zero);

                            string query;
                            if (opera1 == "")
                                query = string.Format(" AND {2} {0} {1} ", opera2, v2, txtNomeColuna);
                            else if (opera2 == "")
                                query = string.Format(" AND {2} {0} {1} ", opera1, v1, txtNomeColuna);
                            else
                                query = string.Format(" AND ({5} {0} {1} {2} {5} {3} {4}) ", opera1, v1, sqlLogico, opera2, v2, txtNomeColuna);
                            // Replacing commas with points turns culture decimal commas into SQL
                            // decimals, so 10,5 becomes 10.5.
                            strParms = strParms + query.Replace(",", ".");
                            break;
                        }
                }
            }
            return strParms;
        }

        /// <summary>
        /// True only in Demo mode.
        /// </summary>
        private bool resolveConexao(string conexao)
        {
            // testa se o modo de operação eh cliente
            return (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo);
        }
        /// <summary>
        /// Same result as the one-argument overload; none of the four arguments is read.
        /// </summary>
        private bool resolveConexao(clUsoGeral.ServidorBD produto, string conexao, clUsoGeral.ServidorBD prodFennotra, string conexaoFennotra)
        {
            // testa se o modo de operação eh cliente
            return (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo);
        }

        private void dtgExtracao_Scroll(object sender, ScrollEventArgs e)
        {
           // testa se o usuario esta logado, se alguma alteração foi evidenciada no sistema apos a tela ser aberta e atualiza o status da tela para diálogo modal.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }
        /// <summary>
        /// Blank text opens nothing. Otherwise the text goes to Modelos.fmModeloTextoObs through
        /// its Tag and is shown modally.
        /// </summary>
        private void labObserva_DoubleClick(object sender, System.EventArgs e)
        {
            // verifica se nennhum texto foi inserido, caso em branco não executa nada
            string txtDescricao = ((TextBox)sender).Text;
            if (txtDescricao.Trim() == "")
                return;

            Modelos.fmModeloTextoObs visObs = new Modelos.fmModeloTextoObs();
            visObs.Tag = txtDescricao;
            visObs.ShowDialog();
        }

        private void cboPesquisa_Leave(object sender, System.EventArgs e)
        {
            // atualiza o controle que e apresentado na impressao e exportação caso o usuario altere a observação
            labObserva.Text = cboPesquisa.Text;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every command key passes through abortarFennotra before normal handling.
            clUsoGeral.abortarFennotra(keyData);
            // The base call still runs after abortarFennotra, so normal key handling is kept.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private string txtFiltroCodigo = "", txtFiltroDescricao = "";
        private IContainer components = null;
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its controls.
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
        /// Lays out a header panel docked on top and a 10-column, 11-row table that fills the rest.
        /// The grid spans all ten columns and seven rows, and the word box and buttons sit on the
        /// last row. It wires the Load, Resize, combo, button, grid scroll and labObserva
        /// double-click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.codPesquisaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datSelecaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSQLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuarioDesignadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElementoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codOperacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.dtgExtracao = new System.Windows.Forms.DataGridView();
            this.labModelo = new System.Windows.Forms.Label();
            this.labPesquisa = new System.Windows.Forms.Label();
            this.btnExcel = new System.Windows.Forms.Button();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.txtDataExtracao = new System.Windows.Forms.TextBox();
            this.labDataExtracao = new System.Windows.Forms.Label();
            this.cboTipoElemento = new System.Windows.Forms.ComboBox();
            this.labElemento = new System.Windows.Forms.Label();
            this.btnExtrair = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.cboModelo = new System.Windows.Forms.ComboBox();
            this.cboPesquisa = new System.Windows.Forms.ComboBox();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.tblHistoricoPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.labQtdElementos = new System.Windows.Forms.Label();
            this.labObserva = new System.Windows.Forms.TextBox();
            this.tblSuperior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExtracao)).BeginInit();
            this.tblHistoricoPesquisa.SuspendLayout();
            this.SuspendLayout();
            // 
            // codPesquisaDataGridViewTextBoxColumn1
            // 
            this.codPesquisaDataGridViewTextBoxColumn1.DataPropertyName = "codPesquisa";
            this.codPesquisaDataGridViewTextBoxColumn1.HeaderText = "codPesquisa";
            this.codPesquisaDataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.codPesquisaDataGridViewTextBoxColumn1.Name = "codPesquisaDataGridViewTextBoxColumn1";
            this.codPesquisaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.codPesquisaDataGridViewTextBoxColumn1.Width = 125;
            // 
            // datSelecaoDataGridViewTextBoxColumn
            // 
            this.datSelecaoDataGridViewTextBoxColumn.DataPropertyName = "datSelecao";
            this.datSelecaoDataGridViewTextBoxColumn.HeaderText = "datSelecao";
            this.datSelecaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.datSelecaoDataGridViewTextBoxColumn.Name = "datSelecaoDataGridViewTextBoxColumn";
            this.datSelecaoDataGridViewTextBoxColumn.Width = 125;
            // 
            // txtSQLDataGridViewTextBoxColumn
            // 
            this.txtSQLDataGridViewTextBoxColumn.DataPropertyName = "txtSQL";
            this.txtSQLDataGridViewTextBoxColumn.HeaderText = "txtSQL";
            this.txtSQLDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.txtSQLDataGridViewTextBoxColumn.Name = "txtSQLDataGridViewTextBoxColumn";
            this.txtSQLDataGridViewTextBoxColumn.Width = 125;
            // 
            // indSituacaoDataGridViewTextBoxColumn
            // 
            this.indSituacaoDataGridViewTextBoxColumn.DataPropertyName = "indSituacao";
            this.indSituacaoDataGridViewTextBoxColumn.HeaderText = "indSituacao";
            this.indSituacaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.indSituacaoDataGridViewTextBoxColumn.Name = "indSituacaoDataGridViewTextBoxColumn";
            this.indSituacaoDataGridViewTextBoxColumn.Width = 125;
            // 
            // codUsuarioDesignadoDataGridViewTextBoxColumn
            // 
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.DataPropertyName = "codUsuarioDesignado";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.HeaderText = "codUsuarioDesignado";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.Name = "codUsuarioDesignadoDataGridViewTextBoxColumn";
            this.codUsuarioDesignadoDataGridViewTextBoxColumn.Width = 125;
            // 
            // codTipoElementoDataGridViewTextBoxColumn
            // 
            this.codTipoElementoDataGridViewTextBoxColumn.DataPropertyName = "codTipoElemento";
            this.codTipoElementoDataGridViewTextBoxColumn.HeaderText = "codTipoElemento";
            this.codTipoElementoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codTipoElementoDataGridViewTextBoxColumn.Name = "codTipoElementoDataGridViewTextBoxColumn";
            this.codTipoElementoDataGridViewTextBoxColumn.Width = 125;
            // 
            // txtDescricaoDataGridViewTextBoxColumn1
            // 
            this.txtDescricaoDataGridViewTextBoxColumn1.DataPropertyName = "txtDescricao";
            this.txtDescricaoDataGridViewTextBoxColumn1.HeaderText = "txtDescricao";
            this.txtDescricaoDataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.txtDescricaoDataGridViewTextBoxColumn1.Name = "txtDescricaoDataGridViewTextBoxColumn1";
            this.txtDescricaoDataGridViewTextBoxColumn1.Width = 125;
            // 
            // codOperacaoDataGridViewTextBoxColumn
            // 
            this.codOperacaoDataGridViewTextBoxColumn.DataPropertyName = "codOperacao";
            this.codOperacaoDataGridViewTextBoxColumn.HeaderText = "codOperacao";
            this.codOperacaoDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.codOperacaoDataGridViewTextBoxColumn.Name = "codOperacaoDataGridViewTextBoxColumn";
            this.codOperacaoDataGridViewTextBoxColumn.Width = 125;
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(12, 20);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1140, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "Extração de Informação";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 1;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.442724F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(12);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Size = new System.Drawing.Size(1164, 56);
            this.tblSuperior.TabIndex = 34;
            // 
            // dtgExtracao
            // 
            this.dtgExtracao.AllowUserToAddRows = false;
            this.dtgExtracao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblHistoricoPesquisa.SetColumnSpan(this.dtgExtracao, 10);
            this.dtgExtracao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgExtracao.Location = new System.Drawing.Point(3, 67);
            this.dtgExtracao.Name = "dtgExtracao";
            this.dtgExtracao.ReadOnly = true;
            this.dtgExtracao.RowHeadersWidth = 51;
            this.tblHistoricoPesquisa.SetRowSpan(this.dtgExtracao, 7);
            this.dtgExtracao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgExtracao.Size = new System.Drawing.Size(1158, 358);
            this.dtgExtracao.TabIndex = 7;
            this.dtgExtracao.TabStop = false;
            this.dtgExtracao.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgExtracao_Scroll);
            // 
            // labModelo
            // 
            this.labModelo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labModelo.AutoSize = true;
            this.labModelo.Location = new System.Drawing.Point(351, 7);
            this.labModelo.Name = "labModelo";
            this.labModelo.Size = new System.Drawing.Size(110, 17);
            this.labModelo.TabIndex = 9;
            this.labModelo.Text = "Nome Modelo:";
            // 
            // labPesquisa
            // 
            this.labPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labPesquisa.AutoSize = true;
            this.labPesquisa.Location = new System.Drawing.Point(351, 39);
            this.labPesquisa.Name = "labPesquisa";
            this.labPesquisa.Size = new System.Drawing.Size(110, 17);
            this.labPesquisa.TabIndex = 8;
            this.labPesquisa.Text = "Pesquisa:*";
            // 
            // btnExcel
            // 
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.Enabled = false;
            this.btnExcel.Location = new System.Drawing.Point(813, 471);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(114, 46);
            this.btnExcel.TabIndex = 55;
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(3, 482);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(110, 23);
            this.txtPalavra.TabIndex = 51;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Location = new System.Drawing.Point(929, 471);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(114, 46);
            this.btnImprimir.TabIndex = 56;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // txtDataExtracao
            // 
            this.txtDataExtracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.txtDataExtracao, 2);
            this.txtDataExtracao.Location = new System.Drawing.Point(119, 36);
            this.txtDataExtracao.Name = "txtDataExtracao";
            this.txtDataExtracao.ReadOnly = true;
            this.txtDataExtracao.Size = new System.Drawing.Size(226, 23);
            this.txtDataExtracao.TabIndex = 8;
            this.txtDataExtracao.TabStop = false;
            // 
            // labDataExtracao
            // 
            this.labDataExtracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDataExtracao.AutoSize = true;
            this.labDataExtracao.Location = new System.Drawing.Point(3, 39);
            this.labDataExtracao.Name = "labDataExtracao";
            this.labDataExtracao.Size = new System.Drawing.Size(110, 17);
            this.labDataExtracao.TabIndex = 18;
            this.labDataExtracao.Text = "Extraído em:";
            // 
            // cboTipoElemento
            // 
            this.cboTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.cboTipoElemento, 2);
            this.cboTipoElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoElemento.FormattingEnabled = true;
            this.cboTipoElemento.Location = new System.Drawing.Point(119, 5);
            this.cboTipoElemento.Name = "cboTipoElemento";
            this.cboTipoElemento.Size = new System.Drawing.Size(226, 25);
            this.cboTipoElemento.TabIndex = 2;
            this.cboTipoElemento.SelectedIndexChanged += new System.EventHandler(this.cboTipoElemento_SelectedIndexChanged);
            // 
            // labElemento
            // 
            this.labElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labElemento.AutoSize = true;
            this.labElemento.Location = new System.Drawing.Point(3, 7);
            this.labElemento.Name = "labElemento";
            this.labElemento.Size = new System.Drawing.Size(110, 17);
            this.labElemento.TabIndex = 1;
            this.labElemento.Text = "Sigla Elemento:";
            // 
            // btnExtrair
            // 
            this.btnExtrair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExtrair.Location = new System.Drawing.Point(581, 471);
            this.btnExtrair.Margin = new System.Windows.Forms.Padding(1);
            this.btnExtrair.Name = "btnExtrair";
            this.btnExtrair.Size = new System.Drawing.Size(114, 46);
            this.btnExtrair.TabIndex = 53;
            this.btnExtrair.Text = "Extrair";
            this.btnExtrair.UseVisualStyleBackColor = true;
            this.btnExtrair.Click += new System.EventHandler(this.btnExtrair_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportar.Enabled = false;
            this.btnExportar.Location = new System.Drawing.Point(697, 471);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(1);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(114, 46);
            this.btnExportar.TabIndex = 54;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // cboModelo
            // 
            this.cboModelo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.cboModelo, 6);
            this.cboModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelo.FormattingEnabled = true;
            this.cboModelo.Location = new System.Drawing.Point(467, 5);
            this.cboModelo.Name = "cboModelo";
            this.cboModelo.Size = new System.Drawing.Size(694, 25);
            this.cboModelo.TabIndex = 5;
            this.cboModelo.SelectedIndexChanged += new System.EventHandler(this.cboModelo_SelectedIndexChanged);
            // 
            // cboPesquisa
            // 
            this.cboPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHistoricoPesquisa.SetColumnSpan(this.cboPesquisa, 5);
            this.cboPesquisa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesquisa.FormattingEnabled = true;
            this.cboPesquisa.Location = new System.Drawing.Point(467, 37);
            this.cboPesquisa.Name = "cboPesquisa";
            this.cboPesquisa.Size = new System.Drawing.Size(574, 25);
            this.cboPesquisa.TabIndex = 10;
            this.cboPesquisa.SelectedIndexChanged += new System.EventHandler(this.cboPesquisa_SelectedIndexChanged);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(117, 471);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(114, 46);
            this.btnFiltrar.TabIndex = 52;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(1045, 471);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(118, 46);
            this.btnRetornar.TabIndex = 57;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // tblHistoricoPesquisa
            // 
            this.tblHistoricoPesquisa.ColumnCount = 10;
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.999363F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.99936F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00256F));
            this.tblHistoricoPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00256F));
            this.tblHistoricoPesquisa.Controls.Add(this.btnRetornar, 9, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnFiltrar, 1, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.dtgExtracao, 0, 2);
            this.tblHistoricoPesquisa.Controls.Add(this.cboPesquisa, 4, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.cboModelo, 4, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExportar, 6, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExtrair, 5, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.labElemento, 0, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.cboTipoElemento, 1, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labDataExtracao, 0, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.txtDataExtracao, 1, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.btnImprimir, 8, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.txtPalavra, 0, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.btnExcel, 7, 10);
            this.tblHistoricoPesquisa.Controls.Add(this.labPesquisa, 3, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.labModelo, 3, 0);
            this.tblHistoricoPesquisa.Controls.Add(this.labQtdElementos, 9, 1);
            this.tblHistoricoPesquisa.Controls.Add(this.labObserva, 0, 9);
            this.tblHistoricoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHistoricoPesquisa.Location = new System.Drawing.Point(0, 56);
            this.tblHistoricoPesquisa.Name = "tblHistoricoPesquisa";
            this.tblHistoricoPesquisa.RowCount = 11;
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.216974F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.216975F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.18176F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.146873F));
            this.tblHistoricoPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.146873F));
            this.tblHistoricoPesquisa.Size = new System.Drawing.Size(1164, 518);
            this.tblHistoricoPesquisa.TabIndex = 0;
            // 
            // labQtdElementos
            // 
            this.labQtdElementos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labQtdElementos.AutoSize = true;
            this.labQtdElementos.Location = new System.Drawing.Point(1047, 39);
            this.labQtdElementos.Name = "labQtdElementos";
            this.labQtdElementos.Size = new System.Drawing.Size(114, 17);
            this.labQtdElementos.TabIndex = 21;
            this.labQtdElementos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labObserva
            // 
            this.tblHistoricoPesquisa.SetColumnSpan(this.labObserva, 10);
            this.labObserva.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labObserva.Location = new System.Drawing.Point(3, 431);
            this.labObserva.Multiline = true;
            this.labObserva.Name = "labObserva";
            this.labObserva.ReadOnly = true;
            this.labObserva.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labObserva.Size = new System.Drawing.Size(1158, 36);
            this.labObserva.TabIndex = 22;
            this.labObserva.TabStop = false;
            this.labObserva.DoubleClick += new System.EventHandler(this.labObserva_DoubleClick);
            // 
            // fmExtracaoInformacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1164, 574);
            this.Controls.Add(this.tblHistoricoPesquisa);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmExtracaoInformacao";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.Load += new System.EventHandler(this.fmExtracaoInformacao_Load);
            this.Resize += new System.EventHandler(this.fmExtracaoInformacao_Resize);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExtracao)).EndInit();
            this.tblHistoricoPesquisa.ResumeLayout(false);
            this.tblHistoricoPesquisa.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
