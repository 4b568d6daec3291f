/*
 * Shows the objects recorded for one acervo and the server each one uses, and holds the logic for
 * moving a table's objects to another server. Load reads the acervo code from the form's Tag,
 * prepares table addresses from the active tables, then fills the grid from a three-branch union
 * query and fills the server combo. A save checks that the chosen server holds the table and all
 * its registered columns, updates every grid row that shares the same origin table inside one
 * transaction, commits, reloads the grid and reselects the row. Selection, scrolling, printing and
 * closing call helpers in clUsoGeral for the description label, access logging and reports.
 */
using System;

using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
using Modelos;
namespace Fennotra
{
    ///<summary>
    ///Manter a codigoAcervo em tag do form.
    ///O codigoAcervo tem que estar selecionado na query de select.
    ///<para />
    ///dtgObjeto - Mostra os objetos selecionados para o repositorio.
    ///</summary>
    public partial class fmAcervoObjeto : Form
    {
        /// <summary>
        /// Union of three branches, one per object kind: Tema rows get indTipoObjeto 3,
        /// TipoElemento rows get 1 and Dimensao rows get 2. Each branch keeps only active objects
        /// linked to acervo {0} in AcervoObjeto with the matching indTipoObjeto. The kind label
        /// comes from TipoConstante with codTabela 4 and codChave equal to the kind. The server
        /// alias is looked up from AcervoObjeto.codServidor, and txtOrigem comes from a
        /// ##codigoSelecionado table joined on codTabelaBD. Because of the inner joins, an object
        /// whose table has no schema, database, server or ##codigoSelecionado row is left out.
        /// </summary>
        string qryObjetosAcervoLoad = "SELECT TE.txtNome, TE.txtDescricao, AO.codAcervo, TE.codTema AS codObjeto, T2.txtDescricao AS txtObjeto, " +
"CS.descricao txtOrigem, (SELECT  txtAlias FROM fennotra.Servidor WHERE(codServidor = AO.codServidor)) AS txtDestino, AO.codServidor, " +
"coalesce(AO.codTema,0) AS indSelecao, 3 AS indTipoObjeto, AO.codAcervoObjeto, TB.codTabelaBD " +
"FROM fennotra.Tema TE INNER JOIN fennotra.AcervoObjeto AO ON AO.codTema = TE.codTema AND AO.codAcervo = {0} AND AO.indTipoObjeto = 3 INNER JOIN " +
"fennotra.TipoConstante T2 ON T2.codTabela = 4 AND T2.codChave = 3 INNER JOIN " +
"fennotra.TabelaBD TB ON TB.codTabelaBD = TE.codTabelaBD INNER JOIN fennotra.EsquemaBD ES ON ES.codEsquemaBD = TB.codEsquemaBD INNER JOIN " +
"fennotra.BancoDados BD ON BD.codBancoDados = ES.codBancoDados INNER JOIN fennotra.Servidor SO ON SO.codServidor = BD.codServidor inner join " +
"##codigoSelecionado CS on CS.codigo = TB.codTabelaBD " +
"WHERE (TE.indSituacao = 1) " +
"UNION " +
"SELECT TE.txtNome, ' ' AS txtDescricao, AO.codAcervo, TE.codTipoElemento AS codObjeto, T2.txtDescricao AS txtObjeto, " +
"C2.descricao txtOrigem, (SELECT txtAlias FROM fennotra.Servidor Servidor_2 WHERE(codServidor = AO.codServidor)) AS txtDestino, AO.codServidor, " +
"coalesce(AO.codTipoElemento,0) AS indSelecao, 1 AS indTipoObjeto, AO.codAcervoObjeto, TB.codTabelaBD " +
"FROM fennotra.TipoElemento TE INNER JOIN " +
"fennotra.AcervoObjeto AO ON AO.codTipoElemento = TE.codTipoElemento AND AO.codAcervo = {0} AND AO.indTipoObjeto = 1 INNER JOIN " +
"fennotra.TipoConstante T2 ON T2.codTabela = 4 AND T2.codChave = 1 INNER JOIN fennotra.ColunaTabela CT ON CT.codColunaTabela = TE.codChaveElemento INNER JOIN " +
"fennotra.TabelaBD TB ON TB.codTabelaBD = CT.codTabelaBD INNER JOIN fennotra.EsquemaBD ES ON ES.codEsquemaBD = TB.codEsquemaBD INNER JOIN " +
"fennotra.BancoDados BD ON BD.codBancoDados = ES.codBancoDados INNER JOIN fennotra.Servidor SO ON SO.codServidor = BD.codServidor inner join " +
"##codigoSelecionado{1} C2 on C2.codigo = TB.codTabelaBD " +
"WHERE (TE.indSituacao = 1) " +
"UNION " +
"SELECT DI.txtNome, DI.txtDescricao, AO.codAcervo, DI.codDimensao AS codObjeto, T2.txtDescricao AS txtObjeto, c3.descricao AS txtOrigem, " +
"(SELECT txtAlias FROM fennotra.Servidor Servidor_1 WHERE(codServidor = AO.codServidor)) AS txtDestino, AO.codServidor, " +
"coalesce(AO.codDimensao,0) AS indSelecao, 2 AS indTipoObjeto, AO.codAcervoObjeto, TB.codTabelaBD " +
"FROM fennotra.Dimensao DI INNER JOIN " +
"fennotra.AcervoObjeto AO ON AO.codDimensao = DI.codDimensao AND AO.codAcervo = {0} AND AO.indTipoObjeto = 2 INNER JOIN " +
"fennotra.TipoConstante T2 ON T2.codTabela = 4 AND T2.codChave = 2 INNER JOIN fennotra.ColunaTabela CT ON CT.codColunaTabela = DI.codCodigoTabela INNER JOIN " +
"fennotra.TabelaBD TB ON TB.codTabelaBD = CT.codTabelaBD INNER JOIN fennotra.EsquemaBD ES ON ES.codEsquemaBD = TB.codEsquemaBD INNER JOIN " +
"fennotra.BancoDados BD ON BD.codBancoDados = ES.codBancoDados INNER JOIN fennotra.Servidor SO ON SO.codServidor = BD.codServidor inner join " +
"##codigoSelecionado{2} C3 on C3.codigo = TB.codTabelaBD " +
"WHERE (DI.indSituacao = 1) ";

