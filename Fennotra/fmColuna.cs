/*
 * Shows, in a read-only grid, the columns of tables that sit under an active server, database,
 * schema and table, and lets the user narrow them by a table combo and by a text filter. Every
 * grid query inner-joins the global temp table ##codigoSelecionado, so on load the table-address
 * step runs first, then the combo is filled, then the grid. Actions that open another form call
 * fnCriarEnderecosCombo and then cboPesquisa_SelectedIndexChanged afterwards, and that handler
 * picks the query by the combo value, with "0" meaning all tables. The two extra function buttons
 * copy the enabled state of Incluir and Alterar after each reload or selection change.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using System.Data.SqlClient;

namespace Fennotra
{
    public partial class fmColuna : Modelos.fmModeloAlteracao
    {
        #region DEFINIÇÃO DE VARIÁVEIS GLOBAIS
        // inserir aqui as qry de manipulacao de dados

        private string qryLoadColunas = "SELECT CO.codColunaTabela, CO.txtNome, CO.txtAlias, CO.indTipo, T1.txtDescricao AS txtTipo, CO.txtDescricao, CS.descricao AS Local, T0.txtDescricao AS txtSituacao, CO.indSituacao, CO.codTabelaBD, CO.tamMaximo " +
                                        "FROM fennotra.ColunaTabela CO " +
                                        "INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD " +
                                        "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD " +
                                        "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados " +
                                        "INNER JOIN  fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                        "INNER JOIN fennotra.TipoConstante T0 ON CO.indSituacao = T0.codChave AND T0.codTabela = 0 " +
                                        "INNER JOIN fennotra.TipoConstante T1 ON CO.indTipo = T1.codChave AND T1.codTabela = 1 " +
                                        "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
                                        "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) " +
                                        "ORDER BY CO.txtNome";

        /// <summary>
        /// Same shape as qryLoadColunas plus a text condition; {0} is used three times, so the one
        /// argument is matched against name, description and alias. The caller uppercases and trims
        /// it and doubles single quotes first, so "o'brien" is inserted as "O''BRIEN" and the
        /// filter becomes like '%O''BRIEN%'.
        /// </summary>
        private string qryLoadColunasFiltro = "SELECT CO.codColunaTabela, CO.txtNome, CO.txtAlias, CO.indTipo, T1.txtDescricao AS txtTipo, CO.txtDescricao, CS.descricao AS Local, T0.txtDescricao AS txtSituacao, CO.indSituacao, CO.codTabelaBD, CO.tamMaximo " +
                                        "FROM fennotra.ColunaTabela CO " +
                                        "INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD " +
                                        "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD " +
                                        "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados " +
                                        "INNER JOIN  fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                        "INNER JOIN fennotra.TipoConstante T0 ON CO.indSituacao = T0.codChave AND T0.codTabela = 0 " +
                                        "INNER JOIN fennotra.TipoConstante T1 ON CO.indTipo = T1.codChave AND T1.codTabela = 1 " +
                                        "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
                                        "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) " +
                                        "and (upper(CO.txtNome) like '%{0}%' OR upper(CO.txtDescricao) like '%{0}%' OR upper(CO.txtAlias) like '%{0}%') " +
                                        "ORDER BY CO.txtNome ";

        /// <summary>
        /// Text filter limited to one table: {0} is the prepared search text as in
        /// qryLoadColunasFiltro, and {1} is the combo's SelectedValue, inserted unquoted as the
        /// codTabelaBD to compare.
        /// </summary>
        private string qryLoadColunasFiltroTabela = "SELECT CO.codColunaTabela, CO.txtNome, CO.txtAlias, CO.indTipo, T1.txtDescricao AS txtTipo, CO.txtDescricao, CS.descricao AS Local, T0.txtDescricao AS txtSituacao, CO.indSituacao, CO.codTabelaBD, CO.tamMaximo " +
                                        "FROM fennotra.ColunaTabela CO " +
                                        "INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD " +
                                        "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD " +
                                        "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados " +
                                        "INNER JOIN  fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                        "INNER JOIN fennotra.TipoConstante T0 ON CO.indSituacao = T0.codChave AND T0.codTabela = 0 " +
                                        "INNER JOIN fennotra.TipoConstante T1 ON CO.indTipo = T1.codChave AND T1.codTabela = 1 " +
                                        "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
                                        "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) " +
                                        "and (upper(CO.txtNome) like '%{0}%' OR upper(CO.txtDescricao) like '%{0}%' OR upper(CO.txtAlias) like '%{0}%') and (CO.codTabelaBD = {1}) " +
                                        "ORDER BY CO.txtNome ";

        /// <summary>
        /// No text condition; {0} is the codTabelaBD taken from the combo, used when a single table
        /// is chosen rather than "0".
        /// </summary>
        private string qryLoadColunasPorTabela = "SELECT CO.codColunaTabela, CO.txtNome, CO.txtAlias, CO.indTipo, T1.txtDescricao AS txtTipo, CO.txtDescricao, CS.descricao AS Local, T0.txtDescricao AS txtSituacao, CO.indSituacao, CO.codTabelaBD, CO.tamMaximo " +
                                        "FROM fennotra.ColunaTabela CO " +
                                        "INNER JOIN fennotra.TabelaBD TB ON CO.codTabelaBD = TB.codTabelaBD " +
                                        "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD " +
                                        "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados " +
                                        "INNER JOIN  fennotra.Servidor SE ON SE.codServidor = BD.codServidor " +
                                        "INNER JOIN fennotra.TipoConstante T0 ON CO.indSituacao = T0.codChave AND T0.codTabela = 0 " +
                                        "INNER JOIN fennotra.TipoConstante T1 ON CO.indTipo = T1.codChave AND T1.codTabela = 1 " +
                                        "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
                                        "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) AND (CO.codTabelaBD = {0}) ORDER BY CO.txtNome";

        /// <summary>
        /// {0} is the codColunaTabela of the grid's current row, passed by btnExcluir_Click through
        /// fnExcluirTabela.
        /// </summary>
        private string qryDeleteColuna = "delete from fennotra.ColunaTabela where codColunaTabela = {0}";

        /// <summary>
        /// Distinct codes of active tables whose server, database and schema are also active; it is
        /// the first step of the load chain, ahead of the combo and grid queries that read
        /// ##codigoSelecionado.
        /// </summary>
        private string qrySelecionaCodigosTabela = "select distinct TB.codTabelaBD from fennotra.servidor SE "  +
													"inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor "  +
													"inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados "  +
													"inner join fennotra.TabelaBD TB on TB.codEsquemaBD = ES.codEsquemaBD "  +
													"where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TB.indSItuacao = 1 ";

        /// <summary>
        /// Yields codItem/txtItem pairs for the filter combo, ordered by the description held in
        /// the temp table, so only tables present there are offered.
        /// </summary>
        private string qrySelecionaTabela = "SELECT TB.codTabelaBD as codItem, TM.Descricao AS txtItem FROM fennotra.TabelaBD TB INNER JOIN ##CodigoSelecionado TM ON TM.Codigo = TB.codTabelaBD WHERE (TB.indSituacao = 1) order by TM.Descricao ";
        #endregion

        public fmColuna()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            // Set before the base load runs, so the label already reads "Tabela:" when the base
            // form handles it.
            labCombo.Text = "Tabela:";

            // The loads below are nested: the combo is filled only if address creation succeeded,
            // and the grid only if the combo was filled; the button setup runs only when all three
            // succeed.
            base.fmModeloAlteracao_Load(sender, e);

            //Carrega os endereços da tabela TabelaBD, para selecionar os que quiserem mostrar, no combo de filtro
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Tabela))
                if (clUsoGeral.fnPovoarCombo(cboPesquisa, qrySelecionaTabela, clDicionario.palTodos))
                    if(clUsoGeral.fnCarregaGrid(dtgColuna, qryLoadColunas, labCombo))
                    {
                        // New columns are not added here; btnFuncao1 opens the import form
                        // instead.
                        btnIncluir.Visible = false;

                        // The import button is shown only when the user's group authorization
                        // level is the string "3".
                        btnFuncao1.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";
                        btnFuncao1.Text = clDicionario.palImportarColunas;

                        btnFuncao2.Visible = true;
                        btnFuncao2.Text = clDicionario.palAtributosTabela;
                    }

            // A Tag other than "0" carries a table code: the combo is positioned on it and locked,
            // so the grid stays on that table. Tag must be set before the form loads, since
            // ToString is called on it.
            if (Tag.ToString() != "0")
            {
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, Tag.ToString());
                cboPesquisa.Enabled = false;
            }
        }

        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);

            // The table chosen in the combo is handed over through the shared context before the
            // dialog opens, and Tag "0" is passed in place of a column key.
            fmColunaMan tela = new fmColunaMan();
            tela.Owner = this;
            clUsoGeral.contexto.codTabela = cboPesquisa.SelectedValue.ToString();
            tela.Tag = "0";
            // The grid is reloaded with the full query first; if that fails the form closes,
            // otherwise the combo handler reloads it again with the current table choice.
            tela.ShowDialog();

            //O formulário fmColunaMan atualiza os endereços para o combo filtro.
            if (!clUsoGeral.fnCarregaGrid(dtgColuna, qryLoadColunas, labCombo))
                Close();

            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);

            // The dialog gets the column key in Tag and the table code through the shared context;
            // CurrentRow must not be null here.
            fmColunaMan tela = new fmColunaMan();
            tela.Owner = this;
            tela.Tag = dtgColuna.CurrentRow.Cells["codColunaTabela"].Value.ToString();
            clUsoGeral.contexto.codTabela = dtgColuna.CurrentRow.Cells["codTabelaBD"].Value.ToString();

            //Guarda a chave da linha que está selecionada na grid
            string codColuna = dtgColuna.CurrentRow.Cells["codColunaTabela"].Value.ToString();
            // The key kept above lets the same row be reselected after the reload, since reloading
            // resets the grid's position.
            tela.ShowDialog();
            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);

            if (clUsoGeral.fnCarregaGrid(dtgColuna, qryLoadColunas, labCombo))
            {
                // Runs the combo handler so the current table filter is applied again before the
                // saved row is looked up.
                cboPesquisa_SelectedIndexChanged(sender, e);

                //Após carregar o grid novamente, seleciona a linha que estava selecionada antes de carregar, ou seja traz a linha para o mesmo lugar, onde estava antes.
                clUsoGeral.fnSelecionarLinha(dtgColuna, "codColunaTabela", codColuna, 1);
            }
        }

        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);

            // The combo addresses are rebuilt before the delete; the grid is refreshed only when
            // fnExcluirTabela reports success.
            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
            if (clUsoGeral.fnExcluirTabela(qryDeleteColuna, dtgColuna.CurrentRow.Cells["codColunaTabela"].Value.ToString()))
                cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            // Consulting goes through the same path as altering, opening fmColunaMan with the
            // current row's key.
            base.btnConsultar_Click(sender, e);

            //Caso haja algum tipo de alteração, chame a rotina btnAlterar_Click
            btnAlterar_Click(sender, e);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);

            // An empty box just reloads by the combo choice; otherwise the query depends on the
            // combo: "0" searches all tables, any other value restricts to that table code.
            if (txtPalavra.Text == "")
                cboPesquisa_SelectedIndexChanged(sender, e);
            else
            {
                string qry = "";
                if (cboPesquisa.SelectedValue.ToString() == "0")
                    qry = String.Format(qryLoadColunasFiltro, txtPalavra.Text.Trim().ToUpper().Replace("'", "''"));
                else
                    qry = String.Format(qryLoadColunasFiltroTabela, txtPalavra.Text.Trim().ToUpper().Replace("'", "''"), cboPesquisa.SelectedValue.ToString());

                // A failed load closes the form.
                if(!clUsoGeral.fnCarregaGrid(dtgColuna, qry, labCombo))
                    Close();
            }

            // The box is cleared after filtering. The base combo handler is called directly
            // instead of the override, because the override would reload the grid and drop the
            // filtered result.
            txtPalavra.Text = "";
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            btnFuncao1.Enabled = btnIncluir.Enabled;
            btnFuncao2.Enabled = btnAlterar.Enabled;
        }

        private void dtgColuna_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no row selected, and nothing is updated then.
            if (dtgColuna.CurrentRow == null)
                return;

            btnFuncao1.Enabled = btnIncluir.Enabled;
            btnFuncao2.Enabled = btnAlterar.Enabled;
            // The description label follows the selected row's txtDescricao cell.
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgColuna, "txtDescricao");
        }

        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value "0" loads all tables with qryLoadColunas; any other value is formatted into
            // qryLoadColunasPorTabela. If the load fails the method returns early, so neither the
            // base handler nor the button sync runs.
            if(cboPesquisa.SelectedValue.ToString() != "0")
			{
				if(!clUsoGeral.fnCarregaGrid(dtgColuna, String.Format(qryLoadColunasPorTabela, cboPesquisa.SelectedValue.ToString()), labCombo))
					return;
			}
			else
			{
				if(!clUsoGeral.fnCarregaGrid(dtgColuna, qryLoadColunas, labCombo))
					return;
			}

            base.cboPesquisa_SelectedIndexChanged(sender, e);
            btnFuncao2.Enabled = btnAlterar.Enabled;
            btnFuncao1.Enabled = btnIncluir.Enabled;
        }

        #region Funções Diferentes

        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            // The situation check runs only when the grid has rows; a row whose indSituacao is "0"
            // blocks the action with the msgNaoVigente message.
            if (dtgColuna.Rows.Count > 0)
                if (dtgColuna.CurrentRow.Cells["indSituacao"].Value.ToString() == "0")
                {
                    MessageBox.Show(clUsoGeral.msgNaoVigente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

            base.btnFuncao1_Click(sender, e);

            clUsoGeral.itemMenuFennotra = clDicionario.palImportarColunas;

            // The import form gets the selected table code in Tag, and its own cboPesquisa, inside
            // the tblSuperior panel, is given the same text as this form's combo before it is
            // shown as a dialog.
            fmColunaImportar tela = new fmColunaImportar();
            tela.Owner = this;
            tela.Tag = cboPesquisa.SelectedValue.ToString();

            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp = (TableLayoutPanel)tela.Controls["tblSuperior"];
            tlp.Controls["cboPesquisa"].Text = cboPesquisa.Text;

            tela.ShowDialog();
            // After the import dialog closes, the addresses are rebuilt and the grid is reloaded
            // so that imported columns appear.
            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            // Same situation check as btnFuncao1_Click.
            if (dtgColuna.Rows.Count > 0)
                if (dtgColuna.CurrentRow.Cells["indSituacao"].Value.ToString() == "0")
                {
                    MessageBox.Show(clUsoGeral.msgNaoVigente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

            base.btnFuncao2_Click(sender, e);

            clUsoGeral.itemMenuFennotra = clDicionario.palAtributosTabela;

            // Only one fmAtributo is kept: an open form with that name is reused, otherwise a new
            // one is created as an MDI child of this form's parent.
            Form tela = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAtributo").FirstOrDefault();
            if (tela == null)
            {
                tela = new fmAtributo();
                tela.Owner = this;
                tela.MdiParent = MdiParent;
                // The attribute form receives the current row's codTabelaBD in Tag, looked up by
                // column index; it is shown without blocking this form.
                tela.Tag = dtgColuna.CurrentRow.Cells[dtgColuna.Columns["codTabelaBD"].Index ].Value.ToString();
                tela.Show();
            }
            else
            {
                // An already open instance only has its Tag replaced and is brought to the front.
                tela.Tag = dtgColuna.CurrentRow.Cells[dtgColuna.Columns["codTabelaBD"].Index].Value.ToString();
                tela.Activate();
            }
			//Atualiza os endereços, para localizar as telas que aparecem no menu.
            clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
        }
        #endregion

        private void fmColuna_Activated(object sender, EventArgs e)
        {
        }
		
		private void dtgColuna_Scroll(object sender, ScrollEventArgs e)
		{
			// Every scroll event of the grid records access data for this form through
			// fnRegistrarDadosAcesso.
			clUsoGeral.fnRegistrarDadosAcesso(this);
		}
    }
}
