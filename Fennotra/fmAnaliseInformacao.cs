/*
 * Drives an interactive selection screen for one acervo. The user picks an element type, a theme
 * or hypertheme and, optionally, a stored base search, then applies attributes from the left grid
 * one at a time through modal dimension, filter or metric forms that fill a set of ## working
 * tables. The right grid reads ##ResumoSelecao back, either per code (indTipo 1) or as
 * per-attribute totals (indTipo 0), and calculaPercentuais fills the percentage columns from the
 * totals rows. Saving copies the working tables into HistoricoPesquisa, Selecao, ElementosPesquisa
 * and ElementosSelecao through one bdInterfaceEmTransacao sequence, and btnImportar_Click rebuilds
 * the working tables from a stored search. Choices reach the modal forms through
 * clUsoGeral.contexto, and the properties at the top pick each statement's SQL dialect at call
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Windows.Forms;
using FenraTec;
using System.Data;
using System.Text;

using Modelos;

namespace Fennotra
{
    public partial class fmAnaliseInformacao : Form 
    {
        /// <summary>
        /// Only builds the controls; every query runs later, from fmAnaliseInformacao_Load and the
        /// control events.
        /// </summary>
        public fmAnaliseInformacao()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Suffix appended to element counts in labQtdAtual and labQtdBase. The leading space keeps
        /// it apart from the number, so a count of "42" is shown as "42", a space and the
        /// dictionary word.
        /// </summary>
        string Elementos = " " + clDicionario.palElementos;
        #region Sql or Ora or MySql Processing
	#region Static SQL Content

        /// <summary>
        /// Picks the statement that copies each ##ResumoSelecao detail row's indGrupoSelecionado
        /// onto the ##ElementosSelecao rows with the same codAtributo and codigo. The variants
        /// differ only in syntax: UPDATE with a join for SQL Server and MySQL, MERGE for Oracle,
        /// UPDATE ... FROM for PostgreSQL. Any product not named earlier gets the MySQL text.
        /// </summary>
        string qryAtualizaIndicadorSelecao     { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                                                     return qryAtualizaIndicadorSelecaoSql; 
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                                                     return qryAtualizaIndicadorSelecaoOra; 
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                                                     return qryAtualizaIndicadorSelecaoPgSql;  
                                                 else return qryAtualizaIndicadorSelecaoMy; }}         
        /// <summary>
        /// Three-way choice: SQL Server, Oracle, and everything else, PostgreSQL included, which
        /// gets the MySQL text built with Concat. {0} is the element type and {1} the visibility
        /// clause from qryVisbilidade.
        /// </summary>
        string qrySelecionarHistoricoPesquisa  { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) 
                                                     return qrySelecionarHistoricoPesquisaSql;
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                                                     return qrySelecionarHistoricoPesquisaOra; 
                                                 else return qrySelecionarHistoricoPesquisaMy; }} 
        /// <summary>
        /// Same dispatch as qrySelecionarHistoricoPesquisa, but the texts filter on a search word.
        /// The word is {1} and the visibility clause is {2} here, so callers pass the arguments in
        /// that order.
        /// </summary>
        string qrySelecionarHistoricoPesquisaFiltro 
                                    { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                                                     return qrySelecionarHistoricoPesquisaFiltroSql;
                                            else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                                                     return qrySelecionarHistoricoPesquisaFiltroOra;
                                            else return qrySelecionarHistoricoPesquisaFiltroMy; }}       
        /// <summary>
        /// Only MySQL gets its own variant; every other product, Oracle and PostgreSQL included,
        /// runs the Sql text. The MySQL text moves the codAtributo condition from the join into a
        /// WHERE clause.
        /// </summary>
        string qryCriarResumoSelecaoDetalhe   
                                    { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                                                     return qryCriarResumoSelecaoDetalheMy;
                                            return qryCriarResumoSelecaoDetalheSql; }}      
        /// <summary>
        /// PostgreSQL gets the EXCEPT form and every other product the NOT IN form. Both set
        /// indRegistroSelecionado to 0 on attribute rows (codAtributo &gt; 0) whose element is
        /// absent from ##ElementosPesquisa after the intersection. The base-search rows, stored
        /// with codAtributo 0, are left as they are.
        /// </summary>
        string qryDesmarcarElementosNaoParticipantes
                                    { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                                                return qryDesmarcarElementosNaoParticipantesPgSql;
                                            return qryDesmarcarElementosNaoParticipantesPadrao; }}      
        /// <summary>
        /// Same four-way dispatch as qryAtualizaIndicadorSelecao, over statements with the same
        /// effect. btnExcluir_Click uses this property and btnImportar_Click uses the other.
        /// </summary>
        string qryAtualizaGrupoSelecionado     { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                                                     return qryAtualizaGrupoSelecionadoSql;
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                                                     return qryAtualizaGrupoSelecionadoOra;
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                                                     return qryAtualizaGrupoSelecionadoPgSql;
                                                 else return qryAtualizaGrupoSelecionadoMy; }}       
        /// <summary>
        /// Chooses the statement that writes the recomputed per-code counts from ##ResumoAjuste
        /// (indTipo 1) back into the matching ##ResumoSelecao detail rows. Summary rows with no
        /// matching sum keep the zero left by qryZeraResumoSelecao, which runs earlier in the same
        /// recount.
        /// </summary>
        string qryAjustaTotaisDetalhe          { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                                                     return qryAjustaTotaisDetalheSql; 
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                                                     return qryAjustaTotaisDetalheOra;
                                                 else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                                                     return qryAjustaTotaisDetalhePgSql;
                                                 else return qryAjustaTotaisDetalheMy; }}      
        /// <summary>
        /// Builds the extra WHERE text that limits which stored searches are listed. In Demo mode
        /// the list covers codUsuario equal to the login or 1, within the current acervo. Otherwise
        /// indVisibilidadeUsuario picks one of three scopes: own searches in the acervo, the whole
        /// acervo, or the user's unit within the acervo. The text begins with " and " so it can
        /// follow the codTipoElemento condition directly.
        /// </summary>
        string qryVisbilidade           { get { if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo) 
                                                    return string.Format( " and codUsuario in ({0},1) and codAcervo = {1} ", clUsoGeral.codUsrLogin , clUsoGeral.contexto.Acervo ) ;
                                                else
                                                    switch (clUsoGeral.indVisibilidadeUsuario)
                                                    {     
                                                        // Example: login 15 and acervo 3 give " and
                                                        // codUsuario = 15 and codAcervo = 3 ".
                                                        case clUsoGeral.Visbilidade.Usuario:              return string.Format( " and codUsuario = {0} and codAcervo = {1} " , clUsoGeral.codUsrLogin , clUsoGeral.contexto.Acervo) ;
                                                        case clUsoGeral.Visbilidade.MesmoAcervo:        return string.Format( " and codAcervo = {0} " , clUsoGeral.contexto.Acervo) ; 
                                                        case clUsoGeral.Visbilidade.MesmaUnidadeAcervo:              return string.Format( " and codUnidadeAuditoria = {0} and codAcervo = {1} " , clUsoGeral.usrCodigoUnidade, clUsoGeral.contexto.Acervo ) ;
                                                    }
                                            // Reached only when indVisibilidadeUsuario matches
                                            // none of the three cases. The literal is then
                                            // returned as the clause text.
                                            return "Erro";  }}      
        /// <summary>
        /// Chooses the statement that copies the per-attribute totals (indTipo 0) from
        /// ##ResumoAjuste back into ##ResumoSelecao. btnExcluir_Click runs it last in its recount,
        /// after qryAjustaTotaisDetalhe.
        /// </summary>
        string qryAjustaTotais          { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                                                     return qryAjustaTotaisSql; 
                                                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                                                     return qryAjustaTotaisOra;
                                                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                                                     return qryAjustaTotaisPgSql;
                                                else return qryAjustaTotaisMy; }
                                        set { } }    
        #endregion
        #region Static SQL Content
        /// <summary>
        /// Read with ExecuteScalar in cboTipoElemento_SelectedIndexChanged to show the element
        /// type's name in labObservacao.
        /// </summary>
        string qryObterNomeElemento= "Select txtNome from fennotra.TipoElemento where codTipoElemento = {0}";        
        /// <summary>
        /// Lists the themes whose codes were loaded into ##Trabalho by cboTema_SelectedIndexChanged
        /// or btnFiltrar_Click. Like every combo query here, it aliases the columns codItem and
        /// txtItem.
        /// </summary>
        string qryObterHiperTemas  = "select distinct TE.codTema AS codItem, TE.txtNome AS txtItem from fennotra.Tema TE where TE.codTema in (select chave from ##trabalho) order by TE.txtNome ";
        /// <summary>
        /// Same list narrowed to names containing {0}, compared in upper case on both sides.
        /// btnFiltrar_Click doubles single quotes in the word before formatting it in.
        /// </summary>
        string qryObterHiperTemasFiltro 
                                   = "select distinct TE.codTema AS codItem, TE.txtNome AS txtItem from fennotra.Tema TE where TE.codTema in (select chave from ##trabalho) and upper(TE.txtNome) like upper('%{0}%') order by TE.txtNome ";
        /// <summary>
        /// Element types (codItem) and their sigla (txtItem) that have an active class-1 attribute
        /// in an active theme tied to acervo {0} through an active AcervoObjeto row with
        /// indTipoObjeto 3. DISTINCT collapses the repeats that arise when several themes or
        /// attributes share one type.
        /// </summary>
        string qrySelecionarElementosAcervo
                                   = "select distinct EL.codTipoElemento codItem, EL.txtSigla txtItem from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento and EL.indSituacao = 1 order by txtItem ";
        /// <summary>
        /// Attributes of theme {0} with indClasse 2, 3 or 4, the three classes the switch in
        /// btnSelecionar_Click handles. The selected columns bind to dtgSelecao through the
        /// DataPropertyNames codAtributo, txtNome, indClasse and codDimensao, and the rows are
        /// ordered by the second column, the name.
        /// </summary>
        string qrySelecionarAtributosTema = "SELECT AT.codAtributo, AT.txtNome, AT.indClasse, AT.codDimensao FROM fennotra.TemaAtributo TA INNER JOIN fennotra.Atributo AT ON TA.codAtributo = AT.codAtributo WHERE(TA.codTema = {0}) AND(AT.indClasse IN(2, 3, 4)) and AT.indSituacao = 1 order by 2 ";
        /// <summary>
        /// Theme description, read as a scalar and shown after a prefix in labObservacao.
        /// </summary>
        string qrySelecionarDescricaoTema = @"select txtDescricao from fennotra.Tema where codTema = {0} ";
        /// <summary>
        /// Reads back the codes that qryCriarCodigoSelecionado copied into ##CodigoAnalisado.
        /// btnImportar_Click uses each row's chave as the {0} argument of a stored external query.
        /// </summary>
        string qryLerCodigosSelecionados  = "Select * from ##CodigoAnalisado order by codigo";              
        /// <summary>
        /// Themes of acervo {0} that carry an active class-1 attribute of element type {1}; feeds
        /// cboTema in cboTipoElemento_SelectedIndexChanged and in the unfiltered branch of
        /// btnFiltrar_Click.
        /// </summary>
        string qrySelecionarTemasDeTipoElementoEAcervo
                                          = "select TE.codTema AS codItem, TE.txtNome AS txtItem from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and indClasse = 1 and AT.codTipoElemento = {1} and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 order by TE.txtNome";
        /// <summary>
        /// Filtered form: {2} is a word matched anywhere in the theme name, case-insensitively,
        /// after btnFiltrar_Click has doubled its quotes.
        /// </summary>
        string qrySelecionarTemasDeTipoElementoEAcervoFiltro
                                          = "select TE.codTema AS codItem, TE.txtNome AS txtItem from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and indClasse = 1 and AT.codTipoElemento = {1} and upper(TE.txtNome) like upper('%{2}%') and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 order by TE.txtNome";
        /// <summary>
        /// Stored searches of element type {0}, newest first, shown as "number - description". {1}
        /// receives qryVisbilidade, and convert(varchar, ...) turns the number into text so + can
        /// join the two parts.
        /// </summary>
        string qrySelecionarHistoricoPesquisaSql    
                                          = @"select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0}  {1} order by codPesquisa desc ";
        /// <summary>
        /// Oracle form: to_char and || take the place of convert and +.
        /// </summary>
        string qrySelecionarHistoricoPesquisaOra    
                                          = @"select codPesquisa AS codItem, to_char(codPesquisa) || ' - ' || txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {1} order by codPesquisa desc ";
        /// <summary>
        /// MySQL form, also used for PostgreSQL and any other product: Concat joins the number and
        /// the description.
        /// </summary>
        string qrySelecionarHistoricoPesquisaMy    
                                          = @"select codPesquisa AS codItem, Concat(codPesquisa,' - ',txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0}  {1} order by codPesquisa desc ";
        /// <summary>
        /// Copies each code's group flag onto its element rows. The codAtributo &gt; 0 condition
        /// keeps the base-search rows, stored with codAtributo 0, out of the update.
        /// </summary>
        string qryAtualizaIndicadorSelecaoSql  
                                          = "update ES set ES.indRegistroSelecionado = RS.indGrupoSelecionado from ##ElementosSelecao ES inner join ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// Oracle MERGE form with the same match conditions.
        /// </summary>
        string qryAtualizaIndicadorSelecaoOra  
                                          = "merge into ##ElementosSelecao ES using ##ResumoSelecao RS on (ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ) when matched then update set Es.indRegistroSelecionado = rs.indGrupoSelecionado ";
        /// <summary>
        /// MySQL form: the join holds only codAtributo and the other conditions sit in WHERE, which
        /// selects the same rows.
        /// </summary>
        string qryAtualizaIndicadorSelecaoMy   
                                          = @"update ##ElementosSelecao ES inner join  ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo set Es.indRegistroSelecionado = rs.indGrupoSelecionado where RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// PostgreSQL UPDATE ... FROM form.
        /// </summary>
        string qryAtualizaIndicadorSelecaoPgSql   
                                          = @"update ##ElementosSelecao ES set indRegistroSelecionado = RS.indGrupoSelecionado from ##ResumoSelecao RS where ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// Whole HistoricoPesquisa row of one search. cboPesquisaBase_SelectedIndexChanged reads
        /// codOperacao from it; btnImportar_Click reads codPesquisa, codPesquisaBase and
        /// txtDescricao.
        /// </summary>
        string qryHistoricoPesquisa        = @"select * from fennotra.historicoPesquisa where codPesquisa = {0} ";
        string qryNomePesquisa             = clDicionario.palImportar;
        /// <summary>
        /// {0} is the element type, {1} the search word and {2} the visibility clause. The word
        /// matches the description case-insensitively or any part of the search number as text, so
        /// "12" finds searches 12, 112 and 120.
        /// </summary>
        string qrySelecionarHistoricoPesquisaFiltroSql  
                                           = @"select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and (upper(txtDescricao) like upper('%{1}%') OR convert(varchar,codPesquisa) like '%{1}%') order by codPesquisa desc ";                                                
        /// <summary>
        /// Oracle form of the same filter, using to_char and ||.
        /// </summary>
        string qrySelecionarHistoricoPesquisaFiltroOra  
                                           = @"select codPesquisa AS codItem, to_char(codPesquisa) || ' - ' || txtDescricao AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and (upper(txtDescricao) like upper('%{1}%') OR to_char(codPesquisa) like '%{1}%') order by codPesquisa desc ";                                                
        /// <summary>
        /// MySQL form, also used for PostgreSQL and other products; CONVERT(codPesquisa, CHAR)
        /// turns the number into text for LIKE.
        /// </summary>
        string qrySelecionarHistoricoPesquisaFiltroMy  
                                           = @"select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2}  and (upper(txtDescricao) like upper('%{1}%') OR CONVERT(codPesquisa,CHAR) like '%{1}%') order by codPesquisa desc ";                                                                
        /// <summary>
        /// Flags every element row of attribute {0} as selected. btnImportar_Click runs it after
        /// reloading a class 2 or 3 attribute, before the intersection step copies the group flags
        /// back.
        /// </summary>
        string qryMarcarElementosParticipantes        
                                           = @"update ##ElementosSelecao set indRegistroSelecionado = 1 where codAtributo = {0}  ";        
        /// <summary>
        /// Loads into ##CodigoAnalisado the per-code rows (indTipo 1) that stored search {0} saved
        /// for attribute {1}, with their chave and SQL text. qryCriarResumoSelecaoDetalhe later
        /// builds one summary row for each of these codes.
        /// </summary>
        string qryCriarCodigoSelecionado   = "insert into ##CodigoAnalisado (codigo, descricao, chave,txtSQL) select codCodigo, txtDescricao, codChave, txtSQL from fennotra.selecao where codPesquisa = {0} and codAtributo = {1} and indTipo = 1 ";
        /// <summary>
        /// Description of search {0}, shown after its number in txtPesquisaBase during an import.
        /// </summary>
        string qryObterDescricaoHistoricoPesquisa = "Select txtDescricao from fennotra.HistoricoPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// Element codes saved for search {0}. btnImportar_Click passes this table to
        /// bdInterfaceDataReader whenever a base search exists.
        /// </summary>
        string qryPesquisaBase     = @"select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// Copies the base search's elements into ##ElementosSelecao as attribute 0, flagged as
        /// selected, each with a record count of 1. The codAtributo &gt; 0 conditions elsewhere
        /// rely on this 0 to tell base rows from attribute rows.
        /// </summary>
        string qryClonarPesquisaBase 
                                   = @"insert into ##ElementosSelecao (codAtributo, indRegistroSelecionado, qtdRegistros, codElemento) select 0, 1, 1, codElemento from fennotra.ElementosPesquisa where codPesquisa = {0}";
        /// <summary>
        /// Detailed view: every row of a selected group, totals and codes alike. Ordering by
        /// codAtributo and then indTipo puts each attribute's total row before its codes and keeps
        /// an attribute's rows adjacent, which calculaPercentuais relies on. indPerReg and
        /// indPerEle come back empty and are filled afterwards.
        /// </summary>
        string qrySelecionarDetalhe        = "Select qtdElementosSelecionados AS colElemento, qtdRegistrosSelecionados AS colRegistro, codigo AS colCodigo, descricao AS colDescricao, '' AS indPerReg, '' AS indPerEle, codAtributo AS colAtributo, indTipo from ##ResumoSelecao where indGrupoSelecionado = 1 order by codAtributo, indTipo, codigo ";        
        /// <summary>
        /// Record total of attribute {0}, taken from its indTipo 0 row; the divisor for the % R
        /// column.
        /// </summary>
        string qryObterTotalRegistros      = "select qtdRegistrosSelecionados from ##ResumoSelecao where codAtributo={0} and indTipo = 0 ";
        /// <summary>
        /// Element total of attribute {0}, taken from its indTipo 0 row; the divisor for the % E
        /// column.
        /// </summary>
        string qryObterTotalElementos      = "select qtdElementosSelecionados from ##ResumoSelecao where codAtributo={0} and indTipo = 0 ";
        /// <summary>
        /// Consolidated view: only the indTipo 0 total row of each selected attribute, one row per
        /// attribute.
        /// </summary>
        string qrySelecionarConsolidado    = "Select qtdElementosSelecionados AS colElemento, qtdRegistrosSelecionados AS colRegistro, codigo AS colCodigo, descricao AS colDescricao, '' AS indPerReg, '' AS indPerEle, codAtributo AS colAtributo, indTipo  from ##ResumoSelecao where indGrupoSelecionado = 1 and indTipo = 0 order by codAtributo ";
        /// <summary>
        /// Placeholders: {0} codOperacao, {1} server date, {2} txtSQL, {3} indSituacao, {4} user,
        /// {5} element type, {6} description, {7} element count, {8} base search, {9} acervo, {10}
        /// unit. Only {2}, {4} and {6} sit inside quotes; the others are spliced in raw, which is
        /// why btnSalvar_Click passes the bare word Null when there is no base search.
        /// </summary>
        string qryCriarHistoricoPesquisa   = @"Insert into fennotra.HistoricoPesquisa (codOperacao,datSelecao,txtSQL,indSituacao,codUsuario,codTipoElemento,txtDescricao,qtdElementos, codPesquisaBase, codAcervo, codUnidadeAuditoria)VALUES ({0}, {1},'{2}',{3},'{4}',{5},'{6}',{7}, {8}, {9}, {10}) ";
        /// <summary>
        /// Persists the selected per-code rows (indTipo 1, indGrupoSelecionado 1, codAtributo &gt;
        /// 0) under new search {0}. Their SQL text, server, connection string and product code are
        /// kept so btnImportar_Click can run them again.
        /// </summary>
        string qryCriarDetalheSelecao      = "INSERT INTO fennotra.Selecao (indTipo, codCodigo,txtDescricao,codChave,qtdRegistros,qtdElementos,valor1,operador1,valor2,operador2,operadorRelacao,codPesquisa,codAtributo,txtSQL,txtServidor,txtStringConexao,codProdutoBD) Select indTipo,codigo, descricao, chave, qtdRegistrosSelecionados, qtdElementosSelecionados, valor1, operador1 , valor2, operador2 , operadorRelacao, {0}, codAtributo, txtSQL, txtServidor, txtStringConexao, codProdutoBD from ##ResumoSelecao where indTipo = 1 and indGrupoSelecionado = 1 and codAtributo > 0 order by codAtributo, codigo ";
        /// <summary>
        /// Persists the per-attribute totals (indTipo 0) under search {0}, leaving out attributes
        /// whose selected record count is 0.
        /// </summary>
        string qryCriarTotalSelecao        = "INSERT INTO fennotra.Selecao (indTipo,codCodigo,txtDescricao,codChave,qtdRegistros,qtdElementos,valor1,operador1,valor2,operador2,operadorRelacao,codPesquisa,codAtributo,txtSQL,txtServidor,txtStringConexao,codProdutoBD) Select indTipo, codigo, descricao, chave, qtdRegistrosSelecionados, qtdElementosSelecionados, valor1, operador1 , valor2, operador2 , operadorRelacao, {0}, codAtributo, txtSQL,txtServidor,txtStringConexao,codProdutoBD from ##ResumoSelecao RS where indTipo = 0 and indGrupoSelecionado = 1 and RS.codAtributo > 0 and qtdRegistrosSelecionados > 0 order by codAtributo, codigo ";
        /// <summary>
        /// The distinct elements left in ##ElementosPesquisa after the intersection become the
        /// saved element list of search {0}.
        /// </summary>
        string qryCriarElementosPesquisa   = "Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) Select distinct codElemento,{0} from ##ElementosPesquisa ";
        /// <summary>
        /// Links each still-flagged element row to the Selecao row just saved for its attribute and
        /// code under search {0}, keeping the element's value. It must run after
        /// qryCriarDetalheSelecao, whose rows supply codSelecao.
        /// </summary>
        string qryCriarElementosSelecao    = "Insert into fennotra.ElementosSelecao (codElemento, codSelecao,valor) select ES.codElemento,RS.codSelecao,ES.valor from ##ElementosSelecao ES inner join fennotra.Selecao RS on ES.codAtributo = RS.codAtributo and ES.codigo = RS.codCodigo and RS.indTipo = 1 and codPesquisa = {0} and ES.indRegistroSelecionado = 1 ";                
        /// <summary>
        /// Unfiltered read used right after the working tables are emptied, so it normally yields
        /// no rows; colAtributo and indTipo come back as empty strings.
        /// </summary>
        string qryGridDetalhe              = "Select qtdElementosSelecionados AS colElemento, qtdRegistrosSelecionados AS colRegistro, codigo AS colCodigo, descricao AS colDescricao, '' AS indPerReg, '' AS indPerEle, '' as colAtributo, '' AS indTipo from ##ResumoSelecao ";
        /// <summary>
        /// Rows of one attribute {0}: its total first (indTipo 0), then its codes. {0} is also
        /// returned as colAtributo, so calculaPercentuais can look up this attribute's totals.
        /// </summary>
        string qryRefreshDetalheAtributo   = "Select qtdElementosSelecionados AS colElemento, qtdRegistrosSelecionados AS colRegistro, codigo AS colCodigo, descricao AS colDescricao, '' AS indPerReg, '' AS indPerEle, {0} as colAtributo, indTipo from ##ResumoSelecao where codAtributo = {0} AND indGrupoSelecionado = 1 order by indTipo,codigo ";
        /// <summary>
        /// Label for attribute class {0}, read from the TIpoConstante rows with codTabela 2; shown
        /// before the colon in labObservacao.
        /// </summary>
        string qryObterTipoAtributo        = "Select txtDescricao from fennotra.TIpoConstante where codTabela = 2 and codChave = {0} ";
        /// <summary>
        /// Name of dimension {0}, shown for class-2 attributes.
        /// </summary>
        string qryObterNomeDimensao        = "Select txtNome from fennotra.Dimensao where codDimensao = {0}";
        /// <summary>
        /// Description of the table column behind attribute {0}, shown for attributes of every
        /// class other than 2.
        /// </summary>
        string qryObterDescricaoOutros     = "Select CO.txtDescricao from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on CO.codColunaTabela = AT.codColunaTabela and AT.codAtributo = {0}";        
        /// <summary>
        /// Element limit of the table behind theme {0}. An empty result or 0 makes
        /// btnSelecionar_Click skip the limit check.
        /// </summary>
        string qryMaximoElementosPesquisa  = "select maxElementosPesquisa from fennotra.TabelaBD TB inner join fennotra.Tema TE on TE.codTabelaBD = TB.codTabelaBD and TE.codTema = {0} ";
        /// <summary>
        /// Number of elements saved for base search {0}, compared with that limit in
        /// btnSelecionar_Click.
        /// </summary>
        string qryNumElementosPesquisaBase = "select count(*) from fennotra.ElementosPesquisa where codPesquisa = {0} ";                
        /// <summary>
        /// Clears the flag on every element row of attribute {0}; btnImportar_Click runs it for
        /// class-4 attributes right after their elements are reloaded.
        /// </summary>
        string qryAtualizaElementosNaoReferenciados    
                                           = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo = {0} ";
        /// <summary>
        /// Attributes of search {0} that have a total row (indTipo 0), with their class.
        /// btnImportar_Click replays them in codAtributo order.
        /// </summary>
        string qryObterAtributosPesquisa   
                                           = "select distinct SE.codAtributo, AT.indClasse from fennotra.Selecao SE inner join fennotra.Atributo AT on AT.codAtributo = SE.codAtributo where SE.codPesquisa = {0}  and indTipo = 0 order by SE.codAtributo  ";
        /// <summary>
        /// Every stored row of one attribute in search {0}. Ordering by indTipo puts the total row
        /// first, and the class branches of btnImportar_Click take the connection data from that
        /// row before any code row uses it.
        /// </summary>
        string qryObterDadosSelecao        
                                           = @"select SE.txtSql, SE.txtservidor, SE.txtStringConexao, SE.codProdutoBD, SE.indTipo, SE.codCodigo from fennotra.Selecao SE  where SE.codPesquisa = {0} and SE.codAtributo = {1} order by SE.indTipo, SE.codCodigo ";
        /// <summary>
        /// Stored operators and comparison values of each code of a metric attribute, read after
        /// its summary rows are rebuilt.
        /// </summary>
        string qryObterDadosSelecaoMetrica 
                                           = @"select SE.codCodigo, SE.valor1, SE.operador1, SE.valor2, SE.operador2 from fennotra.Selecao SE  where SE.codPesquisa = {0} and SE.codAtributo = {1} and SE.indTipo = 1 order by SE.codCodigo ";
        /// <summary>
        /// Writes one code's operators and values back into ##ResumoSelecao. Operators and code are
        /// quoted while values are spliced in as numbers, so the caller turns decimal commas into
        /// points first.
        /// </summary>
        string qryAlterarDadosSelecaoMetrica         
                                           = @"update ##ResumoSelecao set operador1 = '{0}', valor1 = {1}, operador2 = '{2}', valor2 = {3} where indTipo = 1 and codAtributo = {4} and codigo = '{5}' ";
        /// <summary>
        /// Drops the per-code summary rows of attribute {0} before qryCriarResumoSelecaoDetalhe
        /// rebuilds them.
        /// </summary>
        string qryExcluirResumoSelecaoDetalhe            
                                           = "delete from ##resumoSelecao where indTipo = 1  and codAtributo = {0}";
        /// <summary>
        /// Rebuilds one attribute's per-code summary from ##CodigoAnalisado left-joined to
        /// ##ElementosSelecao: total records, distinct elements, selected records as the sum of
        /// qtdRegistros times the selection flag, and {1}, an expression from obterStringElementos,
        /// as selected elements. Example: a code with element rows of 5 and 3 records, only the
        /// first flagged, gives 8 records, 2 elements and 5 selected records.
        /// </summary>
        string qryCriarResumoSelecaoDetalheSql                
                                           = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSQL) select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), coalesce(count(distinct codElemento),0), coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), coalesce({1},0), 0, CS.txtSQL from ##CodigoAnalisado CS left join ##ElementosSelecao ES on CS.codigo = ES.codigo and ES.codAtributo = {0} or ES.codAtributo is null group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";

        /// <summary>
        /// MySQL form: the attribute condition sits in WHERE, so a code with no element rows at all
        /// still appears through the IS NULL branch.
        /// </summary>
        string qryCriarResumoSelecaoDetalheMy                
                                           = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSQL) select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), coalesce(count(distinct codElemento),0), coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), coalesce({1},0), 0, CS.txtSQL from ##CodigoAnalisado CS left join ##ElementosSelecao ES on CS.codigo = ES.codigo Where ES.codAtributo is null or ES.codAtributo = {0} group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";
        string qryAtualizarDescricao         
                                           = "update fennotra.HistoricoPesquisa set txtDescricao = '{0}' where codPesquisa = {1} ";
        /// <summary>
        /// Copies every stored row of search {0}, totals and codes, into ##ResumoSelecao as
        /// selected, with the stored counts used as both total and selected counts.
        /// btnImportar_Click then replaces the per-code rows attribute by attribute, while the
        /// totals rows stay as copied.
        /// </summary>
        string qryCopiarResumoSelecaoTotal 
                                           = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao,valor1, operador1, valor2, operador2, txtSql,txtservidor,txtStringConexao,codProdutoBD) select indTipo,codAtributo,1,codCodigo,txtDescricao,codChave,qtdRegistros,qtdElementos,qtdRegistros,qtdElementos,operadorRelacao,valor1, operador1, valor2, operador2, txtSql,txtservidor,txtStringConexao,codProdutoBD from fennotra.Selecao where codPesquisa = {0} ";
        /// <summary>
        /// PostgreSQL form; EXCEPT lists the element codes present in ##ElementosSelecao but absent
        /// from ##ElementosPesquisa.
        /// </summary>
        string qryDesmarcarElementosNaoParticipantesPgSql
                                           = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento in (select distinct codElemento from ##ElementosSelecao except select codElemento from ##ElementosPesquisa) ";                                            
        /// <summary>
        /// Form for every other product, using NOT IN over ##ElementosPesquisa.
        /// </summary>
        string qryDesmarcarElementosNaoParticipantesPadrao 
                                           = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento not in (select codElemento from ##ElementosPesquisa) ";                                            
        /// <summary>
        /// Delete statements for the working tables. Load, btnLimpar_Click, btnSalvar_Click and
        /// btnImportar_Click each run a different subset of them.
        /// </summary>
        string qryLimparResumoAjusteWRK    = "delete from  ##ResumoAjuste ";
        string qryLimparTrabalhoWRK        = "delete from  ##Trabalho";
        string qryLimparResumoSelecaoWRK   = "delete from  ##ResumoSelecao ";        
        string qryLimparResumoSelecaoAtributoWRK    
                                           = "delete from ##ResumoSelecao where codAtributo = {0} ";
        string qryLimparElementosSelecaoWRK= "delete from  ##ElementosSelecao ";
        string qryLimparElementosSelecaoAtributoWRK    
                                           = "delete from ##ElementosSelecao where codAtributo = {0} ";
        string qryLimparElementosPesquisaWRK = "delete from  ##ElementosPesquisa ";
        string qryLimparCodigoSelecionadoWRK = "delete from  ##CodigoSelecionado ";
        string qryLimparCodigoAnalisadoWRK = "delete from  ##CodigoAnalisado ";
        /// <summary>
        /// Elements that passed the intersection, leaving out rows whose code is a single blank. It
        /// feeds labQtdAtual and the zero check in btnSalvar_Click.
        /// </summary>
        string qryContaElementosPesquisaWRK = "Select count(*) from ##ElementosPesquisa where codElemento !=' ' ";
        /// <summary>
        /// Same count over ##ElementosSelecao; a nonzero result enables btnSalvar after an
        /// attribute is applied or the screen is cleared.
        /// </summary>
        string qryContaElementosSelecaoWRK = "select count(*) from ##ElementosSelecao  where codElemento !=' ' ";
        /// <summary>
        /// Element rows of one attribute; btnImportar_Click passes 0 to count the cloned
        /// base-search rows.
        /// </summary>
        string qryContaElementosSelecaoAtributoWRK = "select count(*) from ##ElementosSelecao where codAtributo = {0}";
        /// <summary>
        /// Any row here counts as unsaved work. btnRetornar_Click, btnLimpar_Click and FormClosing
        /// use it to decide whether to ask before discarding.
        /// </summary>
        string qryContaResumoSelecaoWRK = "select count(*) from ##ResumoSelecao";
        /// <summary>
        /// Inserts one theme code into ##Trabalho, the list read by qryObterHiperTemas.
        /// </summary>
        string qryInsereTrabalhoWRK        = "Insert into ##Trabalho Values ({0}) ";
        string qryDeleteTrabalhoWRK        = "delete from ##Trabalho where chave = (select codTabelaBD from fennotra.Tema where codTema = {0}) ";
        /// <summary>
        /// {0} is the suffix from bdServidorTabelaExtracao that picks which ##ExtratoCadastro table
        /// is cleared and refilled before fmExibeElementos opens.
        /// </summary>
        string qryLimparExtratoCadastroWRK = "delete from ##ExtratoCadastro{0} ";
        /// <summary>
        /// Has the same effect as qryAtualizaIndicadorSelecaoSql; these four texts are picked
        /// through qryAtualizaGrupoSelecionado.
        /// </summary>
        string qryAtualizaGrupoSelecionadoSql  
                                           = "update ES set ES.indRegistroSelecionado = RS.indGrupoSelecionado from ##ElementosSelecao ES inner join ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        string qryAtualizaGrupoSelecionadoOra  
                                           = "merge into ##ElementosSelecao ES using ##ResumoSelecao RS on(ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1) when matched then update set ES.indRegistroSelecionado = RS.indGrupoSelecionado";
        string qryAtualizaGrupoSelecionadoMy   
                                            = "update ##ElementosSelecao ES inner join  ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo set ES.indRegistroSelecionado = RS.indGrupoSelecionado where RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        string qryAtualizaGrupoSelecionadoPgSql   
                                            = "update ##ElementosSelecao AS ES set indRegistroSelecionado = RS.indGrupoSelecionado from ##ResumoSelecao AS RS  where ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";

        /// <summary>
        /// First step of the recount: zeroes the selected counts on every summary row, so a group
        /// left with no flagged elements ends at 0 rather than keeping its old numbers.
        /// </summary>
        string qryZeraResumoSelecao        = "update ##ResumoSelecao set qtdRegistrosSelecionados = 0, qtdElementosSelecionados = 0  ";
        /// <summary>
        /// Per attribute and code, sums records and counts distinct elements over the flagged rows
        /// of real attributes. The insert is positional, so the columns must match ##ResumoAjuste
        /// in the order indTipo, codAtributo, codigo, records, elements.
        /// </summary>
        string qryCriarResumoAjusteDetalhe = "insert into ##ResumoAjuste select 1, codAtributo, codigo, coalesce(sum(qtdRegistros),0), coalesce(count(distinct codElemento),0) from ##ElementosSelecao where codAtributo > 0 and indRegistroSelecionado = 1 group by codAtributo, codigo ";
        /// <summary>
        /// Same sums per attribute only, stored as indTipo 0 with a blank code so they pair with
        /// the totals rows.
        /// </summary>
        string qryCriarResumoAjusteTotal   = "insert into ##ResumoAjuste select 0, codAtributo, ' ', coalesce(sum(qtdRegistros),0), coalesce(count(distinct codElemento),0)  from ##ElementosSelecao where codAtributo > 0  and indRegistroSelecionado = 1 group by codAtributo ";
        /// <summary>
        /// SQL Server form of the per-code write-back; the following three lines hold the Oracle,
        /// MySQL and PostgreSQL forms picked by qryAjustaTotaisDetalhe.
        /// </summary>
        string qryAjustaTotaisDetalheSql   = "update RS set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados from ##resumoSelecao RS inner join ##ResumoAjuste RA on RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = 1 and RA.indTipo = 1 ";
        string qryAjustaTotaisDetalheOra   = "merge into ##resumoSelecao RS using ##resumoAjuste RA on  (RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo and RA.indTipo = 1)  when matched then update set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados "; 
        string qryAjustaTotaisDetalheMy    = "update ##ResumoSelecao RS inner join ##resumoAjuste RA on  RS.codAtributo = RA.codAtributo set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados where RS.codigo = RA.codigo and RS.indTipo = RA.indTipo and RA.indTipo = 1 ";
        string qryAjustaTotaisDetalhePgSql   = "update ##resumoSelecao AS RS set qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, qtdElementosSelecionados = RA.qtdElementosSelecionados from ##ResumoAjuste AS RA where RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = 1 and RA.indTipo = 1 ";
        /// <summary>
        /// Totals write-back forms, one per product, chosen by qryAjustaTotais.
        /// </summary>
        string qryAjustaTotaisSql          = "update RS set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados from ##resumoSelecao RS inner join ##ResumoAjuste RA on RS.codAtributo = RA.codAtributo and RS.indTipo = 0 and RA.indTipo = 0 ";
        string qryAjustaTotaisOra          = "merge into ##resumoSelecao RS using ##resumoAjuste RA on  (RS.codAtributo = RA.codAtributo and RS.codigo = RA.codigo and RS.indTipo = RA.indTipo and RA.indTipo = 0)  when matched then update set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados "; 
        string qryAjustaTotaisMy           = "update ##resumoSelecao RS inner join ##resumoAjuste RA on  RS.codAtributo = RA.codAtributo set RS.qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, RS.qtdElementosSelecionados = RA.qtdElementosSelecionados where RS.codigo = RA.codigo and RS.indTipo = RA.indTipo and RA.indTipo = 0 ";
        string qryAjustaTotaisPgSql          = "update ##resumoSelecao AS RS set qtdRegistrosSelecionados = RA.qtdRegistrosSelecionados, qtdElementosSelecionados = RA.qtdElementosSelecionados from ##ResumoAjuste AS RA where RS.codAtributo = RA.codAtributo and RS.indTipo = 0 and RA.indTipo = 0 ";
        /// <summary>
        /// Fills extraction table {0} with every distinct element that passed the intersection;
        /// used when the current detail row is a total row.
        /// </summary>
        string qryPreparaExibirElementosPesquisa   = "insert into ##ExtratoCadastro{0} (codElemento) select distinct codElemento from ##ElementosPesquisa";
        string qryPreparaExibirElementosSelecao    = "insert into ##ExtratoCadastro{1} (codElemento) select distinct codElemento from ##ElementosSelecao where codSelecao = {0} ";
        /// <summary>
        /// Fills extraction table {2} with the still-flagged elements of attribute {0} and code
        /// {1}; used when the current detail row is a code row.
        /// </summary>
        string qryCriaListaElementosDeCodigoDeAtributo = "insert into ##ExtratoCadastro{2} (codElemento) select distinct codElemento from ##ElementosSelecao where codAtributo = {0} and indRegistroSelecionado = 1 and codigo = '{1}'";
        /// <summary>
        /// Fills extraction table {0} with the base-search elements, the rows stored under
        /// attribute 0.
        /// </summary>
        string qryCriaListaElementosBase                = "insert into ##ExtratoCadastro{0} (codElemento) select distinct codElemento from ##ElementosSelecao where codAtributo = 0 ";
        #endregion
        #endregion
        /// <summary>
        /// Theme structure refilled by criarEstruturaTemas whenever a theme or hypertheme is
        /// picked. btnFiltrar_Click reads it again to reload ##Trabalho without rebuilding it.
        /// </summary>
        List<clUsoGeral.EstruturaTemas> hiper = new List<clUsoGeral.EstruturaTemas>();

        /// <summary>
        /// Translates the captions, empties the working tables, loads the element types of the
        /// acervo and, when the context already names a base search, positions both combos on it.
        /// Each cleanup returns at the first failed statement, which leaves the combos unfilled.
        /// </summary>
        private void fmAnaliseInformacao_Load(object sender, EventArgs e)
        {
            clDicionario.fnTraduzir(this);
            
            // Title becomes the translated prefix and the designer caption, both upper case,
            // joined by a dot.
            labFuncionalidade.Text      = clDicionario.fnTraduzTexto("Seleção de Informação").ToUpper() + "." + labFuncionalidade.Text.ToUpper();
            btnExcluir.Text             = clDicionario.palExcluir;
            btnExibirQuem.Text          = clDicionario.palExibirQuem;
            btnFiltrar.Text             = clDicionario.palFiltrar;
            btnGrafico.Text             = clDicionario.palGrafico;
            btnImprimir.Text            = clDicionario.palImprimir;
            btnLimpar.Text              = clDicionario.palLimpar;
            btnPesquisaBase.Text        = clDicionario.palPesquisaBase;
            btnRetornar.Text            = clDicionario.palRetornar;
            btnSalvar.Text              = clDicionario.palSalvar;
            btnSelecionar.Text          = clDicionario.palSelecionar;
            btnAlterar.Text             = clDicionario.palAlterar;

            // Starting from empty working tables means the unsaved-work checks and the element
            // counts begin at zero for this screen.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparResumoAjusteWRK))           return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparTrabalhoWRK))               return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparResumoSelecaoWRK))          return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparElementosSelecaoWRK))       return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparElementosSelecaoWRK))       return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparElementosPesquisaWRK))      return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionadoWRK))      return;
            
            this.Text = clUsoGeral.fennotraTituloForm;
            // Copied into locals before any combo changes, because the SelectedIndexChanged
            // handlers of these combos overwrite contexto.Elemento and contexto.PesquisaBase.
            string sTemaPesquisaBase  = clUsoGeral.contexto.Elemento;
            string sCodPesquisaBase = clUsoGeral.contexto.PesquisaBase;
            
            // The save button is shown only when the authorisation level equals the string "3".
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";

            string tipoElemento = string.Format(qrySelecionarElementosAcervo, clUsoGeral.contexto.Acervo);
            if (!clUsoGeral.fnPovoarCombo(cboTipoElemento, tipoElemento, "")) return;
            // A non-null Tag is taken as an element type code to preselect.
            if (cboTipoElemento.Tag != null)
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());

            // Both "0" and an empty string mean no base search. The element type is positioned
            // first so its SelectedIndexChanged handler can refill cboPesquisaBase with that
            // type's searches before the base search is looked up there.
            if (sCodPesquisaBase != "0" && sCodPesquisaBase != "")
            {
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, sTemaPesquisaBase);
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisaBase, sCodPesquisaBase);
            }
            
        }

        #region Atualizar elementos e tema

        /// <summary>
        /// Loads the chosen theme's attributes into dtgSelecao, rebuilds the theme structure and
        /// projection table in the context, and fills cboHiperTema with reachable themes that
        /// cboTema does not already list. Picking a theme clears any hypertheme in the context.
        /// </summary>
        private void cboTema_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing until an element type list exists.
            if (cboTipoElemento.Items.Count == 0) return;
            string sDadosTema = "";
            if (cboTema.SelectedIndex < 0) return;

            clUsoGeral.contexto.Tema = cboTema.SelectedValue.ToString();
            clUsoGeral.contexto.TemaNome = cboTema.Text;
            clUsoGeral.contexto.HiperTema = "";
            clUsoGeral.contexto.HiperTemaNome = "";
            string qr;
            // The description is read only when the user changed this combo. When
            // cboHiperTema_SelectedIndexChanged calls this handler, cboHiperTema holds the focus,
            // so labObservacao ends up blank.
            if (cboTema.Focused)
            {
                qr = string.Format(qrySelecionarDescricaoTema, clUsoGeral.contexto.Tema);
                sDadosTema = "Tema: " + clUsoGeral.bdInterfaceExecuteScalar(qr);
            }

        	qr = string.Format(qrySelecionarAtributosTema, clUsoGeral.contexto.Tema);            
            if (!clUsoGeral.fnCarregaGrid(dtgSelecao, qr, labFuncionalidade)) return;

            // criarEstruturaTemas refills hiper by reference for this theme, and
            // gerarProjecaoTemas derives the projection table from it. The connection, product and
            // server stored next are read from clUsoGeral.objeto right after that call.
            clUsoGeral.criarEstruturaTemas(ref hiper, Convert.ToInt16(cboTema.SelectedValue.ToString()));
            clUsoGeral.contexto.TabelaProjecao  = clUsoGeral.gerarProjecaoTemas(hiper, Convert.ToInt16(cboTema.SelectedValue.ToString()));
            clUsoGeral.contexto.ConexaoTabelaProjecao   = clUsoGeral.objeto.conexao;
            clUsoGeral.contexto.ProdutoBDTabelaProjecao = clUsoGeral.objeto.produtoBD;
            clUsoGeral.contexto.ServidorTabelaProjecao  = clUsoGeral.objeto.servidor;

            // ##Trabalho is rebuilt from nothing on every theme change.
            qr = qryLimparTrabalhoWRK;
            bool sq = false;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qr)) return;
            // For each node that temaAlcancavel accepts, the inner loop checks whether its code is
            // already an item of cboTema, and only nodes not found there are inserted. Example:
            // reachable nodes 7, 9 and 12 with cboTema holding 9 insert 7 and 12.
            for (int i = 0; i < hiper.Count; i++)
            {
                sq = true;
                clUsoGeral.ComboItem w = (clUsoGeral.ComboItem)cboTema.SelectedItem;
                
                if (!clUsoGeral.temaAlcancavel(hiper, hiper[i].nodoTema)) { continue; }
                for (int o = 0; o < cboTema.Items.Count;o++ )
                {
                    w = (clUsoGeral.ComboItem)cboTema.Items[o]; 
                    if(hiper[i].nodoTema.ToString() == w.codItem) 
                    {
                        sq = false; break;
                    }
                }
                if (sq)
                {
                    qr = string.Format(qryInsereTrabalhoWRK, hiper[i].nodoTema);
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(qr)) return;
                }
            }
            qr = qryObterHiperTemas;
            // Index 0 of cboHiperTema is treated by cboHiperTema_SelectedIndexChanged as the
            // plain-theme entry.
            clUsoGeral.fnPovoarCombo(cboHiperTema, qr, "-");
            chbHiperTema.Checked = false;
            labObservacao.Text = sDadosTema;
        }

        /// <summary>
        /// Stores the element type in the context, shows its name, then refills cboTema with that
        /// type's themes in the acervo and cboPesquisaBase with the stored searches of the type
        /// that the visibility clause lets through.
        /// </summary>
        private void cboTipoElemento_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cboTipoElemento.Items.Count == 0) return;

            clUsoGeral.contexto.Elemento = cboTipoElemento.SelectedValue.ToString();
            clUsoGeral.contexto.ElementoNome = cboTipoElemento.Text ;
            string qr = string.Format(qryObterNomeElemento, clUsoGeral.contexto.Elemento);
            labObservacao.Text = "Elemento: " + clUsoGeral.bdInterfaceExecuteScalar(qr);

            // {0} is the acervo and {1} the element type just stored.
            qr = string.Format(qrySelecionarTemasDeTipoElementoEAcervo, clUsoGeral.contexto.Acervo, clUsoGeral.contexto.Elemento);
            if (!clUsoGeral.fnPovoarCombo(cboTema, qr, "")) return;


            // qryVisbilidade is evaluated here, so the visibility scope in force at this moment
            // decides the list.
            qr = string.Format(qrySelecionarHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
            clUsoGeral.fnPovoarCombo(cboPesquisaBase, qr, "-");
            
            // With the three filter boxes cleared, the next btnFiltrar_Click only empties the word
            // box unless a box is checked again.
            chbHiperTema.Checked = false;
            chbTema.Checked = false;
            chbPesquisaBase.Checked = false;
            
        }
        #endregion

        #region Entrar Parametros
        /// <summary>
        /// Any row left in ##ResumoSelecao counts as unsaved work and needs a Yes before closing;
        /// with none the form closes at once. Close still raises FormClosing, which runs its own
        /// check.
        /// </summary>
        private void btnRetornar_Click(object sender, EventArgs e)
        {
            string qr = clUsoGeral.bdInterfaceExecuteScalar(qryContaResumoSelecaoWRK);
            if (qr != "0")
            { if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaSaida, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) Close(); else return; }
            else Close();
        }

        /// <summary>
        /// Replaces the base-search rows in the working tables with the chosen search's elements
        /// inside one transaction. It then enables btnAlterar only for a listed search whose stored
        /// codOperacao is 1 or 5.
        /// </summary>
        private void cboPesquisaBase_SelectedIndexChanged(object sender, EventArgs e)
        {

            DataTable dt = null;

            // btnAlterar starts disabled and the checkbox caption returns to the base-search text,
            // undoing what btnImportar_Click sets.
            btnAlterar.Enabled = false;
            chbPesquisaBase.Text = clDicionario.palPesquisaBase + "*:";
            btnPesquisaBase.Enabled = true;
            if (cboTipoElemento.Items.Count == 0) return;
            // From here the statements go through the transaction object; an early return skips
            // concluir.
            if(!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            string qr = "";

            clUsoGeral.contexto.PesquisaBase = cboPesquisaBase.SelectedValue.ToString();
            // Both element tables are emptied, so choosing a base search also drops the elements
            // any applied attribute had loaded.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))  return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosSelecaoWRK))   return;
            txtPesquisaBase.Text = "";
            labQtdBase.Text = "";

            DataRow dr; 

            // "0" is the no-search entry; in that case only the clears run and labQtdBase stays
            // empty.
            if (clUsoGeral.contexto.PesquisaBase != "0")
            {
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(string.Format(qryLimparElementosSelecaoAtributoWRK, "0"))) return;
                
                txtPesquisaBase.Text = cboPesquisaBase.Text;
                qr = string.Format(qryClonarPesquisaBase,  clUsoGeral.contexto.PesquisaBase);
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qr)) return;

                // string.Format on a text without placeholders returns it unchanged, so this
                // counts every non-blank element row, which at this point are only the cloned base
                // rows.
                string qd = clUsoGeral.bdInterfaceEmTransacao.executeScalar(string.Format(qryContaElementosSelecaoWRK, "0"));
                if (qd == null) return;
                labQtdBase.Text = qd + Elementos;
            }
            clUsoGeral.bdInterfaceEmTransacao.concluir();

            // btnPesquisaBase stays enabled only while a real base search is loaded.
            btnPesquisaBase.Enabled = clUsoGeral.contexto.PesquisaBase != "0";

            // The history row is read after concluir, outside the transaction.
            dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryHistoricoPesquisa, cboPesquisaBase.SelectedValue.ToString()));
            if (dt == null) return;

            if (dt.Rows.Count == 0) return;
            dr = dt.Rows[0];
            // SelectedIndex is compared as text with "0", so the first list entry never enables
            // btnAlterar; any other entry also needs codOperacao 1 or 5 in its stored row.
            btnAlterar.Enabled = cboPesquisaBase.SelectedIndex.ToString() != "0";
            if (btnAlterar.Enabled)
                btnAlterar.Enabled = dr["codOperacao"].ToString() == "1" || dr["codOperacao"].ToString() == "5";
        }

        /// <summary>
        /// Fills the extraction table for the element type with the elements behind the current
        /// detail row, then opens fmExibeElementos. A total row (indTipo 0) lists every element
        /// that passed the intersection; a code row lists the flagged elements of that attribute
        /// and code. dtgdetalhe must have a current row when this runs.
        /// </summary>
        private void btnExibirQuem_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            string qr;
            // sc is the extraction-table suffix for this element type, shared by the clear and the
            // fill below.
            string sc = clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString());
            fmExibeElementos f = new fmExibeElementos();
            f.Tag = cboTipoElemento.SelectedValue.ToString();

            if (dtgdetalhe.CurrentRow.Cells["indTipo"].Value.ToString() == "0")
                qr = string.Format(qryPreparaExibirElementosPesquisa, sc);
            else
                qr = string.Format(qryCriaListaElementosDeCodigoDeAtributo, dtgdetalhe.CurrentRow.Cells["colAtributo"].Value.ToString(), dtgdetalhe.CurrentRow.Cells["colCodigo"].Value.ToString(), sc);
            // The clear and the fill are committed together before the dialog opens.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparExtratoCadastroWRK, sc))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;

            // The observation text reaches the dialog through the context, while Tag carries the
            // element type.
            clUsoGeral.contexto.Observacao = labObservacaoDetalhe.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Same flow as btnExibirQuem_Click, but lists the base-search elements stored under
        /// attribute 0 and passes the base search's display text as the observation.
        /// </summary>
        private void btnPesquisaBase_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            string sc = clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString());
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparExtratoCadastroWRK, sc))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriaListaElementosBase, sc))) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            
            fmExibeElementos f = new fmExibeElementos();
            f.Tag = cboTipoElemento.SelectedValue.ToString();

            clUsoGeral.contexto.Observacao = cboPesquisaBase.Text;
            f.ShowDialog();

        }

        /// <summary>
        /// Switches dtgdetalhe between every selected row and the totals alone, then recomputes the
        /// percentages, which both queries return as empty strings.
        /// </summary>
        private void chbDetalhe_CheckedChanged(object sender, EventArgs e)
        {
            string qr;
            if (chbDetalhe.Checked) qr = qrySelecionarDetalhe; else qr = qrySelecionarConsolidado;
            clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade);
            
            calculaPercentuais();
        }
        #endregion

        /// <summary>
        /// Runs when the left-grid row changes: stores the attribute in the context, shows its
        /// class label followed by either its dimension name or its column description, and reloads
        /// the right grid with that attribute's rows. An attribute with no rows switches the right
        /// grid to the consolidated view.
        /// </summary>
        void dtgDimensao_SelectionChanged(object sender, EventArgs e)
        {
            if (dtgSelecao.CurrentRow == null) return;
            labObservacao.Text = "";
            labObservacaoDetalhe.Text = "";
            // btnExcluir follows btnSelecionar here, is forced on further down, and is switched
            // off again when the attribute has no summary rows.
            btnSelecionar.Enabled = dtgSelecao.RowCount > 0;
            btnExcluir.Enabled = btnSelecionar.Enabled;
                
            clUsoGeral.contexto.Atributo = dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString();
            clUsoGeral.contexto.AtributoNome = dtgSelecao.CurrentRow.Cells["txtNome"].Value.ToString();
            clUsoGeral.contexto.Dimensao = dtgSelecao.CurrentRow.Cells["codDimensao"].Value.ToString();
            string qr = string.Format(qryObterTipoAtributo, dtgSelecao.CurrentRow.Cells["indClasse"].Value.ToString());
            string sTipoAtributo = clUsoGeral.bdInterfaceExecuteScalar(qr);
            // Class 2 reads the name from Dimensao through codDimensao; every other class reads
            // the column description through codAtributo.
            if (Convert.ToInt32(dtgSelecao.CurrentRow.Cells["indClasse"].Value.ToString()) == 2) 
                qr = string.Format(qryObterNomeDimensao, clUsoGeral.contexto.Dimensao);
            else qr = string.Format(qryObterDescricaoOutros, clUsoGeral.contexto.Atributo);
            labObservacao.Text = sTipoAtributo + ": "+clUsoGeral.bdInterfaceExecuteScalar(qr);
            clUsoGeral.contexto.Observacao = labObservacao.Text;
            qr = string.Format(qryRefreshDetalheAtributo, clUsoGeral.contexto.Atributo);
            clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade);
            btnExcluir.Enabled = true;
            // No rows for this attribute: unchecking chbDetalhe and then calling its handler
            // directly reloads the consolidated view even when the box was already unchecked, a
            // case in which CheckedChanged would not fire.
            if (dtgdetalhe.RowCount == 0)
            {
            	btnExcluir.Enabled = false;
            	chbDetalhe.Checked = false;
            	chbDetalhe_CheckedChanged(sender, e);
            }
            else chbDetalhe.Checked = true;
        	calculaPercentuais();
        }
        #region Processamento Final
        /// <summary>
        /// Persists the working-table selection as a new stored search. After a name check and a
        /// confirmation, one transaction inserts the HistoricoPesquisa row, fetches its identity,
        /// writes the Selecao detail and total rows, the element list and the element-to-selection
        /// links, then empties the working tables. The screen is reset for a new search only when
        /// concluir succeeds.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (txtNomePesquisa.Text == "")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgCampoObrigatorio, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);                
                return;
            }
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaCriacaoHistorico, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            clUsoGeral.mensagemAguarde();

            string qr = qryContaElementosPesquisaWRK;

            // Zero surviving elements stops the save before anything is inserted; the transaction
            // already begun is left without concluir.
            int qd  = Convert.ToInt32(clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr));
            if (qd == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado + clUsoGeral.msgErroSistema, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);                    
                return;
            }

            string sCodPesquisaBase = clUsoGeral.contexto.PesquisaBase;
            // No base search is written as the bare word Null, which the template places unquoted
            // into codPesquisaBase.
            if (clUsoGeral.contexto.PesquisaBase == "" || clUsoGeral.contexto.PesquisaBase == "0") sCodPesquisaBase = "Null";

            // Single quotes in the name become an acute accent, so the name cannot close the
            // quoted {6} value.
            qr = string.Format(qryCriarHistoricoPesquisa, 1, clUsoGeral.fnDateTimeServidor(), "", 1, clUsoGeral.codUsrLogin , cboTipoElemento.SelectedValue.ToString(),txtNomePesquisa.Text.Replace("'","´"),qd, sCodPesquisaBase, clUsoGeral.contexto.Acervo, clUsoGeral.usrCodigoUnidade);            
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            // Identity of the history row just inserted; every later insert uses it as
            // codPesquisa, so this must come after the history insert and before the Selecao
            // inserts. A negative value stops the save.
            long il = clUsoGeral.bdObterUltimoIdentity("fennotra","HistoricoPesquisa");
            if (il < 0) return;

            qr = string.Format(qryCriarDetalheSelecao, il);            
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            qr = string.Format(qryCriarTotalSelecao, il);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            qr = string.Format(qryCriarElementosPesquisa, il);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            // Must follow qryCriarDetalheSelecao, whose rows provide the codSelecao values these
            // links point to.
            qr = string.Format(qryCriarElementosSelecao, il);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            // The working tables are emptied in the same transaction as the inserts above.
            qr = qryLimparResumoAjusteWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            qr = qryLimparResumoSelecaoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

        	qr = qryLimparElementosSelecaoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

        	qr = qryLimparElementosPesquisaWRK;
        	if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

        	qr = qryLimparCodigoSelecionadoWRK;
        	if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
        	
        	if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                        
            clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisaBase, "0");
            txtPesquisaBase.Text = "";
        	qr = qryGridDetalhe;
            if (!clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade))  return;
            // Clearing operacao marks every attribute in dtgSelecao as not applied, matching
            // OrdemSelecao being reset to 0 below.
            for (int i = 0; i < dtgSelecao.RowCount; i++)
                dtgSelecao.Rows[i].Cells["operacao"].Value = "";
            cboPesquisaBase.Enabled = true;
            cboTipoElemento.Enabled = true;
            btnExibirQuem.Enabled = false;
            btnPesquisaBase.Enabled = false;
            clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Nova;
            clUsoGeral.contexto.OrdemSelecao = 0;
            // The grid was just reloaded from emptied tables, so this normally leaves
            // btnExibirQuem disabled.
            btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
            txtNomePesquisa.Text = "";
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            labQtdAtual.Text = "";
            labQtdBase.Text = "";
        }
        #endregion
        #region Selecao de Metricas Filtros e Dimensoes

        /// <summary>
        /// Applies the attribute on the current left-grid row. After checking the element limit of
        /// the theme's table, it opens the modal form for the attribute's class:
        /// fmSelecionaDimensao for 2, fmSelecionaFiltro for 3, fmSelecionaMetrica for 4. On a saved
        /// result it locks the element type and base search, reloads the attribute's rows and
        /// stamps the row's operacao cell with its selection order, then refreshes the element
        /// count and percentages.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            if (dtgSelecao.CurrentRow == null) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            
            // With neither a theme nor a hypertheme in the context, the current theme combo value
            // is used.
            if (clUsoGeral.contexto.Tema == "" && clUsoGeral.contexto.HiperTema == "")
            {
                clUsoGeral.contexto.Tema = cboTema.SelectedValue.ToString();
                clUsoGeral.contexto.TemaNome = cboTema.Text;
            }


            // A hypertheme, when set, decides whose table limit applies; an empty value or "0"
            // falls back to the theme.
            string s = clUsoGeral.contexto.HiperTema;
            if (s == "" || s == "0") s = clUsoGeral.contexto.Tema;
            int iElementosPesquisaBase = 0;
            string qr = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryMaximoElementosPesquisa, s));
            if (qr == "") qr = "0";
            int iMaxElementosPesquisa = Convert.ToInt32(qr);
            // A positive limit requires a base search with between 1 and the limit elements; no
            // base search counts as 0 and is refused. Example: limit 500 with a base search of 600
            // elements shows msgNumeroMaximo with 500 and stops.
            if (iMaxElementosPesquisa > 0)
            {
                if (cboPesquisaBase.SelectedValue.ToString() != "0")
                    iElementosPesquisaBase = Convert.ToInt32(clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryNumElementosPesquisaBase, cboPesquisaBase.SelectedValue.ToString())));
                if (iElementosPesquisaBase == 0 || iElementosPesquisaBase > iMaxElementosPesquisa)
                {
                    clUsoGeral.mensagemFennotra(string.Format(clUsoGeral.msgNumeroMaximo, iMaxElementosPesquisa), "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }


            // Each branch tells the modal form how this pick relates to earlier ones through
            // contexto.UltimaSelecao: a null operacao cell gives Nova, a value equal to the
            // current OrdemSelecao gives Corrente, and any other value gives Anterior.
            switch (Convert.ToInt32(dtgSelecao.CurrentRow.Cells["indClasse"].Value.ToString()))
            {
                case 2:
                    clUsoGeral.contexto.Atributo = dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString();
                    clUsoGeral.contexto.AtributoNome = dtgSelecao.CurrentRow.Cells["txtNome"].Value.ToString();
                    clUsoGeral.contexto.Dimensao = dtgSelecao.CurrentRow.Cells["codDimensao"].Value.ToString();
                    if (dtgSelecao.CurrentRow.Cells["operacao"].Value != null)
                    {
                        if (dtgSelecao.CurrentRow.Cells["operacao"].Value.ToString() == clUsoGeral.contexto.OrdemSelecao.ToString())
                            clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Corrente;
                        else clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Anterior;
                    }
                    else clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Nova;
                    fmSelecionaDimensao sd = new fmSelecionaDimensao();
                    sd.ShowDialog();
                    // retornoSalvo is read after the dialog closes; only a saved result changes
                    // this screen.
                    if (sd.retornoSalvo)
                    {
                        cboPesquisaBase.Enabled = false;
                        cboTipoElemento.Enabled = false;
                    	qr = string.Format(qryRefreshDetalheAtributo, clUsoGeral.contexto.Atributo);
                        if (!clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade)) return;
                        chbDetalhe.Checked = false;

                        // Any non-blank element row, base or attribute, enables saving.
                        qr = string.Format(qryContaElementosSelecaoWRK);
                        btnSalvar.Enabled = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr) != "0";

                        // Reapplying the most recent attribute keeps its order number, while a new
                        // or earlier attribute gets the next one. Example: with OrdemSelecao at 2,
                        // an attribute never applied gets "3" in its operacao cell.
                        if (clUsoGeral.contexto.UltimaSelecao != clUsoGeral.ControleSelecao.Corrente)
                        {
                            clUsoGeral.contexto.OrdemSelecao++;
                            dtgSelecao.CurrentRow.Cells["operacao"].Value = clUsoGeral.contexto.OrdemSelecao.ToString();
                        }
                        btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
                        // chbDetalhe was just unchecked; calling the handler directly reloads the
                        // consolidated view even if the box had already been unchecked.
                        chbDetalhe_CheckedChanged(sender, e);
                    }
                    else btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
                    break;
                // Same flow as class 2 with fmSelecionaFiltro; codDimensao is not read.
                case 3:
                    clUsoGeral.contexto.Atributo = dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString();
                    clUsoGeral.contexto.AtributoNome = dtgSelecao.CurrentRow.Cells["txtNome"].Value.ToString();
                    if (dtgSelecao.CurrentRow.Cells["operacao"].Value != null)
                    {
                        if (dtgSelecao.CurrentRow.Cells["operacao"].Value.ToString() == clUsoGeral.contexto.OrdemSelecao.ToString())
                            clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Corrente;
                        else clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Anterior;
                    }
                    else clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Nova;
                    fmSelecionaFiltro sf = new fmSelecionaFiltro();
                    sf.ShowDialog();
                    if (sf.retornoSalvo)
                    {
                        cboPesquisaBase.Enabled = false;
                        cboTipoElemento.Enabled = false;
                    	qr = string.Format(qryRefreshDetalheAtributo, clUsoGeral.contexto.Atributo);
                        if (!clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade)) return;
                        chbDetalhe.Checked = false;
                        qr = qryContaElementosSelecaoWRK;
                        btnSalvar.Enabled = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr) != "0";
                        if (clUsoGeral.contexto.UltimaSelecao != clUsoGeral.ControleSelecao.Corrente)
                        {
                            clUsoGeral.contexto.OrdemSelecao++;
                            dtgSelecao.CurrentRow.Cells["operacao"].Value = clUsoGeral.contexto.OrdemSelecao.ToString();
                        }
                        btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
                        chbDetalhe_CheckedChanged(sender, e);
                    }
                    else btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
                    break;
                // Same flow again with fmSelecionaMetrica.
                case 4:
                    clUsoGeral.contexto.Atributo = dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString();
                    clUsoGeral.contexto.AtributoNome = dtgSelecao.CurrentRow.Cells["txtNome"].Value.ToString();
                    if (dtgSelecao.CurrentRow.Cells["operacao"].Value != null)
                    {
                        if (dtgSelecao.CurrentRow.Cells["operacao"].Value.ToString() == clUsoGeral.contexto.OrdemSelecao.ToString())
                            clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Corrente;
                        else clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Anterior;
                    }
                    else clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Nova;
                    fmSelecionaMetrica sm = new fmSelecionaMetrica();
                    sm.ShowDialog();
                    if (sm.retornoSalvo)
                    {
                        cboPesquisaBase.Enabled = false;
                        cboTipoElemento.Enabled = false;
                    	qr = string.Format(qryRefreshDetalheAtributo, clUsoGeral.contexto.Atributo);
                        if (!clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade)) return;
                        chbDetalhe.Checked = false;
                        qr = string.Format(qryContaElementosSelecaoWRK);
                        btnSalvar.Enabled = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr) != "0";

                        if (clUsoGeral.contexto.UltimaSelecao != clUsoGeral.ControleSelecao.Corrente)
                        {
                            clUsoGeral.contexto.OrdemSelecao++;
                            dtgSelecao.CurrentRow.Cells["operacao"].Value = clUsoGeral.contexto.OrdemSelecao.ToString();
                        }
                        btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
                        chbDetalhe_CheckedChanged(sender, e);
                    }
                    else btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
                    break;
            }
        	// Runs after every class, saved or not; a null count returns and leaves the label as
        	// it was.
        	string qd =  clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK);
            if (qd == null) return;
        	labQtdAtual.Text = qd + Elementos ;
        	calculaPercentuais();
        }
        #endregion 
        #region Processar Lotes 
        /// <summary>
        /// A click on cell content reruns the selection handler, so the side panels refresh even
        /// when the current row stays the same.
        /// </summary>
        private void dtgSelecionar_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dtgDimensao_SelectionChanged(sender, e);
        }
        /// <summary>
        /// Removes the current attribute's contribution: deletes its summary and element rows,
        /// rebuilds the intersection of the remaining attributes when gerarStringIntersecao returns
        /// one, and recounts every summary row from the flagged elements, all in one transaction.
        /// Afterwards the right grid, save button, counts and the row's operacao cell are reset.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // An empty operacao cell means the attribute is not applied, so nothing happens; a
            // null cell still goes on to the confirmation.
            if (dtgSelecao.CurrentRow.Cells["operacao"].Value != null)          
                if (dtgSelecao.CurrentRow.Cells["operacao"].Value.ToString() == "") return;
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgPerdaInformacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            clUsoGeral.mensagemAguarde();

            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            string qr = string.Format(qryLimparResumoSelecaoAtributoWRK, dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString());
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            qr = qryLimparResumoAjusteWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                
            qr = string.Format(qryLimparElementosSelecaoAtributoWRK, dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString());
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            dtgdetalhe.Refresh();
            // "Erro" cancels the transaction and reports the failure. An empty string means there
            // is nothing to intersect, and the flag and intersection steps are skipped.
            string sIntersecao = clUsoGeral.gerarStringIntersecao();
            if (sIntersecao == "Erro")
            {
                if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgErroGerarString, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
                
            // Order matters: group flags are copied onto element rows first, then
            // ##ElementosPesquisa is emptied and refilled by the intersection statement, and only
            // then are elements outside it unflagged.
            if (sIntersecao != "")
            {
                qr = qryAtualizaGrupoSelecionado;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                qr = qryLimparElementosPesquisaWRK;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                qr = sIntersecao;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

                qr = qryDesmarcarElementosNaoParticipantes;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            }
            // Recount: zero every selected count, sum the flagged rows into ##ResumoAjuste per
            // code and per attribute, then copy those sums back. ##ResumoAjuste was emptied
            // earlier in this transaction, so no earlier sums take part.
            qr = qryZeraResumoSelecao;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            qr = qryCriarResumoAjusteDetalhe;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            
            qr = qryCriarResumoAjusteTotal;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            
            qr = qryAjustaTotaisDetalhe;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            
            qr = qryAjustaTotais;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
        	qr = string.Format(qryRefreshDetalheAtributo, dtgSelecao.CurrentRow.Cells["codAtributo"].Value.ToString());
            if (!clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade)) return;
            // Counts every element row, blank codes included, whereas qryContaElementosSelecaoWRK
            // leaves them out.
            qr = string.Format("select count(*) from ##ElementosSelecao ");
            btnSalvar.Enabled = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr) != "0";
            chbDetalhe.Checked = false;
            chbDetalhe_CheckedChanged(sender, e);
            btnExibirQuem.Enabled = dtgdetalhe.RowCount > 0;
            if (!btnExibirQuem.Enabled) labQtdAtual.Text = "";
            // An empty operacao marks the attribute as removed, so another click on Excluir
            // returns at the first check.
            dtgSelecao.CurrentRow.Cells["operacao"].Value = "";

        	string qd = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK);
            if (qd == null) return;
            labQtdAtual.Text = qd + Elementos;
            if(!btnExibirQuem.Enabled)
            	labQtdAtual.Text = "";
            calculaPercentuais();
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Starts a new search. When ##ResumoSelecao has rows it first asks for confirmation, then
        /// empties the working tables in one transaction, resets the selection counters and the
        /// base search, reloads the right grid, clears the operacao cells and unlocks the element
        /// and base-search combos.
        /// </summary>
        private void btnLimpar_Click(object sender, EventArgs e)
        {
            if (cboTipoElemento.Items.Count == 0) return;
            string qr = qryContaResumoSelecaoWRK;
            bool bd = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr) != "0";

            if (bd)
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgPerdaInformacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            cboPesquisaBase.Enabled = true;
            cboTipoElemento.Enabled = true;
            btnExibirQuem.Enabled = false;
            btnPesquisaBase.Enabled = false;
            clUsoGeral.contexto.UltimaSelecao = clUsoGeral.ControleSelecao.Nova;
            // Order numbers restart at 0, matching the operacao cells cleared further down.
            clUsoGeral.contexto.OrdemSelecao = 0;

            if(!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

        	qr = qryLimparResumoSelecaoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

            qr = qryLimparResumoAjusteWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            
        	qr = qryLimparElementosSelecaoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

        	qr = qryLimparElementosPesquisaWRK;
        	if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

        	qr = qryLimparCodigoSelecionadoWRK;
        	if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
        	
        	if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            
            clUsoGeral.contexto.PesquisaBase = "0";
            clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisaBase, "0");
            txtPesquisaBase.Text = "";
        	qr = qryGridDetalhe;
            if (!clUsoGeral.fnCarregaGrid(dtgdetalhe, qr, labFuncionalidade))      return;
            calculaPercentuais();
            chbDetalhe.Checked = true;
            qr = string.Format(qryContaElementosSelecaoWRK);
            btnSalvar.Enabled = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr) != "0";
            for (int i = 0; i < dtgSelecao.RowCount; i++)
                dtgSelecao.Rows[i].Cells["operacao"].Value = "";
            chbDetalhe_CheckedChanged(sender, e);
            labQtdAtual.Text = "";
            labQtdBase.Text = "";
            txtNomePesquisa.Text = "";
            txtPesquisaBase.Text = "";
        }      
        /// <summary>
        /// Acts only on user changes. Index 0 returns to the plain theme view through
        /// cboTema_SelectedIndexChanged; any other entry stores both theme and hypertheme in the
        /// context, rebuilds the structure from the theme but projects it onto the hypertheme, and
        /// lists the hypertheme's attributes in dtgSelecao.
        /// </summary>
        private void cboHiperTema_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cboTipoElemento.Items.Count == 0) return;
            string sDadosTema = "";
            // Programmatic refills of this combo, such as the one in cboTema_SelectedIndexChanged,
            // stop here because the combo does not hold the focus.
            if (!cboHiperTema.Focused) return;
            if (cboHiperTema.SelectedIndex == 0)
            {
                cboTema_SelectedIndexChanged(sender, e);
                return;
            }
            clUsoGeral.contexto.Tema = cboTema.SelectedValue.ToString();
            clUsoGeral.contexto.TemaNome = cboTema.Text;
            clUsoGeral.contexto.HiperTema = cboHiperTema.SelectedValue.ToString();
            clUsoGeral.contexto.HiperTemaNome = cboHiperTema.Text;

            clUsoGeral.criarEstruturaTemas(ref hiper, Convert.ToInt16(cboTema.SelectedValue.ToString()));
            // The structure is built from the theme while the projection uses the hypertheme code.
            clUsoGeral.contexto.TabelaProjecao  = clUsoGeral.gerarProjecaoTemas(hiper, Convert.ToInt16(cboHiperTema.SelectedValue.ToString()));
            clUsoGeral.contexto.ConexaoTabelaProjecao   = clUsoGeral.objeto.conexao;
            clUsoGeral.contexto.ProdutoBDTabelaProjecao = clUsoGeral.objeto.produtoBD;

            string qr = string.Format(qrySelecionarDescricaoTema, clUsoGeral.contexto.HiperTema.ToString());
            sDadosTema = clDicionario.palHiperTema+": " + clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr);

            qr = string.Format(qrySelecionarAtributosTema, clUsoGeral.contexto.HiperTema);
            if (!clUsoGeral.fnCarregaGrid(dtgSelecao, qr, labFuncionalidade)) return;
            labObservacao.Text = sDadosTema;
         }       
        #endregion

        private void dtgdetalhe_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Fills labObservacaoDetalhe for the current detail row. A total row shows its own
        /// description; a code row shows "attribute: code - description", where the attribute part
        /// comes from the total row with the same colAtributo.
        /// </summary>
        private void dtgdetalhe_SelectionChanged(object sender, EventArgs e)
        {
            string qz = "{0}: {1} - {2} "; 
            if (dtgdetalhe.CurrentRow == null) return;
            if (dtgdetalhe.Rows.Count == 0) return;
            int i = 0;
            if (dtgdetalhe.CurrentRow.Cells["indTipo"].Value.ToString() == "0")
            {
                labObservacaoDetalhe.Text = dtgdetalhe.CurrentRow.Cells["colDescricao"].Value.ToString();
            }
            else
            {
                string qd = "";
                i = 0;
                for (; i < dtgdetalhe.Rows.Count; i++)
                {
                    if (dtgdetalhe.Rows[i].Cells["colAtributo"].Value.ToString() == dtgdetalhe.CurrentRow.Cells["colAtributo"].Value.ToString())
                        if (dtgdetalhe.Rows[i].Cells["indTipo"].Value.ToString() == "0")
                        {
                            // Keeps the text after the first space of the total row's description;
                            // with no space IndexOf gives -1 and the whole text is kept. Example:
                            // "X Y Z" yields "Y Z".
                            int j = dtgdetalhe.Rows[i].Cells["colDescricao"].Value.ToString().IndexOf(' ');
                            qd = dtgdetalhe.Rows[i].Cells["colDescricao"].Value.ToString().Substring(j + 1);
                            break;
                        }
                }
                labObservacaoDetalhe.Text = string.Format(qz, qd, dtgdetalhe.CurrentRow.Cells["colCodigo"].Value.ToString(), dtgdetalhe.CurrentRow.Cells["colDescricao"].Value.ToString());
                // Percentages are recomputed here only when a code row is selected.
                calculaPercentuais();
            }
         }
        #region Processamento  de Imprimir, voltar ,Grafico Filtrar e Import/Export

        /// <summary>
        /// Refilters one combo, picked by the first checked box in the order base search, theme,
        /// hypertheme; an empty word reloads the unfiltered list. The box used is unchecked
        /// afterwards, except for a hypertheme with an empty word, and the word box is cleared
        /// unless a query fails first.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            if (cboTipoElemento.Items.Count == 0) return;
            string qr;
            // sElemento holds contexto.Acervo and fills the acervo slot {0} of the theme queries.
            string sElemento = clUsoGeral.contexto.Acervo;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // Quotes are doubled for the LIKE patterns, while the emptiness tests below use the
            // raw text.
            string sPalavra = txtPalavra.Text.Trim().Replace("'", "''");
            if (chbPesquisaBase.Checked)
            {
                if (txtPalavra.Text.Trim() == "")
                {
                    qr = string.Format(qrySelecionarHistoricoPesquisa, clUsoGeral.contexto.Elemento,qryVisbilidade);
                }
                else qr = string.Format(qrySelecionarHistoricoPesquisaFiltro, clUsoGeral.contexto.Elemento, sPalavra.ToUpper(),qryVisbilidade);
                clUsoGeral.fnPovoarCombo(cboPesquisaBase, qr, "-");
                chbPesquisaBase.Checked = false;
            }
            else if (chbTema.Checked)
            {
                if (txtPalavra.Text.Trim() == "")
                {
                    qr = string.Format(qrySelecionarTemasDeTipoElementoEAcervo, sElemento, clUsoGeral.contexto.Elemento);
                }
                else
                {
                    qr = string.Format(qrySelecionarTemasDeTipoElementoEAcervoFiltro, sElemento, clUsoGeral.contexto.Elemento, sPalavra);
                }
                if (!clUsoGeral.fnPovoarCombo(cboTema, qr, "")) return;
                chbTema.Checked = false;
            }
            else if (chbHiperTema.Checked)
            {
                // ##Trabalho is reloaded from every node of hiper, without the reachability and
                // already-listed checks applied in cboTema_SelectedIndexChanged, so this list can
                // differ from the one built there.
                qr = qryLimparTrabalhoWRK;
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qr)) return;
                for (int i = 0; i < hiper.Count;i++ )
                {
                    qr = string.Format(qryInsereTrabalhoWRK, hiper[i].nodoTema);
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(qr)) return;
                }
                
                if (txtPalavra.Text.Trim() == "")
                {
                    qr = qryObterHiperTemas;
                }
                else
                {
                	qr = string.Format(qryObterHiperTemasFiltro, sPalavra);
                    chbHiperTema.Checked = false;
                }
                clUsoGeral.fnPovoarCombo(cboHiperTema, qr, "");
            }
            txtPalavra.Text = "";

        }
        /// <summary>
        /// Prints dtgdetalhe through fnImprimeModelo, with the screen title, the element label and
        /// a header holding the element type and the base search on separate lines.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, labTipoElemento.Text, cboTipoElemento.Text + "\n" + chbPesquisaBase.Text + " " + cboPesquisaBase.Text + "\n", dtgdetalhe);
                
        }
        
        /// <summary>
        /// Forces the detailed view and fresh percentages, then hands the grid itself to
        /// fmGraficoSelecao through Tag.
        /// </summary>
        private void btnGrafico_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // When chbDetalhe was unchecked, setting it to true fires its handler, which reloads
            // this same detailed query.
            clUsoGeral.fnCarregaGrid(dtgdetalhe, qrySelecionarDetalhe, labFuncionalidade);
            chbDetalhe.Checked = true;
            calculaPercentuais();

            fmGraficoSelecao f = new fmGraficoSelecao();
            f.Tag = dtgdetalhe;
            f.ShowDialog();
        }
                
        /// <summary>
        /// The window title is shown only in the normal state and is cleared when the form is
        /// minimised or maximised.
        /// </summary>
        private void fmAnaliseInformacao_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                this.Text = clUsoGeral.fennotraTituloForm;
            }
            else this.Text = "";

        }
        #endregion

        #region Help Online
        /// <summary>
        /// These click handlers on the combos, and the scroll handlers on the grids below, only
        /// record access through fnRegistrarDadosAcesso, passing the caption of the matching label
        /// or checkbox where there is one.
        /// </summary>
        private void cboTipoElemento_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, labTipoElemento.Text);
        }
        private void cboPesquisaBase_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, chbPesquisaBase.Text);
        }

        private void cboTema_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, chbTema.Text);
        }

        private void cboHiperTema_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, chbHiperTema.Text);
        }
        private void dtgSelecao_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void dtgdetalhe_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }
        #endregion

        /// <summary>
        /// Records the exit and cancels closing when ##ResumoSelecao still has rows and the user
        /// answers No. A close started from btnRetornar_Click, which has already asked, goes
        /// through this check as well.
        /// </summary>
        private void fmAnaliseInformacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
	    string qr = clUsoGeral.bdInterfaceExecuteScalar(qryContaResumoSelecaoWRK);
            if (qr != "0")
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaSaida, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) e.Cancel = true;
        }

        /// <summary>
        /// Double-clicking one of the three read-only text boxes opens its full text in
        /// fmModeloTextoObs; blank or whitespace-only text opens nothing.
        /// </summary>
        private void labObservacao_DoubleClick(object sender, EventArgs e)
        {
            string sDados = ((TextBox)sender).Text;
            if (sDados.Trim() == "") return;
            fmModeloTextoObs f = new fmModeloTextoObs();
            f.Tag = sDados;
            f.ShowDialog();
        }
        private void labObservacaoDetalhe_DoubleClick(object sender, EventArgs e)
        {
        	string sDados = ((TextBox)sender).Text;
            if (sDados.Trim() == "") return;
            fmModeloTextoObs f = new fmModeloTextoObs();
            f.Tag = sDados;
            f.ShowDialog();
        }

        private void txtPesquisaBase_DoubleClick(object sender, EventArgs e)
        {
        	string sDados = ((TextBox)sender).Text;
            if (sDados.Trim() == "") return;
        	fmModeloTextoObs f = new fmModeloTextoObs();
            f.Tag = sDados;
            f.ShowDialog();
        }

        /// <summary>
        /// Walks dtgdetalhe and writes % R and % E for each row as its record and element counts
        /// over the attribute's totals, read from the indTipo 0 row in ##ResumoSelecao. Totals are
        /// queried again only when colAtributo differs from the previous row's, so one attribute's
        /// rows must be adjacent, as the ORDER BY of the grid queries ensures.
        /// </summary>
        private void calculaPercentuais()
        {
            string sDescricaoAtributo = "";
        	int iQtdRegistrosGrupo = 0;
            int iQtdElementosGrupo = 0;
            decimal dd = 0;
            decimal de = 0;
            for (int i = 0; i < dtgdetalhe.Rows.Count; i++)
            {
                // Rows from qryGridDetalhe carry an empty colAtributo, equal to the starting
                // value, so no totals are read and both divisors become 1.
                if (sDescricaoAtributo != dtgdetalhe.Rows[i].Cells["colAtributo"].Value.ToString())
                {
                    sDescricaoAtributo = dtgdetalhe.Rows[i].Cells["colAtributo"].Value.ToString();
                    iQtdElementosGrupo = Convert.ToInt32(clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTotalElementos, sDescricaoAtributo)));
                    iQtdRegistrosGrupo = Convert.ToInt32(clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTotalRegistros, sDescricaoAtributo)));
                }
                // A zero or missing total becomes 1 so the division cannot fail; the percentage
                // then equals the raw count times 100.
                if (iQtdRegistrosGrupo == 0) iQtdRegistrosGrupo = 1;
                if (iQtdElementosGrupo == 0) iQtdElementosGrupo = 1;
                
                // Example: 30 records in a group of 120 give 30 × 100 / 120 = 25, rounded to two
                // places and shown as "25.00", with the decimal separator of the current culture.
                dd = decimal.Round(Convert.ToDecimal(dtgdetalhe.Rows[i].Cells["colRegistro"].Value.ToString()) * 100 / iQtdRegistrosGrupo, 2);
                de = decimal.Round(Convert.ToDecimal(dtgdetalhe.Rows[i].Cells["colElemento"].Value.ToString()) * 100 / iQtdElementosGrupo, 2);
                dtgdetalhe.Rows[i].Cells["indPerReg"].Value =dd.ToString("0.00");
                dtgdetalhe.Rows[i].Cells["indPerEle"].Value = de.ToString("0.00");
            }
        }

        /// <summary>
        /// Writes dtgdetalhe to a semicolon-separated UTF-8 file: a header block with the
        /// organisation, unit, title, acervo, element type and base search, then the visible column
        /// headers and the visible cells of every row, and a footer with user, product, station and
        /// finish time.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            string s = ";";
            string sFile = "";
            // An empty grid returns at once; the header loop below reads row 0 to test visibility.
            if (dtgdetalhe.Rows.Count == 0) return;
            
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.Title = clDicionario.palArquivoTexto;
            SaveFileDialog1.Filter = clDicionario.palArquivoTexto + " | *.csv";
            sFile = clDicionario.palExportar + " " + labFuncionalidade.Text;
            SaveFileDialog1.FileName = sFile;
            if (SaveFileDialog1.ShowDialog() == DialogResult.Cancel) return;
            // A true result from arquivoEmUso stops the export before the file is opened.
            if (clUsoGeral.arquivoEmUso(SaveFileDialog1)) return;
            clUsoGeral.mensagemAguarde();

            // The false argument overwrites any existing file instead of appending.
            StreamWriter sw = new StreamWriter(SaveFileDialog1.FileName, false, Encoding.UTF8);
            int i = 0;
            int j = 0;
            sw.WriteLine(clUsoGeral.entidadeUsuaria);
            sw.WriteLine(clUsoGeral.usrSiglaUnidade + " - " + clUsoGeral.usrNomeUnidade + "\n");
            sw.WriteLine(sFile);
            sw.WriteLine(clDicionario.palAcervo + " - " + clUsoGeral.contexto.AcervoNome);
            sw.WriteLine(labTipoElemento.Text + cboTipoElemento.Text);
            sw.WriteLine(chbPesquisaBase.Text + cboPesquisaBase.Text + "\n");
            // escrevendo os cabecalhos das colunas
            for (j = 0; j < dtgdetalhe.ColumnCount; j++)
            {
                // Visibility is tested on row 0's cells, since i is still 0 here; hidden columns
                // such as colAtributo and indTipo are left out of both headers and data.
                if(dtgdetalhe.Rows[i].Cells[j].Visible)
                	sw.Write(dtgdetalhe.Columns[j].HeaderText.ToString() + s);
            }
            // mudando de linha
            sw.Write("\n");
            // processando todas as linhas e colunas
            for (i = 0; i < dtgdetalhe.RowCount; i++)
            {
                for (j = 0; j <= dtgdetalhe.ColumnCount - 1; j++)
                {
                    if (dtgdetalhe.Rows[i].Cells[j].Visible)
                    {
                        DataGridViewCell c = dtgdetalhe[j, i];
                        // Each value is trimmed and followed by the separator, so every line ends
                        // with a semicolon.
                        sw.Write(c.Value.ToString().Trim() + s);
                    }
                }
                sw.Write("\n");
            }
            sw.Write("\n");
            sw.WriteLine(clUsoGeral.codUsrLogin + " - " + clUsoGeral.usrNome);
            sw.WriteLine(clUsoGeral.nomeProdutoFennotra + " - " + clUsoGeral.txtIdentificaFennotra + " - " + clUsoGeral.nomeEstacao);
            // The finish time uses a fixed day/month/year pattern.
            sw.WriteLine(clDicionario.palFimExtracao + ": " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Loads a stored search back into the working tables so it can be changed and saved as a
        /// new one. After confirmation it clears every working table, copies all stored Selecao
        /// rows into ##ResumoSelecao, clones the search's own base search, then replays each
        /// attribute's stored SQL by class and rebuilds its per-code summary. The intersection of
        /// all attributes is then recomputed and the summaries refreshed, inside one transaction
        /// that is committed only at the end.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            if (cboPesquisaBase.SelectedValue == null) return;
            if (cboPesquisaBase.SelectedValue.ToString() == "0") return;
            dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryHistoricoPesquisa, cboPesquisaBase.SelectedValue.ToString())); 
            if (dt == null) return;

            DataRow drEdit = dt.Rows[0];

            // These control changes happen before the confirmation and stay in place if the answer
            // is No.
            chbPesquisaBase.Text = clDicionario.palPesquisa + "*:";
            labQtdBase.Text = "";
            txtPesquisaBase.Text = "";
            btnPesquisaBase.Enabled = false;
            cboTipoElemento.Enabled = false;
            cboPesquisaBase.Enabled = false;

            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaOperacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            clUsoGeral.mensagemAguarde();

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            
            // The stored search's own base search becomes the context's base search; a NULL column
            // reads as an empty string and is mapped to "0".
            clUsoGeral.contexto.PesquisaBase = drEdit["codPesquisaBase"].ToString();
            string descricao = drEdit["txtDescricao"].ToString();
            if (clUsoGeral.contexto.PesquisaBase == "") clUsoGeral.contexto.PesquisaBase = "0";

            
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosSelecaoWRK)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparResumoSelecaoWRK))  return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))  return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparResumoAjusteWRK))  return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoSelecionadoWRK))  return;
            
            // montando selecao total elementos analisados
            string qr = string.Format(qryCopiarResumoSelecaoTotal, drEdit["codPesquisa"].ToString());            
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
            
            //assumindo pesquisa base
            if (clUsoGeral.contexto.PesquisaBase != "0")
            {
                // btnPesquisaBase is enabled again only when the stored search had a base search.
                btnPesquisaBase.Enabled = true;
                qr = string.Format(qryObterDescricaoHistoricoPesquisa, clUsoGeral.contexto.PesquisaBase);
                txtPesquisaBase.Text = clUsoGeral.contexto.PesquisaBase + " - " + clUsoGeral.bdInterfaceEmTransacao.executeScalar(qr);

                qr = string.Format(qryClonarPesquisaBase,  clUsoGeral.contexto.PesquisaBase);
                // Base elements go in as attribute 0 rows, the same shape
                // cboPesquisaBase_SelectedIndexChanged produces.
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qr)) return;
                string qd = clUsoGeral.bdInterfaceEmTransacao.executeScalar(string.Format(qryContaElementosSelecaoAtributoWRK, "0"));
                if (qd == null) return;
                 
                labQtdBase.Text = qd + Elementos;
             }
            //assumindo dados da pesquisa que esta sendo importada
            txtNomePesquisa.Text = btnAlterar.Text + " " + clDicionario.palPesquisa + " " + cboPesquisaBase.Text ;

            // The suggested name is cut to the width of HistoricoPesquisa.txtDescricao. Example: a
            // width of 50 and a 63-character name keep the first 50 characters.
            int iMaxDescricao = clUsoGeral.obterComptoColuna("HistoricoPesquisa", "txtDescricao");
            if (iMaxDescricao<txtNomePesquisa.Text.Length)
                txtNomePesquisa.Text = txtNomePesquisa.Text.Substring(0, iMaxDescricao);
            
            // selecionar Atributos
            DataTable dra = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterAtributosPesquisa, drEdit["codPesquisa"].ToString()));
            if (dra == null) return;

        	dt = null;
            // dt now holds the base search's element list and is passed to every external query
            // below when a base search exists; otherwise it stays null.
            if (clUsoGeral.contexto.PesquisaBase != "0")
            {
            	if ((dt = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryPesquisaBase, clUsoGeral.contexto.PesquisaBase))) ==null) return;
            }

            // Attributes are replayed one by one; ##CodigoAnalisado and ##CodigoSelecionado are
            // emptied before each, so the summary rebuild sees only that attribute's codes.
            foreach (DataRow drs in dra.Rows)
            {
                DataTable drc = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterDadosSelecao, drEdit["codPesquisa"].ToString(), drs["codAtributo"].ToString()));
	            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoAnalisadoWRK))  return;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparCodigoSelecionadoWRK))  return;
                // Class 2: the total row carries the connection data, drops the attribute's
                // element rows and reloads its codes. When fnProdutoResolve returns true for the
                // two products and connections, the stored SQL runs as is in the transaction;
                // otherwise it runs against the external source once per code, with the code's
                // chave as {0}, and fnCriaElementosSelecaoTmp turns each result into insert
                // statements.
                if (drs["indClasse"].ToString() == "2")
                {
                    string iCodPesquisa  = "";
                    string iCodAtributo  = "";
                    string sStringConexao = "";
                    string sServidor = "";
                    clUsoGeral.ServidorBD iProduto = clUsoGeral.ServidorBD.MySql;
                    foreach(DataRow dr1 in drc.Rows)
                    {
                        if (dr1["indTipo"].ToString()=="0")
                        {
                            iCodPesquisa = drEdit["codPesquisa"].ToString();
                            iCodAtributo  = drs["codAtributo"].ToString();
                            sStringConexao = dr1["txtStringConexao"].ToString();
                            sServidor = dr1["txtServidor"].ToString();
                            iProduto = (clUsoGeral.ServidorBD)Convert.ToInt32(dr1["codProdutoBD"].ToString());
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, iCodAtributo)))  return;
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoSelecionado, iCodPesquisa, iCodAtributo)))  return;
                            if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), iProduto, sStringConexao))
                            {
                            	qr = dr1["txtSQL"].ToString();
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                            }
                            else
                            {
                                DataTable dr3 = null;
                                DataTable drResumo = null;
                            	if ((drResumo = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(qryLerCodigosSelecionados)) == null) return;
                                foreach (DataRow drw in drResumo.Rows)
                                {
                                    int i = 0;
                                    if (clUsoGeral.contexto.PesquisaBase != "0")
                                    {
                                        if ((dr3 = clUsoGeral.bdInterfaceDataReader(iProduto,string.Format(dr1["txtSQL"].ToString(), drw["chave"].ToString()), sStringConexao, sServidor, dt)) == null) return;
                                    }
                                    else if ((dr3 = clUsoGeral.bdInterfaceDataReader(iProduto,string.Format(dr1["txtSQL"].ToString(), drw["chave"].ToString()), sStringConexao)) == null) return;

                                    i = 0;
                                    // fnCriaElementosSelecaoTmp advances i through dr3 and returns
                                    // an empty string when no rows remain, which ends the loop;
                                    // each statement it returns is queued in the transaction.
                                    while ((qr = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref i, dr3)) != "")
                                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                                }
                            }
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryMarcarElementosParticipantes, iCodAtributo))) return;
                        }
                        else
                        {
                            // Code rows of a class-2 attribute rerun their stored SQL, when there
                            // is any, inside the transaction.
                            if ((qr = dr1["txtSQL"].ToString()) != "") if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                        }
                    }

                    // The per-code rows copied from Selecao are replaced with rows rebuilt from
                    // the reloaded elements.
                    qr = string.Format(qryExcluirResumoSelecaoDetalhe, iCodAtributo);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

                    qr = string.Format(qryCriarResumoSelecaoDetalhe, iCodAtributo, clUsoGeral.obterStringElementos(iCodAtributo,"CS"));
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;                 
                }
                else if (drs["indClasse"].ToString() == "3")
                {
                    // Class 3: the total row only clears the attribute's elements and reloads its
                    // codes; each code row then runs its stored SQL, directly or against the
                    // external source without a chave argument, and flags all the attribute's
                    // elements. This relies on qryObterDadosSelecao putting the total row first,
                    // so the connection data is set before any code row uses it.
                    string iCodPesquisa = "";
                    string iCodAtributo = "";
                    string sStringConexao = "";
                    string sServidor = "";
                    clUsoGeral.ServidorBD iProduto = clUsoGeral.ServidorBD.MySql;
                    foreach (DataRow dr1 in drc.Rows)
                    {
                        if (dr1["indTipo"].ToString() == "0")
                        {
                            iCodPesquisa = drEdit["codPesquisa"].ToString();
                            iCodAtributo = drs["codAtributo"].ToString();
                            sStringConexao = dr1["txtStringConexao"].ToString();
                            sServidor = dr1["txtServidor"].ToString();
                            iProduto = (clUsoGeral.ServidorBD)Convert.ToInt32(dr1["codProdutoBD"].ToString());
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, iCodAtributo))) return;
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoSelecionado, iCodPesquisa, iCodAtributo))) return;


                        }
                        else if (dr1["indTipo"].ToString() == "1")
                        {

                            if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), iProduto, sStringConexao))
                            {
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(dr1["txtSQL"].ToString())) return;
                            }
                            else
                            {
                                DataTable dr3 = null;
                                int i = 0;
                                if (clUsoGeral.contexto.PesquisaBase != "0")
                                {
                                    if ((dr3 = clUsoGeral.bdInterfaceDataReader(iProduto, dr1["txtSQL"].ToString(), sStringConexao, sServidor, dt)) == null) return;
                                }
                                else if ((dr3 = clUsoGeral.bdInterfaceDataReader(iProduto, dr1["txtSQL"].ToString(), sStringConexao)) == null) return;

                                i = 0;
                                while ((qr = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref i, dr3)) != "")
                                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                            }
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryMarcarElementosParticipantes, iCodAtributo))) return;
                        }
                    }
                    qr = string.Format(qryExcluirResumoSelecaoDetalhe, iCodAtributo);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

                    qr = string.Format(qryCriarResumoSelecaoDetalhe, iCodAtributo,clUsoGeral.obterStringElementos(iCodAtributo,"CS"));
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

                }
                // importando elementos 
                else if (drs["indClasse"].ToString() == "4")
                {
                    // Class 4: the total row loads the elements from the source and then clears
                    // all their flags, while code rows rerun their stored SQL. After the summary
                    // rebuild, the stored operators and values of each code are written back into
                    // ##ResumoSelecao.
                    string iCodPesquisa = "";
                    string iCodAtributo = "";
                    string sStringConexao = "";
                    string sServidor = "";
                    clUsoGeral.ServidorBD iProduto;
                    foreach (DataRow dr1 in drc.Rows)
                    {
                        if (dr1["indTipo"].ToString() == "0")
                        {
                            iCodPesquisa = drEdit["codPesquisa"].ToString();
                            iCodAtributo = drs["codAtributo"].ToString();
                            sStringConexao = dr1["txtStringConexao"].ToString();
                            sServidor = dr1["txtServidor"].ToString();
                            iProduto = (clUsoGeral.ServidorBD)Convert.ToInt32(dr1["codProdutoBD"].ToString());
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparElementosSelecaoAtributoWRK, iCodAtributo))) return;
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryCriarCodigoSelecionado, iCodPesquisa, iCodAtributo))) return;
                            if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), iProduto, sStringConexao))
                            {
                                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(dr1["txtSQL"].ToString())) return;
                            }
                            else
                            {
                                DataTable dr3 = null;
                                int i = 0;
                                if (clUsoGeral.contexto.PesquisaBase != "0")
                                {
                                    if ((dr3 = clUsoGeral.bdInterfaceDataReader(iProduto, dr1["txtSQL"].ToString(), sStringConexao, sServidor, dt)) == null) return;
                                }
                                else if ((dr3 = clUsoGeral.bdInterfaceDataReader(iProduto, dr1["txtSQL"].ToString(), sStringConexao)) == null) return;

                                i = 0;
                                while ((qr = clUsoGeral.fnCriaElementosSelecaoTmp(clUsoGeral.ServidorBDFennotra, ref i, dr3)) != "")
                                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;
                            }
                            if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(string.Format(qryAtualizaElementosNaoReferenciados, iCodAtributo))) return;
                        }
                        else if (dr1["indTipo"].ToString() == "1")
                        {
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(dr1["txtSQL"].ToString())) return;
                        }
                    }
                    qr = string.Format(qryExcluirResumoSelecaoDetalhe, iCodAtributo);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

                    qr = string.Format(qryCriarResumoSelecaoDetalhe, drs["codAtributo"].ToString(), clUsoGeral.obterStringElementos(drs["codAtributo"].ToString(),"CS"));
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qr)) return;

                    DataTable dr2 = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(string.Format(qryObterDadosSelecaoMetrica, iCodPesquisa, iCodAtributo));
                    if (dr2 == null) return;
                    
                    foreach (DataRow dr3 in dr2.Rows)
                    {
                        // Decimal commas in the stored values become points so the numbers form
                        // valid SQL literals; for example 12,5 becomes 12.5.
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryAlterarDadosSelecaoMetrica, dr3["operador1"].ToString(), dr3["valor1"].ToString().Replace(",","."), dr3["operador2"].ToString(),dr3["valor2"].ToString().Replace(",","."), iCodAtributo, dr3["codCodigo"].ToString()))) return;
                    }
                }
            }

            // Same intersection step as btnExcluir_Click: "Erro" cancels, an empty string goes
            // straight to the summary refresh, and otherwise the flags are copied,
            // ##ElementosPesquisa is refilled and elements outside it are unflagged.
            string qrs = clUsoGeral.gerarStringIntersecao();
            if (qrs == "Erro")
            {
                if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgErroGerarString, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            bool bValidacao = qrs == "";
            if (qrs != "")
                if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryAtualizaIndicadorSelecao))
                    if (clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))
                        if (clUsoGeral.bdInterfaceEmTransacao.incluir(qrs))
                        {
                        	// An intersection that leaves no elements cancels the whole import and
                        	// reports that nothing was selected.
                        	string qt = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK);
                            if (qt == null || qt == "0")
                            {
                                if (clUsoGeral.bdInterfaceEmTransacao.cancelar())
                                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryDesmarcarElementosNaoParticipantes)) return;
                            bValidacao = true;
                        }
            // bValidacao stays false when any of the three nested incluir calls fails, which ends
            // the method without concluir.
            if (!bValidacao) return;
           
            // atualizarResumoSelecao runs inside the open transaction, before concluir.
            if (!clUsoGeral.atualizarResumoSelecao()) return;
            
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After a successful import the grid shows the detailed view with fresh percentages.
            clUsoGeral.fnCarregaGrid(dtgdetalhe, qrySelecionarDetalhe, labFuncionalidade);
            calculaPercentuais();
        }
    }
}
