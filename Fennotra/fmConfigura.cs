/*
 * Loading shows the configuration in three parts: three fixed language items, the database
 * products read from TipoConstante, and the single Parametros row. The environment name and public
 * folder go into text boxes, and every other column goes into the read-only grid. Changing the
 * product loads that product's stored connection string. Saving validates the fields, tests the
 * connection, updates Parametros and then that product's conexao row, and finally writes the ini
 * file. Any failed step ends the save at that point, so database updates already made stay in
 * place if the ini write fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using FenraTec;

namespace Fennotra
{
    /// <summary>
    /// Configuração do ambiente: nome do ambiente e pasta pública (fennotra.Parametros), idioma, produto e
    /// string de conexão do repositório (fennotra.conexao e fennotra.ini, lidos na próxima partida).
    /// Os demais campos de Parametros (licença) só são exibidos.
    /// </summary>
    public partial class fmConfigura : Modelos.fmModeloAlteracaoDetalhe
    {
        /// <summary>
        /// Reads every column, so the grid shows whatever columns the table has; the load expects
        /// exactly one row.
        /// </summary>
        private string qryParametros = "select * from fennotra.Parametros ";
        /// <summary>
        /// The aliases codItem and txtItem match the value and display member names used for the
        /// language combo.
        /// </summary>
        private string qryProdutoBD = "select codChave AS codItem, txtDescricao AS txtItem from fennotra.TipoConstante where codTabela = 9 order by codChave ";
        private string qryConexao = "select txtStringConexao from fennotra.conexao where codProdutoBD = @p0 ";
        /// <summary>
        /// Has no where clause, so it updates every row; the load only proceeds when the table
        /// holds exactly one.
        /// </summary>
        private string qryAtualizaParametros = "update fennotra.Parametros set txtIdFennotra = @p0, txtPastaPublica = @p1 ";
        private string qryAtualizaConexao = "update fennotra.conexao set txtStringConexao = @p0 where codProdutoBD = @p1 ";

        public fmConfigura()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;
            // Only authorization level "3" can see the Save button.
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";

            txtIdFennotra.Tag = clUsoGeral.obterComptoColuna("Parametros", "txtIdFennotra");
            txtPastaPublica.Tag = clUsoGeral.obterComptoColuna("Parametros", "txtPastaPublica");

            List<clUsoGeral.ComboItem> idiomas = new List<clUsoGeral.ComboItem>();
            idiomas.Add(new clUsoGeral.ComboItem("1", clDicionario.fnTraduzTexto("Português")));
            idiomas.Add(new clUsoGeral.ComboItem("2", clDicionario.fnTraduzTexto("Espanhol")));
            idiomas.Add(new clUsoGeral.ComboItem("3", clDicionario.fnTraduzTexto("Inglês")));
            cboIdioma.DisplayMember = "txtItem";
            cboIdioma.ValueMember = "codItem";
            cboIdioma.DataSource = idiomas;
            // Selects the language item whose code matches the current clUsoGeral.codIdioma.
            clUsoGeral.ComboItem.posicionaSelectedIndex(cboIdioma, clUsoGeral.codIdioma);

            // If the product combo cannot be filled, the parameter fields and grid stay empty.
            if (!clUsoGeral.fnPovoarCombo(cboProdutoBD, qryProdutoBD, "")) return;
            // The current server enum is turned into its number text to match codItem; when this
            // changes the index, the handler below fills the connection string.
            clUsoGeral.ComboItem.posicionaSelectedIndex(cboProdutoBD, ((int)clUsoGeral.ServidorBDFennotra).ToString());

            DataTable dtParametros = clUsoGeral.bdInterfaceDataReader(qryParametros);
            // With no row or with several rows, the fields stay blank.
            if (dtParametros == null || dtParametros.Rows.Count != 1) return;

            DataRow linha = dtParametros.Rows[0];
            txtIdFennotra.Text = linha["txtIdFennotra"].ToString();
            txtPastaPublica.Text = linha["txtPastaPublica"].ToString();
            // Licença e valores regravados a cada partida: somente leitura
            foreach (DataColumn coluna in dtParametros.Columns)
            {
                // Compared in upper case so the two columns edited above are skipped whatever
                // their casing.
                if (coluna.ColumnName.ToUpper() == "TXTIDFENNOTRA" || coluna.ColumnName.ToUpper() == "TXTPASTAPUBLICA") continue;
                object valor = linha[coluna];
                // Dates use the current culture's short date pattern ("d"); any other value,
                // including DBNull, uses ToString.
                dtgParametros.Rows.Add(coluna.ColumnName, valor is DateTime ? ((DateTime)valor).ToString("d") : valor.ToString());
            }
        }

        private void cboProdutoBD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while no item is selected.
            if (cboProdutoBD.SelectedValue == null) return;
            txtStringConexao.Text = clUsoGeral.bdInterfaceExecuteScalar(qryConexao, new object[] { Convert.ToInt32(cboProdutoBD.SelectedValue) });
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);

            // Each check appends its message, so an empty msgErro means every field passed.
            string msgErro = clUsoGeral.validaPadraoNome(labIdFennotra, txtIdFennotra, false, true);
            msgErro += clUsoGeral.validaPadraoNome(labPastaPublica, txtPastaPublica, false, true);
            if (txtStringConexao.Text.Trim() == "")
                msgErro += labConexao.Text + " :" + clUsoGeral.msgCampoObrigatorio;
            if (msgErro != "")
            {
                clUsoGeral.mensagemFennotra(msgErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The combo value is parsed as a byte and mapped onto ServidorBD; for example, "2"
            // gives the member whose value is 2.
            clUsoGeral.ServidorBD produto = (clUsoGeral.ServidorBD)Enum.ToObject(typeof(clUsoGeral.ServidorBD), Convert.ToByte(cboProdutoBD.SelectedValue.ToString()));
            // The connection is tested before anything is written.
            if (!clUsoGeral.bdTestarConexao(produto, txtStringConexao.Text.Trim())) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            // Parametros is updated first; if this fails, the conexao row and the ini file are
            // left untouched.
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryAtualizaParametros, new object[] { txtIdFennotra.Text.Trim(), txtPastaPublica.Text.Trim() })) return;
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryAtualizaConexao, new object[] { txtStringConexao.Text.Trim(), Convert.ToInt32(cboProdutoBD.SelectedValue) })) return;

            // fennotra.ini: linha 1 = idioma + produto, linha 2 = string de conexão (lido por fmPrincipal na partida)
            try
            {
                string arqIniFennotra = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FENNOTRA IS", "fennotra.ini");
                // The two codes are joined with no separator: language "1" and product "2" give
                // "12".
                File.WriteAllLines(arqIniFennotra, new string[] { cboIdioma.SelectedValue.ToString() + cboProdutoBD.SelectedValue.ToString(), txtStringConexao.Text.Trim() });
            }
            catch (Exception Erro)
            {
                // On failure the success message is not shown, though both database updates have
                // already run.
                MessageBox.Show(Erro.Message);
                return;
            }

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
