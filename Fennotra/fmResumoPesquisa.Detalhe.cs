/*
 * Handles the actions on a summary form that shows an extracted cross-tab grid
 * (dtgExtracaoPesquisa) and a list of recorded selections (dtgMultiSelecao). Ctrl-C in the grid
 * marks the chosen cells in database work tables and adds a row to the selection list, and Ctrl-X
 * clears both. Drill-down and distribution both need at least one recorded selection. Drill-down
 * opens a nested copy of this form one level deeper, then rebuilds the work data and re-runs the
 * extraction. Distribution opens a separate form. The shared clUsoGeral.JCubo carries the current
 * level, element type, search and attribute between these steps, and clonarPesquisaWrk rebuilds
 * the work tables for a stored search in one transaction.
 */
using FenraTec;
using Modelos;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Fennotra
{
    public partial class fmResumoPesquisa : Form
    {
        //------------------------------------------------------------
        private void btnDrillDown_Click(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();
            // A drill-down needs recorded selections. When there are none, the grid's cell
            // selection is also cleared so the user starts the selection again.
            if (dtgMultiSelecao.RowCount == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado + "\n" + clDicionario.palSelecaoCelulas, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                foreach (DataGridViewCell dtCelula in dtgExtracaoPesquisa.SelectedCells) dtCelula.Selected = false;
            }
            else
            {
                // The current level is kept here because the Demo branch uses it to rebuild the
                // work data after JCubo.indNivel has been raised and lowered around the nested
                // dialog.
                int iNivelAtual = clUsoGeral.JCubo.indNivel;
                // This returns before the level is changed, so there is nothing to undo.
                if (trabalhoTB == null) return;
                clUsoGeral.JCubo.tipoElemento = cboTipoElemento.SelectedValue.ToString();
                clUsoGeral.JCubo.codPesquisa = cboPesquisa.SelectedValue.ToString();
                clUsoGeral.JCubo.atributo = cboAtributo.Tag.ToString();
                // The level is raised only while the modal nested form is open and is lowered
                // right after ShowDialog returns. This keeps JCubo.indNivel equal to this form's
                // level for the queries that follow.
                clUsoGeral.JCubo.indNivel = (short)(clUsoGeral.JCubo.indNivel + 1);
                // The recorded selections are cleared before the nested form opens, so the same
                // rows are not shown again when this form comes back into use.
                dtgMultiSelecao.Rows.Clear();
                fmResumoPesquisa f = new fmResumoPesquisa();
                f.ShowDialog();
                clUsoGeral.JCubo.indNivel = (short)(clUsoGeral.JCubo.indNivel - 1);
                // After the nested form closes, the work table is emptied and refilled. Any
                // failure returns early, but the level has already been restored by then.
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparTrabalhoWRK)) return;
                // Demo mode rebuilds the work data with a single query for the saved level. Other
                // modes load it from a temporary file built from trabalhoTB.
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                {
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(String.Format(qryCriarTrabalhoSelecionadoTodos, iNivelAtual))) return;
                }
                else
                {
                    // The temporary file name comes from the connection's server path and the
                    // public folder, with "I" passed to nomeArquivoTemp.
                    String nomeArq = clUsoGeral.nomeArquivoTemp(String.Format(fmtCaminho, clUsoGeral.fnNomeServidorConexao(produto, conexao), clUsoGeral.pastaPublica), "I");
                    // The file is opened with append set to false, so an existing file is
                    // overwritten, and it is written as ASCII.
                    StreamWriter arquivo = new StreamWriter(nomeArq, false, System.Text.Encoding.ASCII);
                    // Each row of trabalhoTB gives one formatted record, and only column 0 is
                    // used.
                    foreach (DataRow linha in trabalhoTB.Rows)
                    {
                        arquivo.Write(String.Format(fmtExtracaoTrabalho, linha[0].ToString()));
                    }
                    arquivo.Flush();
                    arquivo.Close();

                    // The work load runs only when trabalhoTB has rows. The extraction data is
                    // always reloaded from nomeArquivoExtracao and numLinha.
                    if (trabalhoTB.Rows.Count > 0) if (!clUsoGeral.fnPovoarTrabalho(nomeArq, trabalhoTB.Rows.Count)) return;
                    if (!clUsoGeral.fnPovoarExtratoPesquisa(nomeArquivoExtracao, numLinha)) return;
                }
                // The extraction is run again so the grid reflects the rebuilt data, and then any
                // leftover cell selection is cleared.
                btnExtrair_Click(sender, e);
                foreach (DataGridViewCell dtCelula in dtgExtracaoPesquisa.SelectedCells) dtCelula.Selected = false;
            }
        }
        //------------------------------------------------------------
        private void btnDistribuicao_Click(object sender, EventArgs e)
        {
            if (dtgMultiSelecao.RowCount == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado + "\n" + clDicionario.palSelecaoCelulas, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                foreach (DataGridViewCell dtCelula in dtgExtracaoPesquisa.SelectedCells) dtCelula.Selected = false;
            }
            else
            {
                clUsoGeral.mensagemAguarde();
                // The access is recorded before the work tables are built.
                clUsoGeral.fnRegistrarDadosAcesso(this, btnDistribuicao);
                // The selection work table is cleared and rebuilt for the current level, and then
                // the element values are created, all inside one transaction. Any failed step
                // returns without opening the distribution form.
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryLimparElementosSelecaoWRK)) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(String.Format(qryCriarTrabalhoSelecionado, clUsoGeral.JCubo.indNivel))) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryCriarValoresElementos)) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                // The three headers and the observation text are joined with newlines into the
                // shared context before the distribution form is opened.
                clUsoGeral.contexto.Observacao = titCab1() + "\n" + titCab2() + "\n" + titCab3() + "\n" + labObserva.Text;
                fmResumoDistribuicao f = new fmResumoDistribuicao();
                f.ShowDialog();
            }
        }
        //------------------------------------------------------------
        private void cboTipoDataAtributo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While iniciado is false, changes to the combo do not restart the extraction.
            if (!iniciado) return;
            reiniciarExtracao();
        }
        //------------------------------------------------------------
        private void cboTipoDataLinha_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the attribute date combo, this handler shows the wait message before it
            // checks iniciado.
            clUsoGeral.mensagemAguarde();
            if (!iniciado) return;
            reiniciarExtracao();
        }
        //------------------------------------------------------------
        private void cboTipoDataColuna_SelectedIndexChanged(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();
            if (!iniciado) return;
            reiniciarExtracao();
        }
        //------------------------------------------------------------
        void chbSlice_Click(object sender, EventArgs e)
        {
            // Toggles slice mode. When it is on, the attribute combo lists the codes of one
            // attribute and the row and column combos are locked. When it is off, the original
            // attribute list and all three selections are restored.
            clUsoGeral.mensagemAguarde();
            String qryCodigos = "";
            clUsoGeral.fnRegistrarDadosAcesso(this, chbSlice.Text);
            if (chbSlice.Checked)
            {
                // The Tag fields save the current attribute, column and row codes so they can be
                // restored when slice mode is turned off. cbAtributo keeps a copy of the full
                // attribute list for the same reason.
                atributoMetrica = cboAtributo.SelectedValue.ToString();
                cboAtributo.Enabled = true;
                cboLinhas.Enabled = false;
                cboColunas.Enabled = false;
                cboAtributo.Tag = cboAtributo.SelectedValue.ToString();
                cboColunas.Tag = cboColunas.SelectedValue.ToString();
                cboLinhas.Tag = cboLinhas.SelectedValue.ToString();
                cbAtributo.Clear();
                for (int i = 0; i < cboAtributo.Items.Count; i++)
                { cbAtributo.Add((clUsoGeral.ComboItem)cboAtributo.Items[i]); }

                // Descobrindo a classe de atributo (dimensão, métrica ou filtro)
                String obj = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryObterClasseAtributo, cboAtributo.Tag.ToString()));
                // Class 2 uses the dimension code query, 4 uses the metric query and 3 uses the
                // filter query.
                switch (Convert.ToInt16(obj))
                {
                    case 2:
                        qryCodigos = qryCodigosAtributoDim;
                        break;
                    case 4:
                        qryCodigos = qryCodigosAtributoMet;
                        break;
                    case 3:
                        qryCodigos = qryCodigosAtributoFil;
                        break;
                }
                // After this, the combo's SelectedValue is a code of the attribute, while
                // cboAtributo.Tag still holds the attribute's own code.
                if (!clUsoGeral.fnPovoarCombo(cboAtributo, String.Format(qryCodigos, cboAtributo.Tag.ToString()), "")) return;
            }
            else
            {
                // The attribute code is read from Tag before the DataSource is swapped back to the
                // saved list.
                String atrib = cboAtributo.Tag.ToString();
                cboAtributo.Enabled = false;
                cboLinhas.Enabled = true;
                cboColunas.Enabled = true;
                cboAtributo.DataSource = cbAtributo;
                // Each combo is moved back to the code saved in its Tag when slice mode was turned
                // on.
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboAtributo, atrib);
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboColunas, cboColunas.Tag.ToString());
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboLinhas, cboLinhas.Tag.ToString());
                chbSlice.Enabled = true;
            }
        }
        //------------------------------------------------------------
        private void labObserva_DoubleClick(object sender, EventArgs e)
        {
            String observa = "";
            // The text is rebuilt line by line with "\n" after each line. A blank result opens no
            // dialog.
            for (int i = 0; i < labObserva.Lines.Length; i++) observa = observa + labObserva.Lines[i] + "\n";
            if (observa.Trim() == "") return;
            fmModeloTextoObs fObs = new fmModeloTextoObs();
            // The text reaches the observation form through its Tag.
            fObs.Tag = observa;
            fObs.ShowDialog();
        }
        //------------------------------------------------------------
        private void dtgExtracaoPesquisa_KeyPress(object sender, KeyPressEventArgs e)
         {
            string patrib = "";
            string pLinha = "";
            string atributo = "";
            int linha;

            // Ctr-C: selecionar múltiplas células
            if (e.KeyChar == 3)
            {   if (chbSlice.Checked)
                {
                    // In slice mode, patrib takes the display text of the saved attribute code
                    // from the full list, and the last match wins. atributo is the selected code's
                    // text. Outside slice mode, atributo is the "total" word.
                    for (int iCont = 0; iCont < cbAtributo.Count; iCont++)
                    {
                        if (cbAtributo[iCont].codItem==cboAtributo.Tag.ToString())
                        {
                            patrib = cbAtributo[iCont].txtItem;
                        }
                    }
                    atributo = cboAtributo.Text;
                }
                else
                {
                    patrib = cboAtributo.Text;
                    atributo = clDicionario.palTotal;
                }
                DataGridViewRow linhaSelecionada = null;
                // Searches backwards for a recorded row with the same attribute, code, row, column
                // and level. A match breaks out with linha at 0 or more, and no match leaves linha
                // at -1.
                for (linha = dtgMultiSelecao.Rows.Count - 1; linha >= 0; linha--)
                {   linhaSelecionada = dtgMultiSelecao.Rows[linha];
                    if (linhaSelecionada.Cells["codCboAtributo"].Value.ToString() == cboAtributo.Tag.ToString()
                        &&  linhaSelecionada.Cells["codCboColuna"].Value.ToString() == cboColunas.SelectedValue.ToString()
                        &&  linhaSelecionada.Cells["codCboLinha" ].Value.ToString() == cboLinhas.SelectedValue.ToString()
                        && linhaSelecionada.Cells["codItemAtributo"].Value.ToString() == cboAtributo.SelectedValue.ToString()
                        && linhaSelecionada.Cells["indNivelMapa"].Value.ToString()==clUsoGeral.JCubo.indNivel.ToString())
                    {     break;
                    }
                }
                // Only a new combination is recorded. A repeated one shows the "attributes already
                // exist" message.
                if (linha < 0)
                {     Boolean existeSelecao = false;
                    clUsoGeral.fnRegistrarDadosAcesso(this, "Ctrl-C");
                    if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                    // Empty cells and the first two columns are skipped, so only value cells are
                    // marked. Each marked cell adds a condition built by posicaoCelula for the
                    // current level.
                    foreach (DataGridViewCell dtCelula in dtgExtracaoPesquisa.SelectedCells)
                    {   if (dtCelula.Value.ToString() == "") continue;
                        if (dtCelula.ColumnIndex < 2)   continue;
                            existeSelecao = true;
                            if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(String.Format(qryMarcarCelulaSelecionada, clUsoGeral.JCubo.indNivel, posicaoCelula(dtCelula.RowIndex, dtCelula.ColumnIndex)))) return;
                    }
                    // The work table is emptied only on the first recorded selection, when the
                    // list is still empty and some cell was marked. The work data for the level is
                    // then rebuilt from all marked cells.
                    if (existeSelecao && (dtgMultiSelecao.RowCount == 0 )) if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryLimparTrabalhoWRK)) return;
                    if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(String.Format(qryCriarTrabalhoSelecionado, clUsoGeral.JCubo.indNivel))) return;
                    if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                    if (existeSelecao)
                    {
                        // The ten values fill the selection grid's columns in order, with the
                        // level in the ninth and an empty last column.
                        dtgMultiSelecao.Rows.Add(new String[] { cboAtributo.Tag.ToString(), cboAtributo.SelectedValue.ToString(), patrib, atributo, cboLinhas.SelectedValue.ToString(), cboLinhas.Text, cboColunas.SelectedValue.ToString(), cboColunas.Text, clUsoGeral.JCubo.indNivel.ToString(), "" });
                    }
                    else
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else clUsoGeral.mensagemFennotra(clUsoGeral.msgAtributosExistentes + "\n" + clDicionario.palSelecaoCelulas, "Jpnas", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //------------------------------------------------------------
        String posicaoCelula(int linha, int coluna)
        {   String fmtSQLadd = " and  {0} = '{1}' ";
            String nivelAtributo = "";
            String nivelLinha = "";
            String nivelColuna = "";
            String sqlWhere = "";

            if (linha < (dtgExtracaoPesquisa.Rows.Count - 1))
                nivelLinha = String.Format(fmtSQLadd, "codLinha", dtgExtracaoPesquisa.Rows[linha].Cells[0].Value.ToString().Replace("'", "''"));
            if (coluna < (dtgExtracaoPesquisa.Columns.Count - 1))
                nivelColuna =String.Format(fmtSQLadd, "codColuna", dtgExtracaoPesquisa.Columns[coluna].HeaderText.Replace("'", "''"));
            if (chbSlice.Checked)
                nivelAtributo = String.Format(fmtSQLadd, "codAtributo", cboAtributo.SelectedValue.ToString().Replace("'", "''"));

            // When no condition applies, the result is an empty string.
            if (nivelLinha == "" && nivelColuna =="" && nivelAtributo == "" ) return "";
            // The conditions are appended in a fixed order: attribute, then row, then column.
            if (nivelAtributo != "") sqlWhere += nivelAtributo ;
            if (nivelLinha != "") sqlWhere += nivelLinha ;
            if (nivelColuna != "") sqlWhere += nivelColuna ;
            return sqlWhere;
        }
        //------------------------------------------------------------
        private void dtgMultiSelecao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl-X: excluir todas as seleções
            if (e.KeyChar == 24)
            {
                // Nothing happens unless selections exist and the user confirms.
                if (dtgMultiSelecao.Rows.Count == 0) return;
                if (dtgMultiSelecao.SelectedRows == null) return;
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaExclusao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                clUsoGeral.fnRegistrarDadosAcesso(this, "Ctrl-X");
                // The list is cleared before the transaction, so it stays empty even if a database
                // step then fails.
                dtgMultiSelecao.Rows.Clear();
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
                // Every cell at the current level is set back to '0', and the analysed-code and
                // work tables are emptied.
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(String.Format(qrySetarTodasCelulas, clUsoGeral.JCubo.indNivel, '0'))) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryLimparCodigoAnalisadoWRK)) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryLimparTrabalhoWRK)) return;
                if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                foreach (DataGridViewCell celula in dtgExtracaoPesquisa.SelectedCells) celula.Selected = false;
            }
        }
        //------------------------------------------------------------
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            clUsoGeral.mensagemAguarde();
            // The search list is filtered only while its combo is enabled, but the word box is
            // always cleared at the end.
            if (cboPesquisa.Enabled)
            {
                String qrySQL = "";
                // A blank word lists the full history. Otherwise the word is used as a filter,
                // with single quotes doubled.
                if (txtPalavra.Text.Trim() == "")
                    qrySQL = String.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
                else
                    qrySQL = String.Format(qryListHistoricoPesquisaFiltro, clUsoGeral.contexto.Elemento, txtPalavra.Text.Trim().Replace("'", "''"), qryVisbilidade);
                if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qrySQL, "")) return;
                // When the filter matches nothing, a message is shown and the unfiltered list is
                // reloaded.
                if (cboPesquisa.Items.Count == 0)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgRegistroInexistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    qrySQL = String.Format(qryListHistoricoPesquisa, clUsoGeral.contexto.Elemento, qryVisbilidade);
                    if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qrySQL, "")) return;
                }
            }
            txtPalavra.Text = "";
        }
        //------------------------------------------------------------
        private bool clonarPesquisaWrk(String chavePesquisa)
        {
            String qryExecute = "";
            Int16 classeAtributo = 0;
            Int16 referencia = 0;
            // Rebuilds every work table for the stored search chavePesquisa inside one transaction
            // and returns false as soon as any step fails. On success it also loads the extraction
            // date into txtDataExtracao.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return false;
            clUsoGeral.mensagemAguarde();
            // The five work tables are emptied before the stored selection is cloned into them.
            qryExecute = qryLimparResumoAjusteWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            qryExecute = qryLimparResumoSelecaoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            qryExecute = qryLimparElementosSelecaoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            qryExecute = qryLimparElementosPesquisaWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            qryExecute = qryLimparCodigoSelecionadoWRK;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            qryExecute = String.Format(qryClonarSelecaoWrk, chavePesquisa);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            // The attribute rows of the search are read inside the same transaction, and a null
            // table stops the rebuild.
            DataTable atributoPesquisaTB = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(String.Format(qryAtributoPesquisaWrk, chavePesquisa));
            if (atributoPesquisaTB == null) return false;
            String codigoTemp = "";
            foreach (DataRow p in atributoPesquisaTB.Rows)
            {
                // Each attribute's reference flag and class are looked up to choose which stored
                // value becomes the element code.
                referencia = Convert.ToInt16(clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryObterReferencia, p["codAtributo"].ToString())));
                classeAtributo = Convert.ToInt16(clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryObterClasseAtributo, p["codAtributo"].ToString())));
                codigoTemp = p["codSelecao"].ToString();
                // A class 2 attribute with reference 0 uses codCodigo and any other reference uses
                // codChave. Class 4 uses the metric query. Any other class uses codCodigo.
                if (classeAtributo == 2)
                {
                    if (referencia == 0)
                    {
                        qryExecute = String.Format(qryCriarElementosSelecaoWrk, p["codAtributo"].ToString(), p["codCodigo"].ToString(), codigoTemp);
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
                    }
                    else
                    {
                        qryExecute = String.Format(qryCriarElementosSelecaoWrk, p["codAtributo"].ToString(), p["codChave"].ToString(), codigoTemp);
                        if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
                    }
                }
                else if (classeAtributo == 4)
                {
                    qryExecute = String.Format(qryCriarElementosSelecaoWrkmetrica, p["codAtributo"].ToString(), p["codCodigo"].ToString(), codigoTemp);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
                }
                else
                {
                    qryExecute = String.Format(qryCriarElementosSelecaoWrk, p["codAtributo"].ToString(), p["codCodigo"].ToString(), codigoTemp);
                    if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
                }
            }
            // The search elements are created last and the transaction is then concluded.
            qryExecute = String.Format(qryCriarElementosPesquisaWrk, chavePesquisa);
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecute)) return false;
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return false;
            // The extraction date is read after the transaction, and a null result makes the
            // method return false.
            txtDataExtracao.Text = clUsoGeral.bdInterfaceExecuteScalar(String.Format(qryDataExtracao, chavePesquisa));
            if (txtDataExtracao.Text == null) return false;
            return true;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // abortarFennotra sees every command key before the normal handling.
            clUsoGeral.abortarFennotra(keyData);
            // Normal key handling still runs, and its result is returned.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, before the base form
            // is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
