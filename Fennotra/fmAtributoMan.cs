/*
 * Edits or creates one attribute row. Tag "0" means insert, and any other value is the codAtributo
 * to edit. Load fills the lookup combos one after another, then the table list, and for an
 * existing attribute positions every control from its row. Choosing a table reloads its columns,
 * and choosing a class enables only the detail combo that class uses. Save validates the fields
 * and checks uniqueness, then updates or inserts with one shared value array. The two public
 * methods count dependent rows for callers that remove attributes.
 */
using FenraTec;
using Modelos;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmAtributoMan : fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Reads the temporary ##codigoSelecionado table, so it is first used only after load has
        /// called fnCriarEnderecosObjetosBD with qrySelecionaCodigosTabela.
        /// </summary>
        private string qryTabelaList = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado order by descricao ";
        /// <summary>
        /// btnFiltrar_Click fills {0} with the upper-cased text after fnAspas, and it is compared
        /// with upper(descricao), so the match ignores case.
        /// </summary>
        private string qryTabelaListFiltro = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado where upper(descricao) like '%{0}%' order by descricao ";
        /// <summary>
        /// A table is listed only when its server, database, schema and the table itself all have
        /// indSituacao 1.
        /// </summary>
        private string qrySelecionaCodigosTabela = "select distinct TB.codTabelaBD from fennotra.servidor SE inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados inner join fennotra.TabelaBD TB on TB.codEsquemaBD = ES.codEsquemaBD where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TB.indSItuacao = 1 ";
        /// <summary>
        /// {0} is the code selected in cboTabela. The combo shows the alias but sorts by txtNome.
        /// </summary>
        private string qryObterColunasTabela = "SELECT CO.codColunaTabela AS codItem,  CO.txtAlias AS txtItem FROM fennotra.ColunaTabela CO where CO.codTabelaBD = {0} and CO.indSituacao = 1 order by txtNome";
        private string qryClasse = "select codChave AS codItem, txtDescricao AS txtItem from fennotra.TipoConstante where codTabela = 2 order by codChave ";
        private string qryTipoElemento = "select codTipoElemento AS codItem, txtSigla AS txtItem from fennotra.TipoElemento where indSituacao = 1 order by txtSigla ";
        private string qryDimensaoList = "select codDimensao AS codItem, txtNome AS txtItem from fennotra.Dimensao where indSituacao = 1 order by txtNome ";
        private string qryPivot = "select codAtributo AS codItem, txtNome AS txtItem from fennotra.Atributo where indClasse = 5 and indSituacao = 1 order by txtNome ";
        /// <summary>
        /// The join adds codTabelaBD, so load can select the table before it selects the column.
        /// </summary>
        private string qryAtributo = "select AT.*, CO.codTabelaBD from fennotra.Atributo AT inner join fennotra.ColunaTabela CO on CO.codColunaTabela = AT.codColunaTabela where AT.codAtributo = @p0 ";
        private string qryUpdateAtributo = "Update fennotra.Atributo set txtNome = @p0, codColunaTabela = @p1, indClasse = @p2, codTipoElemento = @p3, codDimensao = @p4, codPivot = @p5, indRadical = @p6, tamMinimoRadical = @p7, posInicial = @p8, posFinal = @p9, indListaFiltro = @p10, indReferencia = @p11, indSituacao = @p12 Where codAtributo = @p13 ";
        private string qryInsertAtributo = "Insert into fennotra.Atributo (txtNome, codColunaTabela, indClasse, codTipoElemento, codDimensao, codPivot, indRadical, tamMinimoRadical, posInicial, posFinal, indListaFiltro, indReferencia, indSituacao, indJCubo) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, 1)";
        private string qryDependenciaElemento = "select count(*) from fennotra.TemaAtributo TA inner join fennotra.Atributo AT on AT.codAtributo = TA.codAtributo inner join fennotra.ColunaTabela CO on CO.codColunaTabela = AT.codColunaTabela where CO.codTabelaBD = @p0 and AT.indClasse = 1 ";
        private string qryDependenciaPivot = "select count(*) from fennotra.Atributo where codPivot = @p0 ";

        public fmAtributoMan()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            txtPalavra.Visible = true;
            btnFiltrar.Visible = true;
            txtNome.Tag = clUsoGeral.obterComptoColuna("Atributo", "txtNome");

            // Each step runs only if the previous one returned true. If any step fails, the later
            // combos stay unfilled and the existing record is not loaded.
            if (clUsoGeral.fnPovoarCombo(cboClasse, qryClasse, ""))
            if (clUsoGeral.fnPovoarCombo(cboTipoElemento, qryTipoElemento, "N/A"))
            if (clUsoGeral.fnPovoarCombo(cboDimensao, qryDimensaoList, "N/A"))
            if (clUsoGeral.fnPovoarCombo(cboPivot, qryPivot, "N/A"))
            if (clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, clUsoGeral.ObjetoBD.Tabela))
            if (clUsoGeral.fnPovoarCombo(cboTabela, qryTabelaList, ""))
                if (Tag.ToString() != "0")
                {
                    DataTable pDados = clUsoGeral.bdInterfaceDataReader(qryAtributo, new object[] { Convert.ToInt64(Tag) });
                    // Load takes the first row of the result for the codAtributo in Tag.
                    DataRow linha = pDados.Rows[0];
                    // The table is positioned before the column because selecting a table refills
                    // cboColuna through cboTabela_SelectedIndexChanged.
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboTabela, linha["codTabelaBD"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboColuna, linha["codColunaTabela"].ToString());
                    txtNome.Text = linha["txtNome"].ToString();
                    // Positioning the class also sets which detail combo is enabled, through
                    // cboClasse_SelectedIndexChanged.
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboClasse, linha["indClasse"].ToString());
                    // An empty code column is mapped to "0", the same code the save treats as no
                    // selection.
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, linha["codTipoElemento"].ToString() == "" ? "0" : linha["codTipoElemento"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboDimensao, linha["codDimensao"].ToString() == "" ? "0" : linha["codDimensao"].ToString());
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboPivot, linha["codPivot"].ToString() == "" ? "0" : linha["codPivot"].ToString());
                    chbRadical.Checked = linha["indRadical"].ToString() == "1";
                    txtTamMinimoRadical.Text = linha["tamMinimoRadical"].ToString();
                    txtPosInicial.Text = linha["posInicial"].ToString();
                    txtPosFinal.Text = linha["posFinal"].ToString();
                    chbListaFiltro.Checked = linha["indListaFiltro"].ToString() == "1";
                    chbReferencia.Checked = linha["indReferencia"].ToString() == "1";
                    // Both radio buttons are set explicitly so that exactly one reflects
                    // indSituacao.
                    radVigente.Checked = linha["indSituacao"].ToString() == "1";
                    radNaoVigente.Checked = !radVigente.Checked;
                }
                else if (clUsoGeral.contexto.codTabela != "0")
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboTabela, clUsoGeral.contexto.codTabela);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            // An empty word restores the full list. The word box is cleared after each filter, and
            // refilling cboTabela can change the table and so its columns.
            string Filtro = "";
            if (txtPalavra.Text.Trim() == "")
                Filtro = qryTabelaList;
            else
                Filtro = String.Format(qryTabelaListFiltro, clUsoGeral.fnAspas(txtPalavra.Text.Trim().ToUpper()));
            clUsoGeral.fnPovoarCombo(cboTabela, Filtro, "");
            txtPalavra.Text = "";
        }

        private void cboTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the combo is empty or being rebound, and calling
            // ToString on it would throw.
            if (cboTabela.SelectedValue == null) return;
            clUsoGeral.fnPovoarCombo(cboColuna, String.Format(qryObterColunasTabela, cboTabela.SelectedValue.ToString()), "");
        }

        private void cboClasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClasse.SelectedValue == null) return;
            // Exactly one of the three detail combos is enabled, for Elemento, Dimensão and
            // Pivotado. For any other class, all three are disabled.
            clUsoGeral.TipoAtributo classe = (clUsoGeral.TipoAtributo)Convert.ToInt32(cboClasse.SelectedValue.ToString());
            cboTipoElemento.Enabled = classe == clUsoGeral.TipoAtributo.Elemento;
            cboDimensao.Enabled = classe == clUsoGeral.TipoAtributo.Dimensão;
            cboPivot.Enabled = classe == clUsoGeral.TipoAtributo.Pivotado;
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);
            string Resposta = "";
            // Missing selections stop the save before any text is checked, so SelectedValue is
            // safe to read below.
            if (cboTabela.SelectedIndex < 0 || cboColuna.SelectedIndex < 0 || cboClasse.SelectedIndex < 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaNaoInformada, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Resposta = clUsoGeral.validaPadraoNome(labNome, txtNome, true, true);
            // Empty text passes the digit test and is saved as 0. More than seven digits is
            // rejected, for example "12345678", so each accepted value fits Convert.ToInt32.
            // Messages add up, one for each failing box.
            foreach (TextBox txtNumero in new TextBox[] { txtTamMinimoRadical, txtPosInicial, txtPosFinal })
                if (!txtNumero.Text.Trim().All(char.IsDigit)) Resposta += clUsoGeral.msgNaoNumerico;
                else if (txtNumero.Text.Trim().Length > 7) Resposta += clUsoGeral.msgComprimentoMaximo;
            if (Resposta != "")
            {
                clUsoGeral.mensagemFennotra(Resposta, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            clUsoGeral.TipoAtributo classe = (clUsoGeral.TipoAtributo)Convert.ToInt32(cboClasse.SelectedValue.ToString());
            // Only the combo that matches the class supplies a code, and the others are forced to
            // "0". A class whose own detail combo is still on "0" is reported as inconsistent.
            string codTipoElemento = classe == clUsoGeral.TipoAtributo.Elemento ? cboTipoElemento.SelectedValue.ToString() : "0";
            string codDimensao = classe == clUsoGeral.TipoAtributo.Dimensão ? cboDimensao.SelectedValue.ToString() : "0";
            string codPivot = classe == clUsoGeral.TipoAtributo.Pivotado ? cboPivot.SelectedValue.ToString() : "0";
            if ((classe == clUsoGeral.TipoAtributo.Elemento && codTipoElemento == "0") || (classe == clUsoGeral.TipoAtributo.Dimensão && codDimensao == "0") ||
                (classe == clUsoGeral.TipoAtributo.Pivotado && codPivot == "0"))
                Resposta += clUsoGeral.msgCamposInconsistentes;

            // Messages from all the checks are collected, so the user sees every problem in one
            // dialog.
            Resposta += clUsoGeral.testeUnicidade("Atributo", "txtNome", txtNome.Text, "codAtributo", Tag.ToString(), "codTabelaBD", cboTabela.SelectedValue.ToString(), "codColunaTabela");
            // A coluna pivotada pode servir a mais de um pivot; a unicidade dela é pelo pivot
            if (classe != clUsoGeral.TipoAtributo.Pivotado)
                Resposta += clUsoGeral.testeUnicidade((int)classe, Tag.ToString(), cboColuna.SelectedValue.ToString());
            else
                Resposta += clUsoGeral.testeUnicidade(Tag.ToString(), cboColuna.SelectedValue.ToString(), codPivot);
            if (Resposta != "")
            {
                clUsoGeral.mensagemFennotra(Resposta, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The order must match @p0 to @p13 in both statements. Detail codes of "0" become
            // DBNull, so those columns are stored as null.
            object[] valores = {
                txtNome.Text.Trim(),
                Convert.ToInt64(cboColuna.SelectedValue),
                (int)classe,
                codTipoElemento == "0" ? DBNull.Value : (object)Convert.ToInt64(codTipoElemento),
                codDimensao == "0" ? DBNull.Value : (object)Convert.ToInt64(codDimensao),
                codPivot == "0" ? DBNull.Value : (object)Convert.ToInt64(codPivot),
                chbRadical.Checked ? 1 : 0,
                txtTamMinimoRadical.Text.Trim() == "" ? 0 : Convert.ToInt32(txtTamMinimoRadical.Text.Trim()),
                txtPosInicial.Text.Trim() == "" ? 0 : Convert.ToInt32(txtPosInicial.Text.Trim()),
                txtPosFinal.Text.Trim() == "" ? 0 : Convert.ToInt32(txtPosFinal.Text.Trim()),
                chbListaFiltro.Checked ? 1 : 0,
                chbReferencia.Checked ? 1 : 0,
                radVigente.Checked ? 1 : 0,
                Convert.ToInt64(Tag) };
            // Tag "0" inserts and any other value updates. If the statement fails, the handler
            // returns and keeps the typed values.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(Tag.ToString() != "0" ? qryUpdateAtributo : qryInsertAtributo, valores)) return;
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (Tag.ToString() != "0")
                Close();
            // After an insert the form stays open for another entry. Text, check boxes and
            // situation are reset, while the combos keep their selection.
            txtNome.Text = "";
            txtTamMinimoRadical.Text = "";
            txtPosInicial.Text = "";
            txtPosFinal.Text = "";
            chbRadical.Checked = false;
            chbListaFiltro.Checked = false;
            chbReferencia.Checked = false;
            radVigente.Checked = true;
        }

        //Um atributo elemento não é excluído enquanto um tema usar o elemento da sua tabela
        public bool existeDependenciaElemento(string codTabelaBD)
        {
            // Takes a table code, not an attribute code. It counts TemaAtributo rows linked to
            // indClasse 1 attributes on any column of that table, and any result other than "0"
            // means a dependency.
            return clUsoGeral.bdInterfaceExecuteScalar(qryDependenciaElemento, new object[] { Convert.ToInt64(codTabelaBD) }) != "0";
        }

        //Um atributo pivot não é excluído enquanto algum atributo pivotado apontar para ele
        public bool existeDependenciaPivot(string codAtributo)
        {
            // Counts the attributes whose codPivot equals the given code, and any result other
            // than "0" means a dependency.
            return clUsoGeral.bdInterfaceExecuteScalar(qryDependenciaPivot, new object[] { Convert.ToInt64(codAtributo) }) != "0";
        }
    }
}
