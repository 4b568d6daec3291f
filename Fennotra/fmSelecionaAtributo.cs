/*
 * Holds the SQL shared by the dimension and filter selection forms for the temporary work tables,
 * and picks statement variants by the repository's database product through read-only properties.
 * A subclass first fills servidor, conexao, produtoBD and produtoBDResolve and calls
 * tabelaComRestricoes, which also leaves the connector for the next condition in proximoJoin. It
 * then starts a bdInterfaceEmTransacao transaction, writes its element rows and calls
 * concluirSelecao. concluirSelecao either commits, sets retornoSalvo and closes the form, or ends
 * after cancelling or after a failed step.
 */
using System;
using System.Windows.Forms;
using FenraTec;
using Modelos;

namespace Fennotra
{
    /// <summary>
    /// O que fmSelecionaDimensao e fmSelecionaFiltro têm em comum: as tabelas de trabalho da seleção,
    /// o servidor do tema, retornoSalvo e o fecho do Salvar (linha total, linhas por código,
    /// ##ElementosPesquisa refeito como em fmSelecionaMetrica).
    /// </summary>
    public class fmSelecionaAtributo : fmModeloAlteracao
    {
        #region "constantes"
        /// <summary>
        /// {0} is the theme, {1} the attribute class and {2} the element type; only active columns,
        /// attributes and theme links qualify.
        /// </summary>
        protected string qryObterColunaElemento = "select CO.txtNome, CO.codTabelaBD from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela " +
                                    "inner join  fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo and TA.codTema = {0} where AT.indClasse = {1} and AT.codTipoElemento = {2} and CO.indSituacao = 1 and AT.indSituacao = 1 and TA.indSituacao = 1 ";
        /// <summary>
        /// Limits elements to the saved search whose code is {1}. The P1 form instead reads a
        /// temporary table whose name ends in {1}, for when the statement runs on a server other
        /// than the repository's.
        /// </summary>
        protected string qryRestricaoBase = " and {0} in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {1}) ";
        protected string qryRestricaoBaseP1 = " and {0} in (select codElemento from ##ElementosPesquisa{1}) ";
        protected string qryPesquisaBase = "select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        protected string qryCriarLinhaTotal = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, qtdRegistros, qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSql, txtServidor, txtStringConexao, codProdutoBD) " +
                                            "select 0, @p0, 1, ' ', @p1, coalesce(sum(qtdRegistros), 0), count(distinct codElemento), 0, 0, 1, @p2, @p3, @p4, @p5 from ##ElementosSelecao where codAtributo = @p6 ";
        /// <summary>
        /// indTipo 1 gives one row per code in ##CodigoAnalisado, outer-joined to the attribute's
        /// elements and wrapped in coalesce so counts default to zero. {1} is the expression from
        /// obterStringElementos for alias CS.
        /// </summary>
        protected string qryCriarResumoSelecaoDetalheSql = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSQL) select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), coalesce(count(distinct codElemento),0), coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), coalesce({1},0), 0, CS.txtSQL from ##CodigoAnalisado CS left join ##ElementosSelecao ES on CS.codigo = ES.codigo and ES.codAtributo = {0} or ES.codAtributo is null group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";
        protected string qryCriarResumoSelecaoDetalheMy = "insert into ##ResumoSelecao (indTipo, codAtributo, indGrupoSelecionado, codigo, descricao, chave, qtdRegistros , qtdElementos, qtdRegistrosSelecionados, qtdElementosSelecionados, operadorRelacao, txtSQL) select 1, {0}, 1, CS.codigo, CS.descricao, CS.chave, coalesce(sum(qtdRegistros), 0), coalesce(count(distinct codElemento),0), coalesce(sum(qtdRegistros * indRegistroSelecionado), 0), coalesce({1},0), 0, CS.txtSQL from ##CodigoAnalisado CS left join ##ElementosSelecao ES on CS.codigo = ES.codigo Where ES.codAtributo is null or ES.codAtributo = {0} group by CS.codigo, CS.descricao, CS.chave, CS.txtSQL ";
        /// <summary>
        /// Copies each code summary's indGrupoSelecionado onto that code's element rows. Only
        /// per-code rows of real attributes (indTipo 1, codAtributo &gt; 0) take part, and the four
        /// variants differ in update syntax.
        /// </summary>
        protected string qryAtualizaIndicadorSelecaoSql = "update ES set ES.indRegistroSelecionado = RS.indGrupoSelecionado from ##ElementosSelecao ES inner join ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        protected string qryAtualizaIndicadorSelecaoOra = "merge into ##ElementosSelecao ES using ##ResumoSelecao RS on (ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ) when matched then update set Es.indRegistroSelecionado = rs.indGrupoSelecionado ";
        protected string qryAtualizaIndicadorSelecaoMy = "update ##ElementosSelecao ES inner join  ##ResumoSelecao RS on ES.codAtributo = RS.codAtributo set Es.indRegistroSelecionado = rs.indGrupoSelecionado where RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        protected string qryAtualizaIndicadorSelecaoPgSql = "update ##ElementosSelecao ES set indRegistroSelecionado = RS.indGrupoSelecionado from ##ResumoSelecao RS where ES.codAtributo = RS.codAtributo and RS.codigo = ES.codigo and RS.codAtributo > 0 and RS.indTipo = 1 ";
        /// <summary>
        /// Unmarks elements of attribute rows that are absent from ##ElementosPesquisa; the PgSql
        /// variant finds them with except instead of not in.
        /// </summary>
        protected string qryRetirarElementosInexistentesPgSql = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento in (select distinct codElemento from ##ElementosSelecao except select codElemento from ##ElementosPesquisa) ";
        protected string qryRetirarElementosInexistentesPadrao = "update ##ElementosSelecao set indRegistroSelecionado = 0 where codAtributo > 0 and codElemento not in (select codElemento from ##ElementosPesquisa) ";
        protected string qryLimparCodigoAnalisadoWRK = "delete from  ##CodigoAnalisado ";
        protected string qryLimparResumoSelecaoAtributoWRK = "delete from ##ResumoSelecao where codAtributo = {0} ";
        protected string qryLimparElementosSelecaoAtributoWRK = "delete from ##ElementosSelecao where codAtributo = {0} ";
        protected string qryLimparElementosPesquisaWRK = "delete from  ##ElementosPesquisa ";
        /// <summary>
        /// Codes of a single space are left out of the count, so "0" means the intersection
        /// produced no element.
        /// </summary>
        protected string qryContaElementosPesquisaWRK = "Select count(*) from ##ElementosPesquisa  where codElemento !=' ' ";


        /// <summary>
        /// MySQL gets its own variant; every other product gets the SQL Server text.
        /// </summary>
        protected string qryCriarResumoSelecaoDetalhe
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryCriarResumoSelecaoDetalheMy;
                return qryCriarResumoSelecaoDetalheSql;
            }
        }

        /// <summary>
        /// Products other than SQL Server, Oracle and PostgreSQL fall through to the MySQL syntax.
        /// </summary>
        protected string qryAtualizaIndicadorSelecao
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryAtualizaIndicadorSelecaoSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryAtualizaIndicadorSelecaoOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryAtualizaIndicadorSelecaoPgSql;
                else return qryAtualizaIndicadorSelecaoMy;
            }
        }

        protected string qryRetirarElementosInexistentes
        {
            get
            {
                // Only PostgreSQL uses the except form.
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryRetirarElementosInexistentesPgSql;
                else return qryRetirarElementosInexistentesPadrao;
            }
        }
        #endregion

        /// <summary>
        /// Backing field of retornoSalvo.
        /// </summary>
        protected bool retorno = false;
        /// <summary>
        /// Connector, " where " or " and ", that the caller appends after the table text;
        /// tabelaComRestricoes sets it.
        /// </summary>
        protected string proximoJoin = "";
        /// <summary>
        /// Server and connection of the theme's projection table, stored in the total row.
        /// </summary>
        protected string conexao = "", servidor = "";
        protected clUsoGeral.ServidorBD produtoBD;
        /// <summary>
        /// Set by the subclass; decides whether the selection runs as one statement on the
        /// repository's database or key by key on the theme's server.
        /// </summary>
        protected bool produtoBDResolve;

        public bool retornoSalvo
        {
            get { return retorno; }
            set { retorno = value; }
        }

        /// <summary>
        /// Appends the restrictions from geraRestricoesAtributos to the projection table text and
        /// records in proximoJoin the connector the caller appends next. For example, "T TB4 where
        /// TB4.x = 1" with restriction "TB4.y = 2" yields "T TB4 where TB4.x = 1 and TB4.y = 2" and
        /// proximoJoin " and ". With no restriction and no WHERE, the text returns unchanged and
        /// proximoJoin is " where ". WHERE is detected case-insensitively, and only with a space on
        /// both sides.
        /// </summary>
        protected string tabelaComRestricoes()
        {
            string str = clUsoGeral.geraRestricoesAtributos(clUsoGeral.contexto.ProdutoBDTabelaProjecao, clUsoGeral.contexto.Atributo);

            proximoJoin = clUsoGeral.contexto.TabelaProjecao.ToUpper().Contains(" WHERE ") ? " and " : " where ";
            if (str == "") return clUsoGeral.contexto.TabelaProjecao;

            proximoJoin = " and ";
            if (clUsoGeral.contexto.TabelaProjecao.ToUpper().Contains(" WHERE "))
                return clUsoGeral.contexto.TabelaProjecao + " and " + str;

            return clUsoGeral.contexto.TabelaProjecao + " Where " + str;
        }

        /// <summary>Grava a linha total (com o comando da seleção) e as linhas por código, refaz ##ElementosPesquisa e fecha.</summary>
        protected void concluirSelecao(string selecao)
        {
            string bd;
            // Builds a label such as "Vendas.Cliente", or "Vendas.Regiao.Cliente" when a
            // hypertheme is set, which becomes "Total: " plus the label.
            string tema = clUsoGeral.contexto.TemaNome + (clUsoGeral.contexto.HiperTema == "" ? "" : "." + clUsoGeral.contexto.HiperTemaNome) + "." + clUsoGeral.contexto.AtributoNome;
            long atributo = Convert.ToInt64(clUsoGeral.contexto.Atributo);
            // Runs inside the transaction the caller opened; the array order follows @p0 to @p6.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryCriarLinhaTotal, new object[] { atributo, "Total: " + tema, selecao, servidor, conexao, (int)produtoBD, atributo })) return;
            bd = string.Format(qryCriarResumoSelecaoDetalhe, clUsoGeral.contexto.Atributo, clUsoGeral.obterStringElementos(clUsoGeral.contexto.Atributo, "CS"));
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(bd)) return;

            // Atualizar agrupamento de elementos selecionados, como em fmSelecionaMetrica
            string wStr = clUsoGeral.gerarStringIntersecao();
            // "Erro" cancels the transaction and reports the error; an empty string skips the
            // intersection steps; any other value is a statement that refills ##ElementosPesquisa.
            if (wStr == "Erro")
            {
                if (!clUsoGeral.bdInterfaceEmTransacao.cancelar()) return;
                clUsoGeral.mensagemFennotra(clUsoGeral.msgErroGerarString, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (wStr != "")
            {
                // Order matters: indicators are copied before ##ElementosPesquisa is cleared and
                // refilled, and elements are unmarked only against the refilled set.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryAtualizaIndicadorSelecao)) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK)) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(wStr)) return;
                // An empty intersection cancels the whole save, including the element rows the
                // caller wrote.
                if (clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryContaElementosPesquisaWRK) == "0")
                {
                    if (!clUsoGeral.bdInterfaceEmTransacao.cancelar()) return;
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryRetirarElementosInexistentes)) return;
            }
            // The summary refresh runs before the commit, so its failure leaves the method before
            // concluir.
            if (!clUsoGeral.atualizarResumoSelecao()) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            // Reached only after a successful commit.
            this.retornoSalvo = true;

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
