/*
 * A maintenance form that inserts or updates one row of fennotra.TipoElemento. The form's Tag
 * holds the record code: "0" means a new record, and any other value loads that row on open and
 * saves it back with an update. The key table combo drives a cascade. Choosing a table rebuilds
 * the auxiliary table and key column combos, and choosing an auxiliary table rebuilds the
 * description column combo. The filter button refills whichever combo has its star radio checked.
 * Saving validates the fields, checks uniqueness, then runs the SQL built with string.Format.
 */
using Modelos;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FenraTec;
using System.Data;
using ComboItem = FenraTec.clUsoGeral.ComboItem;

namespace Fennotra
{
    public partial class fmElementoMan : Modelos.fmModeloAlteracaoDetalhe
    {

        #region Estados (Strings)

        #region SQL de Inserção e Alteração de Dados do Elemento

        /// <summary>
        /// Placeholders {0} to {2} sit inside quotes and receive escaped text. {3} to {6} are
        /// unquoted numbers, and {5} receives the literal Null when no description column is
        /// chosen.
        /// </summary>
        private string qryUpdateElemento = "Update fennotra.TipoElemento " +
                                            "set txtSigla = '{0}'," +
                                            "  txtNome = '{1}'," +
                                            "  txtDescricao = '{2}'," +
                                            "  indSituacao = {3}," +
                                            "  codChaveElemento = {4}," +
                                            "  codDescricaoElemento ={5} " +
                                            "where codTipoElemento = {6} ";

        /// <summary>
        /// Takes the same first six values, in the same order, as the update. The column list
        /// leaves out codTipoElemento.
        /// </summary>
        private string qryInsertElemento = "Insert into fennotra.TipoElemento (txtSigla, txtNome, " +
            "txtDescricao, indSituacao, codChaveElemento, codDescricaoelemento) values ('{0}','{1}', '{2}', {3}, {4}, {5})";

        #endregion

        // query para carregar o Elemento, conforme o servidor de banco de dados
        private string qryLoadElemento
        {
            // Evaluated on every read, so it follows clUsoGeral.ServidorBDFennotra at the moment
            // the query is formatted.
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                    return qryLoadElementoMy;
                else
                    return qryLoadElementoSql;
            }
        }

        /// <summary>
        /// Differs from the SQL Server text only in joining the description location through
        /// ##CodigoSelecionado2. The inner joins drop an element whose key column has no chain up
        /// to a server. codTabelaDescricao is null when codDescricaoElemento is null.
        /// </summary>
        private string qryLoadElementoMy =
            @"SELECT TE.txtSigla, TE.txtNome, TE.txtDescricao, T0.txtDescricao AS txtSituacao, TE.codTipoElemento, TE.codChaveElemento, 
                 TE.codDescricaoElemento, CO.codTabelaBD AS codTabelaChave,(SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) AS codTabelaDescricao, 
                 LC.descricao AS LocalChave, CO.txtAlias AS txtColSigla, LD.descricao AS LocalDescricao, TE.indSituacao 
                 FROM fennotra.TipoElemento TE 
                 INNER JOIN fennotra.ColunaTabela CO	ON TE.codChaveElemento = CO.codColunaTabela 
                 INNER JOIN fennotra.TabelaBD TB	ON CO.codTabelaBD = TB.codTabelaBD 
                 INNER JOIN fennotra.EsquemaBD SC	ON SC.codEsquemaBD = TB.codEsquemaBD 
                 INNER JOIN  fennotra.BancoDados BD	ON BD.codBancoDados = SC.codBancoDados 
                 INNER JOIN fennotra.Servidor SE	ON SE.codServidor = BD.codServidor 
                 LEFT OUTER join ##CodigoSelecionado LC on LC.codigo = CO.codTabelaBD 
                 LEFT OUTER join ##CodigoSelecionado2 LD on LD.codigo = (SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) 
                 LEFT OUTER JOIN fennotra.TipoConstante T0 ON TE.indSituacao = T0.codChave AND T0.codTabela = 0 
                 WHERE TE.codTipoElemento = {0} ";

