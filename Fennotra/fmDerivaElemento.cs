/*
 * Lets the user take a saved search of one element type and derive the set of elements of another
 * type linked to it through a chosen theme table, then view or save that derived set. The user
 * picks the source type, one of its saved searches, the target type and a theme; each combo's
 * handler refills the combos below it and clears stale texts, and setaBotoes decides which buttons
 * apply. Derivar fills the ##ElementosPesquisa work table and counts it. Exibir 'Para' and Salvar
 * read that table, so they depend on a prior Derivar, and setaBotoes keeps them disabled until a
 * count is shown. State is shared with other forms through clUsoGeral.contexto, and SQL texts are
 * chosen per database dialect by the properties at the end.
 */
using Fennotra;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using FenraTec;
using System.Data.OleDb;
using Modelos;

namespace Fennotra
{
    public partial class fmDerivaElemento : Form
    {
        #region Metodos

        // ------------------------------------------------------------------------------
        //  Constructor
        // ------------------------------------------------------------------------------
        //
        public fmDerivaElemento()
        {
            // Builds the controls and wires their events; every handler below assumes the controls
            // exist.
            InitializeComponent();
        }

        // ------------------------------------------------------------------------------
        //  Eventos Forms
        // ------------------------------------------------------------------------------
        //
        private void fmDerivaElemento_Load(object sender, EventArgs e)
        {
            // The generic translation runs first, so the explicit button and header texts set
            // below replace whatever it produced.
            clDicionario.fnTraduzir(this);
            // The caption is shown only in the Normal window state; maximized or minimized the
            // form gets an empty caption, and Resize applies the same rule.
            if (this.WindowState == FormWindowState.Normal)
                this.Text = clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";

            //Traduz objetos do formulário
            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palSalvar;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnDerivar.Text = clDicionario.palDerivar;
            btnExibirDe.Text = clDicionario.palExibirDe;
            btnExibirPara.Text = clDicionario.palExibirPara;
            // The header becomes the translated prefix in upper case, a dot, then the current
            // header in upper case; with untranslated texts this gives "SELEÇÃO DE
            // INFORMAÇÃO.DERIVAÇÃO DE ELEMENTO".
            labFuncionalidade.Text = clDicionario.fnTraduzTexto("Seleção de Informação").ToUpper() + "." + labFuncionalidade.Text.ToUpper();
            // Save is shown only when the authorization level string equals "3"; the comparison is
            // between strings, hence the ToString on the integer.
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == 3.ToString();

            // Read before the combos are filled, because filling them can raise their
            // SelectedIndexChanged handlers, which overwrite contexto.Elemento and reset
            // contexto.PesquisaBase to "0".
            string selecaoAtualDom = clUsoGeral.contexto.Elemento;
            string selecaoAtualRef = clUsoGeral.contexto.PesquisaBase;

            //Povoa o combobox 'Universo de Elementos'.
            string qryPovoaComboBoxTipoElementoDe = string.Format(qrySelecionarElementosAcervo, clUsoGeral.contexto.Acervo);

            // If the element types cannot be loaded the form stays open with empty combos and
            // setaBotoes is not run, so the buttons keep their designer states.
            if (!clUsoGeral.fnPovoarCombo(cboTipoElementoDe, qryPovoaComboBoxTipoElementoDe, ""))
                return;

            //Posiciona o combobox 'Universo de Elementos' no item TAG
            if (cboTipoElementoDe.Tag != null) clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElementoDe, cboTipoElementoDe.Tag.ToString());

