/*
 * Builds a line-by-column cross table for the selected survey, computing and rendering the
 * extraction. btnExtrair_Click reruns the extraction query only when the referenced tables differ
 * from clUsoGeral.JCubo.tabelasExtracao. It writes each result row to an ASCII temp file and loads
 * it through clUsoGeral.fnPovoarExtratoPesquisa, or through SQL in Demo mode. It then rewrites
 * date and dimension codes via ajustarAtributosTema and reads four summary tables: cells, line
 * totals, column totals and the grand total. preencherGrid lays these into dtgExtracaoPesquisa,
 * and cboOperacao and chbPercent re-render from the same cached tables without querying again.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Drawing.Printing;
using System.IO;
using FenraTec;
using System.Data.OleDb;
using System.Data.Odbc;
using UserClasses;

namespace Fennotra
{
  public partial class fmResumoPesquisa : Form
  {
    /// <summary>
    /// Returns silently when the line or column combo is empty. When the table set is unchanged,
    /// the cached clUsoGeral.JCubo.extracao from the previous click is reused instead of querying
    /// again.
    /// </summary>
    private void btnExtrair_Click(object sender, EventArgs e)
    {
      // exibe a mensagem de execucao
      clUsoGeral.mensagemAguarde();

      String sqlExtracao = "";
      String temp = "";
      String linha = "";
      String classeAtributo = "";
      String valor = "";
      String fornecedorDados = "";
      String valcoluna = "";
      bool float32 = false;

      clUsoGeral.fnRegistrarDadosAcesso(this, btnExtrair);
      if (cboLinhas.Text == "") return;
      if (cboColunas.Text == "") return;

      foreach (DataGridViewCell OneCell in dtgExtracaoPesquisa.SelectedCells) OneCell.Selected = false;

      // A set flag marks the alias with an "F" suffix; the same suffixing is applied to the column
      // and attribute aliases below.
      linha = formatarAlias(cboLinhas.SelectedValue.ToString(), out float32);
      if (float32) linha += "F";

      valcoluna = formatarAlias(cboColunas.SelectedValue.ToString(), out float32);
      if (float32) valcoluna += "F";

      if (chbSlice.Checked) fornecedorDados = formatarAlias(atributoMetrica, out float32);
      else fornecedorDados = formatarAlias(cboAtributo.SelectedValue.ToString(), out float32);
      if (float32)
      {
        valor = fornecedorDados;
        fornecedorDados += "F";
      }

      // String != compares by value. At a drill level other than 0, a changed table set is
      // rejected as an invalid configuration rather than re-extracted.
      if (tabelasRerenciadas != clUsoGeral.JCubo.tabelasExtracao)
      {
        if (clUsoGeral.JCubo.indNivel != 0)
        {
          clUsoGeral.mensagemFennotra(clUsoGeral.msgConfiguracaoInvalida, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        // Answering No clones the survey work data through clonarPesquisaWrk; Yes reruns
        // refrescarPesquisa and stamps txtDataExtracao with the current time.
        if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaReexecucao, "", "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          // Clonar wrk referente a pesquisa no DW                
          if (!clonarPesquisaWrk(cboPesquisa.SelectedValue.ToString())) return;
        }
        else
        {
          if (!refrescarPesquisa()) return;
          txtDataExtracao.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        restricoes = geraRestricoes();
        sqlExtracao = string.Format(qryExtracao, atributosReferenciados, tabelasRerenciadas, elementoSelecionado, restricoes);
        clUsoGeral.JCubo.sqlExtracaoDemo = sqlExtracao;

        DataTable tempELEM = clUsoGeral.bdInterfaceDataReader(QryElementosPesquisa);
        if (tempELEM == null) return;

        clUsoGeral.JCubo.extracao = clUsoGeral.bdInterfaceDataReader(this.produto, sqlExtracao, this.conexao, clUsoGeral.fnNomeServidorConexao(this.produto, this.conexao), tempELEM);
        if (clUsoGeral.JCubo.extracao == null) return;

        temp = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryAtributoElementoGeral, codAtributoTransversal()));

        // Both work tables are cleared before the new load; a failed statement aborts the whole
        // extraction.
        if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparTrabalhoWRK)) return;
        if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoAnalisadoWRK)) return;
      }

      // Recording the table set here makes the next click skip the query while the selection keeps
      // the same tables.
      clUsoGeral.JCubo.tabelasExtracao = tabelasRerenciadas;

      labTotais.Text = "";

      nomeArquivoExtracao = clUsoGeral.nomeArquivoTemp(string.Format(fmtCaminho, clUsoGeral.fnNomeServidorConexao(clUsoGeral.ServidorBDFennotra, clUsoGeral.stringConexaoFennotra), clUsoGeral.pastaPublica), "H");
      // The temp file is overwritten, not appended, and written as ASCII, so any non-ASCII
      // character becomes '?'.
      StreamWriter arquivo = new StreamWriter(nomeArquivoExtracao, false, Encoding.ASCII);

      // numLinha numbers the records from 0, and its final value is the record count handed to
      // fnPovoarExtratoPesquisa.
      numLinha = 0;

      // In slice mode the attribute code is read from cboAtributo.Tag instead of SelectedValue;
      // the same choice appears in ajustarAtributosTema.
      if (chbSlice.Checked) classeAtributo = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterClasseAtributo, cboAtributo.Tag.ToString()));
      else classeAtributo = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterClasseAtributo, cboAtributo.SelectedValue.ToString()));

      if (classeAtributo == null) return;

      // For a Métrica attribute the value column is written with its comma turned into a dot, so
      // "12,5" becomes "12.5". Other classes write 0 as the value; both end each record with
      // indNivel and "0".
      if (Convert.ToInt16(classeAtributo) == (int)clUsoGeral.TipoAtributo.Métrica)
      {
        foreach (DataRow row in clUsoGeral.JCubo.extracao.Rows)
        {
          arquivo.Write(string.Format(fmtExtracao, numLinha++, row[aliasElementoSelecionado].ToString(), row[fornecedorDados].ToString(), row[linha].ToString(), row[valcoluna].ToString(), row[valor].ToString().Replace(',', '.'), clUsoGeral.JCubo.indNivel, "0"));
        }
      }
      else
      {
        foreach (DataRow row in clUsoGeral.JCubo.extracao.Rows)
        {
          arquivo.Write(string.Format(fmtExtracao, numLinha++, row[aliasElementoSelecionado].ToString(), row[fornecedorDados].ToString(), row[linha].ToString(), row[valcoluna].ToString(), 0, clUsoGeral.JCubo.indNivel, "0"));
        }
      }

      arquivo.Flush();
      arquivo.Close();

      clUsoGeral.bdOtimizaBDFennotra();

      // Outside Demo mode the file and its record count go to fnPovoarExtratoPesquisa. Demo mode
      // instead clears this level's extract and inserts through SQL wrapping the saved extraction
      // query.
      if (clUsoGeral.executavel != clUsoGeral.modoOperacao.Demo)
      {
        if (!clUsoGeral.fnPovoarExtratoPesquisa(nomeArquivoExtracao, numLinha)) return;        
      }
      else
      {        
        if (valor != "") sqlExtracao = string.Format(fmtExtracaoDemo, aliasElementoSelecionado, fornecedorDados, linha, valcoluna, valor, clUsoGeral.JCubo.indNivel, "0", clUsoGeral.JCubo.sqlExtracaoDemo);
        else sqlExtracao = string.Format(fmtExtracaoDemoMetrica, aliasElementoSelecionado, fornecedorDados, linha, valcoluna, "0", clUsoGeral.JCubo.indNivel, "0", clUsoGeral.JCubo.sqlExtracaoDemo);

        if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(string.Format(qryLimparExtratoPesquisaWRK, clUsoGeral.JCubo.indNivel, ""))) return;
        if (!clUsoGeral.bdInterfaceExecuteNonQuery(sqlExtracao)) return;
        if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoAnalisadoWRK)) return;

        temp = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryAtributoElementoGeral, codAtributoTransversal()));        
      }

      // For drill levels above 0, the cleanup with qryComplementaLimpeza runs inside one
      // transaction, and any failed step returns before concluir.
      if (clUsoGeral.JCubo.indNivel > 0)
      {
        if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

        if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(string.Format(qryLimparExtratoPesquisaWRK, clUsoGeral.JCubo.indNivel, qryComplementaLimpeza))) return;
        if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(qryLimparCodigoAnalisadoWRK)) return;

        if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
      }

      // Codes in the work columns codAtributo, codColuna and codLinha are rewritten here, before
      // the four summary reads below.
      ajustarAtributosTema(cboAtributo, cboTipoDataAtributo, "codAtributo");      
      ajustarAtributosTema(cboColunas, cboTipoDataColuna, "codColuna");
      ajustarAtributosTema(cboLinhas, cboTipoDataLinha, "codLinha");

      // Every summary query is narrowed by codAtributoTransversal. Only the Métrica branch also
      // shows the "Soma" total in labTotais.
      if (Convert.ToInt16(classeAtributo) == (int)clUsoGeral.TipoAtributo.Métrica)
      {
        valores = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoMetricaLinCol, codAtributoTransversal()));
        linhaTotal = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoMetricaLinTot, codAtributoTransversal()));
        colunaTotal = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoMetricaColTot, codAtributoTransversal()));
        geral = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoMetricaGeral, codAtributoTransversal()));

        labQtdElementos.Text = geral.Rows[0]["Elementos"].ToString() + elementos;
        labTotais.Text = geral.Rows[0]["Soma"].ToString();
      }
      else
      {
        valores = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoElementoLinCol, codAtributoTransversal()));
        linhaTotal = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoElementoLinTot, codAtributoTransversal()));
        colunaTotal = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoElementoColTot, codAtributoTransversal()));
        geral = clUsoGeral.bdInterfaceDataReader(string.Format(qryAtributoElementoGeral, codAtributoTransversal()));

        labQtdElementos.Text = geral.Rows[0]["Elementos"].ToString() + elementos;
      }

      if (valores == null) return;

      // quadros maps the operation index to the column name read from each summary row.
      preencherGrid(quadros[cboOperacao.SelectedIndex]);

      if (chbSlice.Checked) labObserva.Text = cboLinhas.Text + "   X   " + cboColunas.Text + " => " + clDicionario.palTransversal + ": " + cboAtributo.Text;
      else labObserva.Text = cboLinhas.Text + "   X   " + cboColunas.Text + " => " + clDicionario.palAtributo + ": " + clDicionario.palTotal;
      
      clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

      bloquearAlteracoes(true);
      setBotoes(true);

      // The attribute combo stays usable only in slice mode, and distribution is enabled only when
      // the attribute alias carried the flag.
      cboAtributo.Enabled = chbSlice.Checked;
      btnGrafico.Enabled = false;
      btnDistribuicao.Enabled = float32;      
    }

    /// <summary>
    /// Builds the WHERE clause appended to the summary queries. In slice mode with code A'B at
    /// level 2 it yields " where codAtributo = 'A''B' and indNivel = 2 ", since quotes are doubled.
    /// Otherwise it yields " where indNivel = 2 ".
    /// </summary>
    private string codAtributoTransversal()
    {
      string temp1 = " where codAtributo = '{0}' and indNivel = {1} ";
      string temp2 = " where indNivel = {0} ";

      if (chbSlice.Checked) return String.Format(temp1, cboAtributo.SelectedValue.ToString().Replace("'", "''"), clUsoGeral.JCubo.indNivel);
      else return string.Format(temp2, clUsoGeral.JCubo.indNivel);
    }
    
    /// <summary>
    /// Looks up the class, column type and reference flag of the combo's attribute, then rewrites
    /// the work column named by nomeAtualizar. Filtro dates get qryAjustaTipoData, and
    /// referenceable Dimensão codes are swapped for keys. A null class or type leaves the work
    /// table unchanged.
    /// </summary>
    private void ajustarAtributosTema(ComboBox temaCombo, ComboBox indData, string nomeAtualizar)
    {
      string temp = "";
      string classeAtributo = "";
      string tipoAtributo = "";
      string referenciavel = "";
      int indexDim = 0;

      if (temaCombo.SelectedValue == null) return;

      // primeiro obtem a classe e o tipo do atributo
      if (nomeAtualizar == "codAtributo")
      {
        // For the attribute combo the code comes from Tag, and for the line and column combos from
        // SelectedValue.
        classeAtributo = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterClasseAtributo, temaCombo.Tag.ToString()));
        tipoAtributo = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTipoColuna,string.Format(temaCombo.Tag.ToString())));
        referenciavel = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterReferencia, temaCombo.Tag.ToString()));
      }
      else
      {
        classeAtributo = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterClasseAtributo, temaCombo.SelectedValue.ToString()));
        tipoAtributo = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterTipoColuna, string.Format(temaCombo.SelectedValue.ToString())));
        referenciavel = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryObterReferencia, temaCombo.SelectedValue.ToString()));
      }

      if (classeAtributo == null) return;
      if (tipoAtributo == null) return;

      // como salvo pelo form ponteiroCubos, uma data no DW é salvo em dois atributos, então primeiro ajusta os tipos de atributo
      if (classeAtributo == ((int)clUsoGeral.TipoAtributo.Filtro).ToString())
        if (Convert.ToInt16(tipoAtributo) == (int)clUsoGeral.TipoColuna.Date)
        {
          // The length passed to qryAjustaTipoData is the attribute combo's own text for
          // codAtributo, or else the text of the matching date-type combo.
          if (nomeAtualizar == "codAtributo")
            indexDim = temaCombo.Text.Length;
          else indexDim = indData.Text.Length;
          // troca na WRK
          if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryAjustaTipoData, nomeAtualizar, indexDim, clUsoGeral.JCubo.indNivel))) return;
        }
    
        // Runs independently of the Filtro check above, since that braceless if ends with its
        // inner block.
        if (classeAtributo == ((int)clUsoGeral.TipoAtributo.Dimensão).ToString())
        {
          if (referenciavel == "1")
          {
            string codAtributo = temaCombo.SelectedValue.ToString();
            if (nomeAtualizar == "codAtributo")
              if (chbSlice.Checked) codAtributo = temaCombo.Tag.ToString();
          
            DataTable tabela = obterDadosDimensao(codAtributo);
            if (tabela == null) return;

            // troca na WRK
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            // Each dimension row rewrites its codigo to its chave at the current level, all within
            // one transaction.
            foreach (DataRow linha in tabela.Rows)
            {
              if (!clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(string.Format(qryAjustaDimensao, nomeAtualizar, linha["codigo"].ToString(), linha["chave"].ToString(), clUsoGeral.JCubo.indNivel))) return;
            }
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
          }
        }       
    }

    
    /// <summary>
    /// Needs the four summary tables from btnExtrair_Click and builds the grid columns through
    /// formatarQuadro on first use. The last row holds the column totals, the last column the line
    /// totals, and their corner the grand total.
    /// </summary>
    private void preencherGrid(string quadro)
    {
      if (geral == null) return;
      if (dtgExtracaoPesquisa.ColumnCount == 0) if (!formatarQuadro()) return;

      int linha = 0;
      string coluna = "";
      string codigolinha = "";

      // zera os valores jah existentes
      for (int j = 2; j < dtgExtracaoPesquisa.Columns.Count; j++)
      {
        for (int i = 0; i < dtgExtracaoPesquisa.Rows.Count; i++)
          dtgExtracaoPesquisa.Rows[i].Cells[j].Value = "";
      }

      // labTotais becomes the denominator calculaPercentual uses for every cell.
      labTotais.Text = geral.Rows[0][quadro].ToString();

      foreach (DataRow row1 in valores.Rows)
      {
        coluna = row1["codColuna"].ToString();
        codigolinha = row1["codLinha"].ToString();

        // While consecutive entries share a line, the current row index is reused. Otherwise the
        // rows are scanned from the top, so every codLinha must exist in column 0.
        if (dtgExtracaoPesquisa.Rows[linha].Cells[0].Value.ToString() == codigolinha)
          dtgExtracaoPesquisa.Rows[linha].Cells[coluna].Value = calculaPercentual(chbPercent.Checked, labTotais.Text, row1[quadro].ToString());
        else
        {
          linha = 0;
          while (dtgExtracaoPesquisa.Rows[linha].Cells[0].Value.ToString() != codigolinha)
          {
            linha++;
          }
          dtgExtracaoPesquisa.Rows[linha].Cells[coluna].Value = calculaPercentual(chbPercent.Checked, labTotais.Text, row1[quadro].ToString());
        }
      }

      foreach (DataRow row1 in linhaTotal.Rows)
      {
        // Column totals go in the last row, addressed by the codColuna column name.
        dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count - 1].Cells[row1["codColuna"].ToString()].Value = calculaPercentual(chbPercent.Checked, labTotais.Text, row1[quadro].ToString());
      }

      linha = 0;
      // linha advances after each entry, so the next total is first tried on the following grid
      // row before a scan from the top.
      foreach (DataRow row1 in colunaTotal.Rows)
      {
        if (dtgExtracaoPesquisa.Rows[linha].Cells[0].Value.ToString() == row1["codLinha"].ToString())
        {
          dtgExtracaoPesquisa.Rows[linha].Cells[dtgExtracaoPesquisa.Columns.Count - 1].Value = calculaPercentual(chbPercent.Checked, labTotais.Text, row1[quadro].ToString());
        }
        else
        {
          linha = 0;
          while (dtgExtracaoPesquisa.Rows[linha].Cells[0].Value.ToString() != row1["codLinha"].ToString()) linha++;
          dtgExtracaoPesquisa.Rows[linha].Cells[dtgExtracaoPesquisa.Columns.Count - 1].Value = calculaPercentual(chbPercent.Checked, labTotais.Text, row1[quadro].ToString());
        }
        linha++;
      }

      // The grand total fills the bottom-right corner.
      dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count - 1].Cells[dtgExtracaoPesquisa.Columns.Count - 1].Value = calculaPercentual(chbPercent.Checked, labTotais.Text, geral.Rows[0][quadro].ToString());

      dtgvalores = true;
    }

    /// <summary>
    /// Sai da tela.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRetornar_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Troca os dados do grid em função da operação selecionada.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cboOperacao_SelectedIndexChanged(object sender, EventArgs e)
    {
      // exibe a mensagem de execucao
      clUsoGeral.mensagemAguarde();

      // Does nothing before the form is initialized, with an empty grid, or without extracted
      // values.
      if (!iniciado) return;

      if (dtgExtracaoPesquisa.Rows.Count == 0) return;
      if (dtgExtracaoPesquisa.Columns.Count == 0) return;
      
      int linha = 0;
      int quadroRapid = 0;

      if (valores == null) return;
      if (cboOperacao.Items.Count == 0) return;
      
      clUsoGeral.fnRegistrarDadosAcesso(this, cboOperacao.Text);

      quadroRapid = cboOperacao.SelectedIndex;
      // Index 5 is treated as 1 for the header and label. For example, 5 gives the palTotal header
      // and geral column 1, while 3 gives palGeral. The grid itself is still filled with
      // quadros[5].
      if (quadroRapid == 5) quadroRapid = 1;

      if (quadroRapid > 1) dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.Columns.Count - 1].HeaderText = clDicionario.palGeral;
      else dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.Columns.Count - 1].HeaderText = clDicionario.palTotal;
      // The last row's first cell mirrors the last column's header.
      dtgExtracaoPesquisa.Rows[dtgExtracaoPesquisa.Rows.Count - 1].Cells[0].Value = dtgExtracaoPesquisa.Columns[dtgExtracaoPesquisa.Columns.Count - 1].HeaderText;

      dtgvalores = true;
      // If the box was checked, this raises chbPercent_CheckedChanged, which fills the grid once
      // before the fill below.
      chbPercent.Checked = false;
      
      preencherGrid(quadros[cboOperacao.SelectedIndex]);

      // labTotais is taken from geral by column position quadroRapid, not by the quadro name used
      // for the cells.
      labTotais.Text = geral.Rows[0][quadroRapid].ToString();

      setBotoes(true);
      btnGrafico.Enabled = false;
      if (cboOperacao.SelectedIndex == 5) btnGrafico.Text = clDicionario.fnTraduzTexto("Distribuição");
      else btnGrafico.Text = clDicionario.palGrafico;      
    }

    /// <summary>
    /// Inicializa a tela para uma nova pesquisa.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnNovo_Click(object sender, EventArgs e)
    {
      clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);

      // Clearing the cached tables and the grid makes cboOperacao_SelectedIndexChanged return at
      // its empty-column check when the index is reset below.
      chbSlice.Checked = false;
      setBotoes(false);      

      valores = null;
      colunaTotal = null;
      linhaTotal = null;
      geral = null;

      dtgExtracaoPesquisa.Rows.Clear();
      dtgExtracaoPesquisa.Columns.Clear();

      dtgvalores = true;
      chbPercent.Checked = false;

      labTotais.Text = "";

      cboOperacao.SelectedIndex = 0;

      // Emptying the table record forces the next extraction to rerun its query.
      clUsoGeral.JCubo.tabelasExtracao = "";

      dtgMultiSelecao.Rows.Clear();

      bloquearAlteracoes(false);

      cboLinhas.Enabled = true;
      cboColunas.Enabled = true;      

      // Reloads the survey-dependent controls as if the survey had just been chosen.
      cboPesquisa_SelectedIndexChanged(sender, e);
    }
    
    /// <summary>
    /// Reseta os valores e desabilita os botoes relativos ao resultado.
    /// </summary>
    private void reiniciarExtracao()
    {
      // Skips the reset while any of the three combos shows "-". Unlike btnNovo_Click, it keeps
      // tabelasExtracao, so a later extraction with the same tables reuses the cached result.
      if (!iniciado) return;
      if (cboAtributo.Text == "-") return;
      if (cboLinhas.Text == "-") return;
      if (cboColunas.Text == "-") return;

      setBotoes(false);

      valores = null;
      colunaTotal = null;
      linhaTotal = null;
      geral = null;

      dtgExtracaoPesquisa.Rows.Clear();
      dtgExtracaoPesquisa.Columns.Clear();

      dtgvalores = true;
      chbPercent.Checked = false;

      if (cboOperacao.Items.Count > 0) cboOperacao.SelectedIndex = 0;

      btnExtrair.Enabled = true;
    }

    /// <summary>
    /// Se o sinalizador estah marcado, mostra os valores do grid em percentual.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chbPercent_CheckedChanged(object sender, EventArgs e)
    {
      // exibe a mensagem de execucao
      clUsoGeral.mensagemAguarde();

      // Re-renders the current operation, so cells switch between raw values and percentages of
      // labTotais.
      preencherGrid(quadros[cboOperacao.SelectedIndex]);
    }

    /// <summary>
    /// Returns "" for an empty value or total, or a zero total. In percent mode a total of "200"
    /// and a value of "50" give 25, formatted as "25.00" and then "25,00". Otherwise the value is
    /// returned unchanged.
    /// </summary>
    private string calculaPercentual(bool percentual, string total, string valor)
    {
      decimal totalreal = 0;
      decimal valorreal = 0;

      if (valor == "") return "";
      if (total == "") return "";

      totalreal = Convert.ToDecimal(total);
      valorreal = Convert.ToDecimal(valor);

      // Evitar que a divisão por zero pare o programa.
      if (totalreal == 0) return "";

      if (percentual) return String.Format("{0:0.00}", (valorreal * 100) / totalreal).Replace('.',',');

      return valor;
    }

    /// <summary>
    /// Coloca no estado solicitado os botoes que estavam desabilitados no inicio.
    /// </summary>
    /// <param name="flag"></param>
    private void setBotoes(bool flag)
    {
      btnNovo.Enabled = flag;
      btnExportar.Enabled = flag;
      btnExcel.Enabled = flag;
      btnImprimir.Enabled = flag;
      btnVerElementos.Enabled = flag;
      btnGrafico.Enabled = flag;
      btnDrillDown.Enabled = flag;
      // chbSlice follows the flag only while the attribute combo is disabled.
      if (!cboAtributo.Enabled) chbSlice.Enabled = flag;
      btnDistribuicao.Enabled = flag;
    }
  }
}
