namespace Fennotra {
    using System;
    using System.Windows.Forms;
    using System.Data;

    using FenraTec;
    using Modelos;

    public partial class fmServidorMan : fmModeloAlteracaoDetalhe {

        string qryServidor = @"select SE.* from fennotra.Servidor SE where SE.codServidor = {0} ";

        string qryUpdateServidor = @"Update fennotra.Servidor set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, txtAlias = '{3}' Where codServidor = {4} ";
        string qryInsertServidor = @"Insert into fennotra.Servidor (txtNome, txtDescricao, indSituacao, txtAlias) values ('{0}','{1}', {2}, '{3}' )";

        string txtNomeText = "";
        string txtDescricaoText = "";
        string txtAliasText = "";
        public fmServidorMan() {
            InitializeComponent();
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);
            this.btnFiltrar.Visible = false;
            this.txtPalavra.Visible = false;

            labObservacao.Text = clDicionario.palServidorObservacao;
            txtNome.Tag = clUsoGeral.obterComptoColuna("Servidor", "txtNome");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("Servidor", "txtDescricao");
            txtAlias.Tag = clUsoGeral.obterComptoColuna("Servidor", "txtAlias");

            if (this.Tag.ToString() != "0")
            {
                string qry = string.Format(qryServidor, this.Tag.ToString());
                DataTable dt = clUsoGeral.bdInterfaceDataReader(qry);
                this.txtNome.Text = dt.Rows[0]["txtNome"].ToString();
                this.txtAlias.Text = dt.Rows[0]["txtAlias"].ToString();
                this.txtDescricao.Text = dt.Rows[0]["txtDescricao"].ToString();
                this.radVigente.Checked = dt.Rows[0]["indSituacao"].ToString() == "1";
                this.radNaoVigente.Checked = !this.radVigente.Checked;
            }

        }

        public override void btnSalvar_Click(object sender, EventArgs e) {
            base.btnSalvar_Click(sender, e);
            String mensagensErro = "";

            txtNomeText = this.txtNome.Text;
            txtDescricaoText = clUsoGeral.fnAspas(this.txtDescricao.Text);
            txtAliasText = this.txtAlias.Text;

            mensagensErro = clUsoGeral.validaPadraoNome(labNome, txtNome, true, false);
            mensagensErro += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            mensagensErro += clUsoGeral.validaPadraoNome(labAlias, txtAlias, true, true);
            if (mensagensErro == "") {
                mensagensErro += clUsoGeral.testeUnicidade("Servidor", "txtNome", txtNomeText, "codServidor", this.Tag.ToString(), "1", "1");
                mensagensErro += clUsoGeral.testeUnicidade("Servidor", "txtAlias", txtAliasText, "codServidor", this.Tag.ToString(), "1", "1");
            }
            if (mensagensErro != "") {
                clUsoGeral.mensagemFennotra(mensagensErro, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else {
                string qry = "";
                int indSituacao = this.radVigente.Checked ? 1 : 0;

                if (this.Tag.ToString() != "0") {
                    qry = string.Format(qryUpdateServidor, clUsoGeral.fnAspas(txtNomeText.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), clUsoGeral.fnAspas(txtAliasText), this.Tag.ToString());
                }
                else {
                    qry = string.Format(qryInsertServidor, clUsoGeral.fnAspas(txtNomeText.Trim()), txtDescricaoText.Trim(), indSituacao.ToString(), clUsoGeral.fnAspas(txtAliasText));
                }

                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry)) return;

                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (this.Tag.ToString() != "0") this.Close();

                this.txtDescricao.Text = "";
                this.txtAlias.Text = "";
                this.txtNome.Text = "";
                this.radVigente.Checked = true;
            }
        }

        private void txtNome_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.txtAlias.Text = this.txtNome.Text;
            }
        }
    }
}
