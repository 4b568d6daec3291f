/*
 * Runs the search-history screen. The left grid lists stored searches from
 * fennotra.HistoricoPesquisa, limited to the current collection and a visibility clause; selecting
 * a row fills the right grid with that search's fennotra.Selecao rows, fills the two labels and
 * computes a percentage column. Buttons pass the chosen row's codes to other dialogs through
 * clUsoGeral.contexto (Elemento, ElementoNome, PesquisaBase, Observacao) or through a form's Tag,
 * and several of them reload the history grid once the dialog closes. Reprocessing rebuilds a
 * search inside one transaction using global work tables (##ElementosSelecao, ##ResumoSelecao,
 * ##CodigoAnalisado, ##ElementosPesquisa) and records the result as a new history entry. All SQL
 * lives in string fields filled by string.Format, and a few properties pick the SQL dialect from
 * clUsoGeral.ServidorBDFennotra.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FenraTec;

namespace Fennotra
{
    public partial class fmHistoricoPesquisa : Form
    {
        #region "EstruturasDeGrid"

        /// <summary>
        /// Columns bound to codPesquisa, datSelecao and txtSQL; InitializeComponent creates and
        /// configures them, and they are declared here instead of in the designer file.
        /// </summary>
        private DataGridViewTextBoxColumn codPesquisaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn datSelecaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtSQLDataGridViewTextBoxColumn;
 
        #endregion
        #region "comandostext"

        #region "TabelasFennotra512"
        //fennotra.hsitoricopesquisa
        private string qrySelecionarHistoricoPesquisa = "select HP.codPesquisa, HP.txtDescricao, HP.datSelecao, TE.txtSigla, US.codLoginAcesso, UA.txtSigla txtUnidade, HP.codOperacao, TC.txtDescricao AS txtOperacao ,qtdElementos, TE.codTipoElemento, HP.codPesquisaBase from fennotra.HistoricoPesquisa HP inner join fennotra.TipoElemento TE on HP.codTipoElemento = TE.codTipoElemento inner join fennotra.Usuario UD on HP.codUsuario = UD.codUsuario inner join fennotra.Usuario US on UD.codUsuario = US.codUsuario inner join fennotra.UnidadeAuditoria UA on US.codUnidadeAuditoria = UA.codUnidadeAuditoria inner join fennotra.TipoCOnstante TC on TC.codChave = HP.codOperacao and TC.codTabela = 11 and HP.codAcervo = {1} {0} order by HP.codPesquisa desc ";
        //fennotra.hsitoricopesquisa (filtro)  
        private string qrySelecionarHistoricoPesquisaFiltro = "select HP.codPesquisa, HP.txtDescricao, HP.datSelecao, TE.txtSigla, US.codLoginAcesso, UA.txtSigla txtUnidade, HP.codOperacao, TC.txtDescricao AS txtOperacao ,qtdElementos, TE.codTipoElemento, HP.codPesquisaBase from fennotra.HistoricoPesquisa HP inner join fennotra.TipoElemento TE on HP.codTipoElemento = TE.codTipoElemento inner join fennotra.Usuario UD on HP.codUsuario = UD.codUsuario inner join fennotra.Usuario US on UD.codUsuario = US.codUsuario inner join fennotra.UnidadeAuditoria UA on US.codUnidadeAuditoria = UA.codUnidadeAuditoria inner join fennotra.TipoCOnstante TC on TC.codChave = HP.codOperacao and TC.codTabela = 11 and HP.codAcervo = {2} {1} where upper(HP.txtDescricao) like '%{0}%' or HP.codPesquisa like '%{0}%' {1} order by HP.codPesquisa desc ";
        //pesquisa base
        private string qryObterDescricaoHistoricoPesquisa = "Select txtDescricao from fennotra.HistoricoPesquisa where codPesquisa = {0}";
        //fennotra.selecao (atributos da pesquisa)
        private string qrySelecionarParametrosAtributo = "select SE.codCodigo AS txtCodigo, SE.txtDescricao AS txtDescricaoCod, SE.codSelecao, SE.indTipo, SE.qtdElementos AS numElementos, SE.codPesquisa AS codPesquisaSel, SE.codAtributo, '' indPerEle from fennotra.Selecao SE where SE.codPesquisa = {0} {1} order by codAtributo,indTipo,codCodigo";
        /// <summary>
        /// {0} is the search code and {1} is either empty or an indTipo = 0 filter. Rows come
        /// sorted by codAtributo, then indTipo, then code. calculaPercentuais relies on this order
        /// to run one total query per attribute group, and it also puts each attribute's indTipo 0
        /// row ahead of its indTipo 1 rows. The empty indPerEle column gives the grid a cell for
        /// the percentage, which is computed locally afterwards.
        /// </summary>
        private string qrySelecionarAtributosPesquisa = "select SE.codCodigo AS txtCodigo, SE.txtDescricao AS txtDescricaoCod, SE.codSelecao, SE.indTipo, SE.qtdElementos AS numElementos, SE.codPesquisa AS codPesquisaSel, codAtributo, '' indPerEle from fennotra.Selecao SE where SE.codPesquisa = {0} {1} order by codAtributo,indTipo,codCodigo";

        //fennotra.elementospesquisa    
        private string qryPreparaExibirElementosPesquisa = "insert into ##ExtratoCadastro{1} (codElemento) select distinct codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        //fennotra.elementosselecao     
        private string qryPreparaExibirElementosSelecao = "insert into ##ExtratoCadastro{1} (codElemento) select distinct codElemento from fennotra.ElementosSelecao where codSelecao = {0} ";
        //fennotra.tipoconstante
        private string qryComboCombinacao = "select codChave AS codItem, txtDescricao AS txtItem from fennotra.TipoConstante where codTabela = 10 order by codItem ";
        //fennotra.pesquisa    
        private string qryNomePesquisa = clDicionario.palReprocessamento;
        //fennotra.historicopesquisa   
        private string qryCriarHistoricoPesquisa = "Insert into fennotra.HistoricoPesquisa (codOperacao,datSelecao,txtSQL,indSituacao,codUsuario,codTipoElemento,txtDescricao,qtdElementos, codPesquisaBase, codAcervo, codUnidadeAuditoria) VALUES ({0},{1},'{2}',{3},'{4}',{5},'{6}',{7}, {8}, {9}, {10}) ";
        //fennotra.seleçao    
        private string qyrCriarDetalheSelecao = "INSERT INTO fennotra.Selecao (indTipo, codCodigo,txtDescricao,codChave, qtdRegistros,qtdElementos,valor1,operador1,valor2,operador2,operadorRelacao,codPesquisa,codAtributo,txtSQL) Select indTipo,codigo, descricao, chave, qtdRegistrosSelecionados, qtdElementosSelecionados, valor1, operador1 , valor2, operador2 , operadorRelacao, {0}, codAtributo, txtSQL from ##ResumoSelecao where indTipo = 1 and codAtributo > 0 order by codAtributo, codigo ";
        //fennotra.seleçao - totais
        private string qryCriarTotalSelecao = "INSERT INTO fennotra.Selecao (indTipo,codCodigo,txtDescricao,codChave, qtdRegistros,qtdElementos,valor1,operador1,valor2,operador2,operadorRelacao,codPesquisa,codAtributo,txtSQL,txtservidor,txtStringConexao,codProdutoBD) Select indTipo, codigo, descricao, chave, qtdRegistrosSelecionados, qtdElementosSelecionados, valor1, operador1 , valor2, operador2 , operadorRelacao, {0}, codAtributo, txtSQL, txtservidor, txtStringConexao, codProdutoBD from ##ResumoSelecao RS where indTipo = 0 and RS.codAtributo > 0 order by codAtributo, codigo ";
        //fennotra.ElementosPesquisa  
        private string qryCriarElementosPesquisa = "Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) Select distinct codElemento,{0} from ##ElementosPesquisa ";
        //fennotra.ElementosSelecao   
        private string qryCriarElementosSelecao = "Insert into fennotra.ElementosSelecao (codElemento, codSelecao,valor) select ES.codElemento,RS.codSelecao,ES.valor from ##ElementosSelecao ES inner join fennotra.Selecao RS on ES.codAtributo = RS.codAtributo and ES.codigo = RS.codCodigo and RS.indTipo = 1 and codPesquisa = {0} and ES.indRegistroSelecionado = 1 ";
        //fennotra.Selecao,
        private string qryObterTotalElementos = "select qtdElementos from fennotra.Selecao where codAtributo={0} and codPesquisa = {1} and indTipo = 0 ";

        //fennotra.CodigoSelecionado
        private string qryCriarCodigoSelecionado = "insert into ##CodigoAnalisado (codigo, descricao, chave,txtSQL) select codCodigo, txtDescricao, codChave, txtSQL from fennotra.selecao where codPesquisa = {0} and codAtributo = {1} and indTipo = 1 ";
        //##
        //fennotra.CodigoSelecionado
        private string qryLerCodigosSelecionados = "Select * from ##CodigoAnalisado order by codigo";
        #endregion "TabelasFennotra512"
        #region "TabelasTemporarias512"

        //##ElementosSelecao
        private string qryDesmarcarElementosNaoParticipantesPgSql = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento in (select distinct codElemento from ##ElementosSelecao except select codElemento from ##ElementosPesquisa) ";
        //##ElementosSelecao
        private string qryDesmarcarElementosNaoParticipantesPadrao = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento not in (select codElemento from ##ElementosPesquisa) ";
        //##ElementosSelecao
        private string qryMarcarElementosParticipantes = "update ##ElementosSelecao set indRegistroSelecionado = 1 where codAtributo = {0}  ";
        //##
        private string qryAtualizaIndicadorSelecaoSql = "update ES set ES.indRegistroSelecionado = RS.indGrupoSelecionado from ##ElementosSelecao ES inner join ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// Oracle form of the indicator update: a MERGE that copies indGrupoSelecionado from the
        /// detail rows of ##ResumoSelecao (indTipo 1, codAtributo above zero) onto the elements
        /// with the same attribute and code.
        /// </summary>
        private string qryAtualizaIndicadorSelecaoOra = "merge into ##ElementosSelecao ES using ##ResumoSelecao RS on (ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ) when matched then update set Es.indRegistroSelecionado = rs.indGrupoSelecionado ";
        /// <summary>
        /// MySQL form. It is also the fallback for any server that qryAtualizaIndicadorSelecao does
        /// not name: the join sits in the UPDATE clause, and the code and type tests sit in WHERE.
        /// </summary>
        private string qryAtualizaIndicadorSelecaoMy = "update ##ElementosSelecao ES inner join  ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo set Es.indRegistroSelecionado = rs.indGrupoSelecionado where RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// PostgreSQL form, using UPDATE ... FROM with every join condition placed in WHERE.
        /// </summary>
        private string qryAtualizaIndicadorSelecaoPgSql = "update ##ElementosSelecao ES set indRegistroSelecionado = RS.indGrupoSelecionado from ##ResumoSelecao RS where ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        //##ElementosSelecao
        private string qryAtualizaElementosNaoReferenciados = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo = {0} ";
        //fennotra.Selecao
        private string qryObterAtributosPesquisa = "select distinct SE.codAtributo, AT.indClasse from fennotra.Selecao SE inner join fennotra.Atributo AT on AT.codAtributo = SE.codAtributo where SE.codPesquisa = {0}  order by SE.codAtributo ";

        //fennotra.Selecao
        private string qryObterDadosSelecao = "select SE.txtSql, SE.txtservidor, SE.txtStringConexao, SE.codProdutoBD, SE.indTipo, SE.codCodigo from fennotra.Selecao SE  where SE.codPesquisa = {0} and SE.codAtributo = {1} order by SE.indTipo, SE.codCodigo ";
        //fennotra.Selecao
        private string qryObterDadosSelecaoMetrica = "select SE.codCodigo, SE.valor1, SE.operador1, SE.valor2, SE.operador2 from fennotra.Selecao SE  where SE.codPesquisa = {0} and SE.codAtributo = {1} and SE.indTipo = 1 order by SE.codCodigo ";
        //##
        private string qryAlterarDadosSelecaoMetrica = "update ##ResumoSelecao set operador1 = '{0}', valor1 = {1}, operador2 = '{2}', valor2 = {3} where indTipo = 1 and codAtributo = {4} and codigo = '{5}' ";
        //##
        private string qryExcluirResumoSelecaoDetalhe = "delete from ##resumoSelecao where indTipo = 1  and codAtributo = {0}";
        //##resumoselecao (com correlacao)
        private string qryCriarResumoSelecaoDetalheSql = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSQL) select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), coalesce(count(distinct codElemento),0), coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), coalesce({1},0), 0, CS.txtSQL from ##CodigoAnalisado CS left join ##ElementosSelecao ES on CS.codigo = ES.codigo and ES.codAtributo = {0} or ES.codAtributo is null group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";
        //##resumoselecao (sem correlacao )
        private string qryCriarResumoSelecaoDetalheMy = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSQL) select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), coalesce(count(distinct codElemento),0), coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), coalesce({1},0), 0, CS.txtSQL from ##CodigoAnalisado CS left join ##ElementosSelecao ES on CS.codigo = ES.codigo Where ES.codAtributo is null or ES.codAtributo = {0} group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";
        //fennotra.HistPesquisa
        private string qryAtualizarDescricao = "update fennotra.HistoricoPesquisa set txtDescricao = '{0}' where codPesquisa = {1} ";

        //fennotra.Selecao
        private string qryClonarResumoSelecaoTotal = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao,valor1, operador1, valor2, operador2, txtSql,txtservidor,txtStringConexao,codProdutoBD) select indTipo,codAtributo,1,codCodigo,txtDescricao,codChave,qtdRegistros,qtdElementos,qtdRegistros,qtdElementos,operadorRelacao,valor1, operador1, valor2, operador2, txtSql,txtservidor,txtStringConexao,codProdutoBD from fennotra.Selecao where codPesquisa = {0} ";
        //fennotra.Pesquisa (pesquisa base) fennotra.ElementosPesquisa
        private string qryUltimaPesquisa = "select max(codPesquisa) from fennotra.HistoricoPesquisa";
        /// <summary>
        /// {0} is a base search code. It lists that search's stored elements, which btnReprocessar
        /// reads into dtPesquisaBase once, before the attribute loop.
        /// </summary>
        private string qryPesquisaBase = "select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// {0} is a base search code. It copies that search's elements into ##ElementosSelecao
        /// under attribute 0, each marked selected and counted as one record.
        /// </summary>
        private string qryClonarPesquisaBase = "insert into ##ElementosSelecao (codAtributo, indRegistroSelecionado, qtdRegistros, codElemento) select 0, 1, 1, codElemento from fennotra.ElementosPesquisa where codPesquisa = {0}";
        #endregion "TabelasTemporarias512"
        #region "TabelasTemporarias"
        /// <summary>
        /// The cleanup statements below empty a whole work table or, where {0} appears, only one
        /// attribute's rows or the ##ExtratoCadastro table with that suffix. btnReprocessar runs
        /// several of them after saving the new search, before it calls concluir.
        /// </summary>
        private string qryLimparResumoAjusteWRK = "delete from  ##ResumoAjuste ";

        //##Trabalho
        private string qryLimparTrabalhoWRK = "delete from  ##Trabalho";
        //##Resumo
        private string qryLimparResumoSelecaoWRK = "delete from  ##ResumoSelecao ";
        //##ElementosPesquisa (fennotra)
        private string qryLimparExtratoCadastroWRK = "delete from ##ExtratoCadastro{0} ";
        //##
        private string qryLimparResumoSelecaoAtributoWRK = "delete from ##ResumoSelecao where codAtributo = {0} ";
        //##ElementosSelecao
        private string qryLimparElementosSelecaoWRK = "delete from  ##ElementosSelecao ";
        //##
        private string qryLimparElementosSelecaoAtributoWRK = "delete from ##ElementosSelecao where codAtributo = {0} ";
        //##
        private string qryLimparElementosPesquisaWRK = "delete from  ##ElementosPesquisa ";
        //##
        private string qryLimparCodigoSelecionadoWRK = "delete from  ##CodigoAnalisado ";


        //##
        private string qryContaElementosPesquisaWRK = "Select count(*) from ##ElementosPesquisa ";
        //##
        private string qryContaElementosSelecaoWRK = "select count(*) from ##ElementosSelecao ";
        //##
        private string qryContaResumoSelecaoWRK = "select count(*) from ##ResumoSelecao";
        #endregion "TabelasTemporarias"
        #region "ComandosT512"
        //##trabalho
        private string qryInsereTrabalhoWRK = "Insert into ##Trabalho Values ({0}) ";


        //##temaemdesenvolvimento
        private string qryDeleteTrabalhoWRK = "delete from ##Trabalho where chave = (select codTabelaBD from fennotra.Tema where codTema = {0}) ";

        #endregion "qryt512"
        #region "outros"
        /// <summary>
        /// Set back to empty when a combination starts and when the SEL header is clicked.
        /// </summary>
        private string tipoElementoGrid = "";
        
        /// <summary>
        /// Code of the newest search shown at load time. The history query sorts by codPesquisa
        /// descending, so row 0 holds it. Activated compares it with max(codPesquisa) to decide
        /// whether to reload.
        /// </summary>
        private string ultPesquisaHistorico = "";

        /// <summary>
        /// Retorna o comando de desmarcar elementos não participantes conforme o SGBD
        /// </summary>
        private string qryDesmarcarElementosNaoParticipantes
        {
            // PostgreSQL gets the EXCEPT form and every other server gets the NOT IN form. Both
            // set indRegistroSelecionado to 0 on attribute rows (codAtributo > 0) whose element is
            // missing from ##ElementosPesquisa, so only elements that are in the final result stay
            // marked.
            get
            {
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql)
                    return qryDesmarcarElementosNaoParticipantesPgSql;
                else
                    return qryDesmarcarElementosNaoParticipantesPadrao;
             }
        }

        /// <summary>
        /// Retorna o comando de atualização do indicador de seleção conforme o SGBD
        /// </summary>
        private string qryAtualizaIndicadorSelecao
        {
            // Tests SQL Server, then Oracle, then PostgreSQL. Any other value, MySQL included,
            // falls through to the MySQL joined-update text. Every variant copies the detail rows'
            // indGrupoSelecionado onto the elements with the same attribute and code.
            get
            {
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer)
                    return qryAtualizaIndicadorSelecaoSql;
                else
                    if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.Oracle)
                        return qryAtualizaIndicadorSelecaoOra;
                    else
                        if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql)
                            return qryAtualizaIndicadorSelecaoPgSql;
                        else
                            return qryAtualizaIndicadorSelecaoMy;
            }
        }


        /// <summary>
        /// Retorna o comando de criação do resumo de seleção detalhado conforme o SGBD
        /// </summary>
        private string qryCriarResumoSelecaoDetalhe
        {
            // The two texts differ only in where the 'codAtributo is null' test sits: every server
            // except MySQL keeps it in the LEFT JOIN condition, and MySQL moves it to WHERE. Both
            // insert one indTipo 1 row per code in ##CodigoAnalisado, holding summed records,
            // distinct element count and selected-record sum. Slot {1}, wrapped in coalesce,
            // becomes qtdElementosSelecionados.
            get
            {
                if (FenraTec.clUsoGeral.ServidorBDFennotra != FenraTec.clUsoGeral.ServidorBD.MySql)
                    return qryCriarResumoSelecaoDetalheSql;
                else
                    return qryCriarResumoSelecaoDetalheMy;
            }
        }
        /// <summary>
        /// string de resricao pesquisa
        /// </summary>
        private string qryVisbilidade
        {
            get { 
                // In Demo mode, any login other than "1" sees only its own searches and those of
                // user 1 in the current collection. For example, login 7 yields " and
                // HP.codUsuario in (7,1) and HP.codAcervo = ...". Login "1" and every non-Demo
                // mode go to the visibility switch.
                if (FenraTec.clUsoGeral.executavel == FenraTec.clUsoGeral.modoOperacao.Demo && FenraTec.clUsoGeral.codUsrLogin != "1")
                return string.Format(" and HP.codUsuario in ({0},1) and HP.codAcervo = {1} ", FenraTec.clUsoGeral.codUsrLogin, FenraTec.clUsoGeral.contexto.Acervo);
                else
                switch (FenraTec.clUsoGeral.indVisibilidadeUsuario)
                {
                    // Only searches recorded under the logged-in user's code, within the current
                    // collection.
                    case FenraTec.clUsoGeral.Visbilidade.Usuario:
                        return string.Format(" and HP.codUsuario = {0} and HP.codAcervo = {1} ", FenraTec.clUsoGeral.codUsrLogin, FenraTec.clUsoGeral.contexto.Acervo);
                    // Searches of every user in the current collection, filtered by codAcervo
                    // alone.
                    case FenraTec.clUsoGeral.Visbilidade.MesmoAcervo:
                        return string.Format(" and HP.codAcervo = {0} ", FenraTec.clUsoGeral.contexto.Acervo);
                    // Searches recorded for the user's unit (usrCodigoUnidade) within the current
                    // collection.
                    case FenraTec.clUsoGeral.Visbilidade.MesmaUnidadeAcervo:
                        return string.Format(" and HP.codUnidadeAuditoria = {0} and HP.codAcervo = {1} ", FenraTec.clUsoGeral.usrCodigoUnidade, FenraTec.clUsoGeral.contexto.Acervo);
                    // Any other visibility value returns the literal text Erro, and callers place
                    // that text into the query as it is.
                    default:
                        return "Erro";
                }
            }
            // Assignments are discarded; each read rebuilds the clause from the current clUsoGeral
            // state.
            set { 
                    }
        }

        #endregion "outros"
        #endregion "comandosText"

        public fmHistoricoPesquisa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caption is shown only while the window is in Normal state. Maximized or minimized,
        /// it is empty. Resize applies the same rule.
        /// </summary>
        private void fmHistoricoPesquisa_Load(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                this.Text = FenraTec.clUsoGeral.fennotraTituloForm;
            else this.Text = "";

            // fnTraduzir runs over the whole form first. The assignments after it then overwrite
            // the button captions with the dictionary words, so those words replace whatever
            // fnTraduzir set.
            FenraTec.clDicionario.fnTraduzir(this);
            btnDerivar.Text = FenraTec.clDicionario.palDerivar;
            btnResumo.Text = FenraTec.clDicionario.fnTraduzTexto(btnResumo.Text);
            btnExecutar.Text = FenraTec.clDicionario.palCombinar;
            btnInformacao.Text = FenraTec.clDicionario.palExtracao;
            btnReprocessar.Text = FenraTec.clDicionario.palExecutar;
            btnSelecaoInformacao.Text = FenraTec.clDicionario.palSelecaoInformacao;
            btnVerElementos.Text = FenraTec.clDicionario.palVerElementos;
            btnGrafico.Text = FenraTec.clDicionario.palGrafico;
            btnFiltrar.Text = FenraTec.clDicionario.palFiltrar;
            btnImprimir.Text = FenraTec.clDicionario.palImprimir;
            btnRetornar.Text = FenraTec.clDicionario.palRetornar;

            // Puts the translated "Seleção de Informação" in front of the designer caption, both
            // upper-cased and joined by a dot. Printouts later reuse this label text as their
            // title.
            labFuncionalidade.Text = FenraTec.clDicionario.fnTraduzTexto("Seleção de Informação").ToUpper() +"." + labFuncionalidade.Text.ToUpper();

            //verifica escolha de Acervo
            if (FenraTec.clUsoGeral.contexto.Acervo == "0")
            {
                // With Acervo "0", only msgAcervoIndefinido appears; the grids stay empty and the
                // buttons keep the state the designer gave them.
                FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgAcervoIndefinido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // If the combination combo cannot be filled from TipoConstante table 10, loading
                // stops before the history is queried.
                if (! FenraTec.clUsoGeral.fnPovoarCombo(cboCombinacao, qryComboCombinacao, "")) return;

                // The visibility clause fills slot {0} of the history query and the collection
                // code fills slot {1}.
                string qryHistoricoPesquisa = string.Format(qrySelecionarHistoricoPesquisa,qryVisbilidade ,FenraTec.clUsoGeral.contexto.Acervo );
                FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryHistoricoPesquisa, labPesquisa);
                // Clears the shared base-search code on entry. The buttons that open related
                // dialogs set it again from the current row.
                FenraTec.clUsoGeral.contexto.PesquisaBase = "0";
                
                // Row 0 has the highest codPesquisa because the query sorts descending, and its
                // code is kept for the Activated check. With no rows, the field stays empty.
                if (dtgHistoricoPesquisa.Rows.Count > 0) ultPesquisaHistorico = dtgHistoricoPesquisa.Rows[0].Cells["codPesquisa"].Value.ToString();

                // On load, all these action buttons share one rule: they are enabled only when at
                // least one search is listed. Selection changes later narrow Reprocessar and
                // Resumo further.
                btnDerivar.Enabled = dtgHistoricoPesquisa.Rows.Count > 0;
                btnExecutar.Enabled = btnDerivar.Enabled;
                btnFiltrar.Enabled = btnDerivar.Enabled;
                btnGrafico.Enabled = btnDerivar.Enabled;
                btnVerElementos.Enabled = btnDerivar.Enabled;
                btnReprocessar.Enabled = btnDerivar.Enabled;
                btnInformacao.Enabled = btnDerivar.Enabled;
                btnResumo.Enabled = btnDerivar.Enabled;
            }
        }

        private void dtgHistoricoPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            // Both guards leave the labels and the detail grid as they were when there is no
            // current row or the grid has no rows.
            if (dtgHistoricoPesquisa.CurrentRow == null) return;
            if (dtgHistoricoPesquisa.RowCount == 0) return;

            // Cleared first, so a code description from the previous search does not stay next to
            // the new search's details.
            labDetalhe.Text = "";

            string complem = "";

            //Verifica se pode reprocessar a pesquisa
            btnReprocessar.Enabled = ((dtgHistoricoPesquisa.CurrentRow.Cells["codOperacao"].Value.ToString() == "1") ||
                (dtgHistoricoPesquisa.CurrentRow.Cells["codOperacao"].Value.ToString() == "5")); 
            // Resumo follows the Reprocessar rule: both are enabled only for rows whose
            // codOperacao is "1" or "5". Because btnReprocessar writes 5 for the searches it
            // creates, a reprocessed search can itself be reprocessed.
            btnResumo.Enabled = btnReprocessar.Enabled;
 
            // An empty or "0" codPesquisaBase means there is no referenced search. Otherwise a
            // second line naming the base code and its stored description is appended to the
            // history label. For example, base 42 adds a newline, palPesquisaReferenciada, "42 - "
            // and that search's description.
            if (!new string[] { "", "0" }.Contains(dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisaBase"].Value.ToString()))
            {
                string qrypesquisa = string.Format(qryObterDescricaoHistoricoPesquisa, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisaBase"].Value.ToString());
                complem = "\n" + FenraTec.clDicionario.palPesquisaReferenciada + dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisaBase"].Value.ToString() + " - " + FenraTec.clUsoGeral.bdInterfaceExecuteScalar(qrypesquisa);
            }
            

            // Unless Detalhado is ticked, slot {1} restricts the detail grid to indTipo 0 rows.
            // When it is ticked, the slot is empty and every Selecao row of the search is listed.
            string qryDetalhePesquisa = string.Format(qrySelecionarParametrosAtributo, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), (chbDetalhe.Checked) ? "" : " and indTipo = " + 0 + " ");
            FenraTec.clUsoGeral.fnCarregaGrid(dtgDetalhePesquisa, qryDetalhePesquisa, labDetalhe);

            FenraTec.clUsoGeral.contexto.Elemento = dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString();
            labHistorico.Text = dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString()+ complem;

            // The query returns an empty indPerEle, so the percentage column has to be filled
            // again after every reload of the detail grid.
            calculaPercentuais();
        }

        private void dtgDetalhePesquisa_SelectionChanged(object sender, EventArgs e)
        {
            if (dtgDetalhePesquisa.CurrentRow == null) return;

            labDetalhe.Text = "";
            if (dtgDetalhePesquisa.RowCount == 0) return;

            labDetalhe.Text = dtgDetalhePesquisa.CurrentRow.Cells["txtDescricaoCod"].Value.ToString();

            string qryAuxiliar = "{0}: {1} - {2} ";

            if (dtgDetalhePesquisa.CurrentRow == null) return;

            labDetalhe.Text = "";
            if (dtgDetalhePesquisa.Rows.Count == 0) return;

            int i = 0;

            // Total rows (indTipo "0") show only their description. Code rows get "attribute: code
            // - description" built from the qryAuxiliar pattern.
            if (dtgDetalhePesquisa.CurrentRow.Cells["indTipo"].Value.ToString() == "0")
            {
                labDetalhe.Text = dtgDetalhePesquisa.CurrentRow.Cells["txtDescricaoCod"].Value.ToString();
            }
            else
            {
                string strAtributo = "";

                // Searches all rows for the indTipo 0 row of the same attribute and keeps the text
                // after its first space as the attribute name; "Total Sales" gives "Sales". With
                // no space, IndexOf returns -1 and Substring(0) keeps the whole text. With no
                // matching total row, strAtributo stays empty and the label starts with ": ".
                for (i = 0; i < dtgDetalhePesquisa.Rows.Count; i++)
                    if (dtgDetalhePesquisa.Rows[i].Cells["codAtributo"].Value.ToString() == dtgDetalhePesquisa.CurrentRow.Cells["codAtributo"].Value.ToString())
                        if (dtgDetalhePesquisa.Rows[i].Cells["indTipo"].Value.ToString() == "0")
                        {
                            //Fiscal CPF_Responsável
                            int pos = dtgDetalhePesquisa.Rows[i].Cells["txtDescricaoCod"].Value.ToString().IndexOf(' ');
                            strAtributo = dtgDetalhePesquisa.Rows[i].Cells["txtDescricaoCod"].Value.ToString().Substring(pos + 1);
                            break;
                        }

                labDetalhe.Text = string.Format(qryAuxiliar, strAtributo,
                    dtgDetalhePesquisa.CurrentRow.Cells["txtCodigo"].Value.ToString(),
                    dtgDetalhePesquisa.CurrentRow.Cells["txtDescricaoCod"].Value.ToString());

                // Percentages are recomputed only on this code-row path.
                calculaPercentuais();
            }
        }

        private void chbDetalhe_CheckedChanged(object sender, EventArgs e)
        {
            // The toggle is registered with the checkbox caption before any guard, so
            // fnRegistrarDadosAcesso also receives toggles that reload nothing.
            clUsoGeral.fnRegistrarDadosAcesso(this , chbDetalhe.Text );

            // When the detail grid is empty nothing is reloaded, so ticking the box does not
            // refill an empty grid. The next selection change in the history grid applies the new
            // state.
            if (dtgDetalhePesquisa.RowCount == 0) return;
            if(dtgHistoricoPesquisa.CurrentRow == null) return;

            // Resets the history label to the plain description, dropping the referenced-search
            // line that SelectionChanged may have added.
            labHistorico.Text = dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString();

            // Same filter rule as SelectionChanged: every row when ticked, only indTipo 0 rows
            // otherwise.
            string qryDetalhePesquisa = string.Format(qrySelecionarAtributosPesquisa, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), (chbDetalhe.Checked) ? "" : " and indTipo = " + 0 + " ");
            FenraTec.clUsoGeral.fnCarregaGrid(dtgDetalhePesquisa, qryDetalhePesquisa, labDetalhe);

            calculaPercentuais();
        }

        private void btnVerElementos_Click(object sender, EventArgs e)
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Empties ##ExtratoCadastro without a suffix before either branch. The operation 1/5
            // branch then inserts into the table named with the suffix that
            // bdServidorTabelaExtracao returns for the element type.
            if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryLimparExtratoCadastroWRK,"")))
                return;

            string qryAuxiliar;
            
            // For operations 1 and 5, the source depends on the current detail row. An indTipo 0
            // row takes the whole search from ElementosPesquisa by codPesquisa. An indTipo 1 row
            // takes just that selection from ElementosSelecao by codSelecao. Observacao receives a
            // caption built from the matching codes and descriptions.
            if ((dtgHistoricoPesquisa.CurrentRow.Cells["codOperacao"].Value.ToString() == "1") ||
                    (dtgHistoricoPesquisa.CurrentRow.Cells["codOperacao"].Value.ToString() == "5"))
            {
                // Without detail rows there is no current detail row to read, so the button does
                // nothing here.
                if (dtgDetalhePesquisa.RowCount == 0) return;

                if (dtgDetalhePesquisa.CurrentRow.Cells["indTipo"].Value.ToString() == "0")
                {
                    qryAuxiliar = string.Format(qryPreparaExibirElementosPesquisa,
                        dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(),
                        FenraTec.clUsoGeral.bdServidorTabelaExtracao(dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString()));
                    FenraTec.clUsoGeral.contexto.Observacao = string.Format("{0} : {1} ", dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString());
                }
                else
                {
                    qryAuxiliar = string.Format(qryPreparaExibirElementosSelecao,
                        dtgDetalhePesquisa.CurrentRow.Cells["codSelecao"].Value.ToString(),
                        FenraTec.clUsoGeral.bdServidorTabelaExtracao(dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString()));
                    FenraTec.clUsoGeral.contexto.Observacao = string.Format("{0} : {1} - {2} ", dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString() 
                        ,dtgDetalhePesquisa.CurrentRow.Cells["txtCodigo"].Value.ToString()
                        , dtgDetalhePesquisa.CurrentRow.Cells["txtDescricaoCod"].Value.ToString());
                }
                FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(qryAuxiliar);
            }
            else
            {
                // Every other operation uses the whole search: ##ElementosPesquisa is emptied,
                // then the search's elements go into ##ExtratoCadastro without a suffix.
                qryAuxiliar = qryLimparElementosPesquisaWRK;

                if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(qryAuxiliar))
                    return;
                
                qryAuxiliar = string.Format(qryPreparaExibirElementosPesquisa, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), "");
                FenraTec.clUsoGeral.contexto.Observacao = string.Format("{0} : {1} ", dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString());
                if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(qryAuxiliar))
                    return;
            }
            // The element type goes in through Tag. fmExibeElementos is shown modally, so this
            // handler resumes only after it closes.
            fmExibeElementos tv = new fmExibeElementos();
            tv.Tag = dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString();
            tv.ShowDialog();
        }

        private void btnExecutar_Click(object sender, EventArgs e)
        {
            int i = 0;
            int qtdSelecionadas = 0;
            string tipoElemento = "";
            string qryAuxiliar;

            if (dtgHistoricoPesquisa.RowCount == 0) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Counts rows whose SEL cell holds "1", the column's TrueValue, skipping null cells of
            // rows never ticked. At least two ticked searches are required before anything is
            // written.
            for (i = 0; i < dtgHistoricoPesquisa.RowCount; i++)
                if (dtgHistoricoPesquisa.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgHistoricoPesquisa.Rows[i].Cells["chbSelecionar"].Value.ToString()== "1")
                        qtdSelecionadas++;

            if (qtdSelecionadas < 2)
            {
                FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgMenosDeUmaPesquisa, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ##Trabalho is emptied and then receives one row per ticked search code, in grid
            // order.
            tipoElementoGrid = "";
            qryAuxiliar = qryLimparTrabalhoWRK;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryAuxiliar))
                return;

            for (i = 0; i < dtgHistoricoPesquisa.RowCount; i++)
                if (dtgHistoricoPesquisa.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgHistoricoPesquisa.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    {
                        // The first ticked row sets the element type. Any later ticked row with a
                        // different type stops the combination with msgTipoElementoNOK.
                        tipoElemento = tipoElemento == "" ? dtgHistoricoPesquisa.Rows[i].Cells["codTipoElemento"].Value.ToString() : tipoElemento;
                        if (tipoElemento != dtgHistoricoPesquisa.Rows[i].Cells["codTipoElemento"].Value.ToString())
                        {
                            clUsoGeral.mensagemFennotra(clUsoGeral.msgTipoElementoNOK, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error); //Pesquisa Derivada de diferentes Tipos de Elementos
                            return;
                        }
                        else
                        {
                            qryAuxiliar = string.Format(qryInsereTrabalhoWRK, dtgHistoricoPesquisa.Rows[i].Cells["codPesquisa"].Value.ToString());
                            if (!FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(qryAuxiliar))
                                return;
                        }
                    }

            fmCombinaPesquisa cp = new fmCombinaPesquisa();
            
            // SelectedValue is a codChave from TipoConstante table 10. Only 1, 2 and 3 are passed
            // on as fmCombinaPesquisa's Tag; any other value shows msgNaoImplementada and returns
            // before the dialog opens.
            switch (Convert.ToInt32(cboCombinacao.SelectedValue.ToString()))
            {
                case 1 : 
                    cp.Tag = 1;
                    break;
                case 2:
                    cp.Tag = 2; 
                    break;
                case 3:
                    cp.Tag = 3;
                    break;
                default:
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNaoImplementada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            // After the modal combination dialog closes, the history grid is reloaded with the
            // visibility and collection filters and the percentages are recalculated.
            cp.ShowDialog();

            qryAuxiliar = string.Format(qrySelecionarHistoricoPesquisa,qryVisbilidade ,FenraTec.clUsoGeral.contexto.Acervo);
            FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryAuxiliar, labPesquisa);
            calculaPercentuais();
        }

        private void dtgHistoricoPesquisa_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the SEL header (row index -1, column 0) unticks every row by writing the
            // FalseValue "0". Clicks inside the grid go to usrClickGrid along with the checkbox
            // column name.
            if (e.RowIndex < 0 && e.ColumnIndex == 0)
            {
                for (int i = 0; i < dtgHistoricoPesquisa.RowCount; i++)
                    dtgHistoricoPesquisa.Rows[i].Cells[0].Value = "0";
                tipoElementoGrid = "";
            }
            else
            {
                clUsoGeral.usrClickGrid(dtgHistoricoPesquisa, e, "chbSelecionar");
            }
        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            // Clears the shared base-search code before closing; btnRetornar_Click_1 closes
            // without touching it.
            clUsoGeral.contexto.PesquisaBase = "0";
            this.Close();
        }

        private void btnSelecaoInformacao_Click(object sender, EventArgs e)
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;

            clUsoGeral.itemMenuFennotra = btnSelecaoInformacao.Text;
            // An fmAnaliseInformacao that is already open, found by form Name among
            // Application.OpenForms, is closed before a new one is created.
            Form auxForm = Application.OpenForms.Cast<Form>().Where(p => p.Name == "fmAnaliseInformacao").FirstOrDefault();
            if (auxForm != null)
                auxForm.Close();

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            fmAnaliseInformacao ai = new fmAnaliseInformacao();

            // The three context values are set before ShowDialog, and PesquisaBase becomes the
            // chosen search's code.
            FenraTec.clUsoGeral.contexto.Elemento = dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString();
            FenraTec.clUsoGeral.contexto.ElementoNome = dtgHistoricoPesquisa.CurrentRow.Cells["txtSigla"].Value.ToString();
            FenraTec.clUsoGeral.contexto.PesquisaBase = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();

            ai.ShowDialog();

            // Reloaded once the modal dialog closes.
            string qryHistoricoPesquisa = string.Format(qrySelecionarHistoricoPesquisa,qryVisbilidade, FenraTec.clUsoGeral.contexto.Acervo);
            clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryHistoricoPesquisa, labPesquisa);
            calculaPercentuais();            
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            string qryHistoricoPesquisa;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // A blank box restores the unfiltered list. Otherwise the word is trimmed, upper-cased
            // to match upper(HP.txtDescricao), and its single quotes are doubled, so O'NEIL
            // becomes O''NEIL. It fills {0}, which is compared with LIKE '%...%' against both the
            // description and the search code.
            if (txtPalavra.Text.Trim().ToUpper() == "")
                qryHistoricoPesquisa = string.Format(qrySelecionarHistoricoPesquisa, qryVisbilidade, FenraTec.clUsoGeral.contexto.Acervo);            
            else
                qryHistoricoPesquisa = string.Format(qrySelecionarHistoricoPesquisaFiltro, txtPalavra.Text.Trim().ToUpper().Replace("'", "''"),qryVisbilidade ,FenraTec.clUsoGeral.contexto.Acervo);
            
            FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryHistoricoPesquisa, labPesquisa);
            // Filtering also resets the shared base code and empties the box, so the next click
            // with no text shows the full list again.
            FenraTec.clUsoGeral.contexto.PesquisaBase = "0";
            txtPalavra.Text = "";
        }

        private void btnDerivar_Click(object sender, EventArgs e)
        {
            string qryHistoricoPesquisa;

            // btnDerivar starts hidden in the designer. When clicked, the row's type, sigla and
            // code go into the context, fmDerivaElemento opens modally, and the grid is reloaded
            // afterwards.
            if (dtgHistoricoPesquisa.CurrentRow == null) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            FenraTec.clUsoGeral.contexto.Elemento = dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString();
            FenraTec.clUsoGeral.contexto.ElementoNome = dtgHistoricoPesquisa.CurrentRow.Cells["txtSigla"].Value.ToString();
            FenraTec.clUsoGeral.contexto.PesquisaBase = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();

            fmDerivaElemento de = new fmDerivaElemento();
            de.ShowDialog();

            qryHistoricoPesquisa = string.Format(qrySelecionarHistoricoPesquisa,qryVisbilidade, FenraTec.clUsoGeral.contexto.Acervo);
            clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryHistoricoPesquisa, labPesquisa);
            calculaPercentuais();            
        }

        private void btnRetornar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnReprocessar_Click(object sender, EventArgs e)
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;
            // Nothing happens unless the user answers Yes to msgConfirmaReexecucao.
            if (FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgConfirmaReexecucao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            FenraTec.clUsoGeral.mensagemAguarde();
            string qryAuxiliar;


            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // The new name is qryNomePesquisa, the dictionary word palReprocessamento used as a
            // format, with the old code in {0} and the old description in {1}. It is then cut to
            // the length of HistoricoPesquisa.txtDescricao: with a limit of 100, a 130-character
            // name keeps its first 100 characters.
            int tamanhoDescricao = FenraTec.clUsoGeral.obterComptoColuna("HistoricoPesquisa", "txtDescricao");
            string nomePesquisa = string.Format(qryNomePesquisa, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString());

            // An empty codPesquisaBase means there is no base search. It decides whether the
            // external reads below receive dtPesquisaBase, and it is written as Null in the new
            // history row.
            string pesquisaBase = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisaBase"].Value.ToString();

            if (tamanhoDescricao < nomePesquisa.Length) nomePesquisa = nomePesquisa.Substring(0, tamanhoDescricao);

            // Attribute codes and their indClasse are read outside the transaction, before it
            // starts.
            DataTable tbAtributosPesquisa = FenraTec.clUsoGeral.bdInterfaceDataReader(string.Format(qryObterAtributosPesquisa, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString()));

            // From here on, statements go through bdInterfaceEmTransacao: incluir for commands,
            // executeDataReader and executeScalar for reads. Wherever a result is checked, false
            // or null leaves the handler at once.
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            // The work tables are emptied first. ##ResumoSelecao then receives a copy of every
            // stored Selecao row of the search, both totals and details, with indGrupoSelecionado
            // 1 and selected counts equal to the totals. Later steps replace each attribute's
            // detail rows.
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosSelecaoWRK)) return;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparResumoSelecaoWRK)) return;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryClonarResumoSelecaoTotal, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString()))) return;

            DataTable dtPesquisaBase = null;

            // For a search with a base, the base's element codes are read once inside the
            // transaction and reused for every external read.
            if (pesquisaBase != "")
                if((dtPesquisaBase = FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryPesquisaBase,pesquisaBase))) == null) return ;

            foreach (DataRow dr in tbAtributosPesquisa.Rows)
            {
                #region "DetalheSelecao"
                // qryObterDadosSelecao sorts by indTipo, so each attribute's total row (indTipo 0)
                // comes first and sets the connection, server and product before that attribute's
                // code rows are handled.
                DataTable tbDadosSelecao = FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterDadosSelecao, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), dr["codAtributo"].ToString()));
                // ##CodigoAnalisado holds the codes of one attribute at a time, so it is emptied
                // at the start of each attribute.
                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoSelecionadoWRK)) return; //Limpa Códigos Selecionados para o atributoAnalisado

                switch (dr["indClasse"].ToString())
                {
                    #region "Codigo" //Nominal
                    // Code-set attributes. The total row clears the attribute's elements, copies
                    // its stored indTipo 1 codes into ##CodigoAnalisado, reloads the elements and
                    // marks them selected. The attribute's indTipo 1 rows only run their stored
                    // txtSQL when it is not empty.
                    case "2"://Set (Codigo)
                        string pesquisa = "";
                        string atributo = "";
                        string stringConexao = "";
                        string servidor = "";
                        // This MySql default is overwritten by the stored codProdutoBD when the
                        // total row is read.
                        FenraTec.clUsoGeral.ServidorBD servidorBD = FenraTec.clUsoGeral.ServidorBD.MySql;
                        
                        foreach (DataRow drSelecaoFennotra in tbDadosSelecao.Rows)
                        {
                            if (drSelecaoFennotra["indTipo"].ToString() == "0")
                            {
                                pesquisa = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();
                                atributo = dr["codAtributo"].ToString();
                                stringConexao = drSelecaoFennotra["txtStringConexao"].ToString();
                                servidor = drSelecaoFennotra["txtServidor"].ToString();
                                servidorBD = (FenraTec.clUsoGeral.ServidorBD)Convert.ToInt32(drSelecaoFennotra["codProdutoBD"].ToString());
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, atributo))) return;
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoSelecionado,pesquisa,atributo))) return; 
                                
                                // When fnProdutoResolve returns true for the Fennotra connection
                                // and the stored one, the stored txtSQL is included as it is.
                                // Otherwise each code is read back from ##CodigoAnalisado, its
                                // chave fills {0} of txtSQL, and the query runs on the stored
                                // external connection.
                                if (FenraTec.clUsoGeral.fnProdutoResolve(FenraTec.clUsoGeral.ServidorBDFennotra, FenraTec.clUsoGeral.bdStringConexao(), servidorBD, stringConexao))
                                    {   if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(drSelecaoFennotra["txtSQL"].ToString())) return;
                                    }
                                else //codigos de outrodbFennotra
                                {   DataTable tbElementosSelecao = null;
                                    DataTable tbElementosSelecaoAtributo = null;
                                    if ((tbElementosSelecao = FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeDataReader(qryLerCodigosSelecionados)) == null) return;

                                    foreach (DataRow drElementosSelecao in tbElementosSelecao.Rows)
                                    {
                                        int contador = 0;
                                        // With a base search, the external read also receives the
                                        // server name and dtPesquisaBase. Without one, it gets
                                        // only the product, the SQL and the connection string.
                                        if (pesquisaBase != "")
                                        {   if ((tbElementosSelecaoAtributo = FenraTec.clUsoGeral.bdInterfaceDataReader(servidorBD, String.Format(drSelecaoFennotra["txtSQL"].ToString(),drElementosSelecao["chave"].ToString()),stringConexao,servidor, dtPesquisaBase)) == null) return;
                                            //referencia a pesquisa base
                                        }
                                        else
                                        {   if ((tbElementosSelecaoAtributo = FenraTec.clUsoGeral.bdInterfaceDataReader(servidorBD, String.Format(drSelecaoFennotra["txtSQL"].ToString(),drElementosSelecao["chave"].ToString()), stringConexao)) == null) return;
                                            // a pesquisa ecolhida            
                                        }

                                        // fnCriaElementosSelecaoTmp is called with a ref counter
                                        // starting at 0 until it returns an empty string. Each
                                        // non-empty text it returns is included in the transaction
                                        // as one statement.
                                        contador = 0;
                                        while ((qryAuxiliar = FenraTec.clUsoGeral.fnCriaElementosSelecaoTmp(FenraTec.clUsoGeral.ServidorBDFennotra, ref contador, tbElementosSelecaoAtributo)) != "")
                                        {
                                            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                                        }
                                    }
                                }
                                // Every element of this attribute is then marked selected
                                // (indRegistroSelecionado = 1).
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryMarcarElementosParticipantes, atributo))) return;
                            }
                            else
                            {   qryAuxiliar = drSelecaoFennotra["txtSQL"].ToString();
                                if (qryAuxiliar != "")
                                    if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                                //agregção
                            }
                        }
                        // The attribute's cloned detail rows are deleted and rebuilt from
                        // ##CodigoAnalisado joined to the fresh elements. {1} is the
                        // selected-elements expression that obterStringElementos returns for alias
                        // CS.
                        qryAuxiliar = string.Format(qryExcluirResumoSelecaoDetalhe, atributo);
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                        qryAuxiliar = string.Format(qryCriarResumoSelecaoDetalhe, atributo,FenraTec.clUsoGeral.obterStringElementos(atributo,"CS"));
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                        break;
                    #endregion
                    #region "Descricao" //Binario
                    // Description-set attributes. The total row records the connection data,
                    // clears the attribute's elements and fills ##CodigoAnalisado. Each indTipo 1
                    // row then runs its txtSQL, locally or on the external connection, and marks
                    // the attribute's elements selected afterwards.
                    case "3"://Set (Descricao)
                        string pesquisaDescr = "";
                        string atributoDescr = "";
                        string stringConexaoDescr = "";
                        string servidorDescr = "";
                        FenraTec.clUsoGeral.ServidorBD servidorBDDescr = FenraTec.clUsoGeral.ServidorBD.MySql;
                        foreach (DataRow drSelecaoFennotra in tbDadosSelecao.Rows)
                        {
                            if (drSelecaoFennotra["indTipo"].ToString() == "0")
                            {
                                pesquisaDescr = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();
                                atributoDescr = dr["codAtributo"].ToString();
                                stringConexaoDescr = drSelecaoFennotra["txtStringConexao"].ToString();
                                servidorDescr = drSelecaoFennotra["txtServidor"].ToString();
                                servidorBDDescr = (FenraTec.clUsoGeral.ServidorBD)Convert.ToInt32(drSelecaoFennotra["codProdutoBD"].ToString());
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, atributoDescr))) return;
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoSelecionado, pesquisaDescr, atributoDescr))) return;
                                
                            }
                            else if (drSelecaoFennotra["indTipo"].ToString() == "1")
                            {
                                // Here txtSQL runs unformatted, once per stored code row, instead
                                // of once per ##CodigoAnalisado entry with a chave.
                                if (FenraTec.clUsoGeral.fnProdutoResolve(FenraTec.clUsoGeral.ServidorBDFennotra, FenraTec.clUsoGeral.bdStringConexao(), servidorBDDescr, stringConexaoDescr))
                                {   if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(drSelecaoFennotra["txtSQL"].ToString())) return;
                                    //codigos mesmo banco
                                } 
                                else
                                {//codigos outrobanco
                                    DataTable tbElementosSelecaoAtributoDescr = null;
                                    int contadorDescr = 0;
                                    if (pesquisaBase != "")
                                    { if ((tbElementosSelecaoAtributoDescr = FenraTec.clUsoGeral.bdInterfaceDataReader(servidorBDDescr, drSelecaoFennotra["txtSQL"].ToString(), stringConexaoDescr, servidorDescr, dtPesquisaBase)) == null) return;
                                        //pesquisa base
                                    }
                                    else
                                    { if ((tbElementosSelecaoAtributoDescr = FenraTec.clUsoGeral.bdInterfaceDataReader(servidorBDDescr, drSelecaoFennotra["txtSQL"].ToString(), stringConexaoDescr)) == null) return;
                                    }

                                    contadorDescr = 0;
                                    while ((qryAuxiliar = FenraTec.clUsoGeral.fnCriaElementosSelecaoTmp(FenraTec.clUsoGeral.ServidorBDFennotra, ref contadorDescr, tbElementosSelecaoAtributoDescr)) != "")
                                    {
                                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                                    }
                                }
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryMarcarElementosParticipantes, atributoDescr))) return;
                                //detalhe descricao
                            }
                        }
                        qryAuxiliar = string.Format(qryExcluirResumoSelecaoDetalhe, atributoDescr);
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                        qryAuxiliar = string.Format(qryCriarResumoSelecaoDetalhe, atributoDescr, FenraTec.clUsoGeral.obterStringElementos(atributoDescr, "CS"));
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                        //resumo detalhe descrição
                        break;
                    #endregion
                    #region "Metrica" //contextual
                    // Metric attributes load elements the same way code sets do, but then set
                    // every element of the attribute to unselected, using executeNonQuery instead
                    // of incluir. Code rows run their stored SQL. The flags are set again later
                    // from the summary by qryAtualizaIndicadorSelecao.
                    case "4"://Set Metrica
                        string pesquisaMetrica = "";
                        string atributoMetrica = "";
                        string stringConexaoMetrica = "";
                        string servidorMetrica = "";
                        FenraTec.clUsoGeral.ServidorBD servidorBDMetrica ;
                        DataTable tbDadosSelecaoMetrica;

                        foreach (DataRow drSelecaoFennotra in tbDadosSelecao.Rows)
                        {
                            if (drSelecaoFennotra["indTipo"].ToString() == "0")
                            {
                                pesquisaMetrica = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();
                                atributoMetrica = dr["codAtributo"].ToString();
                                stringConexaoMetrica = drSelecaoFennotra["txtStringConexao"].ToString();
                                servidorMetrica = drSelecaoFennotra["txtServidor"].ToString();
                                servidorBDMetrica = (FenraTec.clUsoGeral.ServidorBD)Convert.ToInt32(drSelecaoFennotra["codProdutoBD"].ToString());
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, atributoMetrica))) return;
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoSelecionado, pesquisaMetrica, atributoMetrica))) return;
                                
                                if (FenraTec.clUsoGeral.fnProdutoResolve(FenraTec.clUsoGeral.ServidorBDFennotra, FenraTec.clUsoGeral.bdStringConexao(), servidorBDMetrica, stringConexaoMetrica))
                                {   if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(drSelecaoFennotra["txtSQL"].ToString())) return;
                                }
                                else //codigos de outro dbFennotra
                                {   DataTable tbElementosSelecao = null;
                                DataTable tbElementosSelecaoAtributo = null;
                                if ((tbElementosSelecao = FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeDataReader(qryLerCodigosSelecionados)) == null) return;

                                    foreach (DataRow drElementosSelecao in tbElementosSelecao.Rows)
                                    {
                                        int contador = 0;
                                        if (pesquisaBase != "")
                                        {
                                            if ((tbElementosSelecaoAtributo = FenraTec.clUsoGeral.bdInterfaceDataReader(servidorBDMetrica, String.Format(drSelecaoFennotra["txtSQL"].ToString(),drElementosSelecao["chave"].ToString()), stringConexaoMetrica, servidorMetrica, dtPesquisaBase)) == null) return;
                                            //pesquisa base
                                        }
                                        else
                                        {
                                            if ((tbElementosSelecaoAtributo = FenraTec.clUsoGeral.bdInterfaceDataReader(servidorBDMetrica, String.Format(drSelecaoFennotra["txtSQL"].ToString(), drElementosSelecao["chave"].ToString()), stringConexaoMetrica)) == null) return;
                                            //pesquisa eleita
                                        }
                                        contador = 0;
                                        while ((qryAuxiliar = FenraTec.clUsoGeral.fnCriaElementosSelecaoTmp(FenraTec.clUsoGeral.ServidorBDFennotra, ref contador, tbElementosSelecaoAtributo)) != "")
                                        {
                                            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                                        }
                                    }
                                }
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(string.Format(qryAtualizaElementosNaoReferenciados, atributoMetrica))) return;
                            }
                            else if (drSelecaoFennotra["indTipo"].ToString() == "1")
                            {   qryAuxiliar = drSelecaoFennotra["txtSQL"].ToString();
                                if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                                //parametros chaves do Resumo detalhe 
                            }
                        }

                        qryAuxiliar = string.Format(qryExcluirResumoSelecaoDetalhe, atributoMetrica);
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;
                        // This rebuild takes the code from the attribute row itself, which is the
                        // same value as atributoMetrica whenever a total row was present.
                        qryAuxiliar = string.Format(qryCriarResumoSelecaoDetalhe, dr["codAtributo"].ToString(), FenraTec.clUsoGeral.obterStringElementos(dr["codAtributo"].ToString(), "CS"));
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryAuxiliar)) return;

                        // qryCriarResumoSelecaoDetalhe sets no valor or operador columns, so the
                        // rebuilt rows carry no bounds. Each code's stored bounds are therefore
                        // read back and written onto the matching ##ResumoSelecao detail row.
                        tbDadosSelecaoMetrica = FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterDadosSelecaoMetrica, pesquisaMetrica, atributoMetrica));
                        if (tbDadosSelecaoMetrica == null) return;

                        foreach (DataRow drSelecaoMetrica in tbDadosSelecaoMetrica.Rows)
                        {
                            // Operators and codes get their quotes doubled. Values have commas
                            // turned into dots, so a stored "12,5" is written as the numeric
                            // literal 12.5.
                            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryAlterarDadosSelecaoMetrica,
                                        drSelecaoMetrica["operador1"].ToString().Replace("'", "''"),
                                        drSelecaoMetrica["valor1"].ToString().Replace(",", "."),
                                        drSelecaoMetrica["operador2"].ToString().Replace("'", "''"),
                                        drSelecaoMetrica["valor2"].ToString().Replace(",", "."),
                                        atributoMetrica, 
                                        drSelecaoMetrica["codCodigo"].ToString().Replace("'", "''")))) return;
                        }
                        break;
                    #endregion 

                }
                #endregion
            }
            // The shared base code is reset before the intersection text is generated.
            FenraTec.clUsoGeral.contexto.PesquisaBase = "0";

            // gerarStringIntersecao returns "Erro" on failure; the transaction is then cancelled
            // and msgErroGerarString is shown once cancelar succeeds. An empty text ends in
            // cancellation further down, because the flag stays false.
            string strGerarString = clUsoGeral.gerarStringIntersecao();

            if (strGerarString == "Erro")
            {
                if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgErroGerarString, "FENNOTRA",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool blnGerarElementosSelecao = false;

            // The chain runs in this order: copy each detail row's indGrupoSelecionado onto its
            // elements, empty ##ElementosPesquisa, run the intersection, then count the result. A
            // null or "0" count cancels the work with msgNenhumSelecionado. Otherwise elements
            // outside the result are unmarked and the flag is set.
            if (strGerarString != "")
                if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryAtualizaIndicadorSelecao))
                    if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))
                        if (clUsoGeral.bdInterfaceEmTransacao.incluir(strGerarString))
                        {
                            qryAuxiliar = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK);
                            if (qryAuxiliar == null || qryAuxiliar == "0")
                            {
                                if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryDesmarcarElementosNaoParticipantes))
                                blnGerarElementosSelecao = true;
                        }

            // A failed step anywhere in that chain, or an empty intersection text, cancels the
            // whole transaction.
            if (!blnGerarElementosSelecao)
            {
                clUsoGeral.bdInterfaceEmTransacao.cancelar();
                return;
            }

            // atualizarResumoSelecao runs before the count that becomes the new search's
            // qtdElementos.
            if (!FenraTec.clUsoGeral.atualizarResumoSelecao()) return;

            qryAuxiliar = qryContaElementosPesquisaWRK;
            int qtdElementos = Convert.ToInt32(FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryAuxiliar));
            // Values in order: operation 5, server time, empty SQL, situation 1, the login code,
            // the element type, the truncated name with quotes doubled, the element count, the
            // base code or the text Null when it is empty, the collection and the user's unit.
            qryAuxiliar = string.Format(qryCriarHistoricoPesquisa, 5, clUsoGeral.fnDateTimeServidor(), "", 1, clUsoGeral.codUsrLogin, dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString(), nomePesquisa.Replace("'", "''")
                , qtdElementos, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisaBase"].Value.ToString() == "" ? "Null" : dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisaBase"].Value.ToString(),FenraTec.clUsoGeral.contexto.Acervo, FenraTec.clUsoGeral.usrCodigoUnidade);
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            // The identity just created is the codPesquisa that the Selecao and element copies
            // below are tied to.
            long auxiliar = clUsoGeral.bdObterUltimoIdentity("fennotra", "HistoricoPesquisa");

            // Details are copied first, because qryCriarElementosSelecao joins the new search's
            // indTipo 1 fennotra.Selecao rows to get their codSelecao. Without those rows it would
            // copy nothing.
            qryAuxiliar = string.Format(qyrCriarDetalheSelecao, auxiliar);
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;
            qryAuxiliar = string.Format(qryCriarTotalSelecao, auxiliar);
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            qryAuxiliar = string.Format(qryCriarElementosPesquisa, auxiliar);
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            qryAuxiliar = string.Format(qryCriarElementosSelecao, auxiliar);
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            // Every work table is emptied inside the transaction before concluir is called.
            qryAuxiliar = qryLimparResumoAjusteWRK;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            qryAuxiliar = qryLimparResumoSelecaoWRK;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            qryAuxiliar = qryLimparElementosSelecaoWRK;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            qryAuxiliar = qryLimparElementosPesquisaWRK;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            qryAuxiliar = qryLimparCodigoSelecionadoWRK;
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryAuxiliar)) return;

            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.concluir()) return;

            // After success, the history is reloaded and its percentages are recalculated.
            clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito,"FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            qryAuxiliar = string.Format(qrySelecionarHistoricoPesquisa,qryVisbilidade ,FenraTec.clUsoGeral.contexto.Acervo);
            FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryAuxiliar, labPesquisa);
            calculaPercentuais();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            FenraTec.clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            if (dtgHistoricoPesquisa.CurrentRow == null) return;

            // Unticked, the whole history grid is printed, with the SEL column hidden just for the
            // print and shown again afterwards. Ticked, the detail grid is printed with the search
            // code and description as subtitle.
            if (!chbDetalhe.Checked)
            {
                dtgHistoricoPesquisa.Columns["chbSelecionar"].Visible = false;
                FenraTec.clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, "Todas Pesquisas Exibidas", "", dtgHistoricoPesquisa);
                dtgHistoricoPesquisa.Columns["chbSelecionar"].Visible = true;
            }
            else
                FenraTec.clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString() + " - ", dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString(), dtgDetalhePesquisa);
        }

        private void btnGrafico_Click(object sender, EventArgs e)
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;

            if (dtgDetalhePesquisa.RowCount == 0) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Ticking Detalhado raises CheckedChanged, which reloads every row when the state
            // actually changes. The explicit reload below also covers the case where it was
            // already ticked.
            chbDetalhe.Checked = true;

            // Observacao is set to "code - description" before fmGraficoPesquisa opens.
            clUsoGeral.contexto.Observacao = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString() + " - " + dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString();
            
            string qryDetalhePesquisa = string.Format(qrySelecionarAtributosPesquisa, dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString(), "");
            FenraTec.clUsoGeral.fnCarregaGrid(dtgDetalhePesquisa, qryDetalhePesquisa, labDetalhe);

            calculaPercentuais();            

            fmGraficoPesquisa gpkd = new fmGraficoPesquisa();
            // The chart form receives the detail grid object itself in Tag, along with the
            // percentages just computed.
            gpkd.Tag = dtgDetalhePesquisa;
            gpkd.ShowDialog();
        }

        private void btnSelecaoInformacao_Click_1(object sender, EventArgs e)
        {

        }

        private void fmHistoricoPesquisa_Activated(object sender, EventArgs e)
        {
            // Skipped while the grid is empty. Otherwise the grid is reloaded only when
            // max(codPesquisa) over the whole HistoricoPesquisa table differs from the code kept
            // at load.
            if (dtgHistoricoPesquisa.Rows.Count == 0) return;
            if (ultPesquisaHistorico == FenraTec.clUsoGeral.bdInterfaceExecuteScalar(qryUltimaPesquisa)) return;

            string qryAuxiliar = string.Format(qrySelecionarHistoricoPesquisa,qryVisbilidade, FenraTec.clUsoGeral.contexto.Acervo);
            clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryAuxiliar, labPesquisa);
        }

        private void dtgHistoricoPesquisa_DoubleClick(object sender, EventArgs e)
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;
            // Only the search's own user can rename it: the logged-in login must equal the row's
            // codLoginAcesso text.
            if (clUsoGeral.usrLogin.ToString() != dtgHistoricoPesquisa.CurrentRow.Cells["codLoginAcesso"].Value.ToString()) return;

            // The current description goes in through contexto.Observacao and the column length
            // through Tag. When salvar is true, the edited text is read back from that same
            // context field.
            FenraTec.clUsoGeral.contexto.Observacao = dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString();

            fmDescricaoAltera fmDesc = new fmDescricaoAltera();

            fmDesc.Owner = this;
            fmDesc.Tag = FenraTec.clUsoGeral.obterComptoColuna("HistoricoPesquisa", "txtDescricao");
            fmDesc.labFuncionalidade.Visible = false;
            fmDesc.ShowDialog();

            if (fmDesc.salvar)
            {
                // The database row, the grid cell and the history label are all updated; single
                // quotes are doubled only in the SQL.
                FenraTec.clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryAtualizarDescricao, FenraTec.clUsoGeral.contexto.Observacao.Replace("'", "''"), dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString()));
                dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value = FenraTec.clUsoGeral.contexto.Observacao;
                labHistorico.Text = FenraTec.clUsoGeral.contexto.Observacao;
            }
        }

        private void btnInformacao_Click(object sender, EventArgs e)
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            FenraTec.clUsoGeral.contexto.Elemento = dtgHistoricoPesquisa.CurrentRow.Cells["codTipoElemento"].Value.ToString();
            FenraTec.clUsoGeral.contexto.ElementoNome = dtgHistoricoPesquisa.CurrentRow.Cells["txtSigla"].Value.ToString();
            FenraTec.clUsoGeral.contexto.PesquisaBase = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();

            fmExtracaoInformacao ee = new fmExtracaoInformacao();
            ee.Tag = FenraTec.clUsoGeral.contexto.Elemento;
            // Unlike the other dialogs, fmExtracaoInformacao is opened modelessly with Show, so
            // this form stays usable and no reload follows. The element type also goes in through
            // Tag.
            ee.Show();
        }

        private void fmHistoricoPesquisa_Resize(object sender, EventArgs e)
        {
            // Same caption rule as Load: empty unless the window is in Normal state.
            if (WindowState == FormWindowState.Normal)
                this.Text = FenraTec.clUsoGeral.fennotraTituloForm;
            else this.Text = "";
        }

        private void dtgHistoricoPesquisa_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling either grid is passed to fnRegistrarDadosAcesso with only the form.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void dtgDetalhePesquisa_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void fmHistoricoPesquisa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route is registered with btnRetornar as the control.
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        private void labHistorico_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking either label shows its full text in fmModeloTextoObs through Tag; a
            // blank label is ignored.
            string str = ((Label)sender).Text;
            if (str.Trim() == "") return;
            Modelos.fmModeloTextoObs fmobs = new Modelos.fmModeloTextoObs();
            fmobs.Tag = str;
            fmobs.ShowDialog();
        }

        private void labDetalhe_DoubleClick(object sender, EventArgs e)
        {
            string str = ((Label)sender).Text;
            if (str.Trim() == "") return;
            Modelos.fmModeloTextoObs fmobs = new Modelos.fmModeloTextoObs();
            fmobs.Tag = str;
            fmobs.ShowDialog();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // Fields are separated by ";", and every field, including the last one in a row, is
            // followed by it.
            const string separador1 = ";";
            string strArquivo = "";

            if (dtgDetalhePesquisa.Rows.Count == 0) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            SaveFileDialog sfdTxt = new SaveFileDialog();
            sfdTxt.Title = FenraTec.clDicionario.palArquivoTexto;
            sfdTxt.Filter = FenraTec.clDicionario.palArquivoTexto + " | *.csv";

            // Ticked Detalhado exports the detail grid under a name built from the current search.
            // Unticked, it exports the history grid under a translated fixed name.
            if (chbDetalhe.Checked)
            {
                // ":" and "/" in the description are replaced with spaces, since Windows file
                // names cannot contain them.
                strArquivo = FenraTec.clDicionario.palExportar + " " + dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString() + " - " +
                    dtgHistoricoPesquisa.CurrentRow.Cells["txtDescricao"].Value.ToString().Replace(':', ' ').Replace('/', ' ');

                sfdTxt.FileName = strArquivo;
                if (sfdTxt.ShowDialog() == DialogResult.Cancel) return;


                // arquivoEmUso is checked after the dialog, and a true result stops before the
                // file is opened.
                if (FenraTec.clUsoGeral.arquivoEmUso(sfdTxt)) return;

                FenraTec.clUsoGeral.mensagemAguarde();

                // The file is overwritten (append is false) and written as UTF-8.
                StreamWriter swExtrato = new StreamWriter(sfdTxt.FileName, false, Encoding.UTF8);
                int linhas = 0;
                int colunas = 0;

                // Four header lines: entity, unit, collection and file title. The unit and title
                // lines end with an extra newline.
                swExtrato.WriteLine(clUsoGeral.entidadeUsuaria);
                swExtrato.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");
                swExtrato.WriteLine(FenraTec.clDicionario.palAcervo + " - " + FenraTec.clUsoGeral.contexto.AcervoNome);
                swExtrato.WriteLine(strArquivo + "\n");

                // Header cells come from the columns whose cell in row 0 is visible, so hidden
                // columns such as codSelecao or indTipo are left out; linhas is still 0 at this
                // point.
                for (colunas = 0; colunas < dtgDetalhePesquisa.ColumnCount; colunas++)
                {
                    if (dtgDetalhePesquisa.Rows[linhas].Cells[colunas].Visible)
                        swExtrato.Write(dtgDetalhePesquisa.Columns[colunas].HeaderText.ToString() + separador1);
                }
                swExtrato.Write("\n");

                // For each data row, the trimmed value of every visible cell is written followed
                // by ";", then a newline.
                for (linhas = 0; linhas < dtgDetalhePesquisa.RowCount; linhas++)
                {
                    for (colunas = 0; colunas <= dtgDetalhePesquisa.ColumnCount - 1; colunas++)
                    {
                        if (dtgDetalhePesquisa.Rows[linhas].Cells[colunas].Visible)
                        {
                            DataGridViewCell cell = dtgDetalhePesquisa[colunas, linhas];
                            swExtrato.Write(cell.Value.ToString().Trim() + separador1);
                        }
                    }
                    swExtrato.Write("\n");
                }
                swExtrato.Write("\n");


                // Footer: login and user name, product and station, and the finish time as
                // dd/MM/yyyy HH:mm:ss.
                swExtrato.WriteLine(clUsoGeral.codUsrLogin + " - " + clUsoGeral.usrNome);
                swExtrato.WriteLine(clUsoGeral.nomeProdutoFennotra + " - " + clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
                swExtrato.WriteLine(FenraTec.clDicionario.palFimExtracao + ": " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));

                swExtrato.Flush();
                swExtrato.Close();
            }
            else
            {
                strArquivo = FenraTec.clDicionario.palExportar + " " + FenraTec.clDicionario.fnTraduzTexto("Histórico de Pesquisas");

                sfdTxt.FileName = strArquivo;
                if (sfdTxt.ShowDialog() == DialogResult.Cancel) return;

                if (FenraTec.clUsoGeral.arquivoEmUso(sfdTxt)) return;
                FenraTec.clUsoGeral.mensagemAguarde();

                StreamWriter swExtrato = new StreamWriter(sfdTxt.FileName, false, Encoding.UTF8);
                int linhas = 0;
                int colunas = 0;
                swExtrato.WriteLine(FenraTec.clUsoGeral.entidadeUsuaria);
                swExtrato.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");
                swExtrato.WriteLine(FenraTec.clDicionario.palAcervo + " - " + FenraTec.clUsoGeral.contexto.AcervoNome);
                swExtrato.WriteLine(this.labFuncionalidade.Text + "\n");

                // Same layout for the history grid. Row 0 decides which columns are visible, so
                // the hidden codTipoElemento and codOperacao are left out and SEL is included.
                for (colunas = 0; colunas < dtgHistoricoPesquisa.ColumnCount; colunas++)
                {
                    if (dtgHistoricoPesquisa.Rows[linhas].Cells[colunas].Visible)
                        swExtrato.Write(dtgHistoricoPesquisa.Columns[colunas].HeaderText.ToString() + separador1);
                }
                swExtrato.Write("\n");

                for (linhas = 0; linhas < dtgHistoricoPesquisa.RowCount; linhas++)
                {
                    for (colunas = 0; colunas <= dtgHistoricoPesquisa.ColumnCount - 1; colunas++)
                    {
                        if (dtgHistoricoPesquisa.Rows[linhas].Cells[colunas].Visible)
                        {
                            DataGridViewCell cell = dtgHistoricoPesquisa[colunas, linhas];
                            // Null cells, such as a SEL box that was never ticked, are written as
                            // a single space.
                            if (cell.Value == null) swExtrato.Write(" " + separador1);
                            else
                                swExtrato.Write(cell.Value.ToString().Trim() + separador1);
                        }
                    }
                    swExtrato.Write("\n");
                }
                swExtrato.Write("\n");

                swExtrato.WriteLine(clUsoGeral.codUsrLogin + " - " + clUsoGeral.usrNome);
                swExtrato.WriteLine(clUsoGeral.nomeProdutoFennotra + " - " + clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
                swExtrato.WriteLine(FenraTec.clDicionario.palFimExtracao + ": " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));

                swExtrato.Flush();
                swExtrato.Close();
            }

            // Both branches end with the same success message.
            FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void calculaPercentuais()
        {
            if (dtgHistoricoPesquisa.CurrentRow == null) return;

            string strAtributo = "";
            int totalElementos = 0;
            decimal percEle;
            percEle = 0;

            string selecao = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();

            // Detail rows arrive sorted by codAtributo, so the total is fetched once per attribute
            // group: qryObterTotalElementos runs for the current search only when a row's
            // attribute differs from the previous row's.
            for (int linhas = 0; linhas < dtgDetalhePesquisa.Rows.Count; linhas++)
            {
                if (strAtributo != dtgDetalhePesquisa.Rows[linhas].Cells["codAtributo"].Value.ToString())
                {
                    strAtributo = dtgDetalhePesquisa.Rows[linhas].Cells["codAtributo"].Value.ToString();
                    totalElementos = Convert.ToInt32(FenraTec.clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTotalElementos, strAtributo, selecao)));
                }

                // Percentage of the attribute total, rounded to two places. 37 elements out of a
                // total of 150 gives 3700 / 150 = 24.666..., stored as 24.67 in the current
                // culture's format. A zero total gives 0.00.
                if (totalElementos != 0)
                    percEle = decimal.Round((Convert.ToDecimal(dtgDetalhePesquisa.Rows[linhas].Cells["numElementos"].Value.ToString()) * 100 / totalElementos), 2);
                else percEle = 0;
                dtgDetalhePesquisa.Rows[linhas].Cells["indPerEle"].Value = percEle.ToString("0.00");
            }
        }

        private void btnResumo_Click(object sender, EventArgs e)
        {
            
            if (dtgHistoricoPesquisa.CurrentRow == null) return;
            
            // fmResumoPesquisa receives the search code as a string in Tag and opens modally; no
            // reload follows.
            fmResumoPesquisa resumoPesquisa = new fmResumoPesquisa();
            resumoPesquisa.Tag = dtgHistoricoPesquisa.CurrentRow.Cells["codPesquisa"].Value.ToString();
            resumoPesquisa.ShowDialog();
        }
    }
}