        /// <summary>
        /// {0} is the new server code and {1} is the codAcervoObjeto of one grid row, so each call
        /// changes exactly one AcervoObjeto record.
        /// </summary>
        string qryUpdateServidorAcervo = "Update fennotra.AcervoObjeto set codServidor = {0} where codAcervoObjeto = {1}";
        string qryNomeServidor = "select txtNome from fennotra.Servidor where codServidor = {0} ";
        string qryColunasTabela = "select txtNome from fennotra.ColunaTabela where codTabelaBD = {0} and indSituacao = 1 order by txtNome";
        /// <summary>
        /// Lists active servers as codItem/txtItem pairs; the text shown is the alias, but the list
        /// is ordered by txtNome.
        /// </summary>
        string qryComboServidor = "Select codServidor as codItem, txtAlias as txtItem "+
            " from fennotra.Servidor where indSituacao = 1 order by txtNome";
        /// <summary>
        /// Codes of every active table, passed to fnCriarEnderecosObjetosBD before the grid query
        /// runs.
        /// </summary>
        string qrySelecionaCodigosTabela = "select codTabelaBD from fennotra.TabelaBD where indSituacao = 1 ";
        string qryAcervo = "select txtNome from fennotra.Acervo where codAcervo = {0} ";
        public fmAcervoObjeto()
        {
            InitializeComponent();
            
        }

