/*
 * Lists the searches whose codes sit in ##Trabalho and, on Combinar, merges their element lists
 * with the set operation chosen by Tag into ##ElementosPesquisa. If the result is not empty, it
 * asks for confirmation and records it as a new HistoricoPesquisa with its elements inside one
 * transaction. Tag must hold the combination type before Load: its number picks the title text,
 * the SQL keyword (Tag minus one) and the MySql path. The list pesq is shared by Load, the move
 * buttons and the grid binding, and each entry's numOrdem must equal its grid row index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using static FenraTec.clUsoGeral;

namespace Fennotra
{
    public partial class fmCombinaPesquisa : Form
    {
        /// <summary>
        /// Picks the keyword array for the configured server; MySql and any other value fall to the
        /// default. Entries are read with index Tag minus one in btnSalvar_Click, so Tag 1 takes
        /// the first keyword and Tag 3 takes "Union".
        /// </summary>
        private string[] TipoOperacao
        {
            get
            {
                switch (ServidorBDFennotra){
                    case ServidorBD.SQLServer:
                        return TipoOperacaoSql;
                    case ServidorBD.Oracle:
                        return TipoOperacaoOra;
                    case ServidorBD.PgSql:
                        return TipoOperacaoPgSql;
                    default:
                        return TipoOperacaoMy;
                }
            }
            set { }
        }

        //Variáveis de query recuperadas da tabela de textos se aplicável 

        private string qryCarregaPesquisasSelecionadas = "select codPesquisa, txtDescricao, qtdElementos " +
            "from fennotra.HistoricoPesquisa where codPesquisa in " +
            "(select chave from ##Trabalho) " +
            "order by codPesquisa desc ";

        /// <summary>
        /// {0} is one search code and {1} is the operator placed after every row but the last. For
        /// codes 10, 20, 30 with Union this gives "Select ... = 10 Union Select ... = 20 Union
        /// Select ... = 30 ".
        /// </summary>
        private string qryOperacaoCombinacao = "Select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} {1} ";
        /// <summary>
        /// Counts each element once per search listed in ##trabalho, and keeps it only when the
        /// count equals {0}, the number of grid rows. With 3 rows, an element found in searches 10,
        /// 20 and 30 counts 3 and is kept; one found only in 10 and 20 counts 2 and is dropped. The
        /// inner distinct stops repeats within one search from raising the count.
        /// </summary>
        private string qryOperacaoIntersectMy = "select my.codElemento " +
            "from (select  distinct codElemento,codPesquisa" +
            " from fennotra.ElementosPesquisa  ES join ##trabalho TR on tr.chave = es.codPesquisa" +
            " group by codElemento,codPesquisa) my " +
            "group by my.codElemento " +
            "having count(*) = {0} ";
        // The element codes go through ##ElementosTrabalho (varchar), not the integer column of ##Trabalho,
        // so codes that are not numbers (e.g. UF) keep their value.
        private string qryOperacaoSubtractMy = "insert into ##ElementosPesquisa Select codElemento from ##ElementosTrabalho " +
            "where codElemento not in (select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0}) ";
        private string qryOperacaoSubtractPgSql = "insert into ##ElementosPesquisa Select chave from ##trabalho " +
            "where chave in (Select distinct chave from ##trabalho intercept select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0}) ";
        /// <summary>
        /// Seeds ##ElementosTrabalho with the elements of the search given in {0}; the MySql
        /// subtraction uses it as its starting set.
        /// </summary>
        private string qryInicializarTrabalho = "insert into ##ElementosTrabalho (codElemento) select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";
        /// <summary>
        /// Copies the current result back into ##ElementosTrabalho, so the next subtraction starts
        /// from it.
        /// </summary>
        private string qryCopiaTrabalho = "insert into ##ElementosTrabalho (codElemento) select codElemento from ##ElementosPesquisa ";
        private string qryLimparElementosTrabalhoWRK = "delete from ##ElementosTrabalho";
        /// <summary>
        /// Placeholders {2}, {4} and {6} sit inside quotes, so the caller doubles single quotes in
        /// what it passes there, as criarHistorico does for the user and the description.
        /// </summary>
        private string qryCriarHistoricoPesquisa = "INSERT INTO fennotra.HistoricoPesquisa " +
            "(codOperacao,datSelecao,txtSQL,indSituacao,codUsuario,codTipoElemento,txtDescricao,qtdElementos, codAcervo, codUnidadeAuditoria) " +
            "VALUES ({0},{1},'{2}',{3},'{4}',{5},'{6}',{7}, {8}, {9}) ";
        /// <summary>
        /// Files every element of the working result under the new search code {0}.
        /// </summary>
        private string qryCriarElementosPesquisa = "Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) Select codElemento,{0} from ##ElementosPesquisa ";

        private string[] TipoOperacaoSql = { "Intersect", "Except", "Union" };
        private string[] TipoOperacaoOra = { "Intersect", "Minus", "Union" };
        /// <summary>
        /// On MySql only "Union" is used as written, because Tag 1 and Tag 2 take their own paths
        /// in btnSalvar_Click.
        /// </summary>
        private string[] TipoOperacaoMy = { "Inner join", "Not Exists in ", "Union" };
        private string[] TipoOperacaoPgSql = { "Intersect", "Except ", "Union" };
        /// <summary>
        /// Reads the display name of the combination type from constant table 10, keyed by the Tag
        /// value.
        /// </summary>
        private string qryCombinacao = "select txtDescricao from fennotra.TipoConstante where codChave = {0} and codTabela = 10 ";
        /// <summary>
        /// One row per grid search. btnSalvar_Click rebuilds these rows in grid order before
        /// combining.
        /// </summary>
        private string qryCriarAtributosTrabalho = "insert into ##trabalho (chave) values ({0}) ";

        // Variaveis de query já traduzidas do arquivo WRK


        private string qryCriarElementosPesquisaBaseWRK = "insert into ##ElementosPesquisa ";

        private string qryLimparResumoAjusteWRK = "delete from   from ##ResumoAjuste ";
        private string qryLimparTrabalhoWRK = "delete from   ##Trabalho";
        private string qryLimparResumoSelecaoWRK = "delete from ##ResumoSelecao ";
        private string qryLimparResumoSelecaoAtributoWRK = "delete from ##ResumoSelecao where codAtributo = {0} ";
        private string qryLimparElementosSelecaoWRK = "delete from  from ##ElementosSelecao ";
        private string qryLimparElementosSelecaoAtributoWRK = "delete from ##ElementosSelecao where codAtributo = {0} ";
        private string qryLimparElementosPesquisaWRK = "delete from  ##ElementosPesquisa ";
        private string qryLimparCodigoSelecionadoWRK = "delete from   from ##CodigoSelecionado ";
        /// <summary>
        /// Read after each operation to get the size of the result; zero stops the process.
        /// </summary>
        private string qryContaElementosPesquisaWRK = "Select count(*) from ##ElementosPesquisa ";
        private string qryContaElementosSelecaoWRK = "select count(*) from ##ElementosSelecao ";
        private string qryContaResumoSelecaoWRK = "select count(*) from ##ResumoSelecao";

        /// <summary>
        /// One grid row. The property names match the DataPropertyName of the grid columns.
        /// numOrdem is the zero-based position and is bound to a hidden column.
        /// </summary>
        private class Pesquisas
        {
            public string codPesquisa { get; set; }
            public string txtDescricao { get; set; }
            public string qtdElementos { get; set; }
            public int numOrdem { get; set; }

            public Pesquisas(string codigo, string nome, string elementos, int ordem)
            {
                codPesquisa = codigo;
                txtDescricao = nome;
                qtdElementos = elementos;
                numOrdem = ordem;
            }
        }

        /// <summary>
        /// Entries are swapped by replacing them, not by changing them, and the grid is then bound
        /// to a sorted copy.
        /// </summary>
        private List<Pesquisas> pesq = new List<Pesquisas>();

        public fmCombinaPesquisa()
        {
            InitializeComponent();
        }

        private void fmCombinaPesquisa_Load(object sender, EventArgs e)
        {
            //ConfiguraParâmetrosdeLayout
            Text = fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            btnRetornar.Text = clDicionario.palRetornar;
            btnSalvar.Text = clDicionario.palSalvar;
            btnAbaixo.Text = clDicionario.palAbaixo;
            btnAcima.Text = clDicionario.palAcima;

            TipoCombinacao tipoCombinacao = 0;
            // Tag must hold a TipoCombinacao value, or this cast throws.
            tipoCombinacao = (TipoCombinacao)Tag;

            // The scalar result is upper-cased on the next line, so the constant row for this Tag
            // must exist.
            string s = bdInterfaceExecuteScalar(string.Format(qryCombinacao, Tag.ToString()));
            labFuncionalidade.Text = clDicionario.palCombinar.ToUpper() + ": " + s.ToUpper();

            //Exibe os botões da opção
            btnAbaixo.Enabled = tipoCombinacao == TipoCombinacao.Subtracao;
            // This is overridden at the end of Load, which leaves Abaixo alone governing the first
            // move.
            btnAcima.Enabled = btnAbaixo.Enabled;


            // Rows come newest search code first, and ordem numbers them 0, 1, 2 in that order,
            // matching the grid rows.
            int ordem = 0; string query = qryCarregaPesquisasSelecionadas;

            DataTable tableload = bdInterfaceDataReader(query);
            foreach (DataRow row in tableload.Rows)
            {
                pesq.Add(new Pesquisas(row["codPesquisa"].ToString(), row["txtDescricao"].ToString(), row["qtdElementos"].ToString(), ordem++));
            }
            dtgCombinacao.DataSource = pesq;

            // The move buttons show only for subtraction, the one operation here where row order
            // changes the result.
            btnAbaixo.Visible = (TipoCombinacao)Tag == TipoCombinacao.Subtracao;
            btnAcima.Visible = btnAbaixo.Visible;

            // Starts disabled because the first row cannot move up.
            btnAcima.Enabled = false;
        }

        /// <summary>
        /// Swaps the current row with the one above by exchanging numOrdem. With rows A(0), B(1),
        /// C(2) and C current, a is C and b is B; C is re-added with 1 and B with 2, and the sorted
        /// grid shows A, C, B.
        /// </summary>
        private void btnAcima_Click(object sender, EventArgs e)
        {
            // CurrentRow must exist, so a row has to be selected.
            int nrow = dtgCombinacao.CurrentRow.Index;
            if (nrow == 0)
                return;

            //Busca a posição atual para modificar
            var a = pesq.Find((x) => x.numOrdem == nrow);
            var b = pesq.Find((x) => x.numOrdem == nrow - 1);

            //Insere na posição nova
            pesq.Add(new Pesquisas(a.codPesquisa, a.txtDescricao, a.qtdElementos, b.numOrdem));
            pesq.Add(new Pesquisas(b.codPesquisa, b.txtDescricao, b.qtdElementos, a.numOrdem));

            //Ele não entende duplicatas, remove os antigos;
            pesq.Remove(a);
            pesq.Remove(b);

            //nOrdenar por número para surtir efeito na grid
            dtgCombinacao.DataSource = pesq.OrderBy((x) => x.numOrdem).ToList();
            // b is the removed entry, but its numOrdem still holds nrow - 1, the new index of the
            // moved row, which is then selected.
            dtgCombinacao.Rows[b.numOrdem].Selected = true;
            dtgCombinacao.CurrentCell = dtgCombinacao.Rows[b.numOrdem].Cells[0];

            // Up is disabled once the moved row reaches position 0.
            btnAcima.Enabled = b.numOrdem != 0;
            btnAbaixo.Enabled = true;
        }
        /// <summary>
        /// Mirror of btnAcima_Click: it swaps the current row with the next one and keeps numOrdem
        /// equal to the row index.
        /// </summary>
        private void btnAbaixo_Click(object sender, EventArgs e)
        {
            int nrow = dtgCombinacao.CurrentRow.Index;
            // The last row cannot move down.
            if (nrow == dtgCombinacao.RowCount - 1)
                return;

            var a = pesq.Find((x) => x.numOrdem == nrow);
            var b = pesq.Find((x) => x.numOrdem == nrow + 1);

            pesq.Add(new Pesquisas(a.codPesquisa, a.txtDescricao, a.qtdElementos, b.numOrdem));
            pesq.Add(new Pesquisas(b.codPesquisa, b.txtDescricao, b.qtdElementos, a.numOrdem));
            pesq.Remove(a);
            pesq.Remove(b);

            dtgCombinacao.DataSource = pesq.OrderBy((x) => x.numOrdem).ToList();
            dtgCombinacao.Rows[b.numOrdem].Selected = true;
            dtgCombinacao.CurrentCell = dtgCombinacao.Rows[b.numOrdem].Cells[0];

            // Down is disabled once the moved row reaches the last index.
            btnAbaixo.Enabled = b.numOrdem != dtgCombinacao.RowCount - 1;
            btnAcima.Enabled = true;
        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            //Log
            //Obrigatório uso deste trecho dentro do formulario preenchendo os parâmetros de quem chamou para realizar o Log
            fnRegistrarDadosAcesso(this, (Button)sender);

            // The index is Tag minus one: Tag 3 gives index 2, the union keyword.
            string operacao = TipoOperacao[(int)(TipoCombinacao)Tag - 1];
            string combinacao = "";
            //Obtém o nome da operação (combinação) realizada pelo usuário
            string txtPesquisa = clDicionario.palPesquisasEnvolvidas;
            //Cancelar no Banco de dados e limpar qualquer informação anterior de ElementosPesquisa pode ter gerado em caso de erro.
            if (!bdInterfaceExecuteNonQuery(qryLimparElementosPesquisaWRK)) { return; }
            // ##Trabalho is emptied and refilled in the loop in the order the grid shows now,
            // after any moves.
            if (!bdInterfaceExecuteNonQuery(qryLimparTrabalhoWRK)) { return; }
            // Each row adds its code to ##Trabalho, a select to combinacao and its code to
            // txtPesquisa, which ends as "10, 20, 30 " for three rows.
            for (int n = 0; n < dtgCombinacao.RowCount; n++)
            {
                if (!bdInterfaceExecuteNonQuery(string.Format(qryCriarAtributosTrabalho, dtgCombinacao.Rows[n].Cells["codPesquisa"].Value.ToString()))) { return; }
                combinacao += string.Format(qryOperacaoCombinacao, dtgCombinacao.Rows[n].Cells["codPesquisa"].Value.ToString(), n < dtgCombinacao.RowCount - 1 ? operacao : "");
                txtPesquisa += string.Format("{0}{1} ", dtgCombinacao.Rows[n].Cells["codPesquisa"].Value.ToString(), n < dtgCombinacao.RowCount - 1 ? "," : "");
            }
            if (ServidorBDFennotra == ServidorBD.MySql)
            {
                // MySql intersection replaces the chained selects with the counting query over
                // ##trabalho, using the row count just written.
                if (this.Tag.ToString() == 1.ToString())
                    combinacao = string.Format(qryOperacaoIntersectMy, dtgCombinacao.RowCount);
                else if (this.Tag.ToString() == 2.ToString())
                {
                    // Holds the size after the latest subtraction; that size goes to
                    // criarHistorico.
                    int count = 0;
                    // ##ElementosTrabalho must be emptied before it is seeded with element codes.
                    if (!bdInterfaceExecuteNonQuery(qryLimparElementosPesquisaWRK)) { return; }
                    if (!bdInterfaceExecuteNonQuery(qryLimparElementosTrabalhoWRK)) { return; }
                    // The first grid row is the starting set. Each later row subtracts its
                    // elements, and the remainder is copied back into ##ElementosTrabalho for the
                    // next step.
                    if (!bdInterfaceExecuteNonQuery(string.Format(qryInicializarTrabalho, dtgCombinacao.Rows[0].Cells["codPesquisa"].Value.ToString()))) { return; }
                    for (int n = 1; n < dtgCombinacao.RowCount; n++)
                    {
                        if (!bdInterfaceExecuteNonQuery(qryLimparElementosPesquisaWRK)) { return; }
                        if (!bdInterfaceExecuteNonQuery(string.Format(qryOperacaoSubtractMy, dtgCombinacao.Rows[n].Cells["codPesquisa"].Value.ToString()))) { return; }
                        // Example: the first search has 5 elements and the second removes 2,
                        // leaving 3, which are copied back. If the third then removes those 3,
                        // count is 0 and the process stops.
                        count = Convert.ToInt32(bdInterfaceExecuteScalar(qryContaElementosPesquisaWRK));
                        if (count == 0)
                        {
                            // Nothing is recorded in this case; the working tables keep their
                            // partial content until the next cleanup.
                            MessageBox.Show(msgNenhumSelecionado, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                        // Copies back only when another step follows, so the final result stays in
                        // ##ElementosPesquisa for criarHistorico.
                        if (n < dtgCombinacao.RowCount - 1)
                        {
                            if (!bdInterfaceExecuteNonQuery(qryLimparElementosTrabalhoWRK)) { return; }

                            if (!bdInterfaceExecuteNonQuery(qryCopiaTrabalho)) { return; }
                        }
                    }

                    // Returns here so that the general path below does not run the subtraction a
                    // second time.
                    criarHistorico(count, txtPesquisa);
                    return;
                }
            }
            //Processa a operação requisitada
            if (!bdInterfaceExecuteNonQuery(qryLimparElementosPesquisaWRK)) { return; }
            // The prefix plus the chained selects forms one statement, such as "insert into
            // ##ElementosPesquisa Select ... Except Select ...".
            if (!bdInterfaceExecuteNonQuery(qryCriarElementosPesquisaBaseWRK + combinacao)) { return; }

            //Verifica quantos elementos foram retornados de resultado da operação sobre as consultas
            int nElementos = Convert.ToInt32(bdInterfaceExecuteScalar(qryContaElementosPesquisaWRK));
            //Retornando missão Zero elementos para a combinação a mensagem "Operação Zero Resultado" deve ser exibida e o processo deve ser cancelado
            if (nElementos == 0)
            {
                // On zero elements the form stays open and no history row is created.
                mensagemFennotra(msgNenhumSelecionado, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
                criarHistorico(nElementos, txtPesquisa);
        }
        //Executa a criação da estrutura do histórico de pesquisas com os parâmetros informados.
        private void criarHistorico(int nElementos, string numPesquisa)
        {
            // Asks for confirmation, then inside one transaction it inserts the history row, reads
            // its new identity, files the working elements under it, empties ##ElementosPesquisa
            // and commits. The count appears only if the dictionary text has a {0} placeholder.
            string msg = String.Format("\n" + clDicionario.palQuantidadeElementos + "\n", nElementos);
            //Processa o retorno
            if (mensagemFennotra(msgConfirmaCriacaoHistorico + msg, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.No) return;

            //Inicia uma transação no Banco de Dados
            if (!bdInterfaceEmTransacao.iniciar()) return;

            int nTipoOperacao = 0;
            // Maps the combination type to the code stored in codOperacao: intersection 2, union
            // 3, subtraction 4. Any other Tag stops before anything is written.
            switch ((TipoCombinacao)Tag)
            {
                case TipoCombinacao.Intersecao:
                    nTipoOperacao = 2;
                    break;

                case TipoCombinacao.Subtracao:
                    nTipoOperacao = 4;
                    break;

                case TipoCombinacao.Uniao:
                    nTipoOperacao = 3;
                    break;

                default:
                    System.Windows.Forms.MessageBox.Show(msgNaoImplementada, "FENNOTRA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
            }

            // The description is the title label followed by the search codes, with quotes doubled
            // because it sits inside quotes in the insert.
            string q = String.Format(qryCriarHistoricoPesquisa, nTipoOperacao, fnDateTimeServidor(), "", 1, ("" + codUsrLogin).Replace("'", "''"), contexto.Elemento, (labFuncionalidade.Text + numPesquisa).Replace("'", "''"), nElementos, contexto.Acervo, usrCodigoUnidade);
            //Cria o registro no HistoricoPesquisa
            if (!bdInterfaceEmTransacao.incluir(q)) return;

            //Obtém o número da pesquisa displonibilizado para uso
            long ultID = bdObterUltimoIdentity("fennotra", "HistoricoPesquisa");

            //Aramazena os dados da pesquisa executada na tabela ElementosPesquisa
            q = string.Format(qryCriarElementosPesquisa, ultID.ToString());
            //Cria o registro da pesquisa na tabela ElementosPesquisa
            if (!bdInterfaceEmTransacao.incluir(q)) return;


            //Limpa indicadores para uma próxima seleção, se conforme ao uso
            q = qryLimparElementosPesquisaWRK;
            // The working table is emptied inside the same transaction, so it is cleared only if
            // the commit succeeds.
            if (!bdInterfaceEmTransacao.incluir(q)) return;

            // Close runs only after a successful commit; any failed step returns and leaves the
            // form open.
            if (!bdInterfaceEmTransacao.concluir()) return;

            Close();
        }

        #region Métodos gerais

        /// <summary>
        /// The title shows only in the normal window state.
        /// </summary>
        private void fmCombinaPesquisa_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                this.Text = fennotraTituloForm;
            else
                this.Text = "";
        }

        /// <summary>
        /// Closing is always logged with btnRetornar as the source, however the form was closed.
        /// </summary>
        private void fmCombinaPesquisa_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Obrigatório registro de encerramento do form.
            fnRegistrarDadosAcesso(this, btnRetornar);
        }

        /// <summary>
        /// Each scroll of the grid is logged as use of the form.
        /// </summary>
        private void dtgCombinacao_Scroll(object sender, ScrollEventArgs e)
        {
            //Registro de utilização do sistema.
            fnRegistrarDadosAcesso(this);
        }

        /// <summary>
        /// Every command key goes to abortarFennotra first, then to normal form handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            abortarFennotra(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }

}
