/*
 * Edits one database record for the server in the session context. Load fills the product combo
 * and the server alias and, when the form's Tag is not "0", copies that record's row into the
 * controls. Save validates the fields, checks that name and alias are unique, checks the upload
 * folder and the connection, then builds an UPDATE or an INSERT by string formatting and runs it.
 * The load flag keeps the product-change handler idle until loading ends, and the first function
 * button runs the same connection test on its own.
 */
using System;
using System.Windows.Forms;

using FenraTec;

namespace Fennotra
{
    public partial class fmBancoDadosMan : Modelos.fmModeloAlteracaoDetalhe
    {
        public fmBancoDadosMan()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tag carries the record key: "0" means a new record, and any other value is the
        /// codBancoDados to edit.
        /// </summary>
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;

            btnFuncao1.Text = FenraTec.clDicionario.palTestarConexao;
            btnFuncao1.Visible = true;

            // The combo is filled before the record is read so that the stored indProdutoBD can be
            // selected at the end of the block below.
            FenraTec.clUsoGeral.fnPovoarCombo(this.cboProdutoBD, qryProdutoBD,"");
            this.txtServidor.Text = FenraTec.clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryServidor, FenraTec.clUsoGeral.contexto.codServidor));
            // The server box's Tag keeps codServidor, which save uses to scope uniqueness and to
            // fill the INSERT.
            this.txtServidor.Tag = FenraTec.clUsoGeral.contexto.codServidor;
            txtBancoDados.Tag = FenraTec.clUsoGeral.obterComptoColuna("BancoDados", "txtNome");
            txtDescricao.Tag = FenraTec.clUsoGeral.obterComptoColuna("BancoDados", "txtDescricao");
            txtAlias.Tag = FenraTec.clUsoGeral.obterComptoColuna("BancoDados", "txtAlias");
            if (Tag.ToString() != "0")
            {
                // Only the first row is read, so the key must match an existing record.
                string qry = string.Format(qryBancoDados, Tag.ToString());
                System.Data.DataTable drCursor = clUsoGeral.bdInterfaceDataReader(qry);
                txtBancoDados.Text = drCursor.Rows[0]["txtNome"].ToString();
                txtAlias.Text = drCursor.Rows[0]["txtAlias"].ToString();
                txtDescricao.Text = drCursor.Rows[0]["txtDescricao"].ToString();
                txtStringConexao.Text = drCursor.Rows[0]["txtConexao"].ToString();
                txtPastaUpLoad.Text = drCursor.Rows[0]["txtPastaUpLoad"].ToString();
                // Only a stored "1" sets a flag, and any other value clears it; both radios are
                // set so that exactly one is checked.
                chbPassagem.Checked = drCursor.Rows[0]["indPassagem"].ToString() == "1";
                radVigente.Checked = drCursor.Rows[0]["indSituacao"].ToString() == "1";
                radNaoVigente.Checked = !(radVigente.Checked);


                // Selecting here happens while load is still false, so the product handler returns
                // early and does not show or fill the upload folder.
                FenraTec.clUsoGeral.ComboItem.posicionaSelectedIndex(cboProdutoBD, drCursor.Rows[0]["indProdutoBD"].ToString());
            }
            // In Demo mode the connection string stays hidden from every user whose code is not
            // "1".
            if (FenraTec.clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                if (clUsoGeral.codUsrLogin != "1")
                    txtStringConexao.Visible = false;

            // Set last so that combo changes made during loading are ignored.
            load = true;
        }
        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            // The texts are captured before the base handler runs, and these values, not the
            // controls, go into the uniqueness tests and the query; the description is quoted with
            // fnAspas now, and name and alias only when the query is formatted.
            string antBancoDados = this.txtBancoDados.Text;
            string antDescricao = clUsoGeral.fnAspas(this.txtDescricao.Text);
            string antAlias = this.txtAlias.Text;

            base.btnSalvar_Click(sender, e);

            string MsgErro = "";
            // Each validaPadraoNome call returns error text that is appended, so an empty result
            // means every check passed.
            MsgErro = FenraTec.clUsoGeral.validaPadraoNome(this.labBancoDados, this.txtBancoDados, true, false);
            MsgErro += FenraTec.clUsoGeral.validaPadraoNome(this.labDescricao, this.txtDescricao, false, true, true);
            MsgErro += FenraTec.clUsoGeral.validaPadraoNome(this.labAlias, this.txtAlias, true, true);
            if (MsgErro == "")
            {
                // Uniqueness is checked only after the format checks pass, first for the name and
                // then for the alias, scoped by codServidor and indProdutoBD, with the current key
                // passed alongside codBancoDados.
                MsgErro += FenraTec.clUsoGeral.testeUnicidade("BancoDados", "txtNome", antBancoDados, "codBancoDados", Tag.ToString(), "codServidor", this.txtServidor.Tag.ToString(), "indProdutoBD", this.cboProdutoBD.SelectedValue.ToString());
                MsgErro += FenraTec.clUsoGeral.testeUnicidade("BancoDados", "txtalias", antAlias, "codBancoDados", Tag.ToString(), "codServidor", this.txtServidor.Tag.ToString(), "indProdutoBD", this.cboProdutoBD.SelectedValue.ToString());
            }
            if (MsgErro != "")
            {
                FenraTec.clUsoGeral.mensagemFennotra(MsgErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A blank folder skips the check; otherwise backslashes become forward slashes first,
            // so "\\srv\pub" is tested as "//srv/pub".
            if (txtPastaUpLoad.Text.Trim() != "")
            {
                string pasta = txtPastaUpLoad.Text.Replace("\\", "/");
                if (!System.IO.Directory.Exists(pasta))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgPastaInexiste, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // With a connection string, the product code is converted to a byte and picks the
            // ServidorBD member for the test; with none, the application's own connection is
            // tested. A failed test ends the save.
            if (txtStringConexao.Text != "")
            {
                FenraTec.clUsoGeral.ServidorBD serv = (FenraTec.clUsoGeral.ServidorBD)Enum.ToObject(typeof(FenraTec.clUsoGeral.ServidorBD), Convert.ToByte(this.cboProdutoBD.SelectedValue.ToString()));
                if (!clUsoGeral.bdTestarConexao(serv, txtStringConexao.Text))
                    return;
            }
            else
            {
                if (!clUsoGeral.bdTestarConexao(FenraTec.clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao()))
                    return;                
            }
            string qry = "";
            // Stored as 1 or 0, the same convention the load step reads back.
            int indPassagem = chbPassagem.Checked ? 1 : 0;
            int indSituacao = radVigente.Checked ? 1 : 0;

            // The UPDATE leaves codServidor unchanged, while the INSERT takes it from the server
            // box's Tag.
            if (Tag.ToString() != "0")
            {
                qry = string.Format(qryUpdateBancoDados, clUsoGeral.fnAspas(antBancoDados.Trim()), antDescricao.Trim(), indSituacao.ToString(), clUsoGeral.fnAspas(antAlias), cboProdutoBD.SelectedValue.ToString(), clUsoGeral.fnAspas(txtStringConexao.Text), clUsoGeral.fnAspas(txtPastaUpLoad.Text), indPassagem, Tag.ToString());
            }
            else
            {
                qry = string.Format(qryInsertBancoDados, clUsoGeral.fnAspas(antBancoDados.Trim()), antDescricao.Trim(), indSituacao.ToString(), clUsoGeral.fnAspas(antAlias), this.txtServidor.Tag.ToString(), this.cboProdutoBD.SelectedValue.ToString(), clUsoGeral.fnAspas(txtStringConexao.Text), clUsoGeral.fnAspas(txtPastaUpLoad.Text), indPassagem);
            }



            // A failed execution returns without showing the success message.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry))
                return;
            FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Close does not leave the method, so the clearing below also runs after an edit. For
            // a new record the form stays open for another entry, and only name, description,
            // alias and situation are reset.
            if (Tag.ToString() != "0")
                Close();

            txtDescricao.Text = "";
            txtBancoDados.Text = "";
            txtAlias.Text = "";
            radVigente.Checked = true;
        }

        #region Prepara_Query
        /// <summary>
        /// Text placeholders sit inside single quotes, and the callers pass text values through
        /// fnAspas before formatting.
        /// </summary>
        string qryBancoDados = "select BD.* from fennotra.BancoDados BD where BD.codBancoDados = {0} ";
        string qryServidor = "select txtAlias from fennotra.Servidor where codServidor = {0} ";
        string qryInsertBancoDados = "Insert into fennotra.BancoDados (txtNome, txtDescricao, indSituacao, txtAlias, codServidor, indProdutoBD, txtConexao, txtPastaUpLoad, indPassagem) " +
            "values ('{0}','{1}', {2}, '{3}', {4}, {5}, '{6}', '{7}', {8} )";
        string qryUpdateBancoDados = "Update fennotra.BancoDados set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, txtAlias = '{3}', indProdutoBD = {4} " +
            " , txtConexao = '{5}', txtPastaUpLoad = '{6}', indPassagem = {7} Where codBancoDados = {8} ";
        /// <summary>
        /// Combo items take codChave as the value and txtDescricao as the display text, from
        /// constant table 9.
        /// </summary>
        string qryProdutoBD = "select codChave AS codItem, txtDescricao AS txtItem from fennotra.TipoConstante where codTabela = 9 order by txtDescricao ";
        /// <summary>
        /// No separator is added between the two parts: server "srv" and folder "x" give "//srvx".
        /// </summary>
        string fmtCaminho = "//{0}{1}";

        #endregion Prepara_Query

        bool load = false;

        string txtBancoDadosText = "";
        string txtDescricaoText = "";
        string txtAliasText = "";

        private void txtAliaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtAlias.Text = txtBancoDados.Text;
            }
        }

        private void fmBancoDadosMan_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Escape copies the database name into the alias.
        /// </summary>
        private void txtBancoDados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtAlias.Text = txtBancoDados.Text;
            }
        }
        /// <summary>
        /// SQLServer shows the upload folder, its label and the pass-through box, and derives the
        /// path from the server named in the typed connection string, or in the application's own
        /// string when that box is blank. Every other product hides these and clears the path, and
        /// PgSql shows the pass-through box again.
        /// </summary>
        private void cboProdutoBD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!load)
                return;

            if (cboProdutoBD.SelectedValue.ToString() == ((int)clUsoGeral.ServidorBD.SQLServer).ToString())
            {
                txtPastaUpLoad.Visible = true;
                labUpLoad.Visible     = true;
                chbPassagem.Visible   = true;
                if (txtStringConexao.Text.Trim() == "")
                    txtPastaUpLoad.Text = string.Format(fmtCaminho, FenraTec.clUsoGeral.fnNomeServidorConexao(FenraTec.clUsoGeral.ServidorBD.SQLServer, FenraTec.clUsoGeral.bdStringConexao()), FenraTec.clUsoGeral.pastaPublica);
                else
                    txtPastaUpLoad.Text = string.Format(fmtCaminho, FenraTec.clUsoGeral.fnNomeServidorConexao(FenraTec.clUsoGeral.ServidorBD.SQLServer, txtStringConexao.Text), FenraTec.clUsoGeral.pastaPublica);
            }
            else
            {
                txtPastaUpLoad.Visible = false;
                labUpLoad.Visible = false;
                chbPassagem.Visible = false;
                txtPastaUpLoad.Text = "";
            }
            if (cboProdutoBD.SelectedValue.ToString() == ((int)clUsoGeral.ServidorBD.PgSql).ToString())
            {
                chbPassagem.Visible = true;
            }

        }
        /// <summary>
        /// Access is registered first, then the connection is tested as in save, and the success
        /// message appears only when the test passes.
        /// </summary>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {

            clUsoGeral.fnRegistrarDadosAcesso(this, btnFuncao1);

            FenraTec.clUsoGeral.ServidorBD serv;
            if (txtStringConexao.Text != "")
            {
                serv = (FenraTec.clUsoGeral.ServidorBD)Enum.ToObject(typeof(FenraTec.clUsoGeral.ServidorBD), Convert.ToByte(this.cboProdutoBD.SelectedValue.ToString()));
                if (!clUsoGeral.bdTestarConexao(serv, txtStringConexao.Text))
                    return;
            }
            else
            {
                if (!clUsoGeral.bdTestarConexao(FenraTec.clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao()))
                    return;
            }
            FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
