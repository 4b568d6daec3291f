/*
 * Creates or edits one fennotra.ModeloExtracao record, keyed by the form's Tag, where "0" means a
 * new record. Load fills the element combo from the current collection, reads the existing row
 * when editing, and sets which controls may change. Save validates, escapes the text, formats an
 * update or insert and runs it. Closing, by button or window, writes a usage log.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmModeloExtracaoMan : Form
    {
        public fmModeloExtracaoMan()
        {
            InitializeComponent();
        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // With no items there is no SelectedValue, which both queries below read.
            if (cboTipoElemento.Items.Count == 0) return;

            string sMsg_Alert = "";
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            sMsg_Alert += clUsoGeral.validaPadraoNome(labNome, txtNome, true, true);
            sMsg_Alert += clUsoGeral.validaPadraoNome(labDescricao, txtDescricao, false, true);
            // Runs only when both field checks returned empty text; it gets the Tag key and the
            // current collection code.
            if (sMsg_Alert == "") sMsg_Alert += clUsoGeral.testeUnicidade("ModeloExtracao", "txtNome", txtNome.Text, "codModeloExtracao", this.Tag.ToString(),
                                                                          "codAcervo", clUsoGeral.contexto.Acervo);

            if (sMsg_Alert != "")
            {
                clUsoGeral.mensagemFennotra(sMsg_Alert, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string sQry = "";
                int sSitVigente = (radVigente.Checked) ? 1 : 0;
                // Doubling quotes keeps text such as d'água inside the '{0}' literal, as d''água.
                string sNome = txtNome.Text.Trim().Replace("'", "''");
                string sDescricao = txtDescricao.Text.Trim().Replace("'", "''");

                // Any Tag other than "0" updates that key; "0" inserts and also stores the user's
                // unit code.
                if (this.Tag.ToString() != "0")                                           //Alterando
                    sQry = String.Format(qryAtualizarModelo, sNome, sDescricao, sSitVigente.ToString(), cboTipoElemento.SelectedValue.ToString(),
                                         clUsoGeral.contexto.Acervo, clUsoGeral.codUsrLogin, this.Tag.ToString());
                else
                    sQry = String.Format(qriCriarModelo, sNome, sDescricao, sSitVigente.ToString(), cboTipoElemento.SelectedValue.ToString(),
                                         clUsoGeral.contexto.Acervo, clUsoGeral.codUsrLogin, clUsoGeral.usrCodigoUnidade);             //incluindo

                // On failure the form stays open, keeping the user's input.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(sQry)) return;
                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();
            }
        }

        private void fmModeloExtracaoMan_Load(object sender, EventArgs e)
        {
            this.Text = clUsoGeral.fennotraTituloForm;

            clDicionario.fnTraduzir(this);
            // The header is the functionality prefix plus ":" and the upper-cased include or alter
            // word, chosen by Tag.
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade + ((this.Tag.ToString() == "0") ? ":" + clDicionario.palIncluir.ToUpper() : ":" + clDicionario.palAlterar.ToUpper());
            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palSalvar;

            // Save is visible only when the authorization level string equals "3".
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == 3.ToString();

            string sQry = String.Format(qrySelecionarElementosAcervo, clUsoGeral.contexto.Acervo);
            // If the combo cannot be filled, the rest of the load is skipped and fields stay
            // empty.
            if (!clUsoGeral.fnPovoarCombo(cboTipoElemento, sQry, "")) return;

            // Definindo Tag para os campos
            txtNome.Tag = clUsoGeral.obterComptoColuna("ModeloExtracao", "txtNome");
            txtDescricao.Tag = clUsoGeral.obterComptoColuna("ModeloEXtracao", "txtDescricao");

            // Alterando
            if (this.Tag.ToString() != "0")
            {
                DataTable dtFuncionalidade = clUsoGeral.bdInterfaceDataReader(String.Format(qryModeloExtracao, this.Tag.ToString()));
                // Assumes the key in Tag exists; an empty result fails here.
                DataRow dRow = dtFuncionalidade.Rows[0];

                txtDescricao.Text = dRow["txtDescricao"].ToString();
                txtNome.Text = dRow["txtNome"].ToString();
                // Only stored here; the selection is applied at the end, after the combo holds its
                // items.
                cboTipoElemento.Tag = dRow["codTipoElemento"].ToString();

                // usuário que criou o item pode alterá-lo
                if (clUsoGeral.codUsrLogin.ToString() != dRow["codUsuario"].ToString()) btnSalvar.Enabled = false;

                radVigente.Checked = dRow["indSituacao"].ToString() == "1";
                radNaoVigente.Checked = !radVigente.Checked;

                // Controlando Tipo de Elemento
                string codTema = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryTema, this.Tag.ToString()));
                // Coalesce turns a null codTema into 0, so the type stays editable until a theme
                // is set.
                cboTipoElemento.Enabled = codTema == "0";
            }

            // posicionando o item selecionado
            if (cboTipoElemento.Tag != null)
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());
        }

        /// <summary>
        /// A successful save also logs at its start, so that path logs twice: once with Salvar,
        /// once here with Retornar.
        /// </summary>
        private void fmModeloExtracaoMan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // gravando log de utilização
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }
    }
}