        /// <summary>
        /// SQL Server variant. Both location columns come from the same ##CodigoSelecionado table.
        /// </summary>
        private string qryLoadElementoSql =
            @"SELECT TE.txtSigla, TE.txtNome, TE.txtDescricao, T0.txtDescricao AS txtSituacao, TE.codTipoElemento, TE.codChaveElemento, 
                 TE.codDescricaoElemento, CO.codTabelaBD AS codTabelaChave,(SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) AS codTabelaDescricao, 
                 LC.descricao AS LocalChave, CO.txtAlias AS txtColSigla, LD.descricao AS LocalDescricao, TE.indSituacao 
                 FROM fennotra.TipoElemento TE 
                 INNER JOIN fennotra.ColunaTabela CO	ON TE.codChaveElemento = CO.codColunaTabela 
                 INNER JOIN fennotra.TabelaBD TB	ON CO.codTabelaBD = TB.codTabelaBD 
                 INNER JOIN fennotra.EsquemaBD SC	ON SC.codEsquemaBD = TB.codEsquemaBD 
                 INNER JOIN  fennotra.BancoDados BD	ON BD.codBancoDados = SC.codBancoDados 
                 INNER JOIN fennotra.Servidor SE	ON SE.codServidor = BD.codServidor 
                 LEFT OUTER join ##CodigoSelecionado LC on LC.codigo = CO.codTabelaBD  
                 LEFT OUTER join ##CodigoSelecionado LD on LD.codigo = (SELECT codTabelaBD FROM fennotra.ColunaTabela WHERE (codColunaTabela = TE.codDescricaoElemento)) 
                 LEFT OUTER JOIN fennotra.TipoConstante T0 ON TE.indSituacao = T0.codChave AND T0.codTabela = 0 
                 WHERE TE.codTipoElemento = {0} ";

        // Query de combos
        private string qryTabelaList = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado order by descricao ";
        /// <summary>
        /// {0} receives the trimmed, uppercased and escaped filter word, matched anywhere. For
        /// example, "cli" becomes like '%CLI%'.
        /// </summary>
        private string qryTabelaListFiltro = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado where upper(descricao) like '%{0}%' order by descricao ";

        /// <summary>
        /// Given an attribute code, returns the table of that attribute's column, and only when
        /// both the attribute and the column are active. It is fed the codPivot values read by
        /// txtPivotado.
        /// </summary>
        private string txtEncadeado =
            "select CT.codTabelaBD from fennotra.ColunaTabela CT " +
            "inner join fennotra.Atributo AT on AT.codColunaTabela = CT.codColunaTabela and AT.codAtributo = {0} " +
            "where AT.indSituacao = 1 and CT.indSituacao = 1 ";

        /// <summary>
        /// Lists the codPivot of active class-6 attributes on active columns of table {0}. Each
        /// value is then resolved to another table through txtEncadeado.
        /// </summary>
        private string txtPivotado =
            "select AT.codPivot from fennotra.ColunaTabela CT " +
            " inner join fennotra.Atributo AT on AT.codColunaTabela = CT.codColunaTabela and CT.codTabelaBD = {0} " +
            "where AT.indSituacao = 1 and CT.indSituacao = 1 and AT.indClasse = 6";

        /// <summary>
        /// Lists only active columns, with no N/A entry. It fills cboCodigo when the key table
        /// changes.
        /// </summary>
        private string qryObterColunasTabela =
            "SELECT CO.codColunaTabela AS codItem,  CO.txtAlias AS txtItem " +
            "FROM fennotra.ColunaTabela CO " +
            "where CO.codTabelaBD = {0} and CO.indSituacao = 1 " +
            "order by txtNome";

        /// <summary>
        /// Distinct codes of active tables whose schema, database and server are also all active.
        /// Load passes this to clUsoGeral.fnCriarEnderecosObjetosBD before the combos read
        /// ##codigoSelecionado.
        /// </summary>
        private string qrySelecionaCodigosTabela =
            "select distinct TB.codTabelaBD " +
            "from fennotra.servidor SE " +
            "inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor " +
            "inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados " +
            "inner join fennotra.TabelaBD TB on TB.codEsquemaBD = ES.codEsquemaBD " +
            "where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TB.indSItuacao = 1 ";

        /// <summary>
        /// Unlike qryObterColunasTabela, this has no indSituacao filter, so inactive columns are
        /// listed too.
        /// </summary>
        private string qryComboAuxiliar =
            "SELECT codColunaTabela AS codItem,  txtAlias AS txtItem " +
            "FROM fennotra.ColunaTabela where codTabelaBD = {0} order by txtNome";

