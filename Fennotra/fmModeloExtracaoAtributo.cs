/*
 * Lets a user pick attributes for an extraction model, whose code is the form's Tag, from a theme
 * and an optional hyper theme of the current collection, and saves the checked ones into
 * fennotra.ModeloAtributo. The theme handlers build the hiper list and write the theme codes to
 * show into the global temporary table ##Trabalho. replicaTrabalho then copies those codes into
 * ##CodigoSelecionado (plus its 2 and 3 copies on MySQL), and qryAtributosTema reads that table to
 * fill the grid. So every grid reload needs ##Trabalho rebuilt first. Once a theme is saved, both
 * combos stay locked until btnNovo clears the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Modelos;
using FenraTec;
using static FenraTec.clUsoGeral;


namespace Fennotra
{
    /// <summary>
    /// All SQL below is built with string.Format, so each {n} is replaced by raw text. Values that
    /// come from user typing have their single quotes doubled by the caller before they are
    /// formatted in.
    /// </summary>
    public class fmModeloExtracaoAtributo : Form
    {
        /// <summary>
        /// Fills cboTema with themes of collection {0} whose objects have indTipoObjeto 3 and that
        /// carry an active class 1 attribute of element type {1}; codItem and txtItem are the
        /// column names the combo loader reads.
        /// </summary>
        private string qryLoad = "select TE.codTema AS codItem, TE.txtNome AS txtItem from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and indClasse = 1 and AT.codTipoElemento = {1} and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 order by TE.txtNome";
        /// <summary>
        /// Same as qryLoad plus a case-insensitive substring match of {2} on the theme name;
        /// btnFiltrar doubles quotes in {2} so a typed apostrophe stays inside the LIKE literal.
        /// </summary>
        private string qryLoadFiltro = "select TE.codTema AS codItem, TE.txtNome AS txtItem from fennotra.AcervoObjeto AO inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and indClasse = 1 and AT.codTipoElemento = {1} and upper(TE.txtNome) like upper('%{2}%') and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 order by TE.txtNome";
        /// <summary>
        /// Returns one row per active theme with its description, the cardinality and base-register
        /// texts looked up in TipoConstante tables 5 and 6, and its codTabelaBD; callers read
        /// Rows[0], so a theme with no active TabelaBD row would leave no row.
        /// </summary>
        private string qryTema = "Select TE.txtDescricao, (select txtDescricao from fennotra.TipoConstante where codTabela = 5 and codChave = TB.indCardinalidade) txtCardinalidade, (select txtDescricao from fennotra.TipoConstante where codTabela = 6 and codChave = TB.indCadastroBase) txtCadastroBase, TE.codTabelaBD from fennotra.Tema TE inner join fennotra.TabelaBD TB on TB.codTabelaBD = TE.codTabelaBD where codTema = {0}  and TE.indSituacao = 1 and TB.indSituacao = 1 ";
        
        /// <summary>
        /// Three UNION branches keyed on indClasse: class 1 takes its reference text from
        /// TipoElemento, class 2 from Dimensao, and classes 3 and 4 get an empty one. Each branch
        /// skips attributes already stored for model {0}, and {1}/{2} are the table-name suffixes
        /// from dois and tres. The column aliases match the grid columns' DataPropertyName values.
        /// </summary>
        private string qryAtributosTema = "SELECT AT.codAtributo, AT.txtNome, TM.txtNome txtTema, CO.txtAlias, TE.txtNome txtDescricao, AT.indClasse, AT.codDimensao, (select txtDescricao from fennotra.TipoConstante where codTabela = 2 and codChave = 1) txtClasse, AT.codTipoElemento, TA.codTema, CO.txtDescricao txtDescricaoAt FROM fennotra.TemaAtributo TA INNER JOIN fennotra.Atributo AT ON TA.codAtributo = AT.codAtributo inner join fennotra.colunaTabela CO on AT.codColunaTabela = CO.codColunaTabela  INNER JOIN fennotra.TipoElemento TE ON AT.codTipoElemento = TE.codTipoElemento inner join fennotra.Tema TM on TM.codTema = TA.codTema WHERE TA.codTema in (select codigo from ##codigoSelecionado) AND AT.indClasse IN (1) and AT.codAtributo not in (select codAtributo from fennotra.ModeloAtributo where codModeloExtracao = {0}) AND TA.indSItuacao = 1 AND AT.indSItuacao = 1 AND TE.indSituacao = 1 and CO.indSituacao = 1 " +
                                     "UNION SELECT AT.codAtributo, AT.txtNome, TM.txtNome txtTema, CO.txtAlias, DI.txtNome txtDescricao, AT.indClasse, AT.codDimensao, (select txtDescricao from fennotra.TipoConstante where codTabela = 2 and codChave = 2) txtClasse, AT.codTipoElemento, TA.codTema, CO.txtDescricao txtDescricaoAt FROM fennotra.TemaAtributo TA INNER JOIN fennotra.Atributo AT ON TA.codAtributo = AT.codAtributo inner join fennotra.colunaTabela CO on AT.codColunaTabela = CO.codColunaTabela  inner join fennotra.Tema TM on TM.codTema = TA.codTema INNER JOIN fennotra.Dimensao DI ON AT.codDimensao = DI.codDimensao WHERE TA.codTema in (select codigo from ##codigoSelecionado{1}) AND AT.indClasse IN (2) and AT.codAtributo not in (select codAtributo from fennotra.ModeloAtributo where codModeloExtracao = {0}) AND TA.indSItuacao = 1 AND AT.indSItuacao = 1 AND DI.indSituacao = 1 and CO.indSituacao = 1 " +
                                     "UNION SELECT AT.codAtributo, AT.txtNome, TM.txtNome txtTema, CO.txtAlias, '' txtDescricao, AT.indClasse, AT.codDimensao, (select txtDescricao from fennotra.TipoConstante where codTabela = 2 and codChave = indClasse) txtClasse, AT.codTipoElemento, TA.codTema, CO.txtDescricao txtDescricaoAt FROM fennotra.TemaAtributo TA INNER JOIN fennotra.Atributo AT ON TA.codAtributo = AT.codAtributo inner join fennotra.Tema TM on TM.codTema = TA.codTema inner join fennotra.colunaTabela CO on AT.codColunaTabela = CO.codColunaTabela  WHERE TA.codTema in (select codigo from ##codigoSelecionado{2}) AND AT.indClasse IN (3, 4) and AT.codAtributo not in (select codAtributo from fennotra.ModeloAtributo where codModeloExtracao = {0}) AND TA.indSItuacao = 1 AND AT.indSItuacao = 1 AND CO.indSituacao = 1 ";
        /// <summary>
        /// Wraps any attribute query as a derived table so the grid is sorted by theme name, then
        /// attribute name.
        /// </summary>
        private string qryAtributosTemaOrdenados = "Select * from ({0}) xx Order by txtTema, txtNome ";
        /// <summary>
        /// Case-insensitive substring filter over name, theme, alias and reference; the same {1}
        /// value appears four times in the template.
        /// </summary>
        private string qryFiltro = "Select * from ({0}) XX where upper(txtNome) like upper('%{1}%') or upper(txtTema) like upper('%{1}%') or upper(txtAlias) like upper('%{1}%')  or upper(txtDescricao) like upper('%{1}%') ";
  
        /// <summary>
        /// Next order number for a new attribute: two past the highest stored, or 10 when the model
        /// has none. A model whose maximum is 14 starts at 16; an empty model starts at 10.
        /// </summary>
        private string qryNumOrdem = "select coalesce(max(numOrdem) + 2,10) from fennotra.ModeloAtributo where codModeloExtracao = {0} ";
        /// <summary>
        /// Used by btnNovo only to decide whether clearing the model would lose stored attributes.
        /// </summary>
        private string qryContaAtributos = "select count(*) from fennotra.ModeloAtributo where codModeloExtracao = {0} ";

        /// <summary>
        /// Values are formatted in unquoted: {3} is operadorRelacao (0 or 1) and {5} is the
        /// description flag "0" or "1" taken from the grid.
        /// </summary>
        private string sqlCriaAtributo = "insert into fennotra.ModeloAtributo (codAtributo,codModeloExtracao,numOrdem, operadorRelacao, codTema, indDescricao) Values ({0},{1},{2},{3},{4}, {5}) ";
        /// <summary>
        /// coalesce turns a null theme or sub theme into 0, which Load tests as the string "0".
        /// </summary>
        private string qryObterTemaModelo = "select coalesce(codTema,0) AS codTema, coalesce(codSubTema,0) AS codSubTema from fennotra.ModeloExtracao where codModeloExtracao = {0} ";
        private string qryTabelaTema = "select codTabelaBD from fennotra.Tema where codTema = {0} ";
        private string qryLimpaTemaModelo = "update fennotra.ModeloExtracao set codTema = null where codModeloExtracao = {0} ";
        /// <summary>
        /// {2} receives the literal Null when no hyper theme is chosen, so codSubTema is cleared
        /// rather than set to 0.
        /// </summary>
        private string qryAtualizaTemaModelo = "update fennotra.ModeloExtracao set codTema = {1}, codSubTema = {2} where codModeloExtracao = {0} ";
        /// <summary>
        /// Run inside btnNovo's transaction after the theme is cleared.
        /// </summary>
        private string qryLimpaAtributosModelo = "delete from fennotra.ModeloAtributo where codModeloExtracao = {0} ";

        string qrySelecionarAtributosTema = "SELECT AT.codAtributo, DI.txtNome, AT.indClasse, AT.codDimensao FROM fennotra.TemaAtributo AS TA INNER JOIN fennotra.Atributo AS AT ON TA.codAtributo = AT.codAtributo "
             + "FULL OUTER JOIN fennotra.Dimensao AS DI ON AT.codDimensao = DI.codDimensao WHERE(TA.codTema = {0}) AND(AT.indClasse IN(2)) "
             + "UNION SELECT AT.codAtributo, AT.txtNome, AT.indClasse, AT.codDimensao FROM fennotra.TemaAtributo AS TA INNER JOIN fennotra.Atributo AS AT ON TA.codAtributo = AT.codAtributo WHERE(TA.codTema = {0}) AND(AT.indClasse IN(3, 4))";

        /// <summary>
        /// Lists the themes whose codes were left in ##trabalho, limited to active ones of
        /// collection {0} and excluding the chosen theme {1}; distinct removes repeats from several
        /// collection objects.
        /// </summary>
        private string qryObterHiperTemas = "select distinct TE.codTema as codItem, TE.txtNome as txtItem from fennotra.Tema TE inner join fennotra.AcervoObjeto AO on AO.codTema = TE.codTema inner join fennotra.TabelaBD TB on TB.codTabelaBD = TE.codTabelaBD where TB.indSituacao = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and AO.codAcervo = {0} and TE.codTema != {1} and TE.codTema in (select chave from ##trabalho) order by TE.txtNome ";
        /// <summary>
        /// Filtered variant of qryObterHiperTemas with a case-insensitive substring match of {2} on
        /// the theme name.
        /// </summary>
        private string qryObterHiperTemasFiltro = "select distinct TE.codTema as codItem, TE.txtNome as txtItem from fennotra.Tema TE inner join fennotra.AcervoObjeto AO on AO.codTema = TE.codTema inner join fennotra.TabelaBD TB on TB.codTabelaBD = TE.codTabelaBD where TB.indSituacao = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and AO.codAcervo = {0} and TE.codTema != {1} and TE.codTema in (select chave from ##trabalho) and upper(TE.txtNome) like upper('%{2}%') order by TE.txtNome ";

        /// <summary>
        /// Inserts theme {1} into ##Trabalho only if it is active and belongs to collection {0};
        /// otherwise nothing is inserted and the statement still succeeds.
        /// </summary>
        private string qryInsereTemasTrabalhoWRK = "insert into ##Trabalho select distinct TE.codTema from fennotra.Tema TE inner join fennotra.AcervoObjeto AO on AO.codTema = TE.codTema where TE.indSituacao = 1 and AO.indSituacao = 1 and AO.codAcervo = {0} and TE.codTema = {1} ";
        private string qryDeleteCodigoSelecionado = "delete from  ##CodigoSelecionado ";
        private string qryDeleteCodigoSelecionado2 = "delete from  ##CodigoSelecionado2 ";
        private string qryDeleteCodigoSelecionado3 = "delete from  ##CodigoSelecionado3 ";
        /// <summary>
        /// The three insert templates copy every code in ##Trabalho into one of the tables the
        /// attribute query reads.
        /// </summary>
        private string qryCriarCodigoSelecionado = "insert into ##CodigoSelecionado (codigo) select chave from ##Trabalho ";
        private string qryCriarCodigoSelecionado2 = "insert into ##CodigoSelecionado2 (codigo) select chave from ##Trabalho ";
        private string qryCriarCodigoSelecionado3 = "insert into ##CodigoSelecionado3 (codigo) select chave from ##Trabalho ";
        private TableLayoutPanel tblAtributos;
        private Label labTipoElemento;
        private DataGridView dtgSelecao;
        private TextBox txtSigla;
        private Button btnRetornar;
        private Button btnSalvar;
        private Button btnTodos;
        private Button btnFiltrar;
        private TextBox txtPalavra;
        private Label labFuncionalidade;
        private TableLayoutPanel tblSuperior;
        private Label labCardinalidade;
        private TextBox txtCadastroBaseTema;
        private Label labCadastroBase;
        private ComboBox cboTema;
        private ComboBox cboHiperTema;
        private TextBox txtCardinalidadeHiper;
        private TextBox txtCadastroBaseHiper;
        private Button btnNovo;
        private CheckBox chbTema;
        private CheckBox chbHiperTema;
        private TextBox txtObservacao;
        private string caminho = "";
        private TextBox txtElemento;
        private TextBox txtDescTema;
        private TextBox txtHiperTema;
        private TextBox txtCardinalidadeTema;
        /// <summary>
        /// Suffix for the second temporary table, set only on MySQL.
        /// </summary>
        private string dois = "";
        /// <summary>
        /// Suffix for the third temporary table, set together with dois only on MySQL.
        /// </summary>
        private string tres = "";
        /// <summary>
        /// Theme code stored in the model, "0" when none; filled in Load.
        /// </summary>
        private string codTemaSel = "";
        /// <summary>
        /// Empties ##Trabalho; every rebuild of the theme set begins with this.
        /// </summary>
        private string qryLimparTrabalhoWRK = "delete from  ##Trabalho";

        /// <summary>
        /// Inserts a raw theme code with no collection or status check, unlike
        /// qryInsereTemasTrabalhoWRK.
        /// </summary>
        private string qryInsereTrabalhoWRK = "Insert into ##Trabalho Values ({0}) ";
        private string qryDeleteTrabalhoWRK = "delete from ##Trabalho where chave = (select codTabelaBD from fennotra.Tema where codTema = {0}) ";
        /// <summary>
        /// Theme structure entries for the chosen theme, rebuilt only in
        /// cboTema_SelectedIndexChanged; btnFiltrar and the hyper theme handler reuse whatever it
        /// last held. Entries with indHiper != 0 are the ones whose attributes are shown with the
        /// theme.
        /// </summary>
        List<EstruturaTemas> hiper = new List<EstruturaTemas>();
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtTema;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtClasse;
        private DataGridViewCheckBoxColumn chbDescricao;
        private DataGridViewTextBoxColumn txtHiper;
        private DataGridViewTextBoxColumn indClasse;
        private DataGridViewTextBoxColumn txtAlias;
        private DataGridViewTextBoxColumn codAtributo;
        private DataGridViewTextBoxColumn codDimensao;
        private DataGridViewTextBoxColumn codTipoElemento;
        private DataGridViewTextBoxColumn codTema;
        private DataGridViewTextBoxColumn txtDescricaoAt;
        private Label labModelo;
        /// <summary>
        /// True until Load finishes; cboHiperTema_SelectedIndexChanged uses it to react to changes
        /// made while loading.
        /// </summary>
        private bool loading = true;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Load later reads this.Tag as the model code and txtSigla.Tag
        /// as the element type code, so both must be non-null by then or ToString throws.
        /// </summary>
        public fmModeloExtracaoAtributo()
        {
            InitializeComponent();
        }

        private void fmModeloExtracaoAtibuto_Load(object sender, EventArgs e)
        {

            //------------------------------------------------------------------------------------------------------------------
            // Faz os tratamentos de segurança, visual e de funcionamento do sistema.
            //------------------------------------------------------------------------------------------------------------------
            // Comanda a execução dos códigos necessários para que os textos do formulário e
            // dos componentes do mesmo fiquem de acordo com o idioma previamente escolhido.
            // Esses códigos não entram no gerenciamento de acesso por não executarem acesso ao banco de dados.
            //------------------------------------------------------------------------------------------------------------------
            btnSalvar.Visible = Autoriza.nivelAutorizacaoGrupoItens == 3.ToString() ? true : false;

            // Keeps the text labModelo holds before fnTraduzir runs and puts it back afterwards,
            // so the translation pass cannot replace it.
            string labModeloWRK = labModelo.Text;
            this.Text = fennotraTituloForm;
            clDicionario.fnTraduzir(this);
            btnNovo.Text = clDicionario.palLimpar;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnRetornar.Text = clDicionario.palRetornar;
            btnTodos.Text = clDicionario.palMarcarTodos;
            btnSalvar.Text = clDicionario.palSalvar;
            labFuncionalidade.Text = clDicionario.palAtributosModeloExtracao + ":";
            labModelo.Text = labModeloWRK;
            //
            //------------------------------------------------------------------------------------------------------------------

            if (ServidorBDFennotra == ServidorBD.MySql)
            {
                // These suffixes make qryAtributosTema read ##codigoSelecionado2 and
                // ##codigoSelecionado3 in its second and third branches; elsewhere both are empty
                // and all branches read the same table.
                dois = "2";
                tres = "3";
            }


               
            // txtSigla.Tag supplies the element type code that limits which themes are listed.
            string QryWRK = string.Format(qryLoad, contexto.Acervo, txtSigla.Tag.ToString());
            //----------------------------------------------------------------------
            // O procedimento fnPovoarCombo é usado para carregar os combobox com
            // o resultado da consulta efetuada em QryWRK. 
            if (!fnPovoarCombo(cboTema, QryWRK, "")) return;

            // Obtém os valores do modelo.
            QryWRK = string.Format(qryObterTemaModelo, this.Tag.ToString());
            // Rows[0] assumes the model row exists; an unknown model code gives an empty table and
            // indexing it throws.
            System.Data.DataTable clDados = bdInterfaceDataReader(QryWRK);
            DataRow row = clDados.Rows[0];
            codTemaSel = row["codTema"].ToString();
            string codHiperTema = row["codSubTema"].ToString();

            // Put an item in the combo box and it becomes the selected index.
            if (codTemaSel != "0")
            {
                // The theme's details and context are read back from the combo, so they only match
                // the stored theme if positioning found it among the loaded items.
                clUsoGeral.ComboItem.posicionaSelectedIndex(cboTema, codTemaSel);
                contexto.Tema = cboTema.SelectedValue.ToString();
                contexto.TemaNome = cboTema.Text;

                QryWRK = string.Format(qryTema, contexto.Tema);
                clDados = bdInterfaceDataReader(QryWRK);
                row = clDados.Rows[0];
                txtDescTema.Text = row["txtDescricao"].ToString();
                txtCardinalidadeTema.Text = row["txtCardinalidade"].ToString();
                txtCadastroBaseTema.Text = row["txtCadastroBase"].ToString();

                // A hyper theme is restored only when a theme is stored, since it is read from the
                // same model row.
                if (codHiperTema != "0")
                {
                    clUsoGeral.ComboItem.posicionaSelectedIndex(cboHiperTema, codHiperTema);
                    contexto.HiperTema = cboHiperTema.SelectedValue.ToString();
                    contexto.HiperTemaNome = cboHiperTema.Text;

                    QryWRK = string.Format(qryTema, contexto.HiperTema);
                    clDados = bdInterfaceDataReader(QryWRK);
                    row = clDados.Rows[0];
                    txtHiperTema.Text = row["txtDescricao"].ToString();
                    txtCardinalidadeHiper.Text = row["txtCardinalidade"].ToString();
                    txtCadastroBaseHiper.Text = row["txtCadastroBase"].ToString();

                    string codTabelaBD = row["codTabelaBD"].ToString();
                }

                // A model that already has a theme opens locked; btnNovo is what enables the
                // combos again.
                cboTema.Enabled = false;
                cboHiperTema.Enabled = false;
            }

            // Cleared last so that selection events fired while the combos were filled and
            // positioned are still seen as part of loading.
            loading = false;
        }

        /// <summary>
        /// Recomputes everything derived from the chosen theme: its details, the hiper structure,
        /// the hyper theme combo contents, the theme set in ##Trabalho and the grid. ##Trabalho is
        /// used twice here, first to list hyper theme candidates and then to hold the themes whose
        /// attributes are shown.
        /// </summary>
        private void cboTema_SelectedIndexChanged(object sender, EventArgs e)
        {
            string QryWRK = "";
            string TemaCatalogo = "";
            bool inclui = false;

            // Fires while the combo is being cleared and refilled, so an empty list must not be
            // read.
            if (cboTema.Items.Count == 0) return;

            contexto.Tema = cboTema.SelectedValue.ToString();
            contexto.TemaNome = cboTema.Text;

            QryWRK = string.Format(qryTema, contexto.Tema);
            System.Data.DataTable clDados = bdInterfaceDataReader(QryWRK);
            DataRow row = clDados.Rows[0];
            txtDescTema.Text = row["txtDescricao"].ToString();
            txtCardinalidadeTema.Text = row["txtCardinalidade"].ToString();
            txtCadastroBaseTema.Text = row["txtCadastroBase"].ToString();

            // Both builders get hiper by ref and fill it for the selected theme; the later steps
            // only read it.
            criarEstruturaTemasProduto(ref hiper, Convert.ToInt16(cboTema.SelectedValue.ToString()));
            criarEstruturaTemas(ref hiper, Convert.ToInt16(cboTema.SelectedValue.ToString()));
            
            // First use of ##Trabalho: gather the candidate hyper theme codes.
            QryWRK = qryLimparTrabalhoWRK;
            bdInterfaceExecuteNonQuery(QryWRK);
            for (int i = 0; i < hiper.Count; i++)
            {
                inclui = true;
                ComboItem item = (ComboItem)cboTema.SelectedItem;

                // Entries that temaAlcancavel rejects are never offered as hyper themes.
                if (!temaAlcancavel(hiper, hiper[i].nodoTema)) continue;

                // An entry is dropped if its theme is already an item of cboTema, or if it has
                // indHiper != 0 while the combo has items. With cboTema holding themes 4 and 9,
                // entries for 4 or 9 are skipped and an entry for 12 with indHiper 0 is inserted.
                for (int j = 0; j < cboTema.Items.Count; j++)
                {
                    item = (ComboItem)cboTema.Items[j];
                    if (hiper[i].nodoTema.ToString() == item.codItem || hiper[i].indHiper != 0)
                    {
                        inclui = false;
                        break;
                    }
                }

                if (inclui)
                {
                    QryWRK = string.Format(qryInsereTrabalhoWRK, hiper[i].nodoTema);
                    if (!bdInterfaceExecuteNonQuery(QryWRK)) return;
                }
            }

            //===============================================================
            // O procedimento fnPovoarCombo é usado para carregar os combobox com
            // o resultado da consulta efetuada em QryWRK. 
            QryWRK = string.Format(qryObterHiperTemas, contexto.Acervo.ToString(), cboTema.SelectedValue.ToString());
            // The candidates in ##Trabalho become the hyper theme choices; a failed fill stops
            // here and leaves the grid unchanged.
            if (!fnPovoarCombo(cboHiperTema, QryWRK, "-")) return;
            //===============================================================

            QryWRK = qryLimparTrabalhoWRK;
            // Second use of ##Trabalho: rebuild it with the themes whose attributes the grid
            // shows.
            if (!bdInterfaceExecuteNonQuery(QryWRK)) return;

            // With no structure entries the grid shows only the chosen theme's own attributes.
            if (hiper.Count == 0)
            {
                if (!bdInterfaceExecuteNonQuery(string.Format(qryInsereTrabalhoWRK, cboTema.SelectedValue.ToString()))) return;

            }
            else
            {
                for (int i = 0; i < hiper.Count; i++)
                {
                    // Only entries with indHiper != 0 are added, and qryInsereTemasTrabalhoWRK
                    // further drops any that are inactive or outside the collection.
                    if (hiper[i].indHiper != 0)
                    {
                        QryWRK = string.Format(qryInsereTemasTrabalhoWRK, contexto.Acervo, hiper[i].nodoTema);
                        if (!bdInterfaceExecuteNonQuery(QryWRK)) return;
                    }
                }
            }

            //====================================================================================================================
            // O procedimento fnCarregaGrid é usado para carregar o datagrid com o resultado da
            // consulta efetuada em QryWRK.
            QryWRK = string.Format(qryAtributosTemaOrdenados, String.Format(qryAtributosTema, this.Tag.ToString(), dois, tres, txtSigla.Tag.ToString()));
            // The grid is reloaded only if the temporary tables were refilled, so a failed copy
            // leaves the previous rows in place.
            if (replicaTrabalho())
                fnCarregaGrid(dtgSelecao, QryWRK, labCadastroBase);
            //
            //====================================================================================================================
            chbHiperTema.Checked = false;
        }
        
        /// <summary>
        /// Routes clicks on the two checkbox columns, which are read-only, through usrClickGrid,
        /// and shows the clicked row's attribute description below the grid.
        /// </summary>
        private void dtgSelecao_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dtgSelecao.Columns["chbSelecionar"].Index)
            {
                // Captura o evento de marcar/desmarcar uma opção da grid SELECIONAR.
                usrClickGrid(dtgSelecao, e, "chbSelecionar");
            }
            else if (e.ColumnIndex == dtgSelecao.Columns["chbDescricao"].Index)
            {
                // Header clicks carry RowIndex -1 and would fail when indexing Rows.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;

                // The description flag can only be toggled for class 1 and 2 attributes; for
                // classes 3 and 4 the click is ignored and the flag stays as it is.
                if (dtgSelecao.Rows[e.RowIndex].Cells["indClasse"].Value.ToString() == 1.ToString() || 
                    dtgSelecao.Rows[e.RowIndex].Cells["indClasse"].Value.ToString() == 2.ToString())
                // Captura o evento de marcar/desmarcar uma opção da grid DESCRIÇÃO.
                    usrClickGrid(dtgSelecao, e, "chbDescricao");
            }

            // Any click on a data row, in any column, shows its txtDescricaoAt text.
            if (e.RowIndex >= 0)
                txtObservacao.Text = dtgSelecao.CurrentRow.Cells["txtDescricaoAt"].Value.ToString();
        }

        private void btnMarcar_Click(object sender, EventArgs e)
        {
            // Marca todas as opções da grid SELECIONAR.
            selecionarGrid(btnTodos, dtgSelecao, "chbSelecionar");
        }

        private void btnRetornar_Click(object sender, EventArgs e)
        {
            // Fecha a janela.
            Close();
        }

        /// <summary>
        /// Inserts one ModeloAtributo row per checked grid row with consecutive even-spaced order
        /// numbers, then stores the theme and hyper theme in the model, reloads the grid and locks
        /// the combos.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            int itens = 0;
            int ordem = 0;
            
            // Busca o número de opções da grid SELECIONAR que estão marcadas.
            for (int i = 0; i < dtgSelecao.RowCount; i++)
            {
                // Checked cells hold the string "1", the column's TrueValue; null means the cell
                // was never touched.
                if (dtgSelecao.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgSelecao.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    itens++;
            }
            
                // Se há alguma opção marcada.
            if (itens == 0)
            {
                // Exibe a mensagem de que pelo menos uma opção deve ser selecionada
                mensagemFennotra(msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing is written and no access is recorded when no row is checked.
                return;
            }
            else 
            {
                // Comanda o registro dos dados de acesso do usuário, se for o caso.
                // Se não for o caso, não faz nada e segue em frente.
                fnRegistrarDadosAcesso(this, (Button)sender);

                string sql = string.Format(qryNumOrdem, this.Tag.ToString());
                // Order numbers are read once and then advanced locally; with an empty model and
                // three checked rows the inserts get 10, 12 and 14.
                ordem = Convert.ToInt32(bdInterfaceExecuteScalar(sql));

                // Varre a grid de Seleção.
                for (int i = 0; i < dtgSelecao.RowCount; i++)
                {

                    // Fills unset description flags with "0" so the insert always has a value for
                    // indDescricao; ToString on a null Value would throw.
                    if (dtgSelecao.Rows[i].Cells["chbDescricao"].Value == null) dtgSelecao.Rows[i].Cells["chbDescricao"].Value = "0";

                    if (dtgSelecao.Rows[i].Cells["chbSelecionar"].Value != null)
                        if (dtgSelecao.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                        {
                            // Classes 2 and 1 insert with operadorRelacao 0; any other class uses
                            // 1. The rest of the values are the same in all three branches.
                            if (Convert.ToString(dtgSelecao.Rows[i].Cells["indClasse"].Value) == 2.ToString())
                            {
                                sql = string.Format(sqlCriaAtributo, dtgSelecao.Rows[i].Cells["codAtributo"].Value.ToString(), this.Tag.ToString(), ordem, 0, dtgSelecao.Rows[i].Cells["codTema"].Value.ToString(), dtgSelecao.Rows[i].Cells["chbDescricao"].Value.ToString());
                                // Each insert runs on its own, outside a transaction, so a failure
                                // returns at once and rows already inserted stay in the model.
                                if (!bdInterfaceExecuteNonQuery(sql)) return;
                                ordem += 2;
                            }
                            else if (Convert.ToString(dtgSelecao.Rows[i].Cells["indClasse"].Value) == 1.ToString())
                            {
                                sql = string.Format(sqlCriaAtributo, dtgSelecao.Rows[i].Cells["codAtributo"].Value.ToString(), this.Tag.ToString(), ordem, 0, dtgSelecao.Rows[i].Cells["codTema"].Value.ToString(), dtgSelecao.Rows[i].Cells["chbDescricao"].Value.ToString());
                                if (!bdInterfaceExecuteNonQuery(sql)) return;
                                ordem += 2;
                            }
                            else
                            {
                                sql = string.Format(sqlCriaAtributo, dtgSelecao.Rows[i].Cells["codAtributo"].Value.ToString(), this.Tag.ToString(), ordem, 1, dtgSelecao.Rows[i].Cells["codTema"].Value.ToString(), dtgSelecao.Rows[i].Cells["chbDescricao"].Value.ToString());
                                if (!bdInterfaceExecuteNonQuery(sql)) return;
                                ordem += 2;
                            }
                        }

                }
                
                // A hyper theme value of "0" is stored as Null.
                sql = string.Format(qryAtualizaTemaModelo, this.Tag.ToString(), cboTema.SelectedValue.ToString(), cboHiperTema.SelectedValue.ToString() == "0" ? "Null" : cboHiperTema.SelectedValue.ToString());
                if (!bdInterfaceExecuteNonQuery(sql)) return;

                //====================================================================================================================
                // Carregar Atributos do Favorito
                sql = string.Format(qryAtributosTemaOrdenados, String.Format(qryAtributosTema, this.Tag.ToString(), dois, tres, txtSigla.Tag.ToString()));
                if (replicaTrabalho())
                    if (!fnCarregaGrid(dtgSelecao, sql, labFuncionalidade)) return;
                //
                //====================================================================================================================
                //====================================================================================================================

                cboHiperTema.Enabled = false;
                cboTema.Enabled = false;

                mensagemFennotra(msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Works in one of three modes chosen by the checkboxes. Tema refills the theme combo.
        /// Hiper refills the hyper theme combo and then the grid. Neither filters the grid rows by
        /// the typed word. The word box is cleared afterwards.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            string QryWRK = "";
            // Aqui nós criamos as variáveis necessárias
            // para montar as Strings SQL e filtrar os dados.

            //----------------------------------------------------------------------
            // O procedimento fnPovoarCombo é usado para carregar os combobox com
            // o resultado da consulta efetuada em QryWRK.
            if (chbTema.Checked)
            {
                // A locked theme combo is not refilled, but the checkbox is still cleared.
                if (cboTema.Enabled)
                {
                    if (txtPalavra.Text.Trim() == "")
                        QryWRK = string.Format(qryLoad, contexto.Acervo, txtSigla.Tag.ToString());
                    else
                        QryWRK = string.Format(qryLoadFiltro, contexto.Acervo, txtSigla.Tag.ToString(), txtPalavra.Text.Trim().Replace("'", "''"));

                    if (!fnPovoarCombo(cboTema, QryWRK, "")) return;
                }

                // Unchecking lets the next filter apply to the grid, or to the hyper theme combo
                // if that box is checked.
                chbTema.Checked = false;
            }
            else if(chbHiperTema.Checked)
            {
                if (cboHiperTema.Enabled)
                {
                    // Candidates here are every entry with indHiper 0, without the reachability
                    // and combo membership checks cboTema_SelectedIndexChanged applies.
                    QryWRK = qryLimparTrabalhoWRK;
                    bdInterfaceExecuteNonQuery(QryWRK);
                    for (int i = 0; i < hiper.Count; i++)
                    {
                        if (hiper[i].indHiper == 0)
                        {
                            QryWRK = string.Format(qryInsereTrabalhoWRK, hiper[i].nodoTema);
                            if (!bdInterfaceExecuteNonQuery(QryWRK)) return;
                        }
                    }

                    //===============================================================
                    // O procedimento fnPovoarCombo é usado para carregar os combobox com
                    // o resultado da consulta efetuada em QryWRK. 
                    if (txtPalavra.Text.Trim() == "")
                        QryWRK = string.Format(qryObterHiperTemas, contexto.Acervo.ToString(), cboTema.SelectedValue.ToString());
                    else
                        QryWRK = string.Format(qryObterHiperTemasFiltro, contexto.Acervo.ToString(), cboTema.SelectedValue.ToString(), txtPalavra.Text.Trim().Replace("'", "''"));

                    if (!fnPovoarCombo(cboHiperTema, QryWRK, "-")) return;
                    //===============================================================
                }

                // The grid's theme set is rebuilt the same way as after a theme change, since the
                // candidate list just overwrote ##Trabalho.
                QryWRK = qryLimparTrabalhoWRK;
                if (!bdInterfaceExecuteNonQuery(QryWRK)) return;

                if (hiper.Count == 0)
                {
                    if (!bdInterfaceExecuteNonQuery(string.Format(qryInsereTrabalhoWRK, cboTema.SelectedValue.ToString()))) return;

                }
                else
                {
                    for (int i = 0; i < hiper.Count; i++)
                    {
                        if (hiper[i].indHiper != 0)
                        {
                            QryWRK = string.Format(qryInsereTemasTrabalhoWRK, contexto.Acervo, hiper[i].nodoTema);
                            if (!bdInterfaceExecuteNonQuery(QryWRK)) return;
                        }
                    }
                }

                //====================================================================================================================
                // O procedimento fnCarregaGrid é usado para carregar o datagrid com o resultado da
                // consulta efetuada em QryWRK.
                QryWRK = string.Format(qryAtributosTemaOrdenados, String.Format(qryAtributosTema, this.Tag.ToString(), dois, tres, txtSigla.Tag.ToString()));
                if (replicaTrabalho())
                fnCarregaGrid(dtgSelecao, QryWRK, labCadastroBase);
                //
                //====================================================================================================================
                chbHiperTema.Checked = false;


            }else
            {
                // The filter wraps the unsorted attribute query, so rows appear in the order the
                // database returns them. The themes shown are whatever ##Trabalho already holds.
                QryWRK = String.Format(qryAtributosTema, this.Tag.ToString(), dois, tres, txtSigla.Tag.ToString());

               
                // A blank word leaves the query unwrapped, so it reloads every attribute of the
                // current themes.
                if (txtPalavra.Text.Trim() != "")
                    QryWRK = string.Format(qryFiltro, QryWRK, txtPalavra.Text.Trim().Replace("'", "''"));

                if (replicaTrabalho())
                if (!fnCarregaGrid(dtgSelecao, QryWRK, labFuncionalidade)) return;

            }

            txtPalavra.Text = "";
           

        }
        
        /// <summary>
        /// Rebuilds ##Trabalho for the chosen hyper theme by following its route through hiper,
        /// then reloads the grid.
        /// </summary>
        private void cboHiperTema_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made in code after loading, such as a refill from
            // cboTema_SelectedIndexChanged, are ignored; only user selection or loading goes on.
            if (!cboHiperTema.Focused && !loading) return;

            if (cboHiperTema.Items.Count == 0) return;

            // Choosing the first entry resets to the theme's own set by running the theme handler
            // again.
            if (cboHiperTema.SelectedIndex == 0)
            {
                // While loading, cboTema_SelectedIndexChanged is the one refilling this combo (Mono
                // raises this event on every refill), so calling it back would never end.
                if (!loading) cboTema_SelectedIndexChanged(sender, e);
            }
            else
            {

                string QryWRK = "";
                contexto.HiperTema = "";
                contexto.HiperTemaNome = "";
                txtCadastroBaseHiper.Text = "";
                txtCardinalidadeHiper.Text = "";

                QryWRK = qryLimparTrabalhoWRK;
                if (!bdInterfaceExecuteNonQuery(QryWRK)) return;


                // Starts from the same entries that go with the theme alone (indHiper != 0) and
                // adds the hyper theme route below.
                for (int i = 0; i < hiper.Count; i++)
                {
                    if (hiper[i].indHiper != 0)
                    {
                        QryWRK = string.Format(qryInsereTemasTrabalhoWRK, contexto.Acervo, hiper[i].nodoTema);
                        if (!bdInterfaceExecuteNonQuery(QryWRK)) return;
                    }
                }

                    // A value of "0" keeps just the theme's own set; the grid is still reloaded.
                    if (cboHiperTema.SelectedValue.ToString() != "0")
                    {
                        int rota = 0;
                        int ordem = 0;

                        contexto.HiperTema = cboHiperTema.SelectedValue.ToString();
                        contexto.HiperTemaNome = cboHiperTema.Text;

                        QryWRK = string.Format(qryTema, contexto.HiperTema);
                        System.Data.DataTable clDados = bdInterfaceDataReader(QryWRK);
                        DataRow row = clDados.Rows[0];
                        txtHiperTema.Text = row["txtDescricao"].ToString();
                        txtCardinalidadeHiper.Text = row["txtCardinalidade"].ToString();
                        txtCadastroBaseHiper.Text = row["txtCadastroBase"].ToString();

                        string codTabelaBD = row["codTabelaBD"].ToString();

                    // The walk starts at the entry for the chosen theme that has no reference
                    // (indicadorReferencia 0). It inserts each entry's theme and moves to the
                    // entry with the same numRota and the next numOrdem. It stops on an entry with
                    // indHiper != 0, whose theme the loop above already added.
                    EstruturaTemas number = hiper.FirstOrDefault(x => x.nodoTema == Convert.ToInt16(contexto.HiperTema) && x.indicadorReferencia == 0);

                    while (number.indHiper == 0)
                    {
                        rota = number.numRota;
                        ordem = number.numOrdem + 1;

                        QryWRK = string.Format(qryInsereTemasTrabalhoWRK, contexto.Acervo, number.nodoTema);
                        if (!bdInterfaceExecuteNonQuery(QryWRK)) return;


                        // Example: the start entry has route 3, order 1 and indHiper 0, so its
                        // theme is inserted. The entry at route 3, order 2 with indHiper 0 is
                        // inserted next. The walk then stops at route 3, order 3 if that entry has
                        // indHiper 1.
                        number = hiper.FirstOrDefault(x => x.numRota == rota && x.numOrdem == ordem);
                        // An entry with codAtributo 0 is replaced by the reference-free entry of
                        // the same theme, so the walk goes on from where that theme begins its own
                        // route.
                        if (number.codAtributo == 0)
                        {
                            number = hiper.FirstOrDefault(x => x.nodoTema == number.nodoTema && x.indicadorReferencia == 0);
                        }

                    }
                }

                //====================================================================================================================
                // O procedimento fnCarregaGrid é usado para carregar o datagrid com o resultado da
                // consulta efetuada em QryWRK.
                string sql = string.Format(qryAtributosTemaOrdenados, String.Format(qryAtributosTema, this.Tag.ToString(), dois, tres, txtSigla.Tag.ToString()));
                if (replicaTrabalho())
                    fnCarregaGrid(dtgSelecao, sql, labFuncionalidade);
                //
                //====================================================================================================================

            }
        }

        /// <summary>
        /// Clears the model after confirmation when it has stored attributes. It empties
        /// ##Trabalho, removes the model's theme and deletes its attributes in one transaction,
        /// then unlocks the selection controls.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            fnRegistrarDadosAcesso(this, (Button)sender);

            string QryWRK = string.Format(qryContaAtributos, this.Tag.ToString());
            // With no stored attributes there is nothing to lose, so no question is asked.
            bool existemAtributosModelo = Convert.ToInt32(bdInterfaceExecuteScalar(QryWRK)) != 0;
            if (existemAtributosModelo)
            {
                if (mensagemFennotra(msgPerdaInformacao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;
            }

            //=============================================================================================
            // Inicio das inclusões dentro da transação.
            bdInterfaceEmTransacao.iniciar();
            //---------------------------------------------------------------------------------------------
            // Deleta Trabalho caso exista algum registro referente a usuário.
            QryWRK = qryLimparTrabalhoWRK;
            // A failed step returns before concluir, so the model is not committed half-cleared by
            // this method.
            if (!bdInterfaceEmTransacao.incluir(QryWRK)) return;

            //---------------------------------------------------------------------------------------------
            // Remove o tema do modelo.
            QryWRK = string.Format(qryLimpaTemaModelo, this.Tag.ToString());
            if (!bdInterfaceEmTransacao.incluir(QryWRK)) return;

            //---------------------------------------------------------------------------------------------
            // Remove os atributos do modelo.
            QryWRK = string.Format(qryLimpaAtributosModelo, this.Tag.ToString());
            if (!bdInterfaceEmTransacao.incluir(QryWRK)) return;

            //---------------------------------------------------------------------------------------------
            // Confirma a Transação.
            if (!bdInterfaceEmTransacao.concluir()) return;
            //
            // Término das Gravação dentro da transação.
            //=============================================================================================

            //====================================================================================================================
            // Faz o Carregamento Inicial da Grid
            QryWRK = string.Format(qryAtributosTemaOrdenados, String.Format(qryAtributosTema, this.Tag.ToString(), dois, tres, txtSigla.Tag.ToString()));
            // ##Trabalho is now empty, so the copied tables are empty and the grid reloads with no
            // rows until a theme is chosen.
            if (replicaTrabalho())
            if (!fnCarregaGrid(dtgSelecao, QryWRK, labFuncionalidade)) return;
            //
            //====================================================================================================================
            cboTema.Enabled = true;
            cboHiperTema.Enabled = true;
            chbTema.Enabled = true;
            chbHiperTema.Enabled = true;
            mensagemFennotra(msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

            chbHiperTema.Checked = false;
            chbTema.Checked = false;
        }

        /// <summary>
        /// Refreshes the tables qryAtributosTema reads from the current ##Trabalho, deleting before
        /// inserting so old codes do not build up. Returns false at the first failing statement,
        /// and every caller then skips the grid reload.
        /// </summary>
        private bool replicaTrabalho()
        {

            // On MySQL each UNION branch reads its own copy, which matches the
            // "2" and "3" suffixes set in Load.
            if (ServidorBDFennotra == ServidorBD.MySql)
            {
                if (!bdInterfaceExecuteNonQuery(qryDeleteCodigoSelecionado))    return false;
                if (!bdInterfaceExecuteNonQuery(qryDeleteCodigoSelecionado2))   return false;
                if (!bdInterfaceExecuteNonQuery(qryDeleteCodigoSelecionado3))   return false;

                if (!bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionado))     return false;
                if (!bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionado2))    return false;
                if (!bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionado3))    return false;
            }
            else
            {
                if (!bdInterfaceExecuteNonQuery(qryDeleteCodigoSelecionado))    return false;
                if (!bdInterfaceExecuteNonQuery(qryCriarCodigoSelecionado))     return false;
            }
            return true;
        }

        /// <summary>
        /// Wired to Resize but does nothing; the docked table layouts handle resizing.
        /// </summary>
        private void fmModeloExtracaoAtributo_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing by any route is recorded as if btnRetornar had been pressed.
        /// </summary>
        private void fmModeloExtracaoAtributo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Rotinas de consistência do form e de gravação dos dados na tabela USUARIO.
            fnRegistrarDadosAcesso(this, this.btnRetornar);
        }

        /// <summary>
        /// Shows the full attribute description in a modal window; the three DoubleClick handlers
        /// differ only in which box is their sender.
        /// </summary>
        private void txtObservacao_DoubleClick(object sender, EventArgs e)
        {
            // The text goes to the viewer through its Tag; blank or whitespace-only text opens
            // nothing.
            String textoWRK = ((TextBox)sender).Text;
            if (textoWRK.Trim() == "") return;
            fmModeloTextoObs fm = new fmModeloTextoObs();
            fm.Tag = textoWRK;
            fm.ShowDialog();
        }

        private void txtDescTema_DoubleClick(object sender, EventArgs e)
        {
            String textoWRK = ((TextBox)sender).Text;
            if (textoWRK.Trim() == "") return;
            fmModeloTextoObs fm = new fmModeloTextoObs();
            fm.Tag = textoWRK;
            fm.ShowDialog();
        }

        private void txtHiperTema_DoubleClick(object sender, EventArgs e)
        {
            String textoWRK = ((TextBox)sender).Text;
            if (textoWRK.Trim() == "") return;
            fmModeloTextoObs fm = new fmModeloTextoObs();
            fm.Tag = textoWRK;
            fm.ShowDialog();
        }

        /// <summary>
        /// Every command key goes to abortarFennotra first, and normal key handling follows
        /// unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Faz o teste para ver se Esc foi pressionado.
            abortarFennotra(keyData);
            // Volta ao comportamento padrão.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-held components, so only
            // the base class disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblAtributos = new System.Windows.Forms.TableLayoutPanel();
            this.labTipoElemento = new System.Windows.Forms.Label();
            this.dtgSelecao = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbDescricao = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtHiper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indClasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codDimensao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricaoAt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSigla = new System.Windows.Forms.TextBox();
            this.btnRetornar = new System.Windows.Forms.Button();
            this.txtElemento = new System.Windows.Forms.TextBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnTodos = new System.Windows.Forms.Button();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.txtPalavra = new System.Windows.Forms.TextBox();
            this.cboTema = new System.Windows.Forms.ComboBox();
            this.txtDescTema = new System.Windows.Forms.TextBox();
            this.cboHiperTema = new System.Windows.Forms.ComboBox();
            this.txtHiperTema = new System.Windows.Forms.TextBox();
            this.labCardinalidade = new System.Windows.Forms.Label();
            this.labCadastroBase = new System.Windows.Forms.Label();
            this.txtCadastroBaseTema = new System.Windows.Forms.TextBox();
            this.txtCardinalidadeTema = new System.Windows.Forms.TextBox();
            this.txtCardinalidadeHiper = new System.Windows.Forms.TextBox();
            this.txtCadastroBaseHiper = new System.Windows.Forms.TextBox();
            this.btnNovo = new System.Windows.Forms.Button();
            this.chbTema = new System.Windows.Forms.CheckBox();
            this.chbHiperTema = new System.Windows.Forms.CheckBox();
            this.txtObservacao = new System.Windows.Forms.TextBox();
            this.labFuncionalidade = new System.Windows.Forms.Label();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labModelo = new System.Windows.Forms.Label();
            this.tblAtributos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSelecao)).BeginInit();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblAtributos
            // 
            this.tblAtributos.ColumnCount = 9;
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10655F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10655F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.12338F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11416F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10988F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10987F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10987F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10987F));
            this.tblAtributos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.10987F));
            this.tblAtributos.Controls.Add(this.labTipoElemento, 0, 0);
            this.tblAtributos.Controls.Add(this.dtgSelecao, 0, 3);
            this.tblAtributos.Controls.Add(this.txtSigla, 1, 0);
            this.tblAtributos.Controls.Add(this.btnRetornar, 8, 17);
            this.tblAtributos.Controls.Add(this.txtElemento, 3, 0);
            this.tblAtributos.Controls.Add(this.btnSalvar, 7, 17);
            this.tblAtributos.Controls.Add(this.btnTodos, 5, 17);
            this.tblAtributos.Controls.Add(this.btnFiltrar, 1, 17);
            this.tblAtributos.Controls.Add(this.txtPalavra, 0, 17);
            this.tblAtributos.Controls.Add(this.cboTema, 1, 1);
            this.tblAtributos.Controls.Add(this.txtDescTema, 3, 1);
            this.tblAtributos.Controls.Add(this.cboHiperTema, 1, 2);
            this.tblAtributos.Controls.Add(this.txtHiperTema, 3, 2);
            this.tblAtributos.Controls.Add(this.labCardinalidade, 7, 0);
            this.tblAtributos.Controls.Add(this.labCadastroBase, 8, 0);
            this.tblAtributos.Controls.Add(this.txtCadastroBaseTema, 8, 1);
            this.tblAtributos.Controls.Add(this.txtCardinalidadeTema, 7, 1);
            this.tblAtributos.Controls.Add(this.txtCardinalidadeHiper, 7, 2);
            this.tblAtributos.Controls.Add(this.txtCadastroBaseHiper, 8, 2);
            this.tblAtributos.Controls.Add(this.btnNovo, 6, 17);
            this.tblAtributos.Controls.Add(this.chbTema, 0, 1);
            this.tblAtributos.Controls.Add(this.chbHiperTema, 0, 2);
            this.tblAtributos.Controls.Add(this.txtObservacao, 0, 16);
            this.tblAtributos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAtributos.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblAtributos.Location = new System.Drawing.Point(0, 45);
            this.tblAtributos.Margin = new System.Windows.Forms.Padding(1);
            this.tblAtributos.Name = "tblAtributos";
            this.tblAtributos.RowCount = 18;
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.176015F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.176015F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.176015F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.961751F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.484593F));
            this.tblAtributos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.484593F));
            this.tblAtributos.Size = new System.Drawing.Size(1057, 483);
            this.tblAtributos.TabIndex = 0;
            // 
            // labTipoElemento
            // 
            this.labTipoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTipoElemento.AutoSize = true;
            this.labTipoElemento.Location = new System.Drawing.Point(5, 6);
            this.labTipoElemento.Margin = new System.Windows.Forms.Padding(5);
            this.labTipoElemento.Name = "labTipoElemento";
            this.labTipoElemento.Size = new System.Drawing.Size(107, 17);
            this.labTipoElemento.TabIndex = 0;
            this.labTipoElemento.Text = "Sigla Elemento:";
            this.labTipoElemento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtgSelecao
            // 
            this.dtgSelecao.AllowUserToAddRows = false;
            this.dtgSelecao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgSelecao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.txtNome,
            this.txtTema,
            this.txtDescricao,
            this.txtClasse,
            this.chbDescricao,
            this.txtHiper,
            this.indClasse,
            this.txtAlias,
            this.codAtributo,
            this.codDimensao,
            this.codTipoElemento,
            this.codTema,
            this.txtDescricaoAt});
            this.tblAtributos.SetColumnSpan(this.dtgSelecao, 9);
            this.dtgSelecao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgSelecao.Location = new System.Drawing.Point(3, 90);
            this.dtgSelecao.MultiSelect = false;
            this.dtgSelecao.Name = "dtgSelecao";
            this.dtgSelecao.ReadOnly = true;
            this.tblAtributos.SetRowSpan(this.dtgSelecao, 13);
            this.dtgSelecao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgSelecao.Size = new System.Drawing.Size(1051, 293);
            this.dtgSelecao.TabIndex = 14;
            this.dtgSelecao.TabStop = false;
            this.dtgSelecao.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgSelecao_CellContentClick);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 35;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Atributo*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txtNome.Width = 91;
            // 
            // txtTema
            // 
            this.txtTema.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtTema.DataPropertyName = "txtTema";
            this.txtTema.HeaderText = "Tema / Hiper Tema*";
            this.txtTema.Name = "txtTema";
            this.txtTema.ReadOnly = true;
            this.txtTema.Width = 146;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Referência*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // txtClasse
            // 
            this.txtClasse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtClasse.DataPropertyName = "txtClasse";
            this.txtClasse.HeaderText = "Classe";
            this.txtClasse.Name = "txtClasse";
            this.txtClasse.ReadOnly = true;
            this.txtClasse.Width = 74;
            // 
            // chbDescricao
            // 
            this.chbDescricao.DataPropertyName = "chbDescricao";
            this.chbDescricao.FalseValue = "0";
            this.chbDescricao.HeaderText = "Descrição";
            this.chbDescricao.IndeterminateValue = "0";
            this.chbDescricao.Name = "chbDescricao";
            this.chbDescricao.ReadOnly = true;
            this.chbDescricao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chbDescricao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.chbDescricao.TrueValue = "1";
            // 
            // txtHiper
            // 
            this.txtHiper.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtHiper.DataPropertyName = "txtHiper";
            this.txtHiper.HeaderText = "Hiper";
            this.txtHiper.Name = "txtHiper";
            this.txtHiper.ReadOnly = true;
            this.txtHiper.Visible = false;
            // 
            // indClasse
            // 
            this.indClasse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.indClasse.DataPropertyName = "indClasse";
            this.indClasse.HeaderText = "codClasse";
            this.indClasse.Name = "indClasse";
            this.indClasse.ReadOnly = true;
            this.indClasse.Visible = false;
            // 
            // txtAlias
            // 
            this.txtAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAlias.DataPropertyName = "txtAlias";
            this.txtAlias.HeaderText = "Coluna";
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.ReadOnly = true;
            this.txtAlias.Visible = false;
            // 
            // codAtributo
            // 
            this.codAtributo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.codAtributo.DataPropertyName = "codAtributo";
            this.codAtributo.HeaderText = "codAtributo";
            this.codAtributo.Name = "codAtributo";
            this.codAtributo.ReadOnly = true;
            this.codAtributo.Visible = false;
            // 
            // codDimensao
            // 
            this.codDimensao.DataPropertyName = "codDimensao";
            this.codDimensao.HeaderText = "codDimensao";
            this.codDimensao.Name = "codDimensao";
            this.codDimensao.ReadOnly = true;
            this.codDimensao.Visible = false;
            // 
            // codTipoElemento
            // 
            this.codTipoElemento.DataPropertyName = "codTipoElemento";
            this.codTipoElemento.HeaderText = "codTipoElemento";
            this.codTipoElemento.Name = "codTipoElemento";
            this.codTipoElemento.ReadOnly = true;
            this.codTipoElemento.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.codTipoElemento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.codTipoElemento.Visible = false;
            // 
            // codTema
            // 
            this.codTema.DataPropertyName = "codTema";
            this.codTema.HeaderText = "codTema";
            this.codTema.Name = "codTema";
            this.codTema.ReadOnly = true;
            this.codTema.Visible = false;
            // 
            // txtDescricaoAt
            // 
            this.txtDescricaoAt.DataPropertyName = "txtDescricaoAt";
            this.txtDescricaoAt.HeaderText = "txtDescricaoAt";
            this.txtDescricaoAt.Name = "txtDescricaoAt";
            this.txtDescricaoAt.ReadOnly = true;
            this.txtDescricaoAt.Visible = false;
            // 
            // txtSigla
            // 
            this.tblAtributos.SetColumnSpan(this.txtSigla, 2);
            this.txtSigla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSigla.Location = new System.Drawing.Point(120, 3);
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.ReadOnly = true;
            this.txtSigla.Size = new System.Drawing.Size(228, 23);
            this.txtSigla.TabIndex = 1;
            // 
            // btnRetornar
            // 
            this.btnRetornar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetornar.Location = new System.Drawing.Point(937, 427);
            this.btnRetornar.Margin = new System.Windows.Forms.Padding(1);
            this.btnRetornar.Name = "btnRetornar";
            this.btnRetornar.Size = new System.Drawing.Size(119, 55);
            this.btnRetornar.TabIndex = 56;
            this.btnRetornar.Text = "Retornar";
            this.btnRetornar.UseVisualStyleBackColor = true;
            this.btnRetornar.Click += new System.EventHandler(this.btnRetornar_Click);
            // 
            // txtElemento
            // 
            this.tblAtributos.SetColumnSpan(this.txtElemento, 4);
            this.txtElemento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtElemento.Location = new System.Drawing.Point(354, 3);
            this.txtElemento.Multiline = true;
            this.txtElemento.Name = "txtElemento";
            this.txtElemento.ReadOnly = true;
            this.txtElemento.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtElemento.Size = new System.Drawing.Size(462, 23);
            this.txtElemento.TabIndex = 2;
            this.txtElemento.TabStop = false;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalvar.Location = new System.Drawing.Point(820, 427);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(1);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(115, 55);
            this.btnSalvar.TabIndex = 55;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnTodos
            // 
            this.btnTodos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTodos.Location = new System.Drawing.Point(586, 427);
            this.btnTodos.Margin = new System.Windows.Forms.Padding(1);
            this.btnTodos.Name = "btnTodos";
            this.btnTodos.Size = new System.Drawing.Size(115, 55);
            this.btnTodos.TabIndex = 53;
            this.btnTodos.Text = "Marcar Todos";
            this.btnTodos.UseVisualStyleBackColor = true;
            this.btnTodos.Click += new System.EventHandler(this.btnMarcar_Click);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiltrar.Location = new System.Drawing.Point(118, 427);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(1);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(115, 55);
            this.btnFiltrar.TabIndex = 52;
            this.btnFiltrar.Text = "Filtrar*";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // txtPalavra
            // 
            this.txtPalavra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPalavra.Location = new System.Drawing.Point(1, 443);
            this.txtPalavra.Margin = new System.Windows.Forms.Padding(1);
            this.txtPalavra.Name = "txtPalavra";
            this.txtPalavra.Size = new System.Drawing.Size(115, 23);
            this.txtPalavra.TabIndex = 51;
            // 
            // cboTema
            // 
            this.cboTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAtributos.SetColumnSpan(this.cboTema, 2);
            this.cboTema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTema.FormattingEnabled = true;
            this.cboTema.Location = new System.Drawing.Point(120, 32);
            this.cboTema.Name = "cboTema";
            this.cboTema.Size = new System.Drawing.Size(228, 25);
            this.cboTema.TabIndex = 2;
            this.cboTema.SelectedIndexChanged += new System.EventHandler(this.cboTema_SelectedIndexChanged);
            // 
            // txtDescTema
            // 
            this.tblAtributos.SetColumnSpan(this.txtDescTema, 4);
            this.txtDescTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescTema.Location = new System.Drawing.Point(354, 32);
            this.txtDescTema.Multiline = true;
            this.txtDescTema.Name = "txtDescTema";
            this.txtDescTema.ReadOnly = true;
            this.txtDescTema.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescTema.Size = new System.Drawing.Size(462, 23);
            this.txtDescTema.TabIndex = 61;
            this.txtDescTema.TabStop = false;
            this.txtDescTema.DoubleClick += new System.EventHandler(this.txtDescTema_DoubleClick);
            // 
            // cboHiperTema
            // 
            this.cboHiperTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAtributos.SetColumnSpan(this.cboHiperTema, 2);
            this.cboHiperTema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHiperTema.FormattingEnabled = true;
            this.cboHiperTema.Location = new System.Drawing.Point(120, 61);
            this.cboHiperTema.Name = "cboHiperTema";
            this.cboHiperTema.Size = new System.Drawing.Size(228, 25);
            this.cboHiperTema.TabIndex = 3;
            this.cboHiperTema.SelectedIndexChanged += new System.EventHandler(this.cboHiperTema_SelectedIndexChanged);
            // 
            // txtHiperTema
            // 
            this.tblAtributos.SetColumnSpan(this.txtHiperTema, 4);
            this.txtHiperTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHiperTema.Location = new System.Drawing.Point(354, 61);
            this.txtHiperTema.Multiline = true;
            this.txtHiperTema.Name = "txtHiperTema";
            this.txtHiperTema.ReadOnly = true;
            this.txtHiperTema.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHiperTema.Size = new System.Drawing.Size(462, 23);
            this.txtHiperTema.TabIndex = 64;
            this.txtHiperTema.TabStop = false;
            this.txtHiperTema.DoubleClick += new System.EventHandler(this.txtHiperTema_DoubleClick);
            // 
            // labCardinalidade
            // 
            this.labCardinalidade.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.labCardinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labCardinalidade.AutoSize = true;
            this.labCardinalidade.Location = new System.Drawing.Point(822, 6);
            this.labCardinalidade.Name = "labCardinalidade";
            this.labCardinalidade.Size = new System.Drawing.Size(111, 17);
            this.labCardinalidade.TabIndex = 55;
            this.labCardinalidade.Text = "Cardinalidade";
            this.labCardinalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labCadastroBase
            // 
            this.labCadastroBase.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.labCadastroBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labCadastroBase.AutoSize = true;
            this.labCadastroBase.Location = new System.Drawing.Point(939, 6);
            this.labCadastroBase.Name = "labCadastroBase";
            this.labCadastroBase.Size = new System.Drawing.Size(115, 17);
            this.labCadastroBase.TabIndex = 56;
            this.labCadastroBase.Text = "Cadastro Base";
            this.labCadastroBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCadastroBaseTema
            // 
            this.txtCadastroBaseTema.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.txtCadastroBaseTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCadastroBaseTema.Location = new System.Drawing.Point(939, 32);
            this.txtCadastroBaseTema.Name = "txtCadastroBaseTema";
            this.txtCadastroBaseTema.ReadOnly = true;
            this.txtCadastroBaseTema.Size = new System.Drawing.Size(115, 23);
            this.txtCadastroBaseTema.TabIndex = 57;
            this.txtCadastroBaseTema.TabStop = false;
            this.txtCadastroBaseTema.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCardinalidadeTema
            // 
            this.txtCardinalidadeTema.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.txtCardinalidadeTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCardinalidadeTema.Location = new System.Drawing.Point(822, 32);
            this.txtCardinalidadeTema.Name = "txtCardinalidadeTema";
            this.txtCardinalidadeTema.ReadOnly = true;
            this.txtCardinalidadeTema.Size = new System.Drawing.Size(111, 23);
            this.txtCardinalidadeTema.TabIndex = 58;
            this.txtCardinalidadeTema.TabStop = false;
            this.txtCardinalidadeTema.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCardinalidadeHiper
            // 
            this.txtCardinalidadeHiper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCardinalidadeHiper.Location = new System.Drawing.Point(822, 61);
            this.txtCardinalidadeHiper.Name = "txtCardinalidadeHiper";
            this.txtCardinalidadeHiper.ReadOnly = true;
            this.txtCardinalidadeHiper.Size = new System.Drawing.Size(111, 23);
            this.txtCardinalidadeHiper.TabIndex = 65;
            this.txtCardinalidadeHiper.TabStop = false;
            this.txtCardinalidadeHiper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCadastroBaseHiper
            // 
            this.txtCadastroBaseHiper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCadastroBaseHiper.Location = new System.Drawing.Point(939, 61);
            this.txtCadastroBaseHiper.Name = "txtCadastroBaseHiper";
            this.txtCadastroBaseHiper.ReadOnly = true;
            this.txtCadastroBaseHiper.Size = new System.Drawing.Size(115, 23);
            this.txtCadastroBaseHiper.TabIndex = 66;
            this.txtCadastroBaseHiper.TabStop = false;
            this.txtCadastroBaseHiper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNovo
            // 
            this.btnNovo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNovo.Location = new System.Drawing.Point(703, 427);
            this.btnNovo.Margin = new System.Windows.Forms.Padding(1);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(115, 55);
            this.btnNovo.TabIndex = 54;
            this.btnNovo.Text = "Novo Modelo";
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // chbTema
            // 
            this.chbTema.AutoSize = true;
            this.chbTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbTema.Location = new System.Drawing.Point(3, 32);
            this.chbTema.Name = "chbTema";
            this.chbTema.Size = new System.Drawing.Size(111, 23);
            this.chbTema.TabIndex = 67;
            this.chbTema.Text = "Tema*:";
            this.chbTema.UseVisualStyleBackColor = true;
            // 
            // chbHiperTema
            // 
            this.chbHiperTema.AutoSize = true;
            this.chbHiperTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbHiperTema.Location = new System.Drawing.Point(3, 61);
            this.chbHiperTema.Name = "chbHiperTema";
            this.chbHiperTema.Size = new System.Drawing.Size(111, 23);
            this.chbHiperTema.TabIndex = 68;
            this.chbHiperTema.Text = "Hiper Tema*:";
            this.chbHiperTema.UseVisualStyleBackColor = true;
            // 
            // txtObservacao
            // 
            this.tblAtributos.SetColumnSpan(this.txtObservacao, 9);
            this.txtObservacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtObservacao.Location = new System.Drawing.Point(3, 389);
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.ReadOnly = true;
            this.txtObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservacao.Size = new System.Drawing.Size(1051, 34);
            this.txtObservacao.TabIndex = 69;
            this.txtObservacao.DoubleClick += new System.EventHandler(this.txtObservacao_DoubleClick);
            // 
            // labFuncionalidade
            // 
            this.labFuncionalidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labFuncionalidade.AutoSize = true;
            this.tblSuperior.SetColumnSpan(this.labFuncionalidade, 2);
            this.labFuncionalidade.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFuncionalidade.Location = new System.Drawing.Point(1, 4);
            this.labFuncionalidade.Margin = new System.Windows.Forms.Padding(1);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.Size = new System.Drawing.Size(1055, 16);
            this.labFuncionalidade.TabIndex = 0;
            this.labFuncionalidade.Text = "ATRIBUTOS DO MODELO DE EXTRAÇÃO";
            this.labFuncionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 2;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.labModelo, 1, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Margin = new System.Windows.Forms.Padding(12);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSuperior.Size = new System.Drawing.Size(1057, 45);
            this.tblSuperior.TabIndex = 0;
            // 
            // labModelo
            // 
            this.labModelo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labModelo.AutoSize = true;
            this.labModelo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labModelo.Location = new System.Drawing.Point(1, 27);
            this.labModelo.Margin = new System.Windows.Forms.Padding(1);
            this.labModelo.Name = "labModelo";
            this.labModelo.Size = new System.Drawing.Size(526, 16);
            this.labModelo.TabIndex = 1;
            // 
            // fmModeloExtracaoAtributo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 528);
            this.Controls.Add(this.tblAtributos);
            this.Controls.Add(this.tblSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmModeloExtracaoAtributo";
            this.Text = "FENNOTRA - Just Online Navigation Analysis and Selection System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmModeloExtracaoAtributo_FormClosing);
            this.Load += new System.EventHandler(this.fmModeloExtracaoAtibuto_Load);
            this.Resize += new System.EventHandler(this.fmModeloExtracaoAtributo_Resize);
            this.tblAtributos.ResumeLayout(false);
            this.tblAtributos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSelecao)).EndInit();
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