            //Se estiver vindo do módulo de pesquisa por referência, posiciona os combos na histórico de pesquisa referência.
            if ((selecaoAtualRef != "0") && (selecaoAtualRef != ""))
            {
                // The element type is positioned first so its handler reloads cboPesquisa with
                // that type's searches; only then can the saved search be found in cboPesquisa.
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElementoDe, selecaoAtualDom);
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, selecaoAtualRef);
            }

            // Recomputes button states once all combos hold their initial contents.
            setaBotoes();
        }

        /// <summary>
        /// Keeps the caption rule from Load when the window state changes.
        /// </summary>
        private void fmDerivaElemento_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.Text = clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";
        }

        /// <summary>
        /// Logs access with btnRetornar as the control, whichever way the form is closed.
        /// </summary>
        private void fmDerivaElemento_FormClosing(object sender, FormClosingEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        // ------------------------------------------------------------------------------
        //  Eventos Controles
        // ------------------------------------------------------------------------------
        //
        private void cboTipoElementoDe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both lists are fresh; the first is replaced right away by the bound list, so
            // fnPovoarCombo must have bound a List of clUsoGeral.ComboItem or the cast below
            // fails.
            List<clUsoGeral.ComboItem> lstTipoElementoDe = new List<clUsoGeral.ComboItem>();
            List<clUsoGeral.ComboItem> lstTipoElementoPara = new List<clUsoGeral.ComboItem>();

            //Recupera o 'datasource' atual do combobox cboTipoElementoDe 
            lstTipoElementoDe = (List<clUsoGeral.ComboItem>)this.cboTipoElementoDe.DataSource;

            //Cria uma nova lista de elementos, retirando a opção selecionada no combo cboTipoElementoDe
            for (int x = 0; x < lstTipoElementoDe.Count; x++)
            {
                // Compared as strings; every item whose code equals the selected source type is
                // left out, so the target can never be the source type. With codes 1, 2, 3 and 2
                // selected, the target combo gets 1 and 3.
                if (lstTipoElementoDe[x].codItem.ToString() != cboTipoElementoDe.SelectedValue.ToString())
                    lstTipoElementoPara.Add(lstTipoElementoDe[x]);
            }

            // Display and value members are set before the DataSource so the new binding uses them
            // at once; binding may raise cboTipoElementoPara_SelectedIndexChanged, which rebuilds
            // cboReferencia.
            cboTipoElementoPara.DisplayMember = "txtItem";
            cboTipoElementoPara.ValueMember = "codItem";
            cboTipoElementoPara.DataSource = lstTipoElementoPara;

            //Limpa campos texto do formulario.
            clUsoGeral.contexto.Elemento = cboTipoElementoDe.SelectedValue.ToString();
            // Descriptions and counts on screen belong to the previous source type, so all four
            // text boxes are emptied.
            clUsoGeral.contexto.ElementoNome = cboTipoElementoDe.Text;
            txtPesquisaDe.Text = "";
            txtElementosDe.Text = "";
            txtPesquisaPara.Text = "";
            txtElementosPara.Text = "";

                //Povoa o combobox de TABELAS BDs para arquivos extracao.
                if (cboTipoElementoPara.SelectedValue != null)
                {
                    // Themes are loaded only when a target type exists; {0} is the current
                    // collection, {1} the source type and {2} the target type.
                    string qryTabelaBDsExtracao = string.Format(qryTemasDerivacao, clUsoGeral.contexto.Acervo, cboTipoElementoDe.SelectedValue.ToString(), cboTipoElementoPara.SelectedValue.ToString());
                    if (!clUsoGeral.fnPovoarCombo(cboReferencia, qryTabelaBDsExtracao, ""))
                        return;
                }

            //Povoa o combobox de Tema.
            string qryPovoaPesquisa = string.Format(qrySelecionarHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);

            // Reloads the saved searches for the newly chosen source type, restricted by the
            // visibility clause.
            if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qryPovoaPesquisa, ""))
                return;

            setaBotoes();
        }

        /// <summary>
        /// Same theme query as the source handler, rebuilt because the target type is one of its
        /// filters.
        /// </summary>
        private void cboTipoElementoPara_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Povoa o combobox 'Temas'.
            string qryTabelaBDsExtracao = string.Format(qryTemasDerivacao, clUsoGeral.contexto.Acervo, cboTipoElementoDe.SelectedValue.ToString(), cboTipoElementoPara.SelectedValue.ToString());
            // On failure the description and count are left unchanged and setaBotoes is skipped.
            if (!clUsoGeral.fnPovoarCombo(cboReferencia, qryTabelaBDsExtracao, ""))
                return;

            //Limpa campos texto do formulario.
            txtElementosPara.Text = "";
            // The derived description is rebuilt only when a saved search is selected; the count
            // is cleared because it belonged to the previous target.
            if (cboPesquisa.Items.Count > 0)
                if (cboPesquisa.SelectedValue != null)
                    txtPesquisaPara.Text =  string.Format(qryDescricaoDerivacao, cboPesquisa.SelectedValue.ToString(), cboTipoElementoPara.Text, cboReferencia.Text);

            setaBotoes();
        }

        /// <summary>
        /// Marks "no search selected" first, so an empty list leaves the context as "0", which Load
        /// treats as no selection, like "".
        /// </summary>
        private void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            clUsoGeral.contexto.PesquisaBase = "0"; //Nenhum histórico selecionado.

            txtPesquisaDe.Text = "";
            txtElementosDe.Text = "";
            txtElementosPara.Text = "";
            txtPesquisaPara.Text = "";

            // With no searches the handler stops before setaBotoes; the texts stay empty.
            if (cboPesquisa.Items.Count < 1)
                return;

            // Stores the selected search code so Load can return to it when the form is reopened.
            clUsoGeral.contexto.PesquisaBase = cboPesquisa.SelectedValue.ToString();
            string qryObterDescricaoEssaPesquisa = string.Format(qryObterDescricaoHistoricoPesquisa, clUsoGeral.contexto.PesquisaBase);
            // Reads the stored description and element count of the chosen search; a null table
            // ends the handler with the text boxes empty.
            DataTable dtbDescricaoHistoricoPesquisa = clUsoGeral.bdInterfaceDataReader(qryObterDescricaoEssaPesquisa);
            if (dtbDescricaoHistoricoPesquisa == null) return;
            // Only the first returned row is used.
            DataRow dtrDescricaoHistoricoPesquisa = clUsoGeral.fnDataRow(dtbDescricaoHistoricoPesquisa, 0);
            txtPesquisaDe.Text = dtrDescricaoHistoricoPesquisa["txtDescricao"].ToString();
            txtElementosDe.Text = dtrDescricaoHistoricoPesquisa["qtdElementos"].ToString();
            txtElementosPara.Text = "";
            txtPesquisaPara.Text = "";

            setaBotoes();
        }

        /// <summary>
        /// A theme change rebuilds the derived description with the new theme name.
        /// </summary>
        private void cboReferencia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPesquisa.Items.Count > 0)
                if (cboPesquisa.SelectedValue != null)
                    txtPesquisaPara.Text = string.Format(qryDescricaoDerivacao, cboPesquisa.SelectedValue.ToString(), cboTipoElementoPara.Text, cboReferencia.Text);
            setaBotoes();
        }

        /// <summary>
        /// Closing triggers FormClosing, which records the access.
        /// </summary>
        private void btnRetornar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Habilita e Desabilita os botões do formulário.
        private void setaBotoes()
        {
            // A count of "0" is blanked so a derivation that found nothing counts as nothing
            // derived; "0" becomes "", which disables Exibir 'Para' and Salvar below.
            txtElementosPara.Text = (txtElementosPara.Text == "0") ? "" : txtElementosPara.Text;
            // Derivar needs all four combos to have items; selection is not checked here.
            btnDerivar.Enabled = ((cboTipoElementoDe.Items.Count > 0) && (cboPesquisa.Items.Count > 0) && (cboTipoElementoPara.Items.Count > 0) && (cboReferencia.Items.Count > 0));
            // Exibir 'De' only needs a source type and a saved search.
            btnExibirDe.Enabled = ((cboTipoElementoDe.Items.Count > 0) && (cboPesquisa.Items.Count > 0));
            // Exibir 'Para' also needs both counts filled, which in practice means Derivar has run
            // with a non-zero result.
            btnExibirPara.Enabled = ((cboTipoElementoDe.Items.Count > 0) && (cboPesquisa.Items.Count > 0) && (cboTipoElementoPara.Items.Count > 0) && (cboReferencia.Items.Count > 0) && (txtElementosDe.Text != "") && (txtElementosPara.Text != ""));
            // Salvar needs a derived count and the source search description.
            btnSalvar.Enabled = ((cboTipoElementoDe.Items.Count > 0) && (cboPesquisa.Items.Count > 0) && (cboTipoElementoPara.Items.Count > 0) && (cboReferencia.Items.Count > 0) && (txtElementosPara.Text != "") && (txtPesquisaDe.Text != ""));
        }
        // ------------------------------------------------------------------------------
        //  Botões de funcionalidade
        // ------------------------------------------------------------------------------
        //
        private void btnDerivar_Click(object sender, EventArgs e)
        {
            // The access is logged and the wait message shown before any database work.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            clUsoGeral.mensagemAguarde();

            //Atualiza Pesquisa para. 
            txtPesquisaPara.Text = string.Format(qryDescricaoDerivacao, cboPesquisa.SelectedValue.ToString(), cboTipoElementoPara.Text, cboReferencia.Text);

            //Obtém ambiente de acesso ao servidor de temas.
            string qryServidorObjetoAcervo = string.Format(qryObterServidorObjetoAcervo, 3, cboReferencia.SelectedValue.ToString(), clUsoGeral.contexto.Acervo);
            // Gets the server code of the chosen theme in the current collection; it later selects
            // where the theme table path points.
            string idAmbienteTemas = clUsoGeral.bdInterfaceEmTransacao.executeScalar(qryServidorObjetoAcervo);

            //Obtém a Coluna e Tabela referente ao Elemento De
            string qryElementoColunaDe = string.Format(qryObterColunaElemento, cboReferencia.SelectedValue.ToString(), 1, cboTipoElementoDe.SelectedValue.ToString());
            // Column name and table of the source type's attribute in the chosen theme; only the
            // first matching row is used.
            DataTable dtbElementoColunaDe = clUsoGeral.bdInterfaceDataReader(qryElementoColunaDe);
            DataRow dtrElementoColunaDe = clUsoGeral.fnDataRow(dtbElementoColunaDe, 0);
            string colunaElementoDe = dtrElementoColunaDe["txtNome"].ToString();
            string tableBDElementoDe = dtrElementoColunaDe["codTabelaBD"].ToString();

            //Obtém a Coluna e Tabela referente ao Elemento Para
            string qryElementoColunaPara = string.Format(qryObterColunaElemento, cboReferencia.SelectedValue.ToString(), 1, cboTipoElementoPara.SelectedValue.ToString());
            // Only the column name is taken for the target type; the derivation queries read both
            // columns from the source type's table.
            DataTable dtbElementoColunaPara = clUsoGeral.bdInterfaceDataReader(qryElementoColunaPara);
            DataRow dtrElementoColunaPara = clUsoGeral.fnDataRow(dtbElementoColunaPara, 0);
            string colunaElementoPara = dtrElementoColunaPara["txtNome"].ToString();

            // Both are used only by the batch loop in the second branch.
            string lote = "";
            int podeContinuar = 0;
            // Builds the path to the source type's table on the theme server found above.
            string qryBDSelecaoTema = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, tableBDElementoDe, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, idAmbienteTemas);
            // In both branches this ends up holding the count query; an early return skips the
            // count entirely.
            string qryDerivaPesquisa;

            // Pruduto integrados
            if (clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), clUsoGeral.objeto.produtoBD, clUsoGeral.objeto.conexao))
            {

                // Limpa tabela temporária
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                    return;

                // In this branch one transaction empties the work table and fills it with a single
                // insert-select that reads the saved search elements directly from
                // fennotra.ElementosPesquisa.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))
                    return;

                // {0} target column, {1} theme table path, {2} source column, {3} saved search
                // code.
                qryDerivaPesquisa = string.Format(qryDerivarPesquisa, colunaElementoPara, qryBDSelecaoTema, colunaElementoDe, cboPesquisa.SelectedValue.ToString());

                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryDerivaPesquisa))
                    return;

                // The insert text is no longer needed; the variable now holds the count query run
                // after commit.
                qryDerivaPesquisa = qryContaElementosPesquisaWRK;

                // Committed before counting so the count sees the inserted rows.
                clUsoGeral.bdInterfaceEmTransacao.concluir();
            }
            else
            {
                // In this branch the saved search elements are first loaded into memory from the
                // Fennotra database.
                DataTable dtbElementosPesquisaDe = clUsoGeral.bdInterfaceDataReader(string.Format(qryLoadElementosHP,cboPesquisa.SelectedValue.ToString()));

                if (dtbElementosPesquisaDe == null)
                    return;

                // {3} is the suffix from bdServidorTabelaTemp, so the source column is compared
                // with that work table on the theme side.
                string qryDerivaPesquisaP1 = string.Format(qryDerivarPesquisaP1, colunaElementoPara, qryBDSelecaoTema, colunaElementoDe, clUsoGeral.bdServidorTabelaTemp());

                // The query runs on the product connection and is handed the loaded source
                // elements; a null result ends the click before any transaction is opened.
                DataTable dtbDerivaPesquisaP1 = clUsoGeral.bdInterfaceDataReader(clUsoGeral.objeto.produtoBD, qryDerivaPesquisaP1, clUsoGeral.objeto.conexao, clUsoGeral.objeto.servidor, dtbElementosPesquisaDe);

                if (dtbDerivaPesquisaP1 == null)
                    return;

                // Limpa tabela temporária
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                    return;

                // The work table is emptied inside the same transaction that receives the batches.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryLimparElementosPesquisaWRK))
                    return;

                // Server name passed to the batch builder below.
                string nomeServidorLigado = clUsoGeral.fnNomeServidorConexao(clUsoGeral.ServidorBDFennotra, clUsoGeral.stringConexaoFennotra);

                // fnCriaElementosPesquisaTmp returns successive insert batches built from the
                // derived rows, carrying its position in podeContinuar by reference; an empty
                // string ends the loop.
                while ((lote = clUsoGeral.fnCriaElementosPesquisaTmp(nomeServidorLigado, clUsoGeral.ServidorBDFennotra, ref podeContinuar, dtbDerivaPesquisaP1)) != "")
                {
                    // Any failed batch ends the click without reaching the count.
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(lote))
                        return;
                }

                qryDerivaPesquisa = qryContaElementosPesquisaWRK;

                clUsoGeral.bdInterfaceEmTransacao.concluir();
            }

           // The count excludes codes equal to a single space. Zero rows give "0", which
           // setaBotoes blanks, which then triggers the warning below.
           txtElementosPara.Text = clUsoGeral.bdInterfaceExecuteScalar(qryDerivaPesquisa);

            setaBotoes();

            // Empty count means nothing was derived, so the user is warned.
            if (txtElementosPara.Text.ToString() == "")
                clUsoGeral.mensagemFennotra(clUsoGeral.msgSelecaoNecessaria, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
 
        }

        /// <summary>
        /// Copies the saved search's elements into the extract table for the source type, then
        /// opens the element viewer on it.
        /// </summary>
        private void btnExibirDe_Click(object sender, EventArgs e)
        {   
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Prepara o envio dos elementos na pesquisa para o extrato de cadastro.
            string ncbde = clUsoGeral.bdServidorTabelaExtracao(cboTipoElementoDe.SelectedValue.ToString());
            // {0} saved search code, {1} table suffix for the source type.
            string qryPesquisaDe = string.Format(qryPreparaExibirElementosPesquisa, cboPesquisa.SelectedValue.ToString(),ncbde);

            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                return;

            // The extract table is emptied and refilled in one transaction, so the viewer sees
            // only this search.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparExtratoCadastroWRK, ncbde)))
                return;

            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryPesquisaDe))
                return;

            if (!clUsoGeral.bdInterfaceEmTransacao.concluir())
                return;

            // The context is set only after a successful commit; the viewer reads the type and
            // description from it, and its Tag also carries the type code.
            clUsoGeral.contexto.Elemento = cboTipoElementoDe.SelectedValue.ToString();
            clUsoGeral.contexto.Observacao = txtPesquisaDe.Text.ToString();

            fmExibeElementos f = new fmExibeElementos();
            f.Tag = cboTipoElementoDe.SelectedValue.ToString();
            f.ShowDialog();
        }

        /// <summary>
        /// Same steps as Exibir 'De', but the extract is filled from the ##ElementosPesquisa work
        /// table, so it shows the result of the last Derivar.
        /// </summary>
        private void btnExibirPara_Click(object sender, EventArgs e)
        {   
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Prepara o envio dos elementos na pesquisa para o extrato de cadastro.
            string ncbde = clUsoGeral.bdServidorTabelaExtracao(cboTipoElementoPara.SelectedValue.ToString());

            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                return;

            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryLimparExtratoCadastroWRK,ncbde)))
                return;

            // Copies the distinct derived codes into the extract table of the target type.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryPreparaExibirElementosPesquisaTemp, ncbde)))
                return;

            if (!clUsoGeral.bdInterfaceEmTransacao.concluir())
                return;

            // Target type and derived description are handed to the viewer through the context.
            clUsoGeral.contexto.Elemento = cboTipoElementoPara.SelectedValue.ToString();
            clUsoGeral.contexto.Observacao = txtPesquisaPara.Text.ToString();

            fmExibeElementos f = new fmExibeElementos();
            f.Tag = cboTipoElementoPara.SelectedValue.ToString();
            f.ShowDialog();                     

        }

        /// <summary>
        /// Saving requires a derived description and a confirmation before any database work.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (txtPesquisaPara.Text == "")
            {
                // Stops with the required field message when no derived description exists.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgCampoObrigatorio, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }  
               
            //Confirma criação de um novo histórico??
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaCriacaoHistorico,  "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            // Logged only after the user confirms.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            //Salva pesquisa.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                return;

            // Cria o início do histórico da pesquisa
            string qryCriarHistoricoPesquisa = string.Format(this.qryCriarHistoricoPesquisa, 8, clUsoGeral.fnDateTimeServidor(), "", 1, clUsoGeral.codUsrLogin, cboTipoElementoPara.SelectedValue.ToString(),
                                                     txtPesquisaPara.Text.Replace("'", "''"), txtElementosPara.Text, "Null",clUsoGeral.contexto.Acervo, clUsoGeral.usrCodigoUnidade);
            // The new history row gets the target type, the derived description with quotes
            // doubled (d'água becomes d''água), the shown count and the literal Null as base
            // search.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryCriarHistoricoPesquisa))
                return;

            long maiorValor = 0;
            // Read after the insert, inside the same transaction, so the new search code links the
            // copied elements.
            maiorValor = clUsoGeral.bdObterUltimoIdentity("fennotra", "HistoricoPesquisa");

            string qryCriarElementosPesquisa = string.Format(this.qryCriarElementosPesquisa, maiorValor);
            // Copies every row of the work table under the new search code.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryCriarElementosPesquisa))
                return;

            // The success message appears only when the commit succeeds.
            if (clUsoGeral.bdInterfaceEmTransacao.concluir())
                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito,  "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ------------------------------------------------------------------------------
        //  Botão de Filtrar Histórico de Pesquisa
        // ------------------------------------------------------------------------------
        //
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            // Does nothing while the search list is empty.
            if (cboPesquisa.Items.Count == 0)
                return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            //Filtra histórico de pesquisa por um critério informado
            string qry;
            // A blank word reloads the unfiltered list; otherwise the trimmed word, with quotes
            // doubled, is matched in description or code.
            if (txtPalavra.Text.Trim() == "")
                qry = string.Format(qrySelecionarHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
            else
                qry = string.Format(qryListHistoricoPesquisaFiltro, clUsoGeral.contexto.Elemento, txtPalavra.Text.Trim().Replace("'", "''"), qryVisbilidade);
            
            // The result of the reload is not checked; the word box is cleared afterwards either
            // way.
            clUsoGeral.fnPovoarCombo(cboPesquisa, qry, "");

            txtPalavra.Text = "";
        }

        // ------------------------------------------------------------------------------
        //  Utilitarios
        // ------------------------------------------------------------------------------
        //
        private void txtPesquisaDe_DoubleClick(object sender, EventArgs e)
        {
            // Double-click opens the full text in a viewer through its Tag; blank text is ignored.
            string Texto = ((TextBox)sender).Text;

            if (Texto.Trim() == "") return;

            fmModeloTextoObs f = new fmModeloTextoObs();
            f.Tag = Texto;
            f.ShowDialog();
        }

        /// <summary>
        /// Same viewer for the derived description.
        /// </summary>
        private void txtPesquisaPara_DoubleClick(object sender, EventArgs e)
        {
            string Texto = ((TextBox)sender).Text;

            if (Texto.Trim() == "") return;

            fmModeloTextoObs f = new fmModeloTextoObs();
            f.Tag = Texto;
            f.ShowDialog();
        }

        #endregion Metodos

        #region Propriedades e Atributos

        // ------------------------------------------------------------------------------
        //  Atributos
        // ------------------------------------------------------------------------------
        //


        private string qrySelecionarElementosAcervo =
        "select distinct EL.codTipoElemento codItem, EL.txtNome txtItem " +
        "from   fennotra.AcervoObjeto AO  " +
        "       inner join fennotra.Tema TE             on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 " +
        "       inner join fennotra.TemaAtributo TA     on TE.codTema = TA.codTema " +
        "       inner join fennotra.Atributo AT         on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 and TE.indSituacao = 1 " +
        "                                               and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 " +
        "       inner join fennotra.TipoElemento EL     on EL.codTipoElemento = AT.codTipoElemento and EL.indSituacao = 1 " +
        "order by " +
        "       txtItem ";
      

        /// <summary>
        /// Chooses the history query by database dialect; any server other than SQL Server, Oracle
        /// or PostgreSQL gets the MySQL text.
        /// </summary>
        private string qrySelecionarHistoricoPesquisa
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                    return qrySelecionarHistoricoPesquisaSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle)
                    return qrySelecionarHistoricoPesquisaOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql)
                    return qrySelecionarHistoricoPesquisaPgSql;
                else
                    return qrySelecionarHistoricoPesquisaMy;
            }
        }

        /// <summary>
        /// Every variant returns codItem and "code - description" as txtItem, newest first; {0}
        /// element type, {1} visibility clause. SQL Server converts the code to varchar before
        /// joining with +.
        /// </summary>
        private string qrySelecionarHistoricoPesquisaSql =
        "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem " +
        "from fennotra.HistoricoPesquisa  " +
        "where codTipoElemento = {0} {1} order by codPesquisa desc ";

        /// <summary>
        /// Oracle variant, joining with To_char and ||.
        /// </summary>
        private string qrySelecionarHistoricoPesquisaOra =
        "select codPesquisa AS codItem, To_char(codPesquisa) || ' - ' || txtDescricao AS txtItem " +
        "from fennotra.HistoricoPesquisa  " +
        "where codTipoElemento = {0} {1} order by codPesquisa desc ";

        /// <summary>
        /// MySQL variant, with concat doing the conversion.
        /// </summary>
        private string qrySelecionarHistoricoPesquisaMy =
        "select codPesquisa AS codItem, concat(codPesquisa, ' - ',txtDescricao) AS txtItem " +
        "from fennotra.HistoricoPesquisa  " +
        "where codTipoElemento = {0} {1} order by codPesquisa desc ";

        /// <summary>
        /// PostgreSQL variant, same text as the MySQL one.
        /// </summary>
        private string qrySelecionarHistoricoPesquisaPgSql =
        "select codPesquisa AS codItem, concat(codPesquisa, ' - ',txtDescricao) AS txtItem " +
        "from fennotra.HistoricoPesquisa  " +
        "where codTipoElemento = {0} {1} order by codPesquisa desc ";

        /// <summary>
        /// Builds the clause appended after the element type filter. In Demo mode it keeps rows of
        /// the current user or user 1, so user 42 gives " and codUsuario in (42,1) ".
        /// </summary>
        private string qryVisbilidade 
        {
            get
            {
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                    return string.Format(" and codUsuario in ({0},1) ", clUsoGeral.codUsrLogin);
                else
                {
                    // Outside Demo the configured visibility decides: own rows, rows of
                    // collections the user is active in, or those rows also limited to the user's
                    // unit.
                    switch (clUsoGeral.indVisibilidadeUsuario)
                    {
                        case clUsoGeral.Visbilidade.Usuario:
                            return string.Format(" and codUsuario = '{0}' ", clUsoGeral.codUsrLogin);
                        case clUsoGeral.Visbilidade.MesmoAcervo:
                            return string.Format(" and codAcervo in (select codAcervo from fennotra.UsuarioAcervo where codUsuario = {0} and indSituacao = 1) ", clUsoGeral.codUsrLogin);
                        case clUsoGeral.Visbilidade.MesmaUnidadeAcervo:
                            return string.Format(" and codUnidadeAuditoria = {0}  and codAcervo in (select codAcervo from fennotra.UsuarioAcervo where codUsuario = {1} and indSituacao = 1) ", clUsoGeral.usrCodigoUnidade, clUsoGeral.codUsrLogin);
                        default:
                            return "Erro";
                    }
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// {0} element type, {1} search word, {2} visibility clause; the word matches the
        /// description case-insensitively or the code as text, so "5" matches codes 15 and 50.
        /// </summary>
        private string qryListHistoricoPesquisaFiltroSql =
        "select codPesquisa AS codItem, convert(varchar,codPesquisa) + ' - ' + txtDescricao AS txtItem " +
        "from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and " +
        "(upper(txtDescricao) like upper('%{1}%') OR convert(varchar,codPesquisa) like '%{1}%') " +
        "order by codPesquisa desc ";

        /// <summary>
        /// Oracle variant using to_char and ||.
        /// </summary>
        private string qryListHistoricoPesquisaFiltroOra =
        "select codPesquisa AS codItem, to_char(codPesquisa) || ' - ' || txtDescricao AS txtItem " +
        "from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and " +
        "(upper(txtDescricao) like upper('%{1}%') OR to_char(codPesquisa) like '%{1}%') " +
        "order by codPesquisa desc ";

        /// <summary>
        /// MySQL variant, converting the code with CONVERT to CHAR.
        /// </summary>
        private string qryListHistoricoPesquisaFiltroMy =
        "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem " +
        "from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and " +
        "(upper(txtDescricao) like upper('%{1}%') OR CONVERT(codPesquisa,CHAR) like '%{1}%') " +
        "order by codPesquisa desc ";

        /// <summary>
        /// PostgreSQL variant, casting the code to VARCHAR.
        /// </summary>
        private string qryListHistoricoPesquisaFiltroPgSql =
        "select codPesquisa AS codItem, concat(codPesquisa,' - ', txtDescricao) AS txtItem " +
        "from fennotra.HistoricoPesquisa where codTipoElemento = {0} {2} and " +
        "(upper(txtDescricao) like upper('%{1}%') OR CAST(codPesquisa AS VARCHAR) like '%{1}%') " +
        "order by codPesquisa desc ";

        /// <summary>
        /// Same dialect choice as qrySelecionarHistoricoPesquisa.
        /// </summary>
        private string qryListHistoricoPesquisaFiltro
        {
            get
            {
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
        /// Description and stored count of one saved search by its code.
        /// </summary>
        private string qryObterDescricaoHistoricoPesquisa =
        "Select txtDescricao, qtdElementos from fennotra.HistoricoPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// Taken from the dictionary when the form is created and used as a format string fed with
        /// the search code, target type name and theme name.
        /// </summary>
        private string qryDescricaoDerivacao = clDicionario.palDerivada;

        /// <summary>
        /// Active themes of collection {0} whose table is a base registry table with active
        /// attributes for both type {1} and type {2}, ordered by name.
        /// </summary>
        private string qryTemasDerivacao =
        "select         TE.codTema as codItem, TE.txtNome as txtItem from fennotra.Tema TE " + 
        "inner join     fennotra.AcervoObjeto AO on AO.codTema = TE.codTema and AO.codAcervo = {0} where TE.indSituacao = 1 and AO.indSituacao = 1 and TE.codTabelaBD in " +
        "(select TB.codTabelaBD from  fennotra.Atributo AT inner join fennotra.ColunaTabela CO on AT.codColunaTabela = CO.codColunaTabela " +
        "inner join fennotra.TabelaBD TB on CO.codTabelaBD = TB.codTabelaBD where TB.indCadastroBase = 1 and " + 
        "AT.indSituacao = 1 and AT.codTipoElemento = {1} and TB.codTabelaBD in " +
        "(select TB.codTabelaBD from  fennotra.Atributo AT inner join fennotra.ColunaTabela CO on AT.codColunaTabela = CO.codColunaTabela " +
        "inner join fennotra.TabelaBD TB on CO.codTabelaBD = TB.codTabelaBD where TB.indCadastroBase = 1 and " + 
        "AT.indSituacao = 1 and AT.codTipoElemento = {2}) ) order by TE.txtNome ";


        /// <summary>
        /// {0} theme, {1} attribute class, {2} element type; returns column name and table code.
        /// </summary>
        private string qryObterColunaElemento =
        "select CO.txtNome, CO.codTabelaBD from fennotra.ColunaTabela CO " +
        "inner join fennotra.Atributo AT on AT.codColunaTabela = CO.codColunaTabela " +
        "inner join  fennotra.TemaAtributo TA on TA.codAtributo = AT.codAtributo and TA.codTema = {0} " +
        "where AT.indClasse = {1} and AT.codTipoElemento = {2} and " +
        "CO.indSituacao = 1 and AT.indSituacao = 1 and TA.indSituacao = 1 ";

        /// <summary>
        /// {0} object type, {1} theme, {2} collection.
        /// </summary>
        private string qryObterServidorObjetoAcervo =
        "Select codServidor from fennotra.AcervoObjeto where indTipoObjeto = {0} and codTema = {1} and indSituacao = 1 and codAcervo = {2} ";

        /// <summary>
        /// Distinct non-null target codes whose source code belongs to saved search {3}, inserted
        /// into the work table.
        /// </summary>
        private string qryDerivarPesquisa =
        "insert into ##ElementosPesquisa (codElemento) " +
        "select distinct {0} from {1} " +
        "where {0} is not null " +
        "and {2} in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {3}) ";

        /// <summary>
        /// Same selection as above, returned to the client and compared with the work table named
        /// by suffix {3}.
        /// </summary>
        private string qryDerivarPesquisaP1 =
        "select distinct {0} from {1} " +
        "where {0} is not null " +
        "and {2} in (select codElemento from ##ElementosPesquisa{3} ) ";

        private string qryCriarElementosPesquisaTemp =
        "insert into ##ElementosPesquisa (codElemento) values ('{0}') ";

        /// <summary>
        /// All element codes of one saved search.
        /// </summary>
        private string qryLoadElementosHP =
        "select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// Fills extract table {1} with the distinct elements of saved search {0}.
        /// </summary>
        private string qryPreparaExibirElementosPesquisa =
        "insert into ##ExtratoCadastro{1} (codElemento) select distinct codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// Fills extract table {0} with the distinct codes of the work table.
        /// </summary>
        private string qryPreparaExibirElementosPesquisaTemp =
        "insert into ##ExtratoCadastro{0} (codElemento) select distinct codElemento from ##ElementosPesquisa";

        /// <summary>
        /// {2}, {4} and {6} are quoted, so text values must arrive with quotes already doubled.
        /// </summary>
        private string qryCriarHistoricoPesquisa =
        "Insert into fennotra.HistoricoPesquisa " +
        "(codOperacao,datSelecao,txtSQL,indSituacao,codUsuario,codTipoElemento,txtDescricao,qtdElementos, codPesquisaBase, codAcervo, codUnidadeAuditoria) " +
        "VALUES ({0},{1},'{2}',{3},'{4}',{5},'{6}',{7}, {8}, {9}, {10} ) ";

        /// <summary>
        /// {0} is the new search code assigned to every copied element.
        /// </summary>
        private string qryCriarElementosPesquisa =
        "Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) Select codElemento,{0} from ##ElementosPesquisa ";

        private string qryLimparTrabalhoWRK =
        "delete from ##Trabalho";

        /// <summary>
        /// {0} is the table suffix for an element type.
        /// </summary>
        private string qryLimparExtratoCadastroWRK =
        "delete from ##ExtratoCadastro{0} ";

        /// <summary>
        /// Clears the shared work table before each derivation.
        /// </summary>
        private string qryLimparElementosPesquisaWRK =
        "delete from ##ElementosPesquisa ";

        /// <summary>
        /// Rows whose code is a single space are not counted.
        /// </summary>
        private string qryContaElementosPesquisaWRK =
        "Select count(*) from ##ElementosPesquisa  where codElemento !=' ' ";

        #endregion Propriedades e Atributos
    }
}
