/*
 * Imports a list of element codes from a text file for the element type chosen in the combo,
 * checks them against the database and can save the accepted ones as a new search history record.
 * Importing reads each line and takes a code either from a fixed position or from a separator and
 * column. Each code is written to a temporary file, and in Demo mode also straight into the work
 * table ##ExtratoCadastro plus a suffix. Those codes are then given names, and rejections are
 * listed in the grid. The temp file path and the count of written codes are kept in fields, so
 * showing the elements later can reload the same work table. Saving reads that work table, so it
 * relies on an import for the current element type.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmImportarPesquisa : Form
    {
        /// <summary>
        /// Number of codes written to the temp file by the last import; passed with the file to
        /// fnPovoarTabelaExtracao both after importing and again before showing the elements.
        /// </summary>
        private int gravados = 0;
        /// <summary>
        /// Fills the element-type combo: codItem becomes the value and txtItem the displayed text,
        /// matching the combo's ValueMember and DisplayMember. {0} is the current acervo, and
        /// distinct removes repeats reached through several themes or attributes.
        /// </summary>
        private string qrySelecionarElementosAcervo = "select distinct EL.codTipoElemento codItem, EL.txtNome txtItem, EL.codChaveElemento " +
                                                          "from fennotra.AcervoObjeto AO " +
                                                          "inner join fennotra.Tema TE on " +
                                                          "TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 " +
                                                          "inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema " +
                                                          "inner join fennotra.Atributo AT on " +
                                                          "TA.codAtributo = AT.codAtributo and AT.indClasse = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 " +
                                                          "inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento " +
                                                          " order by txtItem ";

        private string qryObterSiglaElemento = "select txtSigla from fennotra.TipoElemento where codTipoElemento = {0}";
        /// <summary>
        /// {0} is the element type; returns the maximum code length, source table, column name and
        /// sigla that the import uses to cut and label codes.
        /// </summary>
        private string qryObterDadosElemento = "select CO.tamMaximo, CO.codTabelaBD, TE.codChaveElemento, CO.txtNome, TE.txtSigla from fennotra.colunaTabela CO " +
                                                    "inner join fennotra.TipoElemento TE on TE.codChaveElemento = CO.codColunaTabela and TE.codTipoElemento = {0} ";
        private string qryObterServidorTabelaAcervo = "select AO.codServidor from fennotra.TabelaBD TB " +
                                                          "inner join fennotra.Tema TE on TE.codTabelaBD = TB.codTabelaBD " +
                                                          "inner join fennotra.AcervoObjeto AO on AO.codTema = TE.codTema " +
                                                          "where TB.indSituacao = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 " +
                                                          "and AO.codAcervo = {0} and TB.codTabelaBD = {1} ";

        /// <summary>
        /// Placeholders {2}, {4} and {6} are quoted text and the others are inserted as written,
        /// which lets {8} receive the literal Null.
        /// </summary>
        private string qryCriarHistoricoPesquisa = "Insert into fennotra.HistoricoPesquisa (" +
                                                                        "codOperacao,datSelecao,txtSQL,indSituacao,codUsuario,codTipoElemento,txtDescricao,qtdElementos, codPesquisaBase, codacervo, codUnidadeAuditoria) " +
                                                                        "VALUES ({0},{1},'{2}',{3},'{4}',{5},'{6}',{7}, {8}, {9}, {10}) ";
        /// <summary>
        /// Copies distinct codes from the work table into the new search. {0} is its id, {1} the
        /// table suffix, and rows whose name equals {2}, the not-found marker, are skipped.
        /// </summary>
        private string qryCriarElementosPesquisa = "Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) select distinct codElemento, {0} from ##ExtratoCadastro{1} where nomeElemento != '{2}'";
        /// <summary>
        /// Same filter as the insert above; its row count becomes qtdElementos, so the header
        /// matches the elements saved.
        /// </summary>
        private string qryContaElementosPesquisa = "select distinct codElemento from ##ExtratoCadastro{0} where nomeElemento != '{1}'";
        /// <summary>
        /// {0} is the table, {1} the column and {2} the code as quoted text.
        /// </summary>
        private string qryValidarCodigoElemento = "select {1} from {0} where {1} = '{2}' ";
        /// <summary>
        /// Empties the work table for the given suffix so codes from an earlier import do not mix
        /// in.
        /// </summary>
        private string qryLimparTrabalhoWRK = "delete from ##ExtratoCadastro{0}";

        private string qryValidarCodigoElementoWork = "select count(*) from ##ExtratoCadastro{1} where codElemento='{0}'";
        private string qryListarExtratoCadastro = "select * from ##ExtratoCadastro{0} order by codElemento ";
        private string qryInserirCodigoElementoWork = "insert into ##ExtratoCadastro{1} (codElemento) values ('{0}') ";

        /// <summary>
        /// Path of the temporary file written by the last import; empty until an import runs.
        /// </summary>
        private string nomeArquivo = "";
        public fmImportarPesquisa()
        {
            InitializeComponent();
        }

        private void fmImportarPesquisa_Load(object sender, EventArgs e)
        {
            this.Text = clUsoGeral.fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;

            // Save is visible only for authorization level "3"; other users can still import and
            // view but not save.
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3" ;
            // traduzir
            btnSalvar.Text = clDicionario.palSalvar;
            btnSalvar.Visible = (clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3");
            btnRetornar.Text = clDicionario.palRetornar;
            btnImportar.Text = clDicionario.palImportar;
            btnExibir.Text = clDicionario.palVerElementos;

            // If the combo cannot be filled, the rest of setup, including the default separator,
            // is skipped.
            string qry = (string.Format(qrySelecionarElementosAcervo, clUsoGeral.contexto.Acervo));
            if (!clUsoGeral.fnPovoarCombo(cboTipoElemento, qry, "")) return;
            // A Tag set on the combo before the form loads preselects that element type.
            if (cboTipoElemento.Tag != null)
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());

            // Items[1] is ";", so semicolon is the default separator; the combo is a DropDownList,
            // so Text can only hold a listed item.
            cboSeparador.Text = cboSeparador.Items[1].ToString();

        }
        /// <summary>
        /// Validates the layout fields, reads the chosen file and extracts one code per line,
        /// stopping at the error limit. It then loads and names the codes in the work table, lists
        /// unknown ones, and fills the read, accepted and rejected counters.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            // Without element types there is no SelectedValue to read further down.
            if (cboTipoElemento.Items.Count == 0) return;

            // A blank field passes and becomes 0 below; anything else must be only digits after
            // trimming, so signs or inner spaces are refused.
            if (txtPosicao.Text.Trim() != "")
                if (!txtPosicao.Text.Trim().All(char.IsDigit))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNaoNumerico, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPosicao.Focus();
                    return;
                }
            if (txtColuna.Text.Trim() != "")
                if (!txtColuna.Text.Trim().All(char.IsDigit))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNaoNumerico, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtColuna.Focus();
                    return;
                }
            if (txtMaximoErros.Text.Trim() != "")
                if (!txtMaximoErros.Text.Trim().All(char.IsDigit))
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgNaoNumerico, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtMaximoErros.Focus();
                    return;
                }

            int posInicial = (txtPosicao.Text == "" ? 0 : Convert.ToInt32(txtPosicao.Text));
            int coluna = (txtColuna.Text == "" ? 0 : Convert.ToInt32(txtColuna.Text));
            // A blank maximum-error field gives 0, which the checks below treat as no limit.
            int maxErros = (txtMaximoErros.Text == "" ? 0 : Convert.ToInt32(txtMaximoErros.Text));

            // Each layout needs its own field: fixed layout a start position of at least 1,
            // separated layout a column of at least 1.
            if ((radPosicao.Checked) && posInicial == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgCampoObrigatorio, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPosicao.Focus();
                return;
            }
            if ((radSeparador.Checked) && coluna == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgCampoObrigatorio, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtColuna.Focus();
                return;
            }

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            // Stops if the chosen file is reported as in use.
            if (clUsoGeral.arquivoEmUso(openFileDialog1)) return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

            int lidos = 0;
            int rejeitados = 0;
            int aceitos = 0;

            string codigoElemento = "";

            string nomeElemento = "";
            int maxCaracteres = 0;
            string tabelaOrigem = "";

            string qry;
            qry = string.Format(qryObterDadosElemento, cboTipoElemento.SelectedValue.ToString());
            DataTable dt = clUsoGeral.bdInterfaceDataReader(qry);
            if (dt == null) return;

            // The first row gives the code length, source table and name; the sigla also becomes
            // the header of the grid's code column.
            DataRow row = dt.Rows[0];
            tabelaOrigem = row["codTabelaBD"].ToString();
            maxCaracteres = System.Convert.ToInt32(row["tamMaximo"].ToString());
            nomeElemento = row["txtNome"].ToString();
            dtgElementos.Columns["codElementoGrid"].HeaderText = row["txtSigla"].ToString();

            // primeiro esvaziar a work
            qry = string.Format(qryLimparTrabalhoWRK, clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString()));
            // The wait message is shown before the work table is cleared and the file is
            // processed.
            clUsoGeral.mensagemAguarde();
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry)) return;

            // The input is read as UTF-8.
            StreamReader sr = new StreamReader(openFileDialog1.OpenFile(), Encoding.UTF8);

            string line;
            string[] word;

            // This suffix names the work table for every query in this import.
            string FiltroTabela = clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString());

            dtgElementos.Rows.Clear();
            string fmtCaminhota = @"//{0}/{1}";
            // The temp file lives in the public folder of the Fennotra server, addressed as
            // //server/folder.
            nomeArquivo = clUsoGeral.nomeArquivoTemp(string.Format(fmtCaminhota, clUsoGeral.fnNomeServidorFennotra(), clUsoGeral.pastaPublica), "F");
            // UTF8Encoding(false) writes no byte-order mark, so the first code starts at the first
            // byte.
            StreamWriter sw = new StreamWriter(nomeArquivo, false, new UTF8Encoding(false));
            gravados = 0;
            while ((line = sr.ReadLine()) != null)
            {
                // The counter is updated as each line is read.
                txtLidos.Text = (++lidos).ToString();
                codigoElemento = "";
                if (radPosicao.Checked)
                {
                    // Fixed layout: with start 5 and maximum length 8, a line needs at least 12
                    // characters, and Substring(4, 8) takes characters 5 to 12. Shorter lines are
                    // rejected.
                    if (line.Length < (maxCaracteres + posInicial - 1))
                    {
                        enviaMsg(lidos, "", clDicionario.palPosInexiste);
                        txtRejeitados.Text = (++rejeitados).ToString();
                    }
                    else
                    {
                        codigoElemento = line.Substring(posInicial - 1, maxCaracteres).Trim();
                    }
                }
                else
                {
                    // Separated layout: with ";" and column 2, "A;B;C" splits into three parts and
                    // word[1] gives "B". A line with fewer parts than the column is rejected.
                    word = line.Split(cboSeparador.Text[0]);
                    if (word.Count() < coluna)
                    {
                        enviaMsg(lidos, "", clDicionario.palColInexiste);
                        txtRejeitados.Text = (++rejeitados).ToString();
                    }
                    else
                    {
                        codigoElemento = word[coluna - 1].Trim();
                    }
                }
                // An empty code, whether from a rejected line or a blank field, is neither written
                // nor counted; a blank field is skipped without a rejection.
                if (codigoElemento != "")
                {
                    // Each code is written followed by "|" and a CRLF line end.
                    sw.Write(codigoElemento + "|" + "\r\n");
                    gravados++;

                    if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                    {
                        // In Demo mode each code goes into the work table at once, with
                        // apostrophes doubled inside the quoted literal.
                        qry = string.Format(qryInserirCodigoElementoWork, codigoElemento.Replace("'", "''"), FiltroTabela);
                        if (!clUsoGeral.bdInterfaceExecuteNonQuery(qry)) return;
                    }
                }
                // With a limit of 10, reading stops as soon as the tenth line is rejected.
                if (maxErros > 0 && maxErros <= rejeitados)
                {
                    enviaMsg(lidos, "", clDicionario.palFimProc);
                    break;
                }
            }
            // The writer is closed before the extraction load reads the file.
            sw.Flush();
            sw.Close();

            // Outside Demo mode the whole file is loaded into the work table in one step.
            if (clUsoGeral.executavel != clUsoGeral.modoOperacao.Demo)
                if (!clUsoGeral.fnPovoarTabelaExtracao(nomeArquivo, gravados)) return;

            // Codes are given names here; below, a row whose nomeElemento equals
            // palElementoInexistente counts as not found.
            if (!clUsoGeral.fnObterNomesElementos(cboTipoElemento.SelectedValue.ToString())) return;

            DataTable dtErr = clUsoGeral.bdInterfaceDataReader(string.Format(qryListarExtratoCadastro, FiltroTabela));

            // ix numbers rows of the list sorted by code, not file lines, so these order numbers
            // differ from the line-based messages.
            int ix = 0;
            // Runs only if reading did not already hit the limit: a limit of 10 with 10 rejected
            // lines skips the name check, and aceitos stays 0.
            if (maxErros == 0 || maxErros > rejeitados)
                foreach (DataRow rw in dtErr.Rows)
                {
                    ix++;
                    if (rw["nomeElemento"].ToString() == clDicionario.palElementoInexistente)
                    {
                        txtRejeitados.Text = (++rejeitados).ToString();
                        enviaMsg(ix, rw["codElemento"].ToString(), clDicionario.palCodEleInexiste);
                        dtgElementos.FirstDisplayedScrollingRowIndex = dtgElementos.Rows.Count - 10 >= 0 ? dtgElementos.Rows.Count - 10 : 0;
                        if (maxErros > 0 && maxErros <= rejeitados)
                        {
                            enviaMsg(lidos, "", clDicionario.palLimiteProc);
                            break;
                        }
                    }
                    else
                        aceitos++;
                }

            // Passing 0 leaves the order cell of the closing message blank.
            enviaMsg(0, "", clDicionario.palFimProc);

            // Rows.Insert(index, count) appends one and then three blank rows; the last one is
            // selected and scrolled into view.
            dtgElementos.Rows.Insert(dtgElementos.Rows.Count, 1);
            dtgElementos.Rows.Insert(dtgElementos.Rows.Count, 3);
            dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["txtObservacao"].Value = "";
            dtgElementos.Rows[dtgElementos.Rows.Count - 1].Selected = true;
            dtgElementos.FirstDisplayedScrollingRowIndex = dtgElementos.Rows.Count - 10 >= 0 ? dtgElementos.Rows.Count - 10 : 0;


            txtRejeitados.Text = rejeitados.ToString();
            txtLidos.Text = lidos.ToString();
            txtAceitos.Text = aceitos.ToString();

            // Showing and saving are enabled only when at least one code was accepted.
            btnExibir.Enabled = aceitos > 0;
            btnSalvar.Enabled = btnExibir.Enabled;

            sr.Close();

        }

        /// <summary>
        /// Appends one message row to the grid, selects it and scrolls so it stays visible.
        /// </summary>
        private void enviaMsg(int lidos, string codigo, string mensagem)
        {
            dtgElementos.Rows.Insert(dtgElementos.Rows.Count, 1);

            // The order number is zero-padded to six digits, so 42 shows as "000042"; 0 or less
            // leaves the cell blank.
            if (lidos > 0)
                dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["numOrdem"].Value = string.Format("{0:000000}", lidos);
            else
                dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["numOrdem"].Value = "";

            dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["codElementoGrid"].Value = codigo;
            dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["txtObservacao"].Value = mensagem;
            dtgElementos.Rows[dtgElementos.Rows.Count - 1].Selected = true;
            // With 25 rows the first displayed row becomes 15; with 6 rows it stays 0.
            dtgElementos.FirstDisplayedScrollingRowIndex = dtgElementos.Rows.Count - 10 >= 0 ? dtgElementos.Rows.Count - 10 : 0;

        }

        /// <summary>
        /// Asks for a name and a confirmation, then in one transaction records a history header and
        /// copies the accepted codes of the work table under its new id.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (txtNomePesquisa.Text == "")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgCampoObrigatorio, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaCriacaoHistorico, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            clUsoGeral.mensagemAguarde();

            string FiltroTabela = clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString());
            // Counts distinct codes that are not marked as not found; this count becomes
            // qtdElementos.
            DataTable dt = clUsoGeral.bdInterfaceDataReader(string.Format(qryContaElementosPesquisa, FiltroTabela, clDicionario.palElementoInexistente));
            if (dt == null) return;
            string qry = "";

            // codOperacao is 7 and datSelecao comes from the server. Apostrophes in the name
            // become ´ so the quoted literal stays intact.
            qry = string.Format(qryCriarHistoricoPesquisa,
                                                    7,                                      // codOperação
                                                    clUsoGeral.fnDateTimeServidor(),        // datSelecao
                                                    "",                                     // txtSQL
                                                    1,                                      // indSituacao
                                                    clUsoGeral.codUsrLogin,                       // codUsuario
                                                    cboTipoElemento.SelectedValue.ToString(),   // codTipoElemento
                                                    txtNomePesquisa.Text.Replace("'","´"),  // txtDescricao
                                                    dt.Rows.Count,                                     // qtdElementos
                                                    "Null",
                                                    clUsoGeral.contexto.Acervo,
                                                    clUsoGeral.usrCodigoUnidade
                );
            // gravar...
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            // Any failing step returns before concluir, so the history row and its elements are
            // only completed together.
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qry)) return;

            // The id of the history row just inserted becomes codPesquisa for the element rows.
            Int64 codPesquisa = clUsoGeral.bdObterUltimoIdentity("fennotra", "HistoricoPesquisa");

            qry = string.Format(qryCriarElementosPesquisa, codPesquisa, FiltroTabela, clDicionario.palElementoInexistente);

            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(qry)) return;

            clUsoGeral.bdInterfaceEmTransacao.concluir();

            // Clearing the grid after a save also means Retornar closes without asking.
            txtNomePesquisa.Text = "";
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

            
            dtgElementos.Rows.Clear();

        }

        private void btnExibir_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            // Outside Demo mode the work table is reloaded from the last import's temp file before
            // the elements are shown.
            if (clUsoGeral.executavel != clUsoGeral.modoOperacao.Demo)
                if (!clUsoGeral.fnPovoarTabelaExtracao(nomeArquivo, gravados)) return;

            fmExibeElementos frm = new fmExibeElementos();
            // The element type code travels to the viewer in its Tag.
            frm.Tag = cboTipoElemento.SelectedValue.ToString();
            frm.Show();
        }

        private void cboTipoElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen type is published to the shared context, and the grid's code column
            // header is set to its sigla.
            clUsoGeral.contexto.Elemento = cboTipoElemento.SelectedValue.ToString();
            clUsoGeral.contexto.ElementoNome = cboTipoElemento.Text;

            dtgElementos.Columns["codElementoGrid"].HeaderText = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterSiglaElemento, cboTipoElemento.SelectedValue.ToString()));

        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            // When the grid holds messages, leaving requires confirmation.
            if (dtgElementos.RowCount > 0)
            {
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaSaida, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            }
            this.Close();
        }

        private void fmImportarPesquisa_Resize(object sender, EventArgs e)
        {
            // The title shows only in the Normal window state and is cleared when minimized or
            // maximized.
            if (this.WindowState == FormWindowState.Normal)
                this.Text = clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";
        }

        private void fmImportarPesquisa_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Access is recorded against btnRetornar whatever closed the form.
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        private void dtgElementos_Scroll(object sender, ScrollEventArgs e)
        {
            // Each grid scroll is recorded as access.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

    }

}