        /// <summary>
        /// {0} is the table code. {1} is the escaped uppercase word, compared against
        /// upper(txtAlias).
        /// </summary>
        private string qryComboAuxiliarFiltro =
            "SELECT codColunaTabela AS codItem,  txtAlias AS txtItem " +
            "FROM fennotra.ColunaTabela where codTabelaBD = {0} and upper(txtAlias) like '%{1}%' order by txtNome";


        /// <summary>
        /// Codes of the selected key table plus every table reachable from it through pivot
        /// attributes. cboTabela_SelectedIndexChanged rebuilds it on each selection.
        /// </summary>
        private List<string> tabelas = new List<string>();

        #endregion

        #region Construtor da Classe

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public fmElementoMan()
        {
            // The designer code wires the SelectedIndexChanged handlers of cboTabela and
            // cboTabelaAuxiliar, which run the combo cascade.
            InitializeComponent();
    
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        ///  Escapa um texto para uso dentro de um literal SQL
        /// </summary>
        private string fnEscaparTexto(string texto)
        {
            // Backslashes are doubled only for MySql. Single quotes are doubled for every server,
            // so O'Neil becomes O''Neil.
            string escapado = texto;
            if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                escapado = escapado.Replace("\\", "\\\\");
            return escapado.Replace("'", "''");
        }

        /// <summary>
        ///  Monta os combos Tabela e TabelaAux e carrega o Elemento para alteração
        /// </summary>
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            // The base load runs first, then the filter word box and button are shown.
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            this.btnFiltrar.Visible = true;
            this.txtPalavra.Visible = true;

            // Each text box's Tag receives what clUsoGeral.obterComptoColuna returns for its
            // TipoElemento column.
            this.txtElemento.Tag = clUsoGeral.obterComptoColuna("TipoElemento", "txtNome");
            this.txtDescricao.Tag = clUsoGeral.obterComptoColuna("TipoElemento", "txtDescricao");
            this.txtSigla.Tag = clUsoGeral.obterComptoColuna("TipoElemento", "txtSigla");

            // The chained ifs stop at the first step that returns false. The record is read only
            // when all three succeed and Tag is not "0". cboTabela is filled with "" as the extra
            // argument, cboTabelaAuxiliar with "N/A".
            if (clUsoGeral.fnCriarEnderecosObjetosBD(this.qrySelecionaCodigosTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Tabela))
            if (clUsoGeral.fnPovoarCombo(this.cboTabela, this.qryTabelaList, ""))
            if (clUsoGeral.fnPovoarCombo(this.cboTabelaAuxiliar, this.qryTabelaList, "N/A"))
                if (Tag.ToString() != "0")
                {
                    // Realiza a primeira carga do Item de configuração para Alteração
                    DataTable DT = clUsoGeral.bdInterfaceDataReader((string.Format(this.qryLoadElemento, Tag.ToString()))); //campo me passado pelo form que chama este cadastro

                    // Every field is read from the first row of the result.
                    this.txtElemento.Text = DT.Rows[0]["txtNome"].ToString();
                    this.txtDescricao.Text = DT.Rows[0]["txtDescricao"].ToString();
                    this.txtSigla.Text = DT.Rows[0]["txtSigla"].ToString();
                    // The codes are parked in each combo's Tag so posicionaSelectedIndex can
                    // select them once the lists exist.
                    this.cboTabela.Tag = DT.Rows[0]["codTabelaChave"].ToString();
                    this.cboTabelaAuxiliar.Tag = DT.Rows[0]["codTabelaDescricao"].ToString();
                    // A null codTabelaDescricao comes out as "" and is turned into "0", the code
                    // of the N/A entry.
                    this.cboTabelaAuxiliar.Tag = this.cboTabelaAuxiliar.Tag.ToString() == "" ? "0" : this.cboTabelaAuxiliar.Tag.ToString();
                    this.cboCodigo.Tag = DT.Rows[0]["codChaveElemento"].ToString();
                    this.cboDescricao.Tag = DT.Rows[0]["codDescricaoElemento"].ToString();
                    this.cboDescricao.Tag = this.cboDescricao.Tag.ToString() == "" ? "0" : this.cboDescricao.Tag.ToString();

                    // cboTabela is positioned first because its handler rebuilds the lists of
                    // cboTabelaAuxiliar and cboCodigo. cboTabelaAuxiliar's handler in turn
                    // rebuilds cboDescricao.
                    ComboItem.posicionaSelectedIndex(cboTabela, cboTabela.Tag.ToString());
                    ComboItem.posicionaSelectedIndex(cboTabelaAuxiliar, cboTabelaAuxiliar.Tag.ToString());

                    // Done only after both table combos are positioned, since their handlers
                    // supply these two lists.
                    ComboItem.posicionaSelectedIndex(cboCodigo, cboCodigo.Tag.ToString());
                    ComboItem.posicionaSelectedIndex(cboDescricao, cboDescricao.Tag.ToString());

                    // This must follow the positioning, because cboTabela's handler forces
                    // Vigente. "1" gives Vigente and any other value gives Não Vigente.
                    radVigente.Checked = DT.Rows[0]["indSituacao"].ToString() == "1";
                    radNaoVigente.Checked = !radVigente.Checked;
                }
        }