        private void fmAcervoObjeto_Load(object sender, EventArgs e)
        {
            string par;
            // These captions are assigned after fnTraduzir, so they replace whatever it wrote on
            // these controls.
            this.Text = clUsoGeral.fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;
            btnRetornar.Text = clDicionario.palRetornar;
            btnImprimir.Text = clDicionario.palImprimir;
            // Reset to "0" before the label is handed to fnCarregaGrid below.
            labFuncionalidade.Tag = "0";
            string tipo = "";
            string tipo2 = "";
            // On MySQL the second and third branches read ##codigoSelecionado2 and
            // ##codigoSelecionado3. On any other server all three read ##codigoSelecionado.
            if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
            {
                tipo = "2";tipo2 = "3";
            }
            // The form's Tag must already hold the acervo code, because it is formatted straight
            // into this query and into the grid query.
            labAcervo.Text = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryAcervo, Tag.ToString()));
            // The grid query runs only after this call succeeds; on false the handler returns and
            // the grid and combo stay empty.
            if (!clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela,clUsoGeral.ObjetoBD.Tabela, 
                                                    clUsoGeral.RepositorioObjeto.Logico,
                                                    clUsoGeral.ObjetoBD.Tabela))
                return;
            // The arguments are codAcervo and the two suffixes. For example, on MySQL the
            // second branch reads ##codigoSelecionado2.
            par = string.Format(qryObjetosAcervoLoad, Tag.ToString(), tipo, tipo2);
            // The server combo is filled only when the grid loads; the combo's own result changes
            // nothing.
            if (clUsoGeral.fnCarregaGrid(dtgObjeto, par, labFuncionalidade))
                if (clUsoGeral.fnPovoarCombo(cboServidor,qryComboServidor,""))
                { } ;
            
        }

        /// <summary>
        /// Applies the server picked in cboServidor to the current row and to every row that shares
        /// its origin table, all in one transaction.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            string codServidor = cboServidor.SelectedValue.ToString();
            string tabelaBD = dtgObjeto.CurrentRow.Cells[dtgObjeto.Columns["codTabelaBD"].Index].Value.ToString();
            string updt = "";
            // Validation comes before the transaction starts, so a server that lacks the table or
            // a column leaves the database untouched.
            if (!validaTabelaServidorAlternativo(codServidor, tabelaBD)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            string codAcervoObjetoRef = dtgObjeto.CurrentRow.Cells[dtgObjeto.Columns["codAcervoObjeto"].Index].Value.ToString();
            updt= string.Format(qryUpdateServidorAcervo,
                        cboServidor.SelectedValue.ToString(),
                        dtgObjeto.CurrentRow.Cells[dtgObjeto.Columns["codAcervoObjeto"].Index].Value.ToString());
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(updt)) return;
            // Loop example: rows 10 and 11 have txtOrigem "Vendas" and row 12 has "Clientes". With
            // row 10 current, row 10 is updated above and row 11 here, while row 12 keeps its
            // server.
            int indC = dtgObjeto.Columns["txtOrigem"].Index;
            string txtOrigemRef = dtgObjeto.CurrentRow.Cells[indC].Value.ToString();
            // The row index is saved before the reload so the same position can be selected again
            // afterwards.
            int indRow = dtgObjeto.SelectedRows[0].Index;
            for (int nx = 0; nx < dtgObjeto.RowCount; nx++)
            {
                if (dtgObjeto.Rows[nx].Cells["txtOrigem"].Value.ToString() == txtOrigemRef)
                    if (dtgObjeto.Rows[nx].Cells["codAcervoObjeto"].Value.ToString() != codAcervoObjetoRef)
                    {
                        updt = string.Format(qryUpdateServidorAcervo, cboServidor.SelectedValue.ToString(),
                            dtgObjeto.Rows[nx].Cells[dtgObjeto.Columns["codAcervoObjeto"].Index].Value.ToString());

                        clUsoGeral.bdInterfaceEmTransacao.incluir(updt);
                    }
            }
            // Builds the same MySQL table suffixes that Load uses, so the reload reads the same
            // ##codigoSelecionado tables.
            updt = string.Format(qryObjetosAcervoLoad, Tag.ToString(),
                clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql ? "2" : "",
                clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql ? "3" : ""); ;
           // The grid reloads only after the commit succeeds, so it shows the saved servers.
           if( clUsoGeral.bdInterfaceEmTransacao.concluir())
                if (clUsoGeral.fnCarregaGrid(dtgObjeto, updt, labFuncionalidade))
                {
                    dtgObjeto.Rows[indRow].Selected = true;
                    dtgObjeto.CurrentCell = dtgObjeto.Rows[indRow].Cells[0];
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgExito,"FENNOTRA",
                        MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
        }
        
        private void btnRetornar_Click(object sender, EventArgs e)
        {
            Close();
        }
        //verifica se existe a tabela no servidor selecionado e se existe todas as colunas da tabela da tabela.
        private bool validaTabelaServidorAlternativo(string codServidor, string codTabela)
        {
            // Returns true only when the server holds the table and every active column registered
            // for it; extra physical columns are allowed.
            string txtTabelaBD,txtEsquema,txtCatalogoBD,txtServidor,txtConexao;
            clUsoGeral.ServidorBD produtoBD;
            string qryPar = "";
            
            // caminhoObjeto fills clUsoGeral.objeto for the physical table on the given server;
            // the fields read next depend on this call running first.
            txtTabelaBD = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabela, clUsoGeral.ObjetoBD.Tabela,
                                                    clUsoGeral.RepositorioObjeto.Fisico, codServidor);
            txtTabelaBD = clUsoGeral.objeto.tabela;
            txtEsquema = clUsoGeral.objeto.schema;
            txtCatalogoBD = clUsoGeral.objeto.banco;
            txtServidor = clUsoGeral.objeto.servidor;
            txtConexao = clUsoGeral.objeto.conexao;
            produtoBD = clUsoGeral.objeto.produtoBD;
            qryPar = string.Format(qryNomeServidor, codServidor);
            string servNome = clUsoGeral.bdInterfaceExecuteScalar(qryPar);
            DataTable dtTab = clUsoGeral.fnObterCatalogoBD(produtoBD, txtConexao,
                txtServidor, txtCatalogoBD, txtEsquema);
            // A null catalog or column list returns false without a message from this method.
            if (dtTab == null) return false;
            bool fnd = false;

            // Table names are compared without regard to case, so "clientes" matches "CLIENTES".
            foreach (DataRow row in dtTab.Rows)
            {
                if (row["Table_name"].ToString().ToUpper() == txtTabelaBD.ToUpper())
                {
                    fnd = true;
                    break;
                }
            }
            if (!fnd)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInexistenteNoServidor, txtTabelaBD,
                    "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            };
            //Mostra os nomes das colunas atuais da tabela.
            DataTable dtCah = clUsoGeral.fnObterColunasTabelaBD(produtoBD, txtConexao, txtCatalogoBD, txtEsquema, 
                                    txtTabelaBD,txtServidor);
            if (dtCah == null) return false;
            //Mostra os nomes das colunas que deve existir na tabela.
            DataTable dtCol = clUsoGeral.bdInterfaceDataReader(string.Format(qryColunasTabela, codTabela));
            if (dtCol == null) return false;
            // Example: registered columns ID and NOME against physical columns id, nome and data
            // passes; against id alone it reports NOME and returns false. Only the first missing
            // column is reported.
            foreach (DataRow row1 in dtCol.Rows)
            {
                fnd = false;
                foreach (DataRow row2 in dtCah.Rows)
                {
                    if (row2["Column_name"].ToString().ToUpper() == row1["txtNome"].ToString().ToUpper())
                    {
                        fnd = true;
                        break;
                    }
                }
                if (!fnd)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgColunaInexistenteNoServidor,
                        row1["txtNome"].ToString(), "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Puts the current row's txtDescricao text in the label under the grid, via
        /// fnDtgObservacao.
        /// </summary>
        private void dtgObjeto_SelectionChanged(object sender, EventArgs e)
        {
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgObjeto, "txtDescricao");
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Access is recorded with the print button before the report is built from the title,
            // the acervo name and the grid.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            //Acervo:  Nome do Acervo
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, clDicionario.palAcervo + ": ", labAcervo.Text, dtgObjeto);
        }

        /// <summary>
        /// Follows the same validation, update and row-loop steps as btnSalvar_Click; the reload
        /// query is formatted with the acervo code alone.
        /// </summary>
        private void x_btnSalvar_Click(object sender, EventArgs e)
        {
            string codServidor = cboServidor.SelectedValue.ToString();
            string tabelaBD = dtgObjeto.CurrentRow.Cells[dtgObjeto.Columns["codTabelaBD"].Index].Value.ToString();
            string updt = "";
            if (!validaTabelaServidorAlternativo(codServidor, tabelaBD)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            string codAcervoObjetoRef = dtgObjeto.CurrentRow.Cells[dtgObjeto.Columns["codAcervoObjeto"].Index].Value.ToString();
            updt = string.Format(qryUpdateServidorAcervo,
                        cboServidor.SelectedValue.ToString(),
                        dtgObjeto.CurrentRow.Cells[dtgObjeto.Columns["codAcervoObjeto"].Index].Value.ToString());
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(updt)) return;
            int indC = dtgObjeto.Columns["txtOrigem"].Index;
            string txtOrigemRef = dtgObjeto.CurrentRow.Cells[indC].Value.ToString();
            int indRow = dtgObjeto.SelectedRows[0].Index;
            for (int nx = 0; nx < dtgObjeto.RowCount; nx++)
            {
                if (dtgObjeto.Rows[nx].Cells["txtOrigem"].Value.ToString() == txtOrigemRef)
                    if (dtgObjeto.Rows[nx].Cells["codAcervoObjeto"].Value.ToString() != codAcervoObjetoRef)
                    {
                        updt = string.Format(qryUpdateServidorAcervo, cboServidor.SelectedValue.ToString(),
                            dtgObjeto.Rows[nx].Cells[dtgObjeto.Columns["codAcervoObjeto"].Index].Value.ToString());

                        clUsoGeral.bdInterfaceEmTransacao.incluir(updt);
                    }
            }
            updt = string.Format(qryObjetosAcervoLoad, Tag.ToString());
            ;
            if (clUsoGeral.bdInterfaceEmTransacao.concluir())
                if (clUsoGeral.fnCarregaGrid(dtgObjeto, updt, labFuncionalidade))
                {
                    dtgObjeto.Rows[indRow].Selected = true;
                    dtgObjeto.CurrentCell = dtgObjeto.Rows[indRow].Cells[0];
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
        }

        /// <summary>
        /// Access is recorded against btnRetornar however the form closes.
        /// </summary>
        private void fmAcervoObjeto_FormClosing(object sender, FormClosingEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        /// <summary>
        /// Scrolling the form or the grid records access without naming a control.
        /// </summary>
        private void fmAcervoObjeto_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void dtgObjeto_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void labDescricao_DoubleClick(object sender, EventArgs e)
        {
            string pTexto = ((Label)sender).Text;
            // Blank or whitespace-only text opens no window. Otherwise the text goes in the new
            // form's Tag, and the form opens as a modal dialog.
            if (pTexto.Trim() == "")
                return;
            fmModeloTextoObs fm = new fmModeloTextoObs();
            fm.Tag = pTexto;
            fm.ShowDialog();
        }
    }
}
