/*
 * Builds the SQL fragments that summarise a research by one selected attribute. When the attribute
 * combo changes, the handler splits the chosen label into a theme and an optional hypertheme and
 * builds the theme structure in hiper. From that it sets the product and connection and works out
 * the selected column and element. It then fills cadeiaTemas and, from that list, atributosCadeia
 * and the column list in atributosReferenciados. geraRestricoes later reads those fields to turn
 * the selected groups held in ##resumoSelecao and the metric bands into a WHERE condition. The
 * formatarColuna* helpers shape each attribute code into the form each of these steps needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FenraTec;
namespace Fennotra
{
    public partial class fmResumoPesquisa : Form
    {
        /// <summary>
        /// Rebuilds the summary context for the newly chosen attribute. The order matters: produto
        /// is set before criarCadeiaTemas and criarCadeiaAtributos, because colunaFiltro reads it
        /// when a date column is formatted, and criarCadeiaAtributos walks the cadeiaTemas list
        /// that criarCadeiaTemas has just filled.
        /// </summary>
        private void cboAtributo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = "";
            string codHiperTema = "";
            string tema = "";
            string hipertema = "";
            string codTemaLinha = "";
            clUsoGeral.mensagemAguarde();

            // Events raised while the form is still loading, or with no research chosen, change
            // nothing.
            if (!iniciado) return;
            if (cboPesquisa.Text == "-") return;

            if (cboAtributo.Text == "-")
            {
                if (!clUsoGeral.fnPovoarCombo(cboLinhas, String.Format(qryAtributosPesquisa, cboAtributo.SelectedValue), "-")) return;
                if (!clUsoGeral.fnPovoarCombo(cboColunas, String.Format(qryAtributosPesquisa, cboAtributo.SelectedValue), "-")) return;
            }
            else
            {
                // In slice mode the attribute change is handed straight to the extraction, and the
                // theme chain is not rebuilt.
                if (chbSlice.Checked)
                {
                    btnExtrair_Click(btnExtrair, e);
                    return;
                }
                if (cboAtributo.SelectedValue == null) return;
                cboAtributo.Tag = cboAtributo.SelectedValue.ToString();
                povoaOperacoes();
                labTotais.Text = "";
                // Labels are dot-separated, with an optional "Total: " prefix. "A.B.C" gives tema
                // "A", hipertema "B" and filter "A.B", while "A.C" gives only tema "A" and filter
                // "A".
                string s1 = cboAtributo.Text.Replace("Total: ", "");
                string[] partes = s1.Split('.');
                tema = partes[0];
                filtroTemaHipertema = tema;
                if (partes.Length == 3) {
                    hipertema = partes[1];
                    filtroTemaHipertema = tema + "." + hipertema;
                }

                s = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterTemaAtributo, tema));
                if (s == null)
                {
                    FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgErroSistema + "\n" + tema, "FENNOTRA");
                    return;
                }
                // codHiperTema starts as "", so with no hypertheme it stays "" and passes the null
                // check below. Only a failed lookup of an actual hypertheme gives null.
                if (hipertema != "") codHiperTema = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterTemaAtributo, hipertema));
                if (codHiperTema == null)
                {
                    FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgErroSistema + "\n" + hipertema, "FENNOTRA");
                    return;
                }
                clUsoGeral.criarEstruturaTemas(ref hiper, Convert.ToInt16(s));
                // Without a hypertheme the row theme is the attribute's own theme. With one, the
                // row theme is the hypertheme when its non-reference node has indHiper 0, and
                // otherwise it is still the attribute's theme.
                if (codHiperTema == "")
                    codTemaLinha = s;
                else
                {
                    var el = hiper.Where(x => x.nodoTema == Convert.ToInt16(codHiperTema) && x.indicadorReferencia == 0).FirstOrDefault();
                    if (el == null) return;
                    if (el.indHiper == 0) codTemaLinha = codHiperTema; else codTemaLinha = s;
                }
                // The column theme is the ancestor of the row theme in hiper, and the pair of them
                // sets the tables projected for the summary.
                string codTemaColuna = clUsoGeral.obterTemaAncestral(hiper, Convert.ToInt16(codTemaLinha)).ToString();
                tabelasRerenciadas = clUsoGeral.gerarProjecaoTemas(hiper, Convert.ToInt16(codTemaLinha), Convert.ToInt16(codTemaColuna));
                produto = clUsoGeral.contexto.ProdutoBDTabelaProjecao;
                conexao = clUsoGeral.contexto.ConexaoTabelaProjecao;
                colunaSelecionada = formatarColuna(cboAtributo.SelectedValue.ToString());
                // Besides returning the element's column, this call also sets
                // aliasElementoSelecionado as a side effect.
                elementoSelecionado = obterColunaElemento(cboTipoElemento.SelectedValue.ToString(), s);
                criarCadeiaTemas(Convert.ToInt16(codTemaLinha));
                criarCadeiaAtributos();

                string tipoDataAtributo = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterTipoColuna, String.Format(cboAtributo.SelectedValue.ToString())));
                if (tipoDataAtributo == null) return;
                // Column type 3 puts the second entry in the date-type combo. Any other type hides
                // that combo.
                if (Convert.ToInt32(tipoDataAtributo) == 3)
                {
                    cboTipoDataAtributo.SelectedIndex = 1;
                }
                else
                {
                    cboTipoDataAtributo.Visible = false;
                }
                FenraTec.clUsoGeral.contexto.AtributoNome = cboAtributo.Text;
                // With an empty extraction grid the method stops here, so the cached values, the
                // percent flag and the buttons are only reset when there is data.
                if (dtgExtracaoPesquisa.Rows.Count == 0) return;
                valores = null;
                chbPercent.Checked = false;
                setBotoes(true);
            }

        }

        /// <summary>
        /// Walks every theme in cadeiaTemas and does three things. It writes the selectable
        /// attribute codes, labelled "theme.attribute", to the work table. It builds the comma list
        /// of aliased columns in atributosReferenciados. It fills atributosCadeia, which
        /// geraRestricoes uses to skip attributes outside the chain. Any failed database call ends
        /// the method early.
        /// </summary>
        private void criarCadeiaAtributos()
        {
            //preparar codigos de atributos com valores selecionados
            clUsoGeral.mensagemAguarde();
            // The work table is emptied first, so codes from an earlier attribute choice do not
            // remain.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionadoWRK))
            return; ;
            DataTable atributos = null;
            Int16 classe = 0;
            string codAtributo = "";
            string tema = "";
            string codCampo = "";
            List<String> campos = new List<string>();
            atributosReferenciados = "";
            atributosCadeia.Clear();
            for (int i = 0; i < cadeiaTemas.Count; i++)
            {
                tema = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterNomeTema, cadeiaTemas[i]));
                atributos = clUsoGeral.bdInterfaceDataReader(String.Format(qryObterAtributosTema, cadeiaTemas[i]));
                for (int r = 0; r < atributos.Rows.Count; r++)
                {
                    // Only classes 1 to 4 are handled below, but every attribute, whatever its
                    // class, still lands in atributosCadeia.
                    classe = Convert.ToInt16(atributos.Rows[r]["indClasse"].ToString());
                    codAtributo = atributos.Rows[r]["codAtributo"].ToString();
                    codCampo = atributos.Rows[r]["codColunaTabela"].ToString();

                    switch (classe)
                    {
                        case 4: //indClasse Métrica
                            // A metric gets a selectable code only when the research uses it, that
                            // is, when the count query returns something other than "0". A null
                            // result ends the whole method.
                            string atrUsado = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryAtributoUsadoPesquisa,
                           codAtributo, cboPesquisa.SelectedValue.ToString()));
                            if (atrUsado == null) return;
                            if (atrUsado != "0")
                                if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryCriarCodigoSelecionado,
                                    codAtributo, (tema + "." + atributos.Rows[r]["txtNome"].ToString()))))
                                    return;
                            // The campos list removes duplicates by physical column. If two
                            // attributes share codColunaTabela "7", only the first one adds a
                            // column to atributosReferenciados.
                            if (!campos.Contains(codCampo))
                            {
                                campos.Add(codCampo);
                                atributosReferenciados = atributosReferenciados + formatarColuna(codAtributo, true) + ",";
                            }
                            break;
                        // Date attributes are listed through colunaFiltro with an alias, so the
                        // list gets the computed date expression and not the raw column.
                        case 3: //data
                            if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryCriarCodigoSelecionado,
                                    codAtributo, (tema + "." + atributos.Rows[r]["txtNome"].ToString()))))
                                return;
                            if (!campos.Contains(codCampo))
                            {
                                campos.Add(codCampo);
                                atributosReferenciados = atributosReferenciados + colunaFiltro(codAtributo, true) + ",";
                            }
                            break;
                        case 2: //entidade
                            if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryCriarCodigoSelecionado,
                                    codAtributo, (tema + "." + atributos.Rows[r]["txtNome"].ToString()))))
                                return;
                            if (!campos.Contains(codCampo))
                            {
                                campos.Add(codCampo);
                                atributosReferenciados = atributosReferenciados + formatarColuna(codAtributo, true) + ",";
                            }
                            break;
                        // Classifiers add a column but write no selectable code.
                        case 1: //classificador
                            if (!campos.Contains(codCampo))
                            {
                                campos.Add(codCampo);
                                atributosReferenciados = atributosReferenciados + formatarColuna(codAtributo, true) + ",";
                            }
                            break;
                    }
                    atributosCadeia.Add(codAtributo);
                }
            }
            // The sort only orders the list; geraRestricoes looks codes up with a linear search.
            atributosCadeia.Sort();
            //retirar última vírgula
            atributosReferenciados = atributosReferenciados.Substring(0, atributosReferenciados.Length - 1);
            if (!clUsoGeral.fnPovoarCombo(cboLinhas, qryListarAtributos, "-")) return;
            // A failure to fill the column combo is ignored, unlike the row combo above it.
            if (!clUsoGeral.fnPovoarCombo(cboColunas, qryListarAtributos, "-")) { }
        }

        /// <summary>
        /// Returns a condition made of one part per selected attribute that is also in
        /// atributosCadeia, with the parts joined by AND. On SQL Server, entity and date attributes
        /// become literal IN lists read from ##resumoSelecao. On other products they become
        /// subqueries on that table. Metric attributes become ORed band conditions, and as a side
        /// effect a CASE column naming each band is appended to atributosReferenciados. The result
        /// is "" when nothing is selected or when any read fails.
        /// </summary>
        private string geraRestricoes()
        {
            clUsoGeral.mensagemAguarde();
            DataTable atributo = clUsoGeral.bdInterfaceDataReader(String.Format(qrySelecionarAtributosPesquisa, 0));
            DataTable faixas = null;
            DataTable codigos = null;
            DataTable teste = null;
            string codAtributo = "";
            Decimal valor1 = 0;
            Decimal valor2 = 0;
            string operador1 = "";
            string operador2 = "";
            string wrk = "";
            string restricao = "";
            string linhaRestricao = "";
            string S = "";
            // This reads the rows of the attribute that have type 1 and are in the selected group,
            // ordered by codigo. The SQL Server branch turns them into literal values.
            string comando = "select * from ##resumoSelecao where indTipo = 1 and codAtributo = {0} and indGrupoSelecionado = 1 " +
                      "order by codigo ";
            // Placeholders: {0} is the filtered column, {1} the attribute code, and {2} the
            // selected field, either codigo or chave. The string variant casts that field to
            // integer for PgSql text columns.
            string subComandoString = " {0} in (select {2}::integer from ##resumoSelecao " +
                            "where codAtributo = {1} and indGrupoSelecionado = 1 and indTipo = 1) ";
            string subComandoNumero = " {0} in (select {2} from ##resumoSelecao " +
                            "where codAtributo = {1} and indTipo = 1 and indGrupoSelecionado = 1) ";
            string subComandoEntidade = " {0} in ({1}) ";
            string subComandoDefault = "";
            restricoes = "";
            string coluna = "";
            // "N/A" marks a band side with no operator. Such a side is left out of the band
            // condition, and its value is not parsed.
            string valor = "N/A";
            string andRestricoes = " ";
            string andRestricao = " ";
            string quota = "'";
            string codigosSelecionados = "";
            string colunasMetrica = "";
            if (atributo == null) return linhaRestricao;
            if (atributo.Rows.Count == 0) return linhaRestricao;
            foreach (DataRow registro in atributo.Rows)
            {
                codAtributo = registro["codAtributo"].ToString();
                // Attributes outside the current theme chain are skipped and add nothing.
                string temp = atributosCadeia.Where(x => x == codAtributo).FirstOrDefault();
                if (temp == null) continue;
                coluna = formatarColuna(codAtributo);
                string indClasse = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo, codAtributo));
                string referencia = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterReferencia, codAtributo));
                string tipoColuna = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterTipoColuna, codAtributo));

                subComandoDefault = subComandoNumero;
                if (produto == clUsoGeral.ServidorBD.PgSql)
                    if (Convert.ToInt32(tipoColuna) == 2) subComandoDefault = subComandoString;

                // On SQL Server, entity and date selections become inline literals. Column type 2
                // values go in unquoted and all other types are quoted, so with codes 5 and 9 a
                // type 2 column gives "5,9" and any other type gives "'5','9'".
                if (produto == clUsoGeral.ServidorBD.SQLServer)
                    if (Convert.ToInt32(indClasse) != 4)
                    {
                        if (Convert.ToInt32(tipoColuna) == 2) quota = ""; else quota = "'";
                        codigos = clUsoGeral.bdInterfaceDataReader(String.Format(comando, codAtributo));
                        if (codigos == null) return "";
                        codigosSelecionados = "";
                        Int32 i = 0;
                        foreach (DataRow item in codigos.Rows)
                        {
                            // A referencia of "0" selects by codigo, and any other value selects
                            // by chave.
                            if (referencia == "0")
                                codigosSelecionados = codigosSelecionados + quota + item["codigo"]?.ToString() + quota + ",";
                            else
                                codigosSelecionados = codigosSelecionados + quota + item["chave"]?.ToString() + quota + ",";
                            // The counter is checked before it is incremented, so the 1001st row
                            // trips the limit. At most 1000 literal values are accepted; beyond
                            // that a message is shown and the whole condition is discarded.
                            if (i++ >= 1000)
                            {
                                clUsoGeral.mensagemFennotra(clUsoGeral.msgNumeroMaximoParametros, "FENNOTRA");
                                return "";
                            }
                        }
                        if (codigosSelecionados.Length > 0)
                            codigosSelecionados = codigosSelecionados.Substring(0, codigosSelecionados.Length - 1);
                    }
                // Class 1 and any other class fall to the default branch. They show the "not
                // implemented" message and add no condition.
                switch (Convert.ToInt16(indClasse))
                {
                    case 2:
                        if (produto == clUsoGeral.ServidorBD.SQLServer)
                        {
                            linhaRestricao = linhaRestricao + andRestricoes + String.Format(subComandoEntidade,
                                                                      coluna,
                                                                      codigosSelecionados);
                        }
                        else
                            if (referencia == "0")
                            linhaRestricao = linhaRestricao + andRestricoes + String.Format(subComandoDefault,
                                                                      coluna,
                                                                      codAtributo,
                                                                      "codigo");
                        else //chave
                            linhaRestricao = linhaRestricao + andRestricoes + String.Format(subComandoDefault,
                                                      coluna,
                                                      codAtributo,
                                                      "chave");

                        break;
                    case 3:
                        //data
                        string filtro = colunaFiltro(codAtributo, false);
                        if (produto == clUsoGeral.ServidorBD.SQLServer)
                            linhaRestricao = linhaRestricao + andRestricoes + String.Format(subComandoEntidade,
                                                                      filtro,
                                                                      codigosSelecionados);
                        else
                            linhaRestricao = linhaRestricao + andRestricoes + String.Format(subComandoDefault,
                                                                  filtro,
                                                                  codAtributo,
                                                                  "codigo");
                        break;
                    case 4:
                        //grupos métrica
                        faixas = clUsoGeral.bdInterfaceDataReader(String.Format(qrySelecionarFaixasMetrica, codAtributo));
                        if (faixas == null) return "";
                        linhaRestricao = linhaRestricao + andRestricoes + "(";
                        colunasMetrica = " Case";
                        foreach (DataRow faixa in faixas.Rows)
                        {
                            colunasMetrica = colunasMetrica + " When ";
                            operador1 = faixa["operador1"].ToString();
                            operador2 = faixa["operador2"].ToString();
                            // Values are parsed only for sides that have an operator, and a
                            // missing side counts as 0 but is not used.
                            valor1 = operador1 != valor ? Convert.ToDecimal(faixa["valor1"].ToString()) : 0;
                            valor2 = operador2 != valor ? Convert.ToDecimal(faixa["valor2"].ToString()) : 0;

                            if (operador1 != valor && operador2 != valor) wrk = " AND ";
                            if (operador1 == valor)
                                restricao = String.Format("  ({2} {0} {1} )", operador2, valor2.ToString().Replace(',', '.'), coluna);
                            else if (operador2 == valor)
                                restricao = String.Format("  ({2} {0} {1} )", operador1, valor1.ToString().Replace(',', '.'), coluna);
                            else restricao = String.Format("  ({5} {0} {1} {2} {5} {3} {4} )", operador1, valor1.ToString().Replace(',', '.'), wrk, operador2, valor2.ToString().Replace(',', '.'), coluna);
                            // Each band also becomes a WHEN branch that returns its own codigo, so
                            // the CASE column labels every row with the band it falls into.
                            colunasMetrica = colunasMetrica + restricao + " Then '" + faixa["codigo"].ToString() + "' ";
                            linhaRestricao = linhaRestricao + andRestricao + restricao;
                            // Bands inside one metric are ORed together and wrapped in a single
                            // pair of parentheses.
                            andRestricao = " or ";
                        }
                        linhaRestricao = linhaRestricao + ") ";
                        colunasMetrica = colunasMetrica + " End " + formatarColunaFaixa(codAtributo);
                        atributosReferenciados = atributosReferenciados + "," + colunasMetrica;
                        // The separator is reset so that the first band of the next metric is not
                        // preceded by "or".
                        andRestricao = " ";
                        break;
                    default:
                        FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgNaoImplementada, "FENNOTRA");
                        break;
                }
                // From the second attribute that passes the chain check onward, each part is
                // joined with AND.
                andRestricoes = " AND ";
            }
            return linhaRestricao;
        }

        /// <summary>
        /// Returns the SQL expression used to filter or list a date-type attribute, built from the
        /// column's type, radical and start and end positions for the current produto. With an
        /// alias, the result is wrapped in fmtColunaFiltroAlias together with the table and field
        /// name. It returns null when the column data cannot be read.
        /// </summary>
        private string colunaFiltro(string codAtributo, bool comAlias)
        {
            string expressao;
            DataTable registro = null;
            registro = clUsoGeral.bdInterfaceDataReader(String.Format(qryObterDadosColuna, codAtributo));
            if (registro == null) return null;
            Int16 tipoData = 0;
            string colatual = formatarColuna(codAtributo);
            string codTabela = registro.Rows[0]["codTabelaBD"].ToString();
            // The field name is taken as the second dot-separated part of the formatted column.
            string desCampo = colatual.Split('.')[1];
            Int16 indTipo = Convert.ToInt16(registro.Rows[0]["indTipo"].ToString());
            // Column type 3 takes date type 2 when it is aliased for the column list, and takes
            // the research's own date type when it is used as a filter.
            if (indTipo == 3)
            {
                if (comAlias) tipoData = 2;
                else tipoData = clUsoGeral.obterTipoDataPesquisa(codAtributo);
            }
            string radical = registro.Rows[0]["indRadical"].ToString();
            string inicio = registro.Rows[0]["PosInicial"].ToString();
            string fim = registro.Rows[0]["PosFinal"].ToString();
            // Empty position metadata is treated as 0 so that the integer conversions below
            // succeed.
            if (radical == "") radical = "0";
            if (inicio == "") inicio = "0";
            if (fim == "") fim = "0";
            expressao = clUsoGeral.colunaPesquisa(colatual, indTipo, tipoData,
                                    Convert.ToInt32(radical),
                                    Convert.ToInt32(inicio),
                                    Convert.ToInt32(fim),
                                    produto);
            if (comAlias) return String.Format(fmtColunaFiltroAlias, codTabela, expressao, desCampo); else return expressao;
        }

        /// <summary>
        /// Fills cadeiaTemas by walking hiper from the non-reference node of the given theme. A
        /// non-reference entry adds its theme, then moves on to the next entry when codAtributo is
        /// positive and stops when it is not. A reference entry jumps to the non-reference entry of
        /// the same theme. The walk also ends when the current entry's codAtributo is -1 or lower.
        /// </summary>
        private void criarCadeiaTemas(Int16 tema)
        {
            int findnext = 0;
            cadeiaTemas.Clear();
            findnext = hiper.FindIndex(x => x.nodoTema == tema && x.indicadorReferencia == 0);
            FenraTec.clUsoGeral.EstruturaTemas etema = hiper.ElementAt(findnext);
            do
            {
                if (etema.indicadorReferencia == 0)
                {
                    cadeiaTemas.Add(etema.nodoTema);
                    if (etema.codAtributo > 0)
                    {
                        etema = hiper.ElementAt(++findnext);
                    }
                    else
                    { break; }
                }
                else
                {
                    findnext = hiper.FindIndex(x => x.nodoTema == etema.nodoTema && x.indicadorReferencia == 0);
                    etema = hiper.ElementAt(findnext);
                }
            } while (etema.codAtributo > -1);
        }

        private string formatarColuna(string codAtributo)
        {
            return formatarColuna(codAtributo, false);
        }

        /// <summary>
        /// Builds the fmtAlias name for an attribute's physical column, with the suffix "F" for
        /// metrics (class 4) and none otherwise, and reports through metrica whether the attribute
        /// is a metric. It returns null when the class cannot be read, and metrica is then false.
        /// </summary>
        private string formatarAlias(string codAtributo, out bool metrica)
        {
            string sql = "";
            string codTabela = "";
            string codCampo = "";
            string colunaFormatada = "";
            metrica = false;
            sql = String.Format(qryTabelaFisicaTema, codAtributo);
            DataTable tab = clUsoGeral.bdInterfaceDataReader(sql);
            DataRow registro = tab.Rows[0];
            string indTipo = "";
            codTabela = registro["codTabelaBD"].ToString();
            codCampo = registro["txtNome"].ToString();
            string indClasse = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo, codAtributo));
            if (indClasse == null) return null;
            //indClasse 4 Métrica
            if (Convert.ToInt16(indClasse) == 4) colunaFormatada = String.Format(fmtAlias, codTabela, registro["txtNome"].ToString(), "F"); else colunaFormatada = String.Format(fmtAlias, codTabela, registro["txtNome"].ToString(), "");
            if (Convert.ToInt16(indClasse) == 4) metrica = true;
            return colunaFormatada;
        }

        /// <summary>
        /// Formats an attribute's physical column by its class. Classifier, entity and date
        /// attributes share fmtColuna and fmtColunaAlias, while metrics use their own formats. It
        /// returns null when the class cannot be read and "" for a class outside 1 to 4.
        /// </summary>
        private string formatarColuna(string codAtributo, bool alias)
        {
            string sql = "";
            string codTabela = "";
            string colunaFormatada = "";
            sql = String.Format(qryTabelaFisicaTema, codAtributo);
            DataTable tab = clUsoGeral.bdInterfaceDataReader(sql);
            DataRow registro = tab.Rows[0];
            string indTipo = "";
            codTabela = registro["codTabelaBD"].ToString();
            string indClasse = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo, codAtributo));
            if (indClasse == null) return null;
            switch (Convert.ToInt16(indClasse))
            {
                case 1: //classificador
                    if (alias) colunaFormatada = String.Format(fmtColunaAlias, codTabela, registro["txtNome"].ToString());
                    else colunaFormatada = String.Format(fmtColuna, codTabela, registro["txtNome"].ToString());
                    break;
                case 4: //métrica
                    if (alias) colunaFormatada = String.Format(fmtColunaMetricaAlias, codTabela, registro["txtNome"].ToString());
                    else colunaFormatada = String.Format(fmtColunaMetrica, codTabela, registro["txtNome"].ToString());
                    break;
                case 2: //entidade
                    if (alias) colunaFormatada = String.Format(fmtColunaAlias, codTabela, registro["txtNome"].ToString());
                    else colunaFormatada = String.Format(fmtColuna, codTabela, registro["txtNome"].ToString());
                    break;
                case 3: //data
                    if (alias) colunaFormatada = String.Format(fmtColunaAlias, codTabela, registro["txtNome"].ToString());
                    else colunaFormatada = String.Format(fmtColuna, codTabela, registro["txtNome"].ToString());
                    break;
            }
            return colunaFormatada;
        }

        /// <summary>
        /// Gives the alias under which the band CASE column built in geraRestricoes is exposed. The
        /// class is read only to check that the attribute exists, and the method returns null when
        /// it does not.
        /// </summary>
        private string formatarColunaFaixa(string codAtributo)
        {
            string sql = "";
            string codTabela = "";
            string colunaFormatada = "";
            sql = String.Format(qryTabelaFisicaTema, codAtributo);
            DataTable tab = clUsoGeral.bdInterfaceDataReader(sql);
            DataRow registro = tab.Rows[0];
            string indTipo = "";
            codTabela = registro["codTabelaBD"].ToString();
            string indClasse = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo, codAtributo));
            if (indClasse == null) return null;
            colunaFormatada = String.Format(fmtColunaFaixaMetricaAlias, codTabela, registro["txtNome"].ToString());
            return colunaFormatada;
        }

        /// <summary>
        /// Looks up the element's column for the given theme, passing the fixed value 1 as the
        /// query's second parameter. It stores the aliased name in aliasElementoSelecionado and
        /// returns the plain column name. Only the first result row is used.
        /// </summary>
        private string obterColunaElemento(string codElemento, string codTema)
        {
            string sql = String.Format(qryObterColunaElemento,
               codTema,
               1, codElemento);
            DataTable tab = clUsoGeral.bdInterfaceDataReader(sql);
            DataRow registro = tab.Rows[0];
            aliasElementoSelecionado = String.Format(fmtAlias, registro["codTabelaBD"].ToString(), registro["txtNome"].ToString());
            return String.Format(fmtColuna, registro["codTabelaBD"].ToString(), registro["txtNome"].ToString());
        }

        /// <summary>
        /// Rebuilds the operation list for the selected attribute. Every attribute offers the
        /// element count. Metrics (class 4) also offer sum, average, minimum and maximum, and they
        /// start with sum selected. The percent option is cleared each time.
        /// </summary>
        private void povoaOperacoes()
        {
            if (cboAtributo.SelectedValue == null) return;
            string indClasse = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo, cboAtributo.SelectedValue.ToString()));
            if (indClasse == null) return;
            cboOperacao.Items.Clear();
            cboOperacao.Items.Add("N (" + FenraTec.clDicionario.palElementos + ")");
            cboOperacao.Text = cboOperacao.Items[0].ToString();
            if (Convert.ToInt32(indClasse) == 4)
            {
                cboOperacao.Items.Add(FenraTec.clDicionario.palSoma + "()");
                cboOperacao.Items.Add(FenraTec.clDicionario.palMedia + "()");
                cboOperacao.Items.Add(FenraTec.clDicionario.fnTraduzTexto("Mínimo") + "()");
                cboOperacao.Items.Add(FenraTec.clDicionario.fnTraduzTexto("Máximo") + "()");
                cboOperacao.SelectedIndex = 1;
                cboOperacao.Text = cboOperacao.Items[1].ToString();
            }
            chbPercent.Checked = false;
        }
    }
}
