/*
 * Creates or edits one dimension record that links a database table to its code column,
 * description column and an optional separate key column. The form's Tag holds the dimension code,
 * and "0" means a new record. On load, the form builds the list of tables, fills cboTabela and,
 * when editing, reads the stored row and positions every combo. Choosing a table refills the three
 * column combos. Saving checks the fields, then formats either an update or an insert statement
 * and runs it.
 */
using FenraTec;
using Modelos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmDimensaoMan : fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Both list queries read the global temporary table ##codigoSelecionado, and the load
        /// handler runs this one only after fnCriarEnderecosObjetosBD returns true. The
        /// codItem/txtItem aliases match the ValueMember/DisplayMember set on the combos.
        /// </summary>
        private string qryTabelaList = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado order by descricao ";
        /// <summary>
        /// {0} receives the filter word, trimmed, upper-cased and passed through fnAspas, wrapped
        /// in % signs so any description containing it matches.
        /// </summary>
        private string qryTabelaListFiltro = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado where descricao like '%{0}%' order by descricao ";
        /// <summary>
        /// The inner join with CO.indSituacao = 1 returns no row for a dimension whose code column
        /// is not active.
        /// </summary>
        private string qryDimensao = "SELECT DI.txtNome, DI.txtDescricao, DI.txtAliasCodigo, DI.txtAliasDescricao, DI.codDimensao, DI.codCodigoTabela, DI.codDescricaoCodigo, CO.codTabelaBD, DI.indSituacao, DI.codChaveTabela AS codChaveDimensao FROM fennotra.Dimensao DI INNER JOIN fennotra.ColunaTabela CO ON DI.codCodigoTabela = CO.codColunaTabela WHERE (CO.indSituacao = 1) and DI.codDimensao = {0} ";
        private string qryObterColunasTabela = "SELECT CO.codColunaTabela AS codItem,  CO.txtAlias AS txtItem FROM fennotra.ColunaTabela CO where CO.codTabelaBD = {0} and CO.indSituacao = 1 order by txtNome"; 
        private string qrySelecionaCodigosTabela = "select distinct TB.codTabelaBD from fennotra.servidor SE inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados inner join fennotra.TabelaBD TB on TB.codEsquemaBD = ES.codEsquemaBD where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TB.indSItuacao = 1 ";
        /// <summary>
        /// Placeholders are numbered out of textual order: {7} is codDimensao and {8} is the key
        /// column, so the Format arguments in btnSalvar_Click must follow the numbers.
        /// </summary>
        private string qryAtualizaDimensao = "Update fennotra.Dimensao set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, codCodigoTabela = {3}, codDescricaoCodigo={4}, txtAliasCodigo = '{5}', txtAliasDescricao = '{6}', codChaveTabela = {8} where codDimensao = {7} ";
        /// <summary>
        /// The column order here differs from the update statement: the aliases come before the
        /// column codes.
        /// </summary>
        private string qryInsereDimensao = "Insert into fennotra.Dimensao (txtNome, txtDescricao, indSituacao, txtAliasCodigo, txtAliasDescricao, codCodigoTabela, codDescricaoCodigo, codChaveTabela) values ('{0}','{1}', {2}, '{3}', '{4}', {5}, {6}, {7} )";

        public fmDimensaoMan()
        {
            InitializeComponent();
        }
        
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
           
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            txtPalavra.Visible = true;
            btnFiltrar.Visible = true;
            txtNome.Tag = clUsoGeral.obterComptoColuna("Dimensao", "txtNome");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("Dimensao", "txtDescricao");
            txtAliasCodigo.Tag = clUsoGeral.obterComptoColuna("Dimensao", "txtAliasCodigo");
            txtAliasDescricao.Tag = clUsoGeral.obterComptoColuna("Dimensao", "txtAliasDescricao");
            // Each step runs only if the previous one returned true, so a failure leaves the
            // combos unfilled and the fields empty.
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Tabela))
                if (clUsoGeral.fnPovoarCombo(cboTabela, qryTabelaList))
                    if (Tag.ToString() != "0")
                    {
                        DataTable pDados = clUsoGeral.bdInterfaceDataReader(string.Format(qryDimensao, Tag.ToString()));
                        txtAliasCodigo.Text = pDados.Rows[0]["txtAliasCodigo"].ToString();
                        txtAliasDescricao.Text = pDados.Rows[0]["txtAliasDescricao"].ToString();
                        txtNome.Text = pDados.Rows[0]["txtNome"].ToString();
                        txtDescricao.Text = pDados.Rows[0]["txtDescricao"].ToString();
                        // cboTabela is positioned first so its SelectedIndexChanged handler can
                        // refill the column combos for that table before their stored values are
                        // positioned.
                        clUsoGeral.ComboItem.posicionaSelectedIndex(cboTabela, pDados.Rows[0]["codTabelaBD"].ToString());
                        clUsoGeral.ComboItem.posicionaSelectedIndex(cboCodigo, pDados.Rows[0]["codCodigoTabela"].ToString());
                        clUsoGeral.ComboItem.posicionaSelectedIndex(cboDescricao, pDados.Rows[0]["codDescricaoCodigo"].ToString());
                        clUsoGeral.ComboItem.posicionaSelectedIndex(cboChave, pDados.Rows[0]["codChaveDimensao"].ToString());
                        radVigente.Checked = (pDados.Rows[0]["indSituacao"].ToString() == "1");
                        radNaoVigente.Checked = !radVigente.Checked;
                        // The box is checked only when the stored key column differs from the code
                        // column. For example, code 12 and key 12 leave it unchecked, matching
                        // what the save stores when the box is clear.
                        if (pDados.Rows[0]["codChaveDimensao"].ToString() != pDados.Rows[0]["codCodigoTabela"].ToString())
                            chbChave.Checked = true;
                        else
                            chbChave.Checked = false;
                    }
            // Called directly because an assignment that leaves Checked unchanged raises no event,
            // and cboChave must still be hidden when the box stays clear.
            chbChave_CheckedChanged(sender, e);
        }
        private void cboTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three combos get the same list: the selected table's active columns, sorted by
            // name.
            string qryObterColunasGeral = String.Format(qryObterColunasTabela, cboTabela.SelectedValue.ToString() );
            if (clUsoGeral.fnPovoarCombo(cboCodigo, qryObterColunasGeral))
                if (clUsoGeral.fnPovoarCombo(cboDescricao, qryObterColunasGeral))
                    clUsoGeral.fnPovoarCombo(cboChave, qryObterColunasGeral);
        }
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            string Filtro = "";
            if (txtPalavra.Text.Trim() == "")
                Filtro = qryTabelaList;
            else
                Filtro = String.Format(qryTabelaListFiltro, FenraTec.clUsoGeral.fnAspas(txtPalavra.Text.Trim().ToUpper()));
            clUsoGeral.fnPovoarCombo(cboTabela, Filtro);
            // The filter word is cleared after each use, so the next click with an empty box
            // restores the full list.
            txtPalavra.Text = "";
        }
        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);
            string qryExecutar = "";
            string Resposta = "";
            // Code, description and table are required; the key combo is checked only later, when
            // the box is ticked.
            if (cboCodigo.SelectedIndex < 0 || cboDescricao.SelectedIndex < 0 || cboTabela.SelectedIndex < 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaNaoInformada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The messages from each check are concatenated so the user sees every problem at
            // once.
            Resposta = clUsoGeral.validaPadraoNome(labDimensao, txtNome, true, true);
            Resposta = Resposta + clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            Resposta = Resposta + clUsoGeral.validaPadraoNome(labAliasCodigo, txtAliasCodigo, true, true);
            Resposta = Resposta + clUsoGeral.validaPadraoNome(labAliasDescricao, txtAliasDescricao, true, true);
            if (Resposta != "")
            {
                clUsoGeral.mensagemFennotra(Resposta, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The uniqueness result is held in Resposta and shown together with the key-column
            // check below.
            Resposta = Resposta + clUsoGeral.testeUnicidade("Dimensao", "txtNome", txtNome.Text, "codDimensao", Tag.ToString(), "1", "1");
            // Casting DataSource to List<ComboItem> depends on fnPovoarCombo binding such a list;
            // the items are compared by displayed alias (txtItem), not by code.
            List<clUsoGeral.ComboItem> ListadeSelCod = (List<clUsoGeral.ComboItem>)this.cboCodigo.DataSource;
            List<clUsoGeral.ComboItem> ListadeDesc = (List<clUsoGeral.ComboItem>)this.cboDescricao.DataSource;
            List<clUsoGeral.ComboItem> ListadeChav = (List<clUsoGeral.ComboItem>)this.cboChave.DataSource;
            // With the box ticked, the key column must differ by alias from both the code column
            // and the description column.
            if (chbChave.Checked)
                if (ListadeSelCod[cboCodigo.SelectedIndex].txtItem == ListadeChav[cboChave.SelectedIndex].txtItem || ListadeChav[cboChave.SelectedIndex].txtItem == ListadeDesc[cboDescricao.SelectedIndex].txtItem)
                    Resposta += "Código e Descrição e Descrição: " + clUsoGeral.msgMesmoNome;
            if (Resposta != "")
                {
                clUsoGeral.mensagemFennotra(Resposta, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Tag other than "0" means an existing dimension is updated; otherwise a new one is
            // inserted.
            if (Tag.ToString() != "0")
                qryExecutar = String.Format(qryAtualizaDimensao,
                FenraTec.clUsoGeral.fnAspas(txtNome.Text.Trim()),
                FenraTec.clUsoGeral.fnAspas(txtDescricao.Text).Trim(),
                (radVigente.Checked ? 1 : 0).ToString(), 
                cboCodigo.SelectedValue.ToString(),
                cboDescricao.SelectedValue.ToString(),
                FenraTec.clUsoGeral.fnAspas(txtAliasCodigo.Text),
                FenraTec.clUsoGeral.fnAspas(txtAliasDescricao.Text),
                (string)Tag.ToString(),
                chbChave.Checked ? cboChave.SelectedValue.ToString() : cboCodigo.SelectedValue.ToString());
            else
                qryExecutar = String.Format(qryInsereDimensao, 
                FenraTec.clUsoGeral.fnAspas(txtNome.Text.Trim()), 
                FenraTec.clUsoGeral.fnAspas(txtDescricao.Text).Trim() ,
                (radVigente.Checked ? 1 : 0).ToString(),
                FenraTec.clUsoGeral.fnAspas(txtAliasCodigo.Text),
                FenraTec.clUsoGeral.fnAspas(txtAliasDescricao.Text),
                cboCodigo.SelectedValue.ToString(),
                cboDescricao.SelectedValue.ToString(),
                chbChave.Checked ? cboChave.SelectedValue.ToString() : cboCodigo.SelectedValue.ToString());
            // On failure the method returns without clearing, so the user's input is kept.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryExecutar)) return;
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After an update the form closes. After an insert it clears the text fields and
            // resets the situation for the next entry, while the combos keep their selections.
            if (Tag.ToString() != "0")
                Close();
            txtDescricao.Text = "";
            txtNome.Text = "";
            txtAliasCodigo.Text = "";
            txtAliasDescricao.Text = "";
            radVigente.Checked = true;
        }

        /// <summary>
        /// Keeps cboChave visible only while a separate key column is chosen; when it is hidden,
        /// the save stores the code column as the key.
        /// </summary>
        private void chbChave_CheckedChanged(object sender, EventArgs e)
        {
            cboChave.Visible = chbChave.Checked;
        }
    }
}
