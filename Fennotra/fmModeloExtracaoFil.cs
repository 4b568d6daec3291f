/*
 * Lets the user choose which distinct values of one attribute column are stored as extraction
 * parameters in fennotra.parametroExtracao for the model attribute whose key is in base.Tag. Load
 * reads the attribute's metadata, resolves the physical table and its connection, fills the global
 * temp table ##codigoAnalisado with the column's distinct values, and loads the grid with a left
 * join that marks codes already stored. Filtering refills the temp table and reloads the grid with
 * an optional LIKE clause. Alterar replaces every stored parameter of the attribute inside one
 * transaction. The fields set in Load are read by the later handlers, so Load must run first.
 */
using Modelos;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmModeloExtracaoFil : fmModeloAlteracao
    {
        /// <summary>
        /// Read from the attribute metadata row in Load and passed to clUsoGeral.colunaPesquisa to
        /// build the searched column expression.
        /// </summary>
        int indRadical, tamMinimoRadical, posInicial, posFinal, indListaFiltro, indTipo, tamMaximo;   
        /// <summary>
        /// colNome is built from fmtColuna and tabelaTema from fmtTabelaFisica, so the column
        /// prefix TB{codTabela} matches the table alias; e.g. codTabela 12 and column NOME give
        /// "TB12.NOME " and " &lt;path&gt; TB12 ".
        /// </summary>
        string colNome, colAlias, tabelaTema, codTabela, codServidor, codColNome, colElemento, conexao, servidor;
        clUsoGeral.ServidorBD produtoBD;
        /// <summary>
        /// When true, the distinct values are copied by one insert-select on the interface
        /// database; when false, they are read over conexao and inserted one row at a time.
        /// </summary>
        bool produtoBDResolve;
        /// <summary>
        /// Starts at 1 to match the SelectedIndex = 1 that Load sets for date attributes; after
        /// that it follows the combo selection.
        /// </summary>
        int dataSelecionada = 1;


        /// <summary>
        /// {0} is the model attribute key from base.Tag and {1} is an optional where clause.
        /// indSelecao is '0' when no stored parameter matches the code, otherwise the stored code;
        /// it is turned into "1"/"0", the checkbox column's TrueValue/FalseValue.
        /// </summary>
        string qryAtFiltro = "select coalesce(PE.codCodigo,'0') indSelecao, CS.codigo txtCodigo, CS.Descricao txtDescricao,  1 indDetalhe from ##codigoAnalisado CS left outer join fennotra.parametroExtracao PE on CS.codigo = PE.codCodigo and PE.codModeloAtributo = {0} {1} order by CS.codigo ";
        /// <summary>
        /// Runs on the interface database, so the source table must be reachable from it; the P1
        /// pair below serves the other case.
        /// </summary>
        string qryCriarTabelaTemp = "insert into ##codigoAnalisado (codigo) Select distinct {0} from {1} ";
        string qryObterTabelaTempP1 = "Select distinct {0} from {1} ";
        string qryCriarTabelaTempP1 = "insert into ##codigoAnalisado (codigo) Values ('{0}') ";
        string qryDeleteParametros = "Delete from fennotra.parametroExtracao where codModeloAtributo={0} ";
        /// <summary>
        /// {3} is inserted unquoted, so it takes either the literal Null or the date type index.
        /// </summary>
        string qryCriaParametros = "insert into fennotra.parametroExtracao (codCodigo, txtDescricao, codModeloAtributo,operador1) values ('{0}','{1}',{2},{3})";
        string qrySelecionaTipoData = "select codChave AS codItem, txtDescricao as txtItem from fennotra.TipoConstante where codTabela = 14 order by codItem";
        /// <summary>
        /// Case-insensitive containment; typing ab gives "where upper(CS.codigo) like
        /// upper('%ab%')".
        /// </summary>
        string qryPreencherGridFiltroFiltro = "where upper(CS.codigo) like upper('%{0}%')";
        string qryObterDescricaoColuna = "Select CO.txtDescricao from fennotra.ColunaTabela CO inner join fennotra.Atributo AT on CO.codColunaTabela = AT.codColunaTabela and AT.codAtributo = {0} ";
        /// <summary>
        /// Load passes 3 as the object type, together with the current theme and collection.
        /// </summary>
        string qryObterServidorObjetoAcervo = "Select codServidor from fennotra.AcervoObjeto where indTipoObjeto = {0} and codTema = {1} and indSituacao = 1 and codAcervo = {2} ";
        /// <summary>
        /// The coalesce calls turn null radical and position values into 0, because Load converts
        /// every value with Convert.ToInt32.
        /// </summary>
        string qryObterDadosAtributoFiltro = "select CO.codTabelaBD, CO.txtNome, CO.codColunaTabela, AT.txtNome txtAlias, co.tamMaximo, indRadical, coalesce(tamMinimoRadical,0) AS tamMinimoRadical, coalesce(posInicial,0) AS posInicial, coalesce(posFinal,0) AS posFinal, indListaFiltro, indTipo from fennotra.Atributo AT inner join fennotra.ColunaTabela CO on AT.codColunaTabela = CO.codColunaTabela where AT.indSituacao = 1 and CO.indSituacao = 1 and AT.codAtributo = {0} ";
        string qryObterProdutoAtributoFiltro = "select BD.indProdutoBD from fennotra.Atributo AT inner join fennotra.ColunaTabela CO on AT.codColunaTabela = CO.codColunaTabela inner join fennotra.TabelaBD TA on TA.codTabelaBD = CO.codTabelaBD inner join fennotra.EsquemaBD ES on ES.codEsquemaBD = TA.codEsquemaBD inner join fennotra.BancoDados BD on BD.codBancoDados = Es.codBancoDados where AT.indSituacao = 1 and CO.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 and TA.indSituacao = 1 and AT.codAtributo = {0} ";
        /// <summary>
        /// Run before each fill; without it a second fill would add the same codes again and
        /// duplicate the grid rows.
        /// </summary>
        string qryLimparCodigoSelecionado = "delete from  ##codigoAnalisado";
        string fmtColuna = "TB{0}.{1} ";
        string fmtTabelaFisica = " {0} TB{1} ";
        
        public fmModeloExtracaoFil()
        {
           
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
          
            string SQL = "";
            //====   Inclui Titulo do Combo   ==============================
            labCombo.Text = "Atributo:";
            //========= Carga Padrão ======================
            base.fmModeloAlteracao_Load(sender, e);
            // The language index is codIdioma minus one.
            this.labFuncionalidade.Text = labFuncionalidade.Text + ":" + clDicionario.fnTraduzTexto(Convert.ToInt32(clUsoGeral.codIdioma) - 1, "Parâmetro").ToUpper();
            cboPesquisa.Items.Add(clUsoGeral.contexto.AtributoNome);
            cboPesquisa.Text = clUsoGeral.contexto.AtributoNome;
            btnFuncao2.Text = clDicionario.palMarcarTodos;
            btnImprimir.Enabled = true;
            btnFuncao2.Visible =  true;
            btnExcluir.Visible = false;
            btnIncluir.Visible = false;
            this.Text = clUsoGeral.fennotraTituloForm;
            string codTema = clUsoGeral.contexto.HiperTemaNome != "" ? clUsoGeral.contexto.HiperTemaNome : clUsoGeral.contexto.TemaNome;
            // The combo must be filled before SelectedIndex = 1 is set below; if filling fails,
            // loading stops here.
            if (!clUsoGeral.fnPovoarCombo(cboTipoData, qrySelecionaTipoData, "")) return;
            SQL = string.Format(qryObterDescricaoColuna, clUsoGeral.contexto.Atributo);
            labDescricao.Text = clUsoGeral.bdInterfaceExecuteScalar(SQL);
            SQL = string.Format(qryObterServidorObjetoAcervo, 3, clUsoGeral.contexto.Tema, clUsoGeral.contexto.Acervo);
            codServidor = clUsoGeral.bdInterfaceExecuteScalar(SQL);
            SQL = string.Format(qryObterDadosAtributoFiltro, clUsoGeral.contexto.Atributo);           
            DataTable tabelaDados = clUsoGeral.bdInterfaceDataReader(SQL);
            // Only the first row of the metadata result is used.
            if (tabelaDados == null) return;
            DataRow linha = tabelaDados.Rows[0];
            codTabela = linha["codTabelaBD"].ToString();
            codColNome = linha["codColunaTabela"].ToString();
            colNome = string.Format(fmtColuna, codTabela, linha["txtNome"].ToString());
            colAlias = linha["txtAlias"].ToString();
            indRadical = Convert.ToInt32(linha["indRadical"].ToString());
            tamMinimoRadical = Convert.ToInt32(linha["tamMinimoRadical"].ToString());
            posInicial = Convert.ToInt32(linha["posInicial"].ToString());
            posFinal = Convert.ToInt32(linha["posFinal"].ToString());
            indTipo = Convert.ToInt32(linha["indTipo"].ToString());
            indListaFiltro = Convert.ToInt32(linha["indListaFiltro"].ToString());
            // Date attributes (indTipo 3) take a maximum size of 0 instead of the column's value.
            if (indTipo == 3) tamMaximo = 0; else tamMaximo = Convert.ToInt32(linha["tamMaximo"].ToString());
           
            // For date attributes the user picks a date type from the combo instead of typing.
            // Setting SelectedIndex to 1 raises SelectedIndexChanged, which copies the combo text
            // into txtPalavra and sets dataSelecionada to 1.
            if (indTipo == 3)
            {
                cboTipoData.Visible = true;
                txtPalavra.ReadOnly = true;
                cboTipoData.SelectedIndex = 1;
            }
            else
            {
                cboTipoData.Visible = false;
               
                txtPalavra.ReadOnly = false;                
            }

            // caminhoObjeto also leaves servidor, conexao and produtoBD in clUsoGeral.objeto,
            // which the next lines read, so they must follow this call.
            string conteiner = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, codTabela, clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Fisico, codServidor);
            servidor = clUsoGeral.objeto.servidor;
            tabelaTema = string.Format(fmtTabelaFisica, conteiner, codTabela);
            conexao = clUsoGeral.objeto.conexao;
            produtoBD = clUsoGeral.objeto.produtoBD;
            produtoBDResolve = clUsoGeral.fnProdutoResolve(clUsoGeral.ServidorBDFennotra, clUsoGeral.bdStringConexao(), produtoBD, conexao);
           
            // The asterisk is appended to the attribute alias shown as the code column header.
            this.dtgFiltro.Columns["txtCodigo"].HeaderText = colAlias + "*";
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionado)) return;

            if (produtoBDResolve)
            {
                // Every later step of this branch depends on this insert succeeding; a failure
                // ends loading before the grid is filled.
                SQL = string.Format(qryCriarTabelaTemp,  clUsoGeral.colunaPesquisa(colNome, indTipo,dataSelecionada, indRadical, posInicial, posFinal, produtoBD),  tabelaTema);
                 if (!clUsoGeral.bdInterfaceExecuteNonQuery(SQL)) return;

                // No filter clause on the first load, so every distinct value is listed.
                SQL = string.Format(qryAtFiltro, base.Tag.ToString(), "");
                if (!clUsoGeral.fnCarregaGrid(this.dtgFiltro, SQL, this.labFuncionalidade)) return ;
            }
            else
            {
                SQL = string.Format(qryObterTabelaTempP1, clUsoGeral.colunaPesquisa(colNome, indTipo, dataSelecionada, indRadical, posInicial, posFinal, produtoBD), tabelaTema);
                DataTable dtbRegistros = clUsoGeral.bdInterfaceDataReader(clUsoGeral.objeto.produtoBD, SQL, conexao);
                if (dtbRegistros == null) return;

                foreach (DataRow row in dtbRegistros.Rows)
                {
                    // Single quotes are doubled so the value stays one SQL literal; a failed
                    // insert stops the fill with only part of the values copied.
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarTabelaTempP1, row[0].ToString().Replace("'", "''")))) return;
                }

                SQL = string.Format(qryAtFiltro, base.Tag.ToString(), "");
                // A failed grid load does not stop here, so the button states and the checkbox
                // pass below still run.
                if (!clUsoGeral.fnCarregaGrid(this.dtgFiltro, SQL, this.labFuncionalidade))
                {
                }
            }
        
            btnAlterar.Enabled = dtgFiltro.Rows.Count >= 0;
            btnImprimir.Enabled = btnAlterar.Enabled;

            // Copies the stored-selection marker into the checkbox column, so codes already saved
            // appear checked.
            for (int i = 0; i < dtgFiltro.RowCount; i++)
            {
                if (dtgFiltro.Rows[i].Cells["indSelecao"].Value.ToString() != "0") dtgFiltro.Rows[i].Cells["chbSelecionar"].Value = "1";
                else dtgFiltro.Rows[i].Cells["chbSelecionar"].Value = "0";
            }
        }
       
        public override void btnFiltrar_Click(object sender, System.EventArgs e)
        {           
            //====   Filtrar    ==========================
            base.btnFiltrar_Click(sender, e);
            string SQL = "";
            string filtro = "";
          
            if (!clUsoGeral.bdInterfaceExecuteNonQuery(qryLimparCodigoSelecionado)) return;
           
            // For date attributes txtPalavra holds the combo text, so no LIKE filter is applied.
            if (txtPalavra.Text == "" || cboTipoData.Visible) filtro = "";
            else filtro = string.Format(qryPreencherGridFiltroFiltro, this.txtPalavra.Text.Replace("'", "''"));
           
            if (produtoBDResolve)
            {
                SQL = string.Format(qryCriarTabelaTemp, clUsoGeral.colunaPesquisa(colNome, indTipo, dataSelecionada, indRadical, posInicial, posFinal, produtoBD), tabelaTema);
                if (!clUsoGeral.bdInterfaceExecuteNonQuery(SQL)) return;

                SQL = string.Format(qryAtFiltro, base.Tag.ToString(), filtro);
                if (!clUsoGeral.fnCarregaGrid(this.dtgFiltro, SQL, this.labFuncionalidade)) return ;
            }
            else
            {
                SQL = string.Format(qryObterTabelaTempP1, clUsoGeral.colunaPesquisa(colNome, indTipo, dataSelecionada,indRadical, posInicial, posFinal,produtoBD), tabelaTema);
                DataTable dtbRegistros = clUsoGeral.bdInterfaceDataReader(clUsoGeral.objeto.produtoBD, SQL, conexao);
                if (dtbRegistros == null) return;

                foreach (DataRow row in dtbRegistros.Rows)
                {
                    if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarTabelaTempP1, row[0].ToString().Replace("'", "''")))) return;
                }

                SQL = string.Format(qryAtFiltro, base.Tag.ToString(), filtro);
                if (!clUsoGeral.fnCarregaGrid(this.dtgFiltro, SQL, this.labFuncionalidade))
                {
                }
            }
            // The filter word is cleared once it has been used.
            this.txtPalavra.Text = "";
            btnAlterar.Enabled = dtgFiltro.Rows.Count >= 0;
            btnImprimir.Enabled = btnAlterar.Enabled;
            for (int i = 0; i < this.dtgFiltro.RowCount; i++)
            {
                if (this.dtgFiltro.Rows[i].Cells["indSelecao"].Value.ToString() != "0") this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value = "1";
                else this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value = "0";
            }
        }
        private void dtgFiltro_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.usrClickGrid(this.dtgFiltro, e, "chbSelecionar");
        }
        
        private void dtgFiltro_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }
       
        public override void btnFuncao2_Click(object sender, System.EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
            // The button is passed with the grid so the helper can act on both when marking every
            // row.
            clUsoGeral.selecionarGrid(this.btnFuncao2, this.dtgFiltro, "chbSelecionar");
        }

        public override void btnAlterar_Click(object sender, System.EventArgs e)
        {
            //====   Alterar   ============================
            base.btnAlterar_Click(sender, e);

            clUsoGeral.mensagemAguarde();
            int totalSelecionado = 0;
            // Checked cells hold "1", so the sum equals the number of checked rows; three checked
            // rows give 3.
            for (int i = 0; i < this.dtgFiltro.RowCount; i++)
            {
                if (this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value.ToString() != "0")
                        totalSelecionado += Convert.ToInt32(this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value.ToString());
            }
            // With nothing checked, saving deletes every stored parameter, so the user must
            // confirm before going on.
            if (totalSelecionado == 0)
            {
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgPerdaInformacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            }
            // More than 1000 checked rows only shows a message and changes nothing.
            if (totalSelecionado > 1000)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgNumeroMaximoParametros, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;

                // Deleting everything before inserting means the stored set ends up equal to the
                // checked rows.
                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(string.Format(qryDeleteParametros, base.Tag.ToString()))) return;
                // The unquoted word Null stores SQL NULL in operador1; for date attributes the
                // combo index is stored instead, e.g. index 2 stores 2.
                string tipoData = "Null";
                if (cboTipoData.Visible) tipoData = this.cboTipoData.SelectedIndex.ToString();
                for (int i = 0; i < this.dtgFiltro.RowCount; i++)
                {
                    if (this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value != null)
                        if (this.dtgFiltro.Rows[i].Cells["chbSelecionar"].Value.ToString() != "0")
                            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(
                                string.Format(qryCriaParametros,
                                this.dtgFiltro.Rows[i].Cells["txtCodigo"].Value.ToString().Replace("'", "''"),
                                this.dtgFiltro.Rows[i].Cells["txtDescricao"].Value.ToString().Replace("'", "''"),
                                 base.Tag.ToString(), 
                                tipoData)))
                            { }
                }
                // The deletes and inserts only take effect when the transaction is concluded; if
                // it fails, the success message is not shown.
                if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
                clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Overridden with an empty body, so the base form's resize handling does not run for this
        /// form.
        /// </summary>
        public override void fmModeloAlteracao_Resize(object sender, EventArgs e)
        {
        }
        public override void btnImprimir_Click(object sender, System.EventArgs e)
        {
            base.btnImprimir_Click(sender, e);
        }

        private void cboTipoData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen date type's text becomes the search word, which stays read-only for date
            // attributes.
            if (cboTipoData.Visible) txtPalavra.Text = cboTipoData.Text;
            else txtPalavra.Text = "";
            // Read by colunaPesquisa on the next filter.
            dataSelecionada = cboTipoData.SelectedIndex;
        }

        private void cboTipoData_Click(object sender, EventArgs e)
        {
            // Records access data together with the current combo text.
            clUsoGeral.fnRegistrarDadosAcesso(this, cboTipoData.Text);
             
        }
    }
}