        /// <summary>
        /// Only one star radio in tblCentral can be checked, and it picks the combo to refill. An
        /// empty word reloads the full list. If no star is checked, only the word box is cleared.
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            string qry = "";
            string palavra = this.txtPalavra.Text.Trim().ToUpper();

            if (radCboTabela.Checked)
            {
                // Both table combos use the same list query. Only the extra entry passed differs:
                // "" here and "N/A" for the auxiliary combo.
                qry = palavra == "" ? qryTabelaList : string.Format(qryTabelaListFiltro, fnEscaparTexto(palavra));
                // On failure the method returns before clearing txtPalavra, so the word stays for
                // another try.
                if (clUsoGeral.fnPovoarCombo(cboTabela, qry, ""))
                {
                }
                else
                    return;
            }
            else if (radCboTabAux.Checked)
            {
                qry = palavra == "" ? qryTabelaList : string.Format(qryTabelaListFiltro, fnEscaparTexto(palavra));
                if (clUsoGeral.fnPovoarCombo(cboTabelaAuxiliar, qry, "N/A"))
                {
                }
                else
                    return;
            }
            else if (radCboCodigo.Checked)
            {
                // Reads columns of the table currently selected in cboTabela with
                // qryComboAuxiliar. Unlike the list built on a table change, this includes
                // inactive columns.
                qry = palavra == "" ? string.Format(qryComboAuxiliar, cboTabela.SelectedValue.ToString()) :
                    string.Format(qryComboAuxiliarFiltro, cboTabela.SelectedValue.ToString(), fnEscaparTexto(palavra));
                if (clUsoGeral.fnPovoarCombo(cboCodigo, qry, ""))
                {
                }
                else
                    return;
            }
            else if (radCboDescricao.Checked)
            {
                // Refills the description columns of the auxiliary table with "" as the extra
                // argument. The handler-built list starts with an N/A item of code "0".
                qry = palavra == "" ? string.Format(qryComboAuxiliar, cboTabelaAuxiliar.SelectedValue.ToString()) :
                    string.Format(qryComboAuxiliarFiltro, cboTabelaAuxiliar.SelectedValue.ToString(), fnEscaparTexto(palavra));
                if (clUsoGeral.fnPovoarCombo(cboDescricao, qry, ""))
                {
                }
                else
                    return;
            }
            // Reached after a successful refill or when no star radio is checked.
            txtPalavra.Text = "";
        }

        /// <summary>
        /// Validation runs in stages: required combos, then name rules, then uniqueness and
        /// consistency. Each stage stops with a message before anything is written.
        /// </summary>
        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            // The base click runs before this form's own checks.
            base.btnSalvar_Click(sender, e);
            string msg = "";

            // The key table, key column and description column must each have a selected item.
            if (cboCodigo.SelectedIndex < 0 || cboDescricao.SelectedIndex < 0 || cboTabela.SelectedIndex < 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaNaoInformada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Messages are concatenated, and a non-empty msg means at least one field failed.
            msg += clUsoGeral.validaPadraoNome(labSigla, txtSigla, true, true);
            msg += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true);
            msg += clUsoGeral.validaPadraoNome(labElemento, txtElemento, true, true);

            if (msg != "")
            {
                clUsoGeral.mensagemFennotra(msg, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // First check: the sigla against other records, with the key table's codTabelaBD and
            // codChaveElemento passed as the sub-field and reference. Tag is passed as the record
            // id.
            msg += clUsoGeral.testeUnicidade(
                "TipoElemento",          // tabela
                "txtSigla",     // campo
                this.txtSigla.Text,      // valor
                "codTipoElemento",   //campoID
                Tag.ToString(),      //valorID
                "codTabelaBD",   //campo SUBID
                cboTabela.SelectedValue.ToString(),      //valor SUBID
                "codChaveElemento");     //campoRef

            // Checks the sigla again with "1" as both sub-field and sub-value, so no per-table
            // restriction is supplied.
            msg += clUsoGeral.testeUnicidade(
                "TipoElemento",          // tabela
                "txtSigla",     // campo
                this.txtSigla.Text,      // valor
                "codTipoElemento",   //campoID
                Tag.ToString(),      //valorID
                "1",   //campo SUBID
                "1");     //valor SUBID

            // The name gets the same check with no per-table restriction.
            msg += clUsoGeral.testeUnicidade(
                "TipoElemento",          // tabela
                "txtNome",     // campo
                this.txtElemento.Text,      // valor
                "codTipoElemento",   //campoID
                Tag.ToString(),      //valorID
                "1",   //campo SUBID
                "1");     //valor SUBID

            // The auxiliary table and the description column must be both N/A ("0") or both set.
            // For example, table 12 with column 0 is inconsistent. When they agree, txtDescricao
            // must be filled exactly when a column is set.
            if ((cboDescricao.SelectedValue.ToString() == "0" && cboTabelaAuxiliar.SelectedValue.ToString() != "0") ||
                (cboDescricao.SelectedValue.ToString() != "0" && cboTabelaAuxiliar.SelectedValue.ToString() == "0"))
                msg += clUsoGeral.msgCamposInconsistentes;
            else
                if ((cboDescricao.SelectedValue.ToString() == "0" && this.txtDescricao.Text.Trim() != "") ||
                    (cboDescricao.SelectedValue.ToString() != "0" && this.txtDescricao.Text.Trim() == ""))
                msg += clUsoGeral.msgCamposInconsistentes;

            // The casts assume the DataSource lists built by the handlers. Same display text on
            // both sides is an error, for example alias "Codigo" in both.
            List<ComboItem> CS = (List<ComboItem>)cboCodigo.DataSource;
            List<ComboItem> CD = (List<ComboItem>)cboDescricao.DataSource;

            if (CS[cboCodigo.SelectedIndex].txtItem == CD[cboDescricao.SelectedIndex].txtItem)
                msg += "Código e Descrição: " + clUsoGeral.msgMesmoNome + "\n";

            if (msg != "")
            {
                clUsoGeral.mensagemFennotra(msg, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string Qry = "";
            // Vigente is stored as 1, Não Vigente as 0.
            int indSit = radVigente.Checked ? 1 : 0;

            // A non-zero Tag updates that record. "0" inserts a new one.
            if (Tag.ToString() != "0")
            {
                // A description column of "0" becomes the unquoted word Null, so SQL stores NULL.
                Qry =
                    string.Format(qryUpdateElemento, new object[] {
                        fnEscaparTexto(this.txtSigla.Text.Trim()),
                        fnEscaparTexto(this.txtElemento.Text.Trim()),
                        fnEscaparTexto(this.txtDescricao.Text.Trim()),
                        indSit.ToString(),
                        cboCodigo.SelectedValue.ToString(),
                        cboDescricao.SelectedValue.ToString() != "0"?cboDescricao.SelectedValue.ToString():"Null",
                        Tag.ToString()});

            }
            else
            {
                // Same values and Null handling as the update, without the record code.
                Qry =
                    string.Format(this.qryInsertElemento,
                        fnEscaparTexto(this.txtSigla.Text.Trim()),
                        fnEscaparTexto(this.txtElemento.Text.Trim()),
                        fnEscaparTexto(this.txtDescricao.Text.Trim()),
                        indSit.ToString(),
                        cboCodigo.SelectedValue.ToString(),
                        cboDescricao.SelectedValue.ToString() != "0" ? cboDescricao.SelectedValue.ToString() : "Null");

            }

            // If execution returns false, the success message and the reset are skipped.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(Qry)) return;
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // After an update the form closes. After an insert it stays open for another entry,
            // and only the description and the situation are reset.
            if (Tag.ToString() != "0")
                Close();

            // faz outra carga
            this.txtDescricao.Text = "";
            this.txtDescricao.Text = "";
            this.radVigente.Checked = true;

        }

        #endregion

        #region Eventos

        /// <summary>
        /// tabelas grows while it is scanned, and the loop rereads Count, so each added table has
        /// its own pivots expanded. The linear duplicate check adds each table once, which ends the
        /// loop. For example, table 5 with pivot 40, whose column is in table 9, gives [5, 9], and
        /// then 9's pivots are examined.
        /// </summary>
        private void cboTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabelas.Clear();
            string qry = "";
            string txtEncad = "";
            string txtPiv = "";
            string Campo = "";

            tabelas.Add(cboTabela.SelectedValue.ToString());

            for (int i = 0; i < tabelas.Count; i++)
            {
                txtEncad = string.Format(this.txtPivotado, tabelas[i]);

                DataTable rsPivot = clUsoGeral.bdInterfaceDataReader(txtEncad);

                for (int j = 0; j < rsPivot.Rows.Count; j++)
                {

                    txtPiv = rsPivot.Rows[j]["codPivot"].ToString();
                    if (txtPiv != "")
                    {
                        // Resolves the pivot attribute to the code of its column's table.
                        qry = string.Format(this.txtEncadeado, (txtPiv));
                        Campo = clUsoGeral.bdInterfaceExecuteScalar(qry);

                        int k = 0;
                        for (; k < tabelas.Count; k++)
                        {
                            if (Campo == tabelas[k])
                                break;
                        }
                        // k reaches Count only when no existing entry matched, so only new tables
                        // are appended.
                        if (k == tabelas.Count)
                            tabelas.Add(Campo);

                    }
                }
            }

            // The new list starts with N/A (code "0"), then the ##codigoSelecionado tables that
            // appear in tabelas, in description order. This includes the selected table itself.
            List<ComboItem> source = new List<ComboItem>();
            source.Add(new ComboItem("0", "N/A"));

            qry = this.qryTabelaList;

            DataTable T = clUsoGeral.bdInterfaceDataReader(qry);

            for (int i = 0; i < T.Rows.Count; i++)
            {
                for (int j = 0; j < tabelas.Count; j++)
                    if (T.Rows[i]["codItem"].ToString() == tabelas[j])
                        source.Add(new ComboItem(T.Rows[i]["codItem"].ToString(), T.Rows[i]["txtItem"].ToString()));
            }
            // Replacing the DataSource discards the previous auxiliary choice. The description
            // column list depends on cboTabelaAuxiliar's own handler.
            cboTabelaAuxiliar.DataSource = source;
            // The key column list holds only active columns of the selected table and has no N/A
            // entry.
            qry = string.Format(this.qryObterColunasTabela, cboTabela.SelectedValue.ToString());

            List<ComboItem> source2 = new List<ComboItem>();
            T = clUsoGeral.bdInterfaceDataReader(qry);
            for (int i = 0; i < T.Rows.Count; i++)
            {
                source2.Add(new ComboItem(T.Rows[i]["codItem"].ToString(), T.Rows[i]["txtItem"].ToString()));
            }

            cboCodigo.DataSource = source2;

            // Every change of key table resets the situation to Vigente.
            radVigente.Checked = true;
            radNaoVigente.Checked = !radVigente.Checked;
        }

        /// <summary>
        /// Rebuilds the description column list: N/A ("0") first, then every column of the chosen
        /// auxiliary table, active or not. With N/A selected, the query runs for table code 0.
        /// </summary>
        private void cboTabelaAuxiliar_SelectedIndexChanged(object sender, EventArgs e)
        {
            string qry = "";
            qry = string.Format(this.qryComboAuxiliar, cboTabelaAuxiliar.SelectedValue.ToString());

            List<ComboItem> source = new List<ComboItem>();
            source.Add(new ComboItem("0", "N/A"));

            DataTable T = clUsoGeral.bdInterfaceDataReader(qry);

            for (int i = 0; i < T.Rows.Count; i++)
            {
                source.Add(new ComboItem(T.Rows[i]["codItem"].ToString(), T.Rows[i]["txtItem"].ToString()));
            }

            cboDescricao.DataSource = source;
        }

        #endregion

    }
}
