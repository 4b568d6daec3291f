/*
 * Imports catalog objects (tables, columns, attributes, themes, element types, dimensions and
 * pivot links) from a fixed-layout text file into the fennotra tables. btnFuncao2_Click reads and
 * checks the file into the shared dados list of dadosFennotra records, fills the preview grid and
 * offers destination schemas in cboPesquisa. btnIncluir_Click then opens one
 * bdInterfaceEmTransacao transaction and runs processaColunas, processaElementoEsquema,
 * processaDimensaoEsquema and its own loop, in that order. Each record keeps its key in the
 * exporting system (pkOrigem) and, once found or inserted, its key here (pkObjeto), and later
 * passes rewrite foreign keys by finding the earlier record with the matching pkOrigem. Header
 * records (operacao 1) fill the shared column-name arrays that posicao and execSqlCmd use to place
 * values, and the run ends with concluir only when no error was recorded and nothing was
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FenraTec;
namespace Fennotra
{
    /// <summary>
    /// Form built on fmModeloAlteracao: it reuses that base's combo, description label, central
    /// panel and buttons, with btnFuncao2 loading the file and btnIncluir running the import.
    /// </summary>
    public class fmImportObjetos : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Read-only preview grid with one row per shown record; the hidden numSequencia column
        /// holds the record's sequence number so msgErro can write a status into txtObserva.
        /// </summary>
        private DataGridView dtgImport;
        private DataGridViewTextBoxColumn txtObjeto;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtAlias;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtObserva;
        private DataGridViewTextBoxColumn numSequencia;

        /// <summary>
        /// Fills the schema combo from active EsquemaBD rows joined to the global temporary table
        /// ##CodigoSelecionado, which supplies both the filter and the display text; that table
        /// must exist in the session when fnPovoarCombo runs, and btnFuncao2_Click calls it right
        /// after fnCriarEnderecosObjetosBD succeeds.
        /// </summary>
        private string qrySelecionaEsquema =
        "SELECT  SC.codEsquemaBD as codItem, TM.Descricao AS txtItem "
        + "FROM fennotra.EsquemaBD SC "
        + "INNER JOIN ##CodigoSelecionado TM ON TM.Codigo = SC.codEsquemaBD "
        + "WHERE (SC.indSituacao = 1) order by TM.Descricao ";

        /// <summary>
        /// Schema codes whose database alias ({0}) and schema alias ({1}) match, ignoring case, on
        /// active servers, databases and schemas; btnFuncao2_Click fills the placeholders with the
        /// aliases from the file's code 1 and code 2 header records.
        /// </summary>
        private string qrySelecionaCodigosEsquema =
        "select distinct ES.codEsquemaBD "
        + "from fennotra.servidor SE "
        + "inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor "
        + "inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados "
        + "where SE.indSituacao = 1 and BD.indSituacao = 1 and ES.indSituacao = 1 "
        + "and upper(BD.txtAlias)=upper('{0}') and upper(ES.txtAlias) = upper('{1}')";

        /// <summary>
        /// Turns an attribute's indClasse value into descriptive text for the preview grid;
        /// codTabela 2 selects which constant list is read.
        /// </summary>
        string qryClasse =
        "Select txtDescricao from fennotra.TipoConstante where codTabela = 2 and codChave = {0} ";
        /// <summary>
        /// Destination table with the same name, ignoring case, in schema {1}; processaColunas
        /// reuses a found table instead of inserting it.
        /// </summary>
        string qryTabela =
        "select * from fennotra.TabelaBD where upper(txtNome) = upper('{0}') and codEsquemaBD = {1} ";
        /// <summary>
        /// Theme lookup by name alone, over every table; any hit stops that theme from being
        /// imported.
        /// </summary>
        string qryTema =
        "select * from fennotra.Tema where upper(txtNome) = upper('{0}')  ";
        /// <summary>
        /// Every attribute already defined on any column of destination table {0}; a non-empty
        /// result makes processaColunas flag the table as an error.
        /// </summary>
        string qryAtributo =
        "select * from fennotra.Atributo AT inner join fennotra.ColunaTabela CT on CT.codColunaTabela = AT.codColunaTabela where CT.codTabelaBD ={0} ";
        /// <summary>
        /// Column {0} of destination table {1}; a hit is reused as the column record's destination
        /// key.
        /// </summary>
        string qryColuna =
        "select * from fennotra.ColunaTabela where upper(txtNome) = upper('{0}') and codTabelaBD = {1} ";
        /// <summary>
        /// Active element type by name; used at load for code 31 records and in
        /// processaElementoEsquema to choose between reusing and inserting.
        /// </summary>
        string qryTipoElemento =
        "select codTipoElemento from fennotra.TipoElemento where upper(txtNome) = upper('{0}') and indSituacao = 1 ";
        /// <summary>
        /// Active dimension by name; used at load for code 32 records and in
        /// processaDimensaoEsquema to choose between reusing and inserting.
        /// </summary>
        string qryDimensao =
        "select codDimensao from fennotra.Dimensao where upper(txtNome) = upper('{0}') and indSituacao = 1 ";
        /// <summary>
        /// Active server code by name; code 21 records pass the form's current server name.
        /// </summary>
        string qryCodservidor =
        "select codServidor from fennotra.servidor where upper(txtNome) = upper('{0}') and indSituacao = 1 ";
        string qryCodBancoDados =
        "select codBancoDados from fennotra.BancoDados where upper(txtAlias) = upper('{0}')and codServidor = {1} and indSituacao = 1 ";
        /// <summary>
        /// Schema and database codes for database alias {0}, schema alias {1} and server code {2};
        /// the code 22 branch accepts only exactly one row.
        /// </summary>
        string qryCodSchema =
        "select ES.codEsquemaBD, ES.codBancoDados from fennotra.EsquemaBD ES inner join fennotra.BancoDados BD "
        + "on BD.codBancoDados = ES.codBancoDados where upper(BD.txtAlias) = upper('{0}') and upper(ES.txtAlias) = upper('{1}') "
        + "and BD.codServidor = {2} and ES.indSituacao = 1 and BD.indSituacao = 1 ";

        /// <summary>
        /// Active destination table {0} in schema {1}; code 23 records set the table that following
        /// code 24 records refer to.
        /// </summary>
        string qryCodTabela =
        "select codTabelaBD from fennotra.TabelaBD where upper(txtNome) = upper('{0}') and codEsquemaBD = {1} "
        + "and indSituacao = 1 ";
        /// <summary>
        /// Active column {0} of table {1}; code 24 records set _codColuna from it for later code 26
        /// records.
        /// </summary>
        string qryCodColuna =
        "select codColunaTabela from fennotra.ColunaTabela where upper(txtNome) = upper('{0}') and codTabelaBD = {1} "
        + "and indSituacao = 1 ";

        /// <summary>
        /// Fallback for pivot fixes: an active attribute with indClasse 5 on column {0} named {1}.
        /// </summary>
        string qryCodAtributoPivot =
        "select codAtributo from fennotra.Atributo where codColunaTabela = {0} and indClasse = 5 and upper(txtNome) = ('{1}') "
        + "and indSituacao = 1 ";

        /// <summary>
        /// Sets codPivot {0} on attribute {1}; run by code 26 records once both attributes exist in
        /// the destination.
        /// </summary>
        string qryCorrigePivotado =
        "update fennotra.Atributo set codPivot = {0} where codAtributo = {1} ";


        /// <summary>
        /// Status text written into a grid row when its record was processed without error.
        /// </summary>
        string strOk = "Ok";
        /// <summary>
        /// Every record of the loaded file, in file order; filled by btnFuncao2_Click and read,
        /// with pkObjeto updated, by every import pass.
        /// </summary>
        List<dadosFennotra> dados = new List<dadosFennotra>();
        /// <summary>
        /// Latest database and schema names read at load: codes 1 and 21 set banco, codes 2 and 22
        /// set esquema.
        /// </summary>
        string banco = "";
        string esquema = "";
        /// <summary>
        /// Set only from the header records of codes 1 and 2; they fill qrySelecionaCodigosEsquema
        /// to choose the destination schemas offered in the combo.
        /// </summary>
        string bancoOrigem = "";
        string esquemaOrigem = "";
        /// <summary>
        /// Column-name lists from header records; data rows are split on ';' and read at the index
        /// posicao finds in the matching list, and execSqlCmd uses the list as the INSERT column
        /// list. Several record codes share one list (for example 9, 10 and 32 share
        /// colsTabDimensao), so the most recent header applies.
        /// </summary>
        string[] colsTabTabela = null;
        string[] colsTabColuna = null;
        string[] colsTabAtributo = null;
        string[] colsTabTema = null;
        string[] colsTabAtributoTema = null;
        string[] colsTabElemento = null;
        string[] colsTabDimensao = null;
        /// <summary>
        /// Set when the user presses Cancel on an error prompt or when execSqlCmd fails; each pass
        /// stops its loop once it is true. The local temErro flags differ: errors accepted with OK
        /// let processing continue, but the run still ends with cancelar.
        /// </summary>
        bool cancel = false;
        private System.ComponentModel.IContainer components = null;


        public fmImportObjetos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// btnIncluir is shown but disabled until a valid file is loaded and a schema chosen; the
        /// load button (btnFuncao2) appears only when nivelAutorizacaoGrupoItens equals the text
        /// "3".
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            labCombo.Text = clDicionario.palSchema;
            btnIncluir.Visible = true;
            btnIncluir.Enabled = false;
            btnExcluir.Visible = false;
            btnAlterar.Visible = false;
            btnImprimir.Enabled = false;
            btnFiltrar.Visible = false;
            txtPalavra.Visible = false;
            btnFuncao2.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == 3.ToString();
            btnFuncao2.Text = clDicionario.palImportarObjetos;
            cboPesquisa.Enabled = true;
        }
        /// <summary>
        /// Runs the import in one transaction after the user confirms: the three process methods
        /// create or reuse tables, columns, element types and dimensions, then the loop below
        /// handles attributes, themes, theme links and the code 21 to 26 records that fix pivot
        /// attributes. Every pass walks dados in file order and relies on state left by earlier
        /// records, such as txtClasse from an operacao 2 record or _codTabela from a code 23
        /// record.
        /// </summary>
        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            // A previous run may have left cancel true, so it is reset before anything else.
            cancel = false;
            base.btnIncluir_Click(sender, e);
            string caminho = clUsoGeral.caminhoObjeto(
            clUsoGeral.ObjetoBD.Schema, cboPesquisa.SelectedValue.ToString(), clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Fisico, "");

            string servidor = clUsoGeral.objeto.servidor;
            string databaseName = clUsoGeral.objeto.banco;
            string databaseSchema = clUsoGeral.objeto.schema;
            string strConexao = clUsoGeral.objeto.conexao;
            string _codServidor = "";
            string _codEsquema = "";
            string _codBancoDados = "";
            string _codTabela = "";
            string _codColuna = "";
            string _codAtributo = "";
            clUsoGeral.ServidorBD produto = clUsoGeral.objeto.produtoBD;
            int codRet = 0;
            string txtNome = "";
            string txtNomeColuna = "";
            string txtClasse = "";
            string xSql = "";
            dadosFennotra tabelaItem;
            string[] campos = null;
            string[] colsBD = null;
            int ind = 0;
            bool temErro = false;
            // Cancel on the confirmation returns before the transaction is opened.
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgCriarObjetos + "\n" + servidor.ToUpper(), "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) { return; }
            // Opened before the passes so every insert and update they make through
            // bdInterfaceEmTransacao ends together, with cancelar or concluir.
            clUsoGeral.bdInterfaceEmTransacao.iniciar();
            clUsoGeral.mensagemAguarde();
            // Elements and dimensions remap their column keys through the code 4 records that
            // processaColunas fills, so this order is needed. processaElementoEsquema and
            // processaDimensaoEsquema return true regardless, so a failed insert inside them shows
            // only through the cancel field set by execSqlCmd, which is checked next.
            if (processaColunas())
                if (processaElementoEsquema())
                    if (processaDimensaoEsquema())
                    {

                    }
                    else
                        cancel = true;
                else
                    cancel = true;
            else
                cancel = true;

            if (cancel)
                clUsoGeral.bdInterfaceEmTransacao.cancelar();
            else
            {
                // Records must come after those they point to: attributes (5) after their columns,
                // themes (6) after their tables, theme links (7) after both themes and attributes,
                // and code 26 after the code 5 attributes and the code 24 and 25 records it relies
                // on.
                foreach (dadosFennotra obj in dados)
                {
                    DataTable dtAux;
                    switch (obj.codigoTab)
                    {
                        // Code 5: operacao 2 stores the statement text passed to execSqlCmd as
                        // cmd; operacao 3 is an attribute row whose codColunaTabela is rewritten
                        // to the destination key before insertion.
                        case 5: //Atributos
                            if (obj.operacao == 2)
                                txtClasse = obj.texto;
                            else
                                if (obj.operacao == 3 )
                            {
                                campos = obj.texto.Split(';');
                                // Remap example: a row with codColunaTabela 812 finds the code 4
                                // record whose pkOrigem is 812; if processaColunas gave it
                                // pkObjeto 45, the field becomes "45".
                                int posColuna = posicao(colsTabAtributo, "codColunaTabela");
                                int chave = Convert.ToInt32(campos[posColuna]);
                                int ind1 = dados.FindIndex(x => x.codigoTab == 4 && x.operacao == 3 && x.pkOrigem == chave);
                                campos[posColuna] = dados[ind1].pkObjeto.ToString();
                                // indClasse selects the branch below; a value outside 1 to 6
                                // inserts nothing and leaves pkObjeto at 0.
                                int indClasse = Convert.ToInt32(campos[posicao(colsTabAtributo, "indClasse")]);
                                // After the first recorded error no further attribute is inserted,
                                // though the loop keeps going unless cancel is set.
                                if (!temErro)
                                    switch (indClasse)
                                    {
                                        // Element attribute: codTipoElemento is first matched to a
                                        // code 31 record, whose pkObjeto was set at load to the
                                        // existing destination id or -1; on -1 the code 8 record
                                        // with the same source key, which processaElementoEsquema
                                        // gave an id, is used. With no code 31 record at all the
                                        // attribute fails.
                                        case 1://Elemento
                                            int posEle = posicao(colsTabAtributo, "codTipoElemento");
                                            int posAtr = posicao(colsTabAtributo, "txtNome");
                                                string _ele = campos[posEle];
                                                tabelaItem = dados.FirstOrDefault(x => x.codigoTab == 31 && x.operacao == 3 && x.pkOrigem.ToString() == _ele); //Elemento de origem
                                                // Text for the error message; it is the raw source
                                                // key when no code 31 record matched.
                                                string textoAtr = tabelaItem == null ? _ele : tabelaItem.texto.Split(';')[posAtr];
                                            if (tabelaItem != null && tabelaItem.pkObjeto < 0)
                                                tabelaItem = dados.FirstOrDefault(x => x.codigoTab == 8 && x.operacao == 3 && x.pkOrigem.ToString() == _ele); //Elemento de destino
                                            if (tabelaItem == null)
                                            {
                                                // This break leaves only the inner switch; the
                                                // cancel check after the outer switch then stops the
                                                // loop.
                                                clUsoGeral.mensagemFennotra(clUsoGeral.msgElementoNaoInformado + textoAtr, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                cancel = true;
                                                temErro = true;
                                                break;
                                            }
                                            // Example: source element 17 whose code 31 record has
                                            // pkObjeto -1 and whose code 8 record has pkObjeto 203
                                            // makes the field "203".
                                            campos[posEle] = tabelaItem.pkObjeto.ToString();
                                            // A result of -1 means execSqlCmd failed and set
                                            // cancel, so the row gets no OK status.
                                            obj.pkObjeto = execSqlCmd("codAtributo", colsTabAtributo, txtClasse, campos, "Atributo");
                                            if (obj.pkObjeto >= 0)
                                                msgErro(obj.sequencia, strOk);
                                            break;
                                            
                                        // Dimension attribute: the same two-step lookup, through
                                        // code 32 and then code 9 records, resolves codDimensao.
                                        case 2: //Dimensão
                                            int posDim = posicao(colsTabAtributo, "codDimensao");
                                            int posDimTxt = posicao(colsTabDimensao, "txtNome");
                                            string _dim = campos[posDim];
                                            tabelaItem = dados.FirstOrDefault(x => x.codigoTab == 32 && x.operacao == 3 && x.pkOrigem.ToString() == _dim); //Dimensão de origem
                                            string textoAtr1 = tabelaItem == null ? _dim : tabelaItem.texto.Split(';')[posDimTxt];
                                            if (tabelaItem != null && tabelaItem.pkObjeto < 0)
                                                tabelaItem = dados.FirstOrDefault(x => x.codigoTab == 9 && x.operacao == 3 && x.pkOrigem.ToString() == _dim); //Dimensão de destino
                                            if (tabelaItem == null)
                                            {
                                                clUsoGeral.mensagemFennotra(clUsoGeral.msgDimensaoNaoInformada + textoAtr1, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                cancel = true;
                                                temErro = true;
                                                break;
                                            }
                                            campos[posDim] = tabelaItem.pkObjeto.ToString();
                                            obj.pkObjeto = execSqlCmd("codAtributo", colsTabAtributo, txtClasse, campos, "Atributo");
                                            if (obj.pkObjeto >= 0)
                                                msgErro(obj.sequencia, strOk);
                                            break;
                                            
                                        // Numeric, character and logical attributes carry no key
                                        // besides the column, so they are inserted as read.
                                        case 4: //Numerico
                                            obj.pkObjeto = execSqlCmd("codAtributo", colsTabAtributo, txtClasse, campos, "Atributo");
                                            if (obj.pkObjeto >= 0)
                                                msgErro(obj.sequencia, strOk);
                                            break;
                                        case 3: //Caracter
                                            obj.pkObjeto = execSqlCmd("codAtributo", colsTabAtributo, txtClasse, campos, "Atributo");
                                            if (obj.pkObjeto >= 0)
                                                msgErro(obj.sequencia, strOk);
                                            break;
                                        case 5: //Logico
                                            obj.pkObjeto = execSqlCmd("codAtributo", colsTabAtributo, txtClasse, campos, "Atributo");
                                            if (obj.pkObjeto >= 0)
                                                msgErro(obj.sequencia, strOk);
                                            break;
                                        // Pivot attribute: codPivot is emptied so execSqlCmd
                                        // writes null; the code 26 records set it later through
                                        // qryCorrigePivotado, once the referenced attribute has
                                        // its destination key.
                                        case 6: //Pivot
                                            int posPivot = posicao(colsTabAtributo, "codPivot");
                                            campos[posPivot] = "";
                                            obj.pkObjeto = execSqlCmd("codAtributo", colsTabAtributo, txtClasse, campos, "Atributo");
                                            if (obj.pkObjeto >= 0)
                                                msgErro(obj.sequencia, strOk);
                                            break;

                                    }
                            }                                
                            break;
                        // Theme: a name already present in the destination is refused; OK on the
                        // prompt goes on with temErro set, Cancel stops the loop.
                        case 6: //Tema
                            if (obj.operacao == 2)
                                txtClasse = obj.texto;
                            else
                                if (obj.operacao == 3)
                            {
                                campos = obj.texto.Split(';');
                                int posTabela = posicao(colsTabTema, "codTabelaBD");
                                int chaveTabela = Convert.ToInt32(campos[posTabela]);
                                int posTemaNome = posicao(colsTabTema, "txtNome");
                                string _Tema = campos[posTemaNome];
                                // sqlTexto doubles quotes so a name such as O'Brien fits inside
                                // the quoted literal.
                                dtAux = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(String.Format(qryTema, sqlTexto(_Tema)));
                                if (dtAux == null)
                                    return;
                                if (dtAux.Rows.Count > 0)
                                {
                                    //Tema já existente
                                    if (clUsoGeral.mensagemFennotra(clUsoGeral.msgTemaExistente + _Tema, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                    temErro = true;
                                    msgErro(obj.sequencia, clUsoGeral.msgTemaExistente);
                                    break;
                                }
                                else
                                    if (!temErro)
                                {//inserir TEMA               
                                        // Remaps codTabelaBD through the code 3 table records, as
                                        // attributes do with columns.
                                        int chaveTabela1 = dados.FindIndex(x => x.codigoTab == 3 && x.operacao == 3 && x.pkOrigem == chaveTabela);
                                        campos[posTabela] = dados[chaveTabela1].pkObjeto.ToString();
                                        obj.pkObjeto = execSqlCmd("codTema", colsTabTema, txtClasse, campos, "Tema");
                                        if (obj.pkObjeto >= 0)
                                            msgErro(obj.sequencia, strOk);
                                }                                
                            }

                            break;
                        
                        // Theme-attribute link: codTema is remapped through code 6 records and
                        // codAtributo through code 5 records, so both must be inserted earlier in
                        // this loop; no grid status is written for these rows.
                        case 7: //TemaAtributo
                            if (obj.operacao == 2)
                                txtClasse = obj.texto;
                            else
                                if (obj.operacao == 3)
                                {
                                campos = obj.texto.Split(';');
                                int posTema = posicao(colsTabAtributoTema, "codTema");
                                int chaveTema = Convert.ToInt32(campos[posTema]);
                                int posAtributo = posicao(colsTabAtributoTema, "codAtributo");
                                int chaveAtributo = Convert.ToInt32(campos[posAtributo]);
                                int chaveTema1 = dados.FindIndex(x => x.codigoTab == 6 && x.operacao == 3 && x.pkOrigem == chaveTema);
                                int chaveAtributo1 = dados.FindIndex(x => x.codigoTab == 5 && x.operacao == 3 && x.pkOrigem == chaveAtributo);
                                campos[posTema] = dados[chaveTema1].pkObjeto.ToString();
                                campos[posAtributo] = dados[chaveAtributo1].pkObjeto.ToString();
                                obj.pkObjeto = execSqlCmd("codTemaAtributo", colsTabAtributoTema, txtClasse, campos, "TemaAtributo");
                            }
                            break;
                        // Takes the server code for the form's current server and uses the record
                        // text as the database alias for the next code 22 record.
                        case 21:
                            _codServidor = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryCodservidor, servidor));
                            databaseName = obj.texto;
                            break;
                            
                        // Resolves database and schema codes; a null result or any row count other
                        // than one counts as an error.
                        case 22:
                            databaseSchema = obj.texto;
                            dtAux = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(String.Format(qryCodSchema, databaseName, databaseSchema, _codServidor));
                            if (dtAux == null)
                            {
                                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgObjetoInexistente + databaseSchema + "/" + databaseName, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                temErro = true;
                            }
                            else if (dtAux.Rows.Count != 1)
                            {
                                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgObjetoInexistente + databaseSchema + "/" + databaseName, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                temErro = true;
                            }
                            else
                            {
                                _codEsquema = dtAux.Rows[0]["codEsquemaBD"].ToString();
                                _codBancoDados = dtAux.Rows[0]["codBancoDados"].ToString();
                            }
                            break;
                        // Finds the destination table in the schema from the latest code 22
                        // record; _codTabela stays for the following code 24 records.
                        case 23:
                            if ((obj.operacao == 1))
                                colsTabTabela = obj.texto.Split(';');
                            else
                                if(obj.operacao == 3)
                            {
                                    int posNome = posicao(colsTabTabela, "txtNome");
                                campos = obj.texto.Split(';');
                                _codTabela = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryCodTabela, sqlTexto(campos[posNome]), _codEsquema));
                                // A null result is treated as a missing table.
                                if ( _codTabela == null)
                                {
                                    if (clUsoGeral.mensagemFennotra(clUsoGeral.msgObjetoInexistente + campos[posNome], "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                    temErro = true;
                                }                                
                            }
                            break;
                        // Finds the column in the table from the latest code 23 record; here any
                        // operacao other than 1 is handled as a data row.
                        case 24:
                            if ((obj.operacao == 1))
                                colsTabColuna = obj.texto.Split(';');
                            else
                            {
                                int posNome = posicao(colsTabColuna, "txtNome");
                                campos = obj.texto.Split(';');
                                _codColuna = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryCodColuna, campos[posNome], _codTabela));
                                if (_codColuna == null)
                                {
                                    if (clUsoGeral.mensagemFennotra(clUsoGeral.msgObjetoInexistente + campos[posNome], "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                    temErro = true;
                                }
                            }
                            break;
                        // Only remembers the attribute name and its source code for a following
                        // code 26 record; nothing is written.
                        case 25:
                            if ((obj.operacao == 1))
                                colsTabAtributo = obj.texto.Split(';');
                            else
                                {
                                    int posNome = posicao(colsTabAtributo, "txtNome");
                                    int posClasse = posicao(colsTabAtributo, "indClasse");
                                    int posCodAtributo = posicao(colsTabAtributo, "codAtributo");
                                    campos = obj.texto.Split(';');
                                    txtNome = campos[posNome];
                                    _codAtributo = campos[posCodAtributo];
                                    if (_codAtributo == null)
                                    {
                                        if (clUsoGeral.mensagemFennotra(clUsoGeral.msgObjetoInexistente + campos[posNome], "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                        temErro = true;
                                    }
                                }                            
                            break;
                        // Links a pivot attribute to the attribute it points to: a header replaces
                        // colsTabAtributo, operacao 2 sets txtClasse, operacao 3 performs the
                        // update.
                        case 26:
                            if ((obj.operacao == 1))
                                colsTabAtributo = obj.texto.Split(';');
                            else
                            {
                                string codPivot = "";
                                if (obj.operacao == 2)
                                    txtClasse = obj.texto;
                                else 
                                    if (obj.operacao == 3)
                                {
                                    int posNome = posicao(colsTabAtributo, "codPivot");
                                    campos = obj.texto.Split(';');
                                    codPivot = campos[posNome];
                                    // chaveNova is the code 5 record imported for the attribute
                                    // named in codPivot; chaveAntiga is the code 5 record for the
                                    // pivot attribute itself, matched through this record's
                                    // pkOrigem, its codAtributo.
                                    int chaveNova = dados.FindIndex(x => x.codigoTab == 5 && x.pkOrigem.ToString() == codPivot && x.operacao == 3);
                                    int chaveAntiga = dados.FindIndex(x => x.codigoTab == 5 && x.pkOrigem.ToString() == obj.pkOrigem.ToString() && x.operacao == 3); //localizar tabela que está relacionada com o pivot 

                                    // Index 0 holds the opening record, which must have operacao
                                    // 0, so no code 5 operacao 3 record can sit there and a
                                    // positive index means found.
                                    if (chaveNova > 0)
                                    {
                                        // Example: codPivot 40 imported as attribute 310 and the
                                        // pivot attribute imported as 312 sets codPivot = 310 on
                                        // attribute 312.
                                        if (clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(String.Format(qryCorrigePivotado, dados[chaveNova].pkObjeto, dados[chaveAntiga].pkObjeto)) == false)
                                        {
                                            cancel = true;
                                            temErro = true;
                                        }
                                        else
                                            msgErro(obj.sequencia, strOk);
                                    }
                                    else
                                    {
                                        // When the referenced attribute was not in this file, an
                                        // existing class 5 attribute on the current column with
                                        // the name from the last code 25 record is used.
                                        codPivot = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryCodAtributoPivot, _codColuna, txtNome));
                                        if (codPivot == null)
                                        {
                                            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgObjetoInexistente + txtNome, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                            temErro = true;
                                        }
                                        else
                                            if (clUsoGeral.bdInterfaceEmTransacao.executeNonQuery(String.Format(qryCorrigePivotado, codPivot, dados[chaveAntiga].pkObjeto)) == false)
                                        {
                                            cancel = true;
                                            temErro = true;
                                        }
                                        else
                                            msgErro(obj.sequencia, strOk);
                                    }
                                }
                            }
                            break;
                    }
                    // After each record the import button follows cancel, and a true cancel ends
                    // the loop.
                    btnIncluir.Enabled = !cancel;
                    if (cancel)
                        break;

                }
                // The button stays disabled after a run whatever its outcome, so the file must be
                // loaded again for another attempt.
                btnIncluir.Enabled = false;
                // Only a run with neither an accepted error nor a cancel is committed with
                // concluir.
                if (!temErro && !cancel)
                {
                    clUsoGeral.bdInterfaceEmTransacao.concluir();                
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    clUsoGeral.bdInterfaceEmTransacao.cancelar();
            }
        }
        /// <summary>
        /// First pass, over code 3 tables and code 4 columns. Each table must exist in the physical
        /// catalog read by fnObterCatalogoBD; a destination table with that name in the selected
        /// schema is reused, otherwise a row is inserted, and pkObjeto receives the destination key
        /// either way. Returns false when a catalog or lookup query gives null, otherwise true only
        /// when no error was recorded and nothing was cancelled.
        /// </summary>
        public bool processaColunas()
        {
            // Reset so the loop below stops only on cancels from this pass.
            cancel = false;
            string servidor = clUsoGeral.objeto.servidor;
            string databaseName = clUsoGeral.objeto.banco;
            string databaseSchema = clUsoGeral.objeto.schema;
            string strConexao = clUsoGeral.objeto.conexao;
            string _codServidor = "";
            string _codEsquema = "";
            string _codBancoDados = "";
            string _codTabela = "";
            string _codColuna = "";
            string _codAtributo = "";
            clUsoGeral.ServidorBD produto = clUsoGeral.objeto.produtoBD;
            int codRet = 0;
            string txtNome = "";
            string txtNomeColuna = "";
            string txtClasse = "";
            string xSql = "";
            string[] campos = null;
            int ind = 0;
            bool temErro = false;
            foreach (dadosFennotra obj in dados)
            {
                switch (obj.codigoTab)
                {
                    case 3: //Tabela
                        // Operacao 2 text is kept in xSql and handed to execSqlCmd as cmd.
                        if (obj.operacao == 2)
                            xSql = obj.texto;
                        else
                            if (obj.operacao == 3)
                        {
                            campos = obj.texto.Split(';');
                            txtNome = campos[posicao(colsTabTabela, "txtNome")];
                            // A null catalog result ends the pass with false and no prompt; the
                            // catalog is read a second time for the row count.
                            if (clUsoGeral.fnObterCatalogoBD(produto, strConexao, servidor, databaseName, databaseSchema, txtNome) == null)
                                return false;
                            // The break leaves the switch, so no lookup or insert is done for a
                            // table missing from the catalog.
                            if (clUsoGeral.fnObterCatalogoBD(produto, strConexao, servidor, databaseName, databaseSchema, txtNome).Rows.Count == 0)
                            {
                                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgTabelaInexistente + txtNome, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                temErro = true;
                                msgErro(obj.sequencia, clUsoGeral.msgTabelaInexistente);
                                break;
                            }
                            // Looks for the table in the schema chosen in cboPesquisa.
                            DataTable dtAux = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(String.Format(qryTabela, txtNome, cboPesquisa.SelectedValue.ToString()));
                            if (dtAux == null)
                                return false;
                            if (dtAux.Rows.Count > 0)
                            {
                                msgErro(obj.sequencia, clUsoGeral.msgTabelaExistente);
                                campos[posicao(colsTabTabela, "codEsquemaBD")] = dtAux.Rows[0]["codEsquemaBD"].ToString();
                                // codRet carries the table's destination key to the column records
                                // that follow.
                                obj.pkObjeto = Convert.ToInt32(dtAux.Rows[0]["codTabelaBD"].ToString());
                                codRet = obj.pkObjeto;
                            }
                            else
                            {
                                // New tables go into the schema chosen in the combo, whatever
                                // schema code the file held.
                                campos[posicao(colsTabTabela, "codEsquemaBD")] = cboPesquisa.SelectedValue.ToString();
                                obj.pkObjeto = execSqlCmd("codTabelaBD", colsTabTabela, xSql, campos, "tabelaBD");
                                codRet = obj.pkObjeto;
                                msgErro(obj.sequencia, strOk);
                            }
                            // A destination table that already has attributes is flagged: OK lets
                            // the pass continue, but it then returns false and the caller cancels.
                            dtAux = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(String.Format(qryAtributo, codRet));
                            if (dtAux == null)
                                return false;
                            if (dtAux.Rows.Count > 0)
                            {
                                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgAtributosExistentes + txtNome, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                temErro = true;
                            }
                            else
                            {
                                
                            }
                        }
                        else
                        {

                        }                            
                        break;
                    // Columns are tied through codRet to the table of the latest code 3 row, so
                    // they must follow their table. A column missing from the physical catalog is
                    // reported but still looked up and, when absent, inserted.
                    case 4: //Coluna
                        if ((obj.operacao == 2))
                            xSql = obj.texto;
                        else
                            if (obj.operacao == 3)
                        {
                            campos = obj.texto.Split(';');
                            txtNomeColuna = campos[posicao(colsTabColuna, "txtNome")];
                            if (clUsoGeral.fnObterColunasTabelaBD(produto, strConexao, databaseName, databaseSchema, txtNome, txtNomeColuna, servidor) == null)
                                return false;
                            if (clUsoGeral.fnObterColunasTabelaBD(
                                    produto, strConexao, databaseName, databaseSchema, txtNome, txtNomeColuna, servidor).Rows.Count == 0)
                            {
                                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgColunaInexistente + txtNome + "." + txtNomeColuna, "FENNOTRA", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel) cancel = true;
                                temErro = true;
                                msgErro(obj.sequencia, clUsoGeral.msgColunaInexistente);
                            }
                            DataTable dtColuna = clUsoGeral.bdInterfaceEmTransacao.executeDataReader(String.Format(qryColuna, txtNomeColuna, codRet));
                            // An existing column with that name on the table keeps its key, and
                            // the row is marked with msgColunaJaUsada.
                            if (dtColuna.Rows.Count > 0)
                            {
                                campos[posicao(colsTabColuna, "codTabelaBD")] = codRet.ToString();
                                obj.pkObjeto = Convert.ToInt32(dtColuna.Rows[0]["codColunaTabela"].ToString());
                                if (obj.pkObjeto >= 0)
                                    msgErro(obj.sequencia, clUsoGeral.msgColunaJaUsada + txtNomeColuna);
                            }
                            else
                            {
                                campos[posicao(colsTabColuna, "codTabelaBD")] = codRet.ToString();
                                obj.pkObjeto = execSqlCmd("codColunaTabela", colsTabColuna, xSql, campos, "ColunaTabela");
                                if (obj.pkObjeto >= 0)
                                    msgErro(obj.sequencia, strOk);
                            }
                        }
                        else
                        {

                        }                            
                        break;
                }
                // Same stop rule as the main loop in btnIncluir_Click.
                btnIncluir.Enabled = !cancel;
                if (cancel)
                    break;

            }
            return !temErro && !cancel;
        }

        /// <summary>
        /// Second pass, over code 8 element types. A type whose name already exists is reused;
        /// otherwise it is inserted after its column keys are remapped through the code 4 records.
        /// Either way pkObjeto becomes the destination id that class 1 attributes read. Returns
        /// true regardless; a failed insert shows only through cancel.
        /// </summary>
        public bool processaElementoEsquema()
        {
            string _codTipoElemento = "";
            string[] campos = null;
            string txtNome = "";
            string txtIdTipo = "";
            foreach (dadosFennotra obj in dados)
            {
                if (obj.codigoTab == 8)
                {
                    // The operacao 2 text is kept and passed to execSqlCmd as cmd.
                    if (obj.operacao == 2)
                        _codTipoElemento = obj.texto;
                    else
                        if (obj.operacao == 3)
                    {
                        campos = obj.texto.Split(';');
                        txtNome = campos[posicao(colsTabElemento, "txtNome")];
                        txtIdTipo = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryTipoElemento, sqlTexto(txtNome)));
                        if ((txtIdTipo == null))
                        {
                            //Insere na tabela do FENNOTRA
                            int codChaveElemento = Convert.ToInt32(campos[posicao(colsTabElemento, "codChaveElemento")]);
                            int indChaveTabela = dados.FindIndex(x => x.codigoTab == 4 && x.operacao == 3 && x.pkOrigem == codChaveElemento);
                            int codDescricaoElemento = 0;
                            // indChaveCod is -2 when codDescricaoElemento is blank, so the field
                            // stays blank; -1 when it is filled but no column record matches, so
                            // it is cleared and a message shown while the insert still goes on; 0
                            // or more picks the record whose pkObjeto replaces it. Example: "812"
                            // with no code 4 record for 812 gives -1 and an empty field.
                            int indChaveCod = -2;
                            if (campos[posicao(colsTabElemento, "codDescricaoElemento")] != "") {
                                codDescricaoElemento = Convert.ToInt32(campos[posicao(colsTabElemento, "codDescricaoElemento")]);
                                indChaveCod = dados.FindIndex(x => x.codigoTab == 4 && x.operacao == 3 && x.pkOrigem == codDescricaoElemento);
                            }
                            campos[posicao(colsTabElemento, "codChaveElemento")] = dados[indChaveTabela].pkObjeto.ToString();
                            if (indChaveCod > -1)
                                campos[posicao(colsTabElemento, "codDescricaoElemento")] = dados[indChaveCod].pkObjeto.ToString();
                            if (indChaveCod == -1)
                            {
                                campos[posicao(colsTabElemento, "codDescricaoElemento")] = "";
                                clUsoGeral.mensagemFennotra(clUsoGeral.msgColunaInexistente + txtNome, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            obj.pkObjeto = execSqlCmd("codTipoElemento", colsTabElemento, _codTipoElemento, campos, "TipoElemento");
                            txtIdTipo = obj.pkObjeto.ToString();
                        }
                        campos[posicao(colsTabElemento, "codTipoElemento")] = txtIdTipo;
                        // Set for both reused and newly inserted types, so class 1 attributes can
                        // read it through the code 8 record.
                        obj.pkObjeto = Convert.ToInt32(txtIdTipo);
                        msgErro(obj.sequencia, strOk);
                        
                    }
                }
            }
            bool processa = true;
            return processa;
        }

        /// <summary>
        /// Third pass, over code 9 dimensions: looked up by name and inserted when missing, after
        /// codCodigoTabela, codDescricaoCodigo and codChaveTabela are remapped through the code 4
        /// column records. pkObjeto is set only for inserted dimensions; existing ones reach
        /// attributes through the ids the code 32 records got at load. Returns true regardless.
        /// </summary>
        public bool processaDimensaoEsquema()
        {
            string _codTipoElemento = "";
            string[] campos = null;
            string txtNome = "";
            string txtIdTipo = "";
            foreach (dadosFennotra obj in dados)
            {
                if (obj.codigoTab == 9)
                {
                    if (obj.operacao == 2)
                        _codTipoElemento = obj.texto;
                    else
                        if (obj.operacao == 3)
                    {
                        campos = obj.texto.Split(';');
                        txtNome = campos[posicao(colsTabDimensao, "txtNome")];
                        txtIdTipo = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryDimensao, sqlTexto(txtNome)));
                        if ((txtIdTipo == null))
                        {
                            //Insere na tabela do FENNOTRA
                            string sCod = campos[posicao(colsTabDimensao, "codCodigoTabela")];
                            string sDes = campos[posicao(colsTabDimensao, "codDescricaoCodigo")];
                            string sCha = campos[posicao(colsTabDimensao, "codChaveTabela")];
                            // All three keys must match a column record, unlike the element pass
                            // where the description column may be blank.
                            int ind1 = dados.FindIndex(x => x.codigoTab == 4 && x.operacao == 3 && x.pkOrigem.ToString() == sCod);
                            int ind2 = dados.FindIndex(x => x.codigoTab == 4 && x.operacao == 3 && x.pkOrigem.ToString() == sDes);
                            int ind3 = dados.FindIndex(x => x.codigoTab == 4 && x.operacao == 3 && x.pkOrigem.ToString() == sCha);
                            campos[posicao(colsTabDimensao, "codCodigoTabela")] = dados[ind1].pkObjeto.ToString();
                            campos[posicao(colsTabDimensao, "codDescricaoCodigo")] = dados[ind2].pkObjeto.ToString();
                            campos[posicao(colsTabDimensao, "codChaveTabela")] = dados[ind3].pkObjeto.ToString();
                            obj.pkObjeto = execSqlCmd("codDimensao", colsTabDimensao, _codTipoElemento, campos, "Dimensao");
                            txtIdTipo = obj.pkObjeto.ToString();
                        }
                        campos[posicao(colsTabDimensao, "codDimensao")] = txtIdTipo;
                        msgErro(obj.sequencia, strOk);
                    }
                }
            }
            bool processa = true;
            return processa;
        }
        /// <summary>
        /// Writes msg into the observation cell of the first grid row whose hidden numSequencia
        /// equals sequencia, for success (strOk) and errors alike. With no match the loop ends with
        /// ind equal to the row count and a message naming the sequence is shown instead.
        /// </summary>
        private void msgErro(int sequencia, string msg)
        {
            int ind = 0;
            for (ind = 0; ind < dtgImport.Rows.Count; ind++)
            {
                if (Convert.ToInt32(dtgImport.Rows[ind].Cells["numSequencia"].Value.ToString()) == sequencia)
                {
                    dtgImport.Rows[ind].Cells["txtObserva"].Value = msg;
                    break;
                }
            }
            if (!(ind < dtgImport.Rows.Count))
                clUsoGeral.mensagemFennotra(clUsoGeral.msgRegistroInexistente + sequencia.ToString(), "fennotra",MessageBoxButtons.OK,MessageBoxIcon.Error);                
        }
        /// <summary>
        /// Inserts one row into fennotra.&lt;tabela&gt; and returns its identity as read by
        /// bdObterUltimoIdentity, or -1 with cancel set when a column name fails the check or the
        /// insert fails. colsDef gives the column list, with the pk column left out so the database
        /// assigns it, and dados, which hides the field of the same name, holds the values at the
        /// same positions.
        /// </summary>
        public int execSqlCmd(string pk, string[] colsDef, string cmd, string[] dados, string tabela)
        {
            // The INSERT is built from the table and the column line, with the values as
            // parameters; the statement text read from the file (cmd) is not run.
            string _colunas = "";
            string _sqlValues = "";
            List<object> valores = new List<object>();
            // Example: colsDef {"codTema","txtNome","txtDescricao"}, pk "codTema" and dados
            // {"7","Vendas",""} give "insert into fennotra.Tema (txtNome,txtDescricao) values
            // (@p0,@p1)" with the values "Vendas" and null.
            foreach (string cpo in colsDef)
            {
                if (cpo.ToUpper() != pk.ToUpper())
                {
                    // Column names go into the SQL text itself, so a name with any character other
                    // than a letter or digit stops the insert.
                    if (!cpo.All(char.IsLetterOrDigit)) { cancel = true; return -1; }
                    // Undoes the file's escapes: "/n" and "/r" become line breaks, ".," becomes
                    // ";" (a raw ";" would split the field) and "''" becomes "'". posicao returns
                    // the first match, so a column named twice reads the first value both times.
                    string _text = dados[posicao(colsDef,cpo)].Replace("/n", "\n").Replace("/r", "\r").Replace(".,", ";").Replace("''", "'");
                    _colunas += cpo + ",";
                    _sqlValues += "@p" + valores.Count + ",";
                    // Empty fields are stored as null rather than empty strings.
                    valores.Add(_text == "" ? null : _text);
                }
            }
            string _sql = "insert into fennotra." + tabela + " (" + _colunas.TrimEnd(',') + ") values (" + _sqlValues.TrimEnd(',') + ")";
            if (clUsoGeral.bdInterfaceEmTransacao.incluir(_sql, valores.ToArray()) == false)
            {
                cancel = true;
                return -1;
            }
            else                
                return Convert.ToInt32(clUsoGeral.bdObterUltimoIdentity("FENNOTRA", tabela));
        }

        /// <summary>
        /// Loads an import file: clears the grid and dados, lets the user pick a .csv file, reads
        /// it as UTF-8 and checks each line while building dadosFennotra records and preview rows.
        /// An invalid line stops reading with an error message, leaving what was read so far in
        /// dados and the grid.
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
            dtgImport.Rows.Clear();
            dados.Clear();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = FenraTec.clDicionario.palRegistroFennotra;
            dialog.Filter = FenraTec.clDicionario.palArquivoTexto + " *.csv | *.csv";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            if (clUsoGeral.arquivoEmUso(dialog)) return;
            clUsoGeral.mensagemAguarde();
            Stream stream = dialog.OpenFile();
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            string txt = "";
            dadosFennotra item;
            string[] campos = null;
            // Fixed layout: six digits of sequence, a separator, two digits of record code, a
            // separator, one digit of operacao, a separator, then the text. Example:
            // "000003;05;3;abc" gives sequence 3, code 5, operacao 3 and text "abc"; the
            // separators are not checked.
            while ((txt = reader.ReadLine()) != null)
            {
                // Shorter lines cannot hold the three number fields; a line of exactly 11
                // characters gets empty text.
                if (txt.Length < 11)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txt.Substring(0, 6).All(char.IsDigit) && txt.Substring(7, 2).All(char.IsDigit) && txt.Substring(10, 1).All(char.IsDigit))
                    dados.Add(new dadosFennotra(Convert.ToInt32(txt.Substring(0, 6)), Convert.ToInt16(txt.Substring(7, 2)), Convert.ToInt16(txt.Substring(10, 1)), txt.Length > 11 ? txt.Substring(12) : ""));
                else
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The first record must have sequence 0 and operacao 0; its code is not checked.
                if (dados.Count == 1)
                {
                    if ((dados[0].sequencia != 0) || (dados[0].operacao != 0))
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // Each later sequence must be the previous one plus one, so gaps and repeats
                    // are rejected.
                    if (dados[dados.Count - 1].sequencia != (dados[dados.Count - 2].sequencia + 1))
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Code 99 records skip the range checks; every other record needs operacao 1
                    // to 3 and a code from 1 to 33.
                    if (dados[dados.Count - 1].codigoTab != 99)
                    {
                        if (dados[dados.Count - 1].operacao > 3 || dados[dados.Count - 1].operacao < 1)
                        {
                            clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (dados[dados.Count - 1].codigoTab > 33 || dados[dados.Count - 1].codigoTab < 1 )
                        {
                            clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                item = dados[dados.Count - 1];
                // Codes 3 to 10, 31 and 32 keep an operacao 1 line as their header list; their
                // operacao 3 rows set pkOrigem from the source key column and, except code 7, add
                // a grid row. Operacao 2 text is only kept in dados.
                switch (item.codigoTab)
                {
                    // Codes 1 and 2 give the source database and schema aliases used to fill the
                    // schema combo.
                    case 1:
                        if (item.operacao == 1)
                        {
                            banco = item.texto;
                            bancoOrigem = banco;
                        }
                        break;
                    case 2:
                        if (item.operacao == 1)
                        {
                            esquema = item.texto;
                            esquemaOrigem = esquema;
                        }
                        break;
                    case 3:
                        if (item.operacao == 1)
                            colsTabTabela = item.texto.Split(';');
                        if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabTabela, "txtNome");
                            int posAlias = posicao(colsTabTabela, "txtAlias");
                            int posDescricao = posicao(colsTabTabela, "txtDescricao");
                            int posTabelaOrigem = posicao(colsTabTabela, "codTabelaBD");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posTabelaOrigem]);
                            // The description is decoded only for display; execSqlCmd decodes the
                            // stored values again at insert time.
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,",";");
                            dtgImport.Rows.Add(new object[] { clDicionario.palTabela, campos[posNome], campos[posAlias], campos[posDescricao], "", item.sequencia });
                        }
                        break;
                    case 4:
                        if ((item.operacao == 1))
                            colsTabColuna = item.texto.Split(';');
                        if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabColuna, "txtNome");
                            int posAlias = posicao(colsTabColuna, "txtAlias");
                            int posDescricao = posicao(colsTabColuna, "txtDescricao");
                            int posColunaOrigem = posicao(colsTabColuna, "codColunaTabela");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posColunaOrigem]);
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            dtgImport.Rows.Add(new object[] { clDicionario.palColuna, campos[posNome], campos[posAlias], campos[posDescricao], "",  item.sequencia });
                        }
                        break;
                    case 5:
                        if ((item.operacao == 1))
                            colsTabAtributo = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabAtributo, "txtNome");
                            int posClasse = posicao(colsTabAtributo, "indClasse");
                            int posCodAtributo = posicao(colsTabAtributo, "codAtributo");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posCodAtributo]);
                            // The class description is read from the destination database for the
                            // grid.
                            string txtidClasse = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryClasse, Convert.ToInt32(campos[posClasse])));
                            dtgImport.Rows.Add(new object[] { clDicionario.palAtributo, campos[posNome], "N/A", txtidClasse, "", item.sequencia });
                        }
                        break;
                    case 6:
                        if ((item.operacao == 1))
                            colsTabTema = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabTema, "txtNome");
                            int posDescricao = posicao(colsTabTema, "txtDescricao");
                            int posCodigoTema = posicao(colsTabTema, "codTema");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posCodigoTema]);
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            dtgImport.Rows.Add(new object[] { clDicionario.palTema, campos[posNome], "N/A", campos[posDescricao], "", item.sequencia });
                        }
                        break;
                    case 7:
                        if ((item.operacao == 1))
                            colsTabAtributoTema = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            // Code 7 rows get no grid row; only pkOrigem is kept for later
                            // remapping.
                            int posCodigoAtributoTema = posicao(colsTabAtributoTema, "codTemaAtributo");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posCodigoAtributoTema]);
                        }
                        break;
                    case 8:
                        if ((item.operacao == 1))
                            colsTabElemento = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabElemento, "txtNome");
                            int posDescricao = posicao(colsTabElemento, "txtDescricao");
                            campos = item.texto.Split(';');
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            item.pkOrigem = Convert.ToInt32(campos[posicao(colsTabElemento, "codTipoElemento")]);
                            dtgImport.Rows.Add(new object[] { clDicionario.palElemento, campos[posNome], "N/A", "N/A", "", item.sequencia });
                        }
                        break;
                    case 9:
                        if ((item.operacao == 1))
                            colsTabDimensao = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabDimensao, "txtNome");
                            int posDescricao = posicao(colsTabDimensao, "txtDescricao");
                            campos = item.texto.Split(';');
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            item.pkOrigem = Convert.ToInt32(campos[posicao(colsTabDimensao, "codDimensao")]);
                            dtgImport.Rows.Add(new object[] { clDicionario.palDimensao, campos[posNome], "N/A", campos[posDescricao], "", item.sequencia });
                        }
                        break;
                    // Code 10 rows are parsed and shown the same way as code 9 rows.
                    case 10:
                        if ((item.operacao == 1))
                            colsTabDimensao = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabDimensao, "txtNome");
                            int posDescricao = posicao(colsTabDimensao, "txtDescricao");
                            campos = item.texto.Split(';');
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            item.pkOrigem = Convert.ToInt32(campos[posicao(colsTabDimensao, "codDimensao")]);
                            dtgImport.Rows.Add(new object[] { clDicionario.palDimensao, campos[posNome], "N/A", campos[posDescricao], "", item.sequencia });
                        }
                        break;
                    // Codes 21 and 22 add a grid row for every record of that code, whatever its
                    // operacao.
                    case 21:
                        banco = item.texto;
                        dtgImport.Rows.Add(new object[] { clDicionario.palBancoDados, banco, "N/A", "N/A", "", item.sequencia });
                        break;
                    case 22:
                        esquema = item.texto;
                        dtgImport.Rows.Add(new object[] { clDicionario.palBancoDados, esquema, "N/A", "N/A", "", item.sequencia });
                        break;
                    // Codes 23 to 26 have no header branch here, so their rows are read with the
                    // headers from codes 3, 4 and 5.
                    case 23:
                        if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabTabela, "txtNome");
                            int posAlias = posicao(colsTabTabela, "txtAlias");
                            int posDescricao = posicao(colsTabTabela, "txtDescricao");
                            int posTabelaOrigem = posicao(colsTabTabela, "codTabelaBD");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posTabelaOrigem]);
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            dtgImport.Rows.Add(new object[] { clDicionario.palTabela, campos[posNome], campos[posAlias], campos[posDescricao], "", item.sequencia });
                        }
                        break;
                    case 24:
                        if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabColuna, "txtNome");
                            int posAlias = posicao(colsTabColuna, "txtAlias");
                            int posDescricao = posicao(colsTabColuna, "txtDescricao");
                            int posColunaOrigem = posicao(colsTabColuna, "codColunaTabela");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posColunaOrigem]);
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            dtgImport.Rows.Add(new object[] { clDicionario.palColuna, campos[posNome], campos[posAlias], campos[posDescricao], "", item.sequencia });
                        }
                        break;
                    case 25:
                        if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabAtributo, "txtNome");
                            int posClasse = posicao(colsTabAtributo, "indClasse");
                            int posCodAtributo = posicao(colsTabAtributo, "codAtributo");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posCodAtributo]);
                            string txtidClasse = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryClasse, campos[posClasse]));
                            dtgImport.Rows.Add(new object[] { clDicionario.palAtributo, campos[posNome], "N/A", txtidClasse, "", item.sequencia });
                        }
                        break;
                    case 26:
                        if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabAtributo, "txtNome");
                            int posClasse = posicao(colsTabAtributo, "indClasse");
                            int posCodAtributo = posicao(colsTabAtributo, "codAtributo");
                            campos = item.texto.Split(';');
                            item.pkOrigem = Convert.ToInt32(campos[posCodAtributo]);
                            string txtidClasse = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryClasse, campos[posClasse]));
                            dtgImport.Rows.Add(new object[] { clDicionario.palAtributo, campos[posNome], "N/A", txtidClasse, "", item.sequencia });
                        }
                        break;
                    // At load the destination id is looked up by name, with -1 marking a missing
                    // one; the attribute pass then resolves a -1 through the code 8 record with
                    // the same source key.
                    case 31:
                        if ((item.operacao == 1))
                            colsTabElemento = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabElemento, "txtNome");
                            int posDescricao = posicao(colsTabElemento, "txtDescricao");
                            campos = item.texto.Split(';');
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            item.pkOrigem = Convert.ToInt32(campos[posicao(colsTabElemento, "codTipoElemento")]);
                            string txtidTipo = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryTipoElemento, sqlTexto(campos[posNome])));
                            if (txtidTipo == null)
                                item.pkObjeto = -1;
                            else
                                item.pkObjeto = Convert.ToInt32(txtidTipo);
                            dtgImport.Rows.Add(new object[] { clDicionario.palElemento, campos[posNome], "N/A", "N/A", "", item.sequencia });
                        }
                        break;
                    // Same as code 31, for dimensions; a -1 is resolved through the code 9 record.
                    case 32:
                        if ((item.operacao == 1))
                            colsTabDimensao = item.texto.Split(';');
                        else
                            if (item.operacao == 3)
                        {
                            int posNome = posicao(colsTabDimensao, "txtNome");
                            int posDescricao = posicao(colsTabDimensao, "txtDescricao");
                            campos = item.texto.Split(';');
                            campos[posDescricao] = campos[posDescricao].Replace("/n", "\n").Replace("/r", "\r").Replace("''", "'").Replace(".,", ";");
                            item.pkOrigem = Convert.ToInt32(campos[posicao(colsTabDimensao, "codDimensao")]);
                            string txtidTipo = clUsoGeral.bdInterfaceEmTransacao.executeScalar(String.Format(qryDimensao, sqlTexto(campos[posNome])));
                            if (txtidTipo == null)
                                item.pkObjeto = -1;
                            else
                                item.pkObjeto = Convert.ToInt32(txtidTipo);
                            dtgImport.Rows.Add(new object[] { clDicionario.palDimensao, campos[posNome], "N/A", "N/A", "", item.sequencia });
                        }
                        break;
                }
            }
            // The last record must be code 99 with operacao 9; only then is the combo filled and
            // can the import button be enabled.
            if ((dados.Count == 0) || (dados[dados.Count - 1].codigoTab != 99) || (dados[dados.Count - 1].operacao != 9))
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgArquivoInvalido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The combo is refilled only when fnCriarEnderecosObjetosBD succeeds for the
                // source aliases, and a failed fill returns with the buttons unchanged.
                if (clUsoGeral.fnCriarEnderecosObjetosBD(
                String.Format(qrySelecionaCodigosEsquema, bancoOrigem, esquemaOrigem),
                    clUsoGeral.ObjetoBD.Schema,
                    clUsoGeral.RepositorioObjeto.Logico,
                    clUsoGeral.ObjetoBD.Schema))
                    if (!(clUsoGeral.fnPovoarCombo(cboPesquisa, qrySelecionaEsquema, "-")))
                        return;
                // Both buttons need items and a selection past the first combo entry, as in
                // cboPesquisa_SelectedIndexChanged.
                btnIncluir.Enabled = cboPesquisa.Items.Count > 0;
                btnImprimir.Enabled = btnIncluir.Enabled;
                if (btnIncluir.Enabled)
                {
                    btnIncluir.Enabled = cboPesquisa.SelectedIndex > 0;
                    btnImprimir.Enabled = btnIncluir.Enabled;
                }
            }
        }
        /// <summary>
        /// Enables import and print only for a selection past the first entry; for such a selection
        /// it also calls caminhoObjeto with the chosen schema code.
        /// </summary>
        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            btnIncluir.Enabled = cboPesquisa.SelectedIndex > 0;
            btnImprimir.Enabled = btnIncluir.Enabled;
            string caminho = "";
            if (btnIncluir.Enabled)
                caminho = clUsoGeral.caminhoObjeto(
                clUsoGeral.ObjetoBD.Schema, cboPesquisa.SelectedValue.ToString(), clUsoGeral.ObjetoBD.Schema, clUsoGeral.RepositorioObjeto.Fisico, "");
        }
        /// <summary>
        /// Defers to the base; btnFiltrar is hidden on this form.
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
        }

        /// <summary>
        /// Case-insensitive index of a column name in a header list, or -1 when the list is null or
        /// lacks the name. Example: {"codTema","txtNome"} with "TXTNOME" gives 1.
        /// </summary>
        public int posicao(string [] cols, string qry)
        {
            if (cols == null)
                return -1;
            int ind = -1;
            for (ind = 0; ind < cols.Length; ind++)
                if (cols[ind].ToUpper() == qry.ToUpper())
                    return ind;
            return -1;
        }

        /// <summary>
        /// Escapes a value for a quoted SQL literal: doubled quotes are collapsed first and then
        /// every quote is doubled, so "O'Brien" and "O''Brien" both give "O''Brien"; null passes
        /// through.
        /// </summary>
        private string sqlTexto(string valor)
        {
            if (valor == null)
                return valor;
            return valor.Replace("''", "'").Replace("'", "''");
        }

        /// <summary>
        /// Shows the selected row's description in labDescricao.
        /// </summary>
        private void dtgImport_SelectionChanged(object sender, EventArgs e)
        {
            if (dtgImport.CurrentRow == null)
                return;
            labDescricao.Text = Convert.ToString(dtgImport.CurrentRow.Cells["txtDescricao"].Value);
        }

        /// <summary>
        /// Each scroll calls fnRegistrarDadosAcesso with this form.
        /// </summary>
        private void dtgImport_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid; the column Names set here are the keys that msgErro and
        /// dtgImport_SelectionChanged look up, numSequencia is hidden, and btnFuncao2_Click adds
        /// row values in this column order.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgImport = new System.Windows.Forms.DataGridView();
            this.txtObjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtObserva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numSequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgImport)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgImport);
            this.panCentral.Size = new System.Drawing.Size(1127, 419);
            // 
            // dtgImport
            // 
            this.dtgImport.AllowUserToAddRows = false;
            this.dtgImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtObjeto,
            this.txtNome,
            this.txtAlias,
            this.txtDescricao,
            this.txtObserva,
            this.numSequencia});
            this.dtgImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgImport.Location = new System.Drawing.Point(0, 0);
            this.dtgImport.Name = "dtgImport";
            this.dtgImport.ReadOnly = true;
            this.dtgImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgImport.Size = new System.Drawing.Size(1127, 419);
            this.dtgImport.TabIndex = 0;
            this.dtgImport.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgImport_Scroll);
            this.dtgImport.SelectionChanged += new System.EventHandler(this.dtgImport_SelectionChanged);
            // 
            // txtObjeto
            // 
            this.txtObjeto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtObjeto.DataPropertyName = "txtObjeto";
            this.txtObjeto.HeaderText = "Objeto";
            this.txtObjeto.Name = "txtObjeto";
            this.txtObjeto.ReadOnly = true;
            this.txtObjeto.Width = 78;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Nome";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 73;
            // 
            // txtAlias
            // 
            this.txtAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAlias.DataPropertyName = "txtAlias";
            this.txtAlias.HeaderText = "Alias";
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.ReadOnly = true;
            this.txtAlias.Width = 62;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.FillWeight = 50F;
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Width = 97;
            // 
            // txtObserva
            // 
            this.txtObserva.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtObserva.DataPropertyName = "txtObserva";
            this.txtObserva.FillWeight = 150F;
            this.txtObserva.HeaderText = "Observação";
            this.txtObserva.Name = "txtObserva";
            this.txtObserva.ReadOnly = true;
            // 
            // numSequencia
            // 
            this.numSequencia.DataPropertyName = "numSequencia";
            this.numSequencia.HeaderText = "numSequencia";
            this.numSequencia.Name = "numSequencia";
            this.numSequencia.ReadOnly = true;
            this.numSequencia.Visible = false;
            // 
            // fmImportObjetos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1127, 626);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmImportObjetos";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgImport)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One line of the import file: sequencia, codigoTab, operacao and texto come from the
        /// line, pkOrigem is the row's key in the exporting system and pkObjeto its key here once
        /// found or inserted; pkObjeto stays 0 until then and is -1 after a failed insert or a code
        /// 31 or 32 name not found.
        /// </summary>
        public class dadosFennotra
        {
            public int pkObjeto { get; set; }
            public int pkOrigem { get; set; }
            public int sequencia { get; set; }
            public short codigoTab { get; set; }
            public short operacao { get; set; }
            public string texto { get; set; }

            public dadosFennotra(int _sequencia, short _codigoTab, short _operacao, string _texto)
            {
                this.pkObjeto = 0;
                this.pkOrigem = 0;
                this.sequencia = _sequencia;
                this.codigoTab = _codigoTab;
                this.operacao = _operacao;
                this.texto = _texto;
            }
        }


    }
}
