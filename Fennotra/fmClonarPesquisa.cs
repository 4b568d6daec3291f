/*
 * Lists earlier searches from the search history of other collections and lets the user tick some
 * of them and copy them into the current collection. The history rows shown are narrowed by the
 * element type picked in cboPesquisa, by the current collection (clUsoGeral.contexto.Acervo),
 * which is excluded, and by an SQL fragment built from the user's visibility setting. Load fills
 * the combo and then the grid; changing the combo or pressing Filter reloads the grid. Save runs
 * one transaction. For each ticked row it inserts a new HistoricoPesquisa record, reads that
 * record's identity, and copies the source search's ElementosPesquisa rows under the new code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenraTec;
namespace Fennotra
{
    public class fmClonarPesquisa : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Grid columns are bound by DataPropertyName to the column aliases returned by the history
        /// queries below, and code reads cells back by these same names.
        /// </summary>
        private DataGridView dtgHistoricoPesquisa;
        /// <summary>
        /// Checkbox column whose TrueValue is "1" and FalseValue is "0", stored as strings. The
        /// column is read-only, so ticks come through the shared click helper rather than direct
        /// editing.
        /// </summary>
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn codPesquisa;
        private DataGridViewTextBoxColumn txtSigla;
        private DataGridViewTextBoxColumn txtAcervo;
        private DataGridViewTextBoxColumn qtdElementos;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn codPesquisaBase;
        private DataGridViewTextBoxColumn codLoginAcesso;
        private DataGridViewTextBoxColumn txtUnidade;
        private DataGridViewTextBoxColumn datSelecao;
        private DataGridViewTextBoxColumn txtOperacao;
        private DataGridViewTextBoxColumn codTipoElemento;
        private DataGridViewTextBoxColumn codOperacao;

        /// <summary>
        /// SQL fragment that begins with " and ". The history queries place it right after the
        /// Acervo join's ON condition, so on an inner join it removes rows just as a WHERE term
        /// would. Example: login 42 with per-user visibility gives " and HP.codUsuario = 42 ". The
        /// value is rebuilt from clUsoGeral on every read.
        /// </summary>
        private string qryVisbilidade
        {
            get
            {
                // Demo mode shows the user's own searches plus those of user code 1, whatever the
                // visibility setting says.
                if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                    return string.Format(" and HP.codUsuario in ({0},1) ", clUsoGeral.codUsrLogin);
                else
                {
                    switch (clUsoGeral.indVisibilidadeUsuario)
                    {
                        case clUsoGeral.Visbilidade.Usuario:
                            return string.Format(" and HP.codUsuario = {0} ", clUsoGeral.codUsrLogin);
                        case clUsoGeral.Visbilidade.MesmoAcervo:
                            {
                                return string.Format(" and HP.codAcervo in (select codAcervo from fennotra.UsuarioAcervo where codUsuario = {0} and indSituacao = 1) ", clUsoGeral.codUsrLogin);
                            }
                        // Requires both the user's audit unit and one of the user's active
                        // collections (indSituacao = 1 in UsuarioAcervo).
                        case clUsoGeral.Visbilidade.MesmaUnidadeAcervo:
                            {
                                return string.Format(" and HP.codUnidadeAuditoria = {0} " +
                                    " and HP.codAcervo in (select codAcervo from fennotra.UsuarioAcervo where codUsuario = {1} and indSituacao = 1) ",
                                                          clUsoGeral.usrCodigoUnidade, clUsoGeral.codUsrLogin);
                            }
                        default:
                            return "Erro";
                    }
                }
                    
            }
            // Assignments are ignored; the getter always recomputes the value.
            set
            {
            }
        }
        /// <summary>
        /// Placeholders: {0} is the visibility fragment, {1} is the current collection, which is
        /// excluded, and {2} is the element type code. The constant '0' seeds chbSelecionar as
        /// unticked. Rows come back newest first by codPesquisa.
        /// </summary>
        private string qrySelecionarHistoricoPesquisa = "select '0' chbSelecionar, HP.codPesquisa, AC.txtNome txtAcervo, HP.txtDescricao, UA.txtSigla txtUnidade, HP.datSelecao, TE.txtSigla, US.codLoginAcesso, HP.codOperacao, TC.txtDescricao AS txtOperacao " +
            ",qtdElementos, TE.codTipoElemento, HP.codPesquisaBase " +
            " from fennotra.HistoricoPesquisa HP " +
            " inner join fennotra.TipoElemento TE on HP.codTipoElemento = TE.codTipoElemento " +
            " inner join fennotra.Usuario UD on HP.codUsuario = UD.codUsuario " +
            " inner join fennotra.Usuario US on UD.codUsuario = US.codUsuario " +
            " inner join fennotra.UnidadeAuditoria UA on UA.codUnidadeAuditoria = HP.codUnidadeAuditoria " +
            " inner join fennotra.TipoCOnstante TC on TC.codChave = HP.codOperacao and TC.codTabela = 11 " +
            " inner join fennotra.Acervo AC on AC.codAcervo = HP.codAcervo and HP.codAcervo != {1}" +
            " {0}" +
            " and HP.codTipoElemento = {2} " +
            " order by HP.codPesquisa desc ";
            /// <summary>
            /// Same as the unfiltered query, with different placeholders: {0} is the upper-cased
            /// search word with quotes doubled, {1} is the visibility fragment, {2} is the current
            /// collection and {3} is the element type. {1} appears twice: after the Acervo join and
            /// again inside the WHERE parentheses. The word is matched against the upper-cased
            /// description and against codPesquisa treated as text.
            /// </summary>
            private string qrySelecionarHistoricoPesquisaFiltro = "select '0' chbSelecionar, HP.codPesquisa, AC.txtNome txtAcervo, HP.txtDescricao, UA.txtSigla txtUnidade, HP.datSelecao, TE.txtSigla, US.codLoginAcesso, HP.codOperacao, TC.txtDescricao AS txtOperacao " +
            ",qtdElementos, TE.codTipoElemento, HP.codPesquisaBase " +
            " from fennotra.HistoricoPesquisa HP " +
            " inner join fennotra.TipoElemento TE on HP.codTipoElemento = TE.codTipoElemento " +
            " inner join fennotra.Usuario UD on HP.codUsuario = UD.codUsuario " +
            " inner join fennotra.Usuario US on UD.codUsuario = US.codUsuario " +
            " inner join fennotra.UnidadeAuditoria UA on UA.codUnidadeAuditoria = HP.codUnidadeAuditoria " +
            " inner join fennotra.TipoCOnstante TC on TC.codChave = HP.codOperacao and TC.codTabela = 11 " +
            " inner join fennotra.Acervo AC on AC.codAcervo = HP.codAcervo and HP.codAcervo != {2}" +
            " {1} " +
            " where (upper(HP.txtDescricao) like '%{0}%' or HP.codPesquisa like '%{0}%' {1})" +
            " and HP.codTipoElemento = {3} " +
            " order by HP.codPesquisa desc ";
        /// <summary>
        /// Element types present in collection {0}. They are reached from its objects with
        /// indTipoObjeto 3, through theme attributes with indClasse 1, with every link active
        /// (indSituacao = 1). DISTINCT removes repeats, and the codItem/txtItem pair feeds the
        /// combo, ordered by name.
        /// </summary>
        private string qrySelecionarElementosAcervo =
            " select distinct EL.codTipoElemento codItem, " +
            " EL.txtNome txtItem " +
            " from fennotra.AcervoObjeto AO " +
            " inner join fennotra.Tema TE on TE.codTema = AO.codTema and AO.codAcervo = {0} and AO.indTipoObjeto = 3 " +
            " inner join fennotra.TemaAtributo TA on TE.codTema = TA.codTema " +
            " inner join fennotra.Atributo AT on TA.codAtributo = AT.codAtributo and AT.indClasse = 1 and TE.indSituacao = 1 and AO.indSituacao = 1 and TA.indSituacao = 1 and AT.indSituacao = 1 " +
            " inner join fennotra.TipoElemento EL on EL.codTipoElemento = AT.codTipoElemento " +
            " order by txtItem ";

        /// <summary>
        /// Copies the element codes of search {0} into the SQL Server global temporary table
        /// ##trabalho.
        /// </summary>
        private string qryPreparaExibirElementosPesquisa =
        " insert into ##trabalho " +
        " select codElemento from fennotra.ElementosPesquisa where codPesquisa = {0} ";

        /// <summary>
        /// {2}, {4} and {6} are quoted as strings. {8} goes in bare, so the caller passes the text
        /// Null to store SQL NULL, or a number otherwise.
        /// </summary>
        private string qryCriarHistoricoPesquisa =
        "Insert into fennotra.HistoricoPesquisa " +
        "(codOperacao,datSelecao,txtSQL,indSituacao,codUsuario,codTipoElemento,txtDescricao,qtdElementos, " +
        "codPesquisaBase, codAcervo, codUnidadeAuditoria) " +
        "VALUES ({0},{1},'{2}',{3},'{4}',{5},'{6}',{7}, {8}, {9}, {10} ) ";
        /// <summary>
        /// Title of a clone: clone word, collection word, source collection name, source search
        /// number, source description.
        /// </summary>
        private string fmtTituloClonar = "{0} {1} - {2} - {3} - {4} ";
        /// <summary>
        /// Set-based copy of the source search's element list: {0} is the new search code and {1}
        /// is the source search code.
        /// </summary>
        private string qryCriarElementosPesquisa = "Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) " +
        "Select codElemento,{0} from fennotra.ElementosPesquisa where codPesquisa={1}";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public fmClonarPesquisa()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Turns the generic edit form into a picker. Add, change and delete are hidden, button 2
        /// becomes Mark All, and button 3 becomes Save. Save is shown only when the group
        /// authorization level equals the string "3".
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            labCombo.Text = FenraTec.clDicionario.palElemento;
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnIncluir.Visible = false;
            btnFuncao2.Text = FenraTec.clDicionario.palMarcarTodos;
            btnFuncao3.Text = FenraTec.clDicionario.palSalvar;
            btnFuncao2.Visible = true;
            btnFuncao3.Visible = (clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == (3).ToString());
            btnFiltrar.Text = FenraTec.clDicionario.palFiltrar;
            btnImprimir.Text = FenraTec.clDicionario.palImprimir;
            btnRetornar.Text = FenraTec.clDicionario.palRetornar;

            // With no collection in context, the form stops silently. An empty collection code or
            // "0" shows a stop message instead.
            if (FenraTec.clUsoGeral.contexto.Acervo == null) return;
            if ((FenraTec.clUsoGeral.contexto.Acervo == "") || (FenraTec.clUsoGeral.contexto.Acervo == "0"))
            {
                FenraTec.clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgAcervoIndefinido, "FENNOTRA",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string qryExecutarNomeElementos = string.Format(qrySelecionarElementosAcervo, clUsoGeral.contexto.Acervo);
            // The combo is filled with this collection's element types. If filling fails or leaves
            // no text, the grid stays empty.
            if (!FenraTec.clUsoGeral.fnPovoarCombo(cboPesquisa, qryExecutarNomeElementos, "")) return;
            if (cboPesquisa.Text == "") return;
            // The combo's SelectedValue is the element type code that fills the last placeholder.
            string qryExecutar = string.Format(qrySelecionarHistoricoPesquisa, qryVisbilidade,
                                                                                clUsoGeral.contexto.Acervo,
                                                                                cboPesquisa.SelectedValue.ToString());
            FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryExecutar, labCombo);
        }
        //----------------------------------
        //tratar o botção de marcar e desmarcar
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
           // Marking or unmarking is delegated to the shared helper, which works on the
           // chbSelecionar column by name.
           FenraTec.clUsoGeral.selecionarGrid(btnFuncao2, dtgHistoricoPesquisa, "chbSelecionar");
        }
        //------------------------------------------------------
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            if (cboPesquisa.Text == "") return;
            string qryExecutar;
            // A blank word uses the unfiltered query. Otherwise the word is trimmed, upper-cased
            // and has its quotes doubled; for example, o'brien becomes O''BRIEN.
            if (txtPalavra.Text.Trim().ToUpper() == "")
                qryExecutar = string.Format(qrySelecionarHistoricoPesquisa, qryVisbilidade,
                                                                             clUsoGeral.contexto.Acervo,
                                                                             cboPesquisa.SelectedValue.ToString());
            else
                qryExecutar = string.Format(qrySelecionarHistoricoPesquisaFiltro, txtPalavra.Text.Trim().ToUpper().Replace("'", "''"),
                                                                                   qryVisbilidade,
                                                                                   clUsoGeral.contexto.Acervo,
                                                                                   cboPesquisa.SelectedValue.ToString());
            FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryExecutar, labCombo);
            // After each filter, the context's base search is reset to "0" and the word box is
            // cleared.
            clUsoGeral.contexto.PesquisaBase = "0";
            txtPalavra.Text = "";
        }
        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without items the combo has no SelectedValue to format, so the reload is skipped.
            if (cboPesquisa.Items.Count == 0) return;
            labDescricao.Text = "";
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            string qryExecutar = string.Format(qrySelecionarHistoricoPesquisa, qryVisbilidade,
                                                                                    clUsoGeral.contexto.Acervo,
                                                                                    cboPesquisa.SelectedValue.ToString());
            
            FenraTec.clUsoGeral.fnCarregaGrid(dtgHistoricoPesquisa, qryExecutar, labCombo);
            // Print is enabled only when the reload returned rows.
            if (dtgHistoricoPesquisa.Rows.Count > 0) btnImprimir.Enabled = true; else btnImprimir.Enabled = false;
        }

        /// <summary>
        /// Nothing is written unless the user confirms and the transaction starts. Every insert for
        /// every ticked row runs inside that single transaction.
        /// </summary>
        public override void btnFuncao3_Click(object sender, EventArgs e)
        {
            int vQtdCampo_Selecionado = 0;
            base.btnFuncao3_Click(sender, e);
            if (FenraTec.clUsoGeral.mensagemFennotra(
                FenraTec.clUsoGeral.msgConfirmaCriacaoHistorico,
                "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            string vParmBasePesq = "";
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            for (int i = 0; i < dtgHistoricoPesquisa.RowCount; i++)
            {
                // A row counts as ticked only when its cell holds the string "1", the column's
                // TrueValue. Null or "0" cells are skipped.
                if (dtgHistoricoPesquisa.Rows[i].Cells["chbSelecionar"].Value != null)
                    if (dtgHistoricoPesquisa.Rows[i].Cells["chbSelecionar"].Value.ToString() == "1")
                    {
                        // An empty base column becomes the literal Null for the unquoted {8} slot.
                        // Otherwise the clone keeps the source's own base search.
                        vParmBasePesq = (dtgHistoricoPesquisa.Rows[i].Cells["codPesquisaBase"].Value.ToString() == "") ?
                                         "Null" : dtgHistoricoPesquisa.Rows[i].Cells["codPesquisaBase"].Value.ToString();
                        // The new record gets operation code 9, the server time, empty SQL text,
                        // situation 1, the current user, the combo's element type, and a built
                        // title. It also copies the source's element count, and it is assigned to
                        // the current collection and the user's unit.
                        string qryExecutar = string.Format(qryCriarHistoricoPesquisa,
                                               9,//{0}
                                               clUsoGeral.fnDateTimeServidor(),//{1}
                                               "",//{2}
                                               1,//{3}
                                               clUsoGeral.codUsrLogin,//{4}
                                               cboPesquisa.SelectedValue.ToString(),//{5}
                                               string.Format(fmtTituloClonar, FenraTec.clDicionario.palClonarPesquisa,
                                                                              FenraTec.clDicionario.palAcervo,
                                                                              dtgHistoricoPesquisa.Rows[i].Cells["txtAcervo"].Value.ToString(),
                                                                              dtgHistoricoPesquisa.Rows[i].Cells["codPesquisa"].Value.ToString(),
                                                                              dtgHistoricoPesquisa.Rows[i].Cells["txtDescricao"].Value.ToString()).Replace("'", "''"),
                                              dtgHistoricoPesquisa.Rows[i].Cells["qtdElementos"].Value.ToString(),//{7}
                                              vParmBasePesq, //{8}
                                              clUsoGeral.contexto.Acervo, //{9}
                                              clUsoGeral.usrCodigoUnidade);//{10}

                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecutar)) return;
                        // The identity must be read right after the HistoricoPesquisa insert,
                        // because the element copy that follows is keyed on it.
                        long vParmUltimaPesquisa = FenraTec.clUsoGeral.bdObterUltimoIdentity("fennotra", "HistoricoPesquisa");
                        qryExecutar = string.Format(qryCriarElementosPesquisa,
                                                         vParmUltimaPesquisa,
                                                         dtgHistoricoPesquisa.Rows[i].Cells["codPesquisa"].Value.ToString());
                        if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.incluir(qryExecutar)) return;
                        vQtdCampo_Selecionado++;
                    }
            }
            // With nothing ticked, the open transaction is cancelled so no empty transaction is
            // left pending.
            if (vQtdCampo_Selecionado == 0)
            {
                clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgNenhumSelecionado, "FENNOTRA",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                FenraTec.clUsoGeral.bdInterfaceEmTransacao.cancelar();
                return;
            }
            // The success message appears only after the commit reports success.
            if (!FenraTec.clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            clUsoGeral.mensagemFennotra(FenraTec.clUsoGeral.msgExito, "FENNOTRA",
            MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// The helper runs before the RowIndex check, so clicks on the SEL header (RowIndex -1)
        /// also reach it. The column tooltip says that header clears the selections.
        /// </summary>
        private void dtgHistoricoPesquisa_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
            clUsoGeral.usrClickGrid(dtgHistoricoPesquisa, e, "chbSelecionar");
            if (e.RowIndex < 0) return;
            // Shows the full description of the clicked row, which may be cut off in the
            // Fill-sized column.
            labDescricao.Text = dtgHistoricoPesquisa.Rows[e.RowIndex].Cells["txtDescricao"].Value.ToString();
        }

        private void dtgHistoricoPesquisa_Scroll(object sender, ScrollEventArgs e)
        {
            // Each grid scroll passes this form to the shared access-logging routine.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing from code and when a container
            // exists, then lets the base form release its own controls.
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
            this.dtgHistoricoPesquisa = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codPesquisa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSigla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdElementos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codPesquisaBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codLoginAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datSelecao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOperacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTipoElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codOperacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHistoricoPesquisa)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgHistoricoPesquisa);
            this.panCentral.Size = new System.Drawing.Size(800, 243);
            // 
            // dtgHistoricoPesquisa
            // 
            this.dtgHistoricoPesquisa.AllowUserToAddRows = false;
            this.dtgHistoricoPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgHistoricoPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.codPesquisa,
            this.txtSigla,
            this.txtAcervo,
            this.qtdElementos,
            this.txtDescricao,
            this.codPesquisaBase,
            this.codLoginAcesso,
            this.txtUnidade,
            this.datSelecao,
            this.txtOperacao,
            this.codTipoElemento,
            this.codOperacao});
            this.dtgHistoricoPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgHistoricoPesquisa.Location = new System.Drawing.Point(0, 0);
            this.dtgHistoricoPesquisa.MultiSelect = false;
            this.dtgHistoricoPesquisa.Name = "dtgHistoricoPesquisa";
            this.dtgHistoricoPesquisa.ReadOnly = true;
            this.dtgHistoricoPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgHistoricoPesquisa.Size = new System.Drawing.Size(800, 243);
            this.dtgHistoricoPesquisa.TabIndex = 1;
            this.dtgHistoricoPesquisa.TabStop = false;
            this.dtgHistoricoPesquisa.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgHistoricoPesquisa_CellContentClick);
            this.dtgHistoricoPesquisa.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgHistoricoPesquisa_Scroll);
            // 
            // chbSelecionar
            // 
            this.chbSelecionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.ToolTipText = "Clique em SEL para Desmarcar as Seleções";
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 33;
            // 
            // codPesquisa
            // 
            this.codPesquisa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codPesquisa.DataPropertyName = "codPesquisa";
            this.codPesquisa.HeaderText = "Número*";
            this.codPesquisa.Name = "codPesquisa";
            this.codPesquisa.ReadOnly = true;
            this.codPesquisa.Width = 91;
            // 
            // txtSigla
            // 
            this.txtSigla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSigla.DataPropertyName = "txtSigla";
            this.txtSigla.HeaderText = "Elemento";
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.ReadOnly = true;
            this.txtSigla.Visible = false;
            // 
            // txtAcervo
            // 
            this.txtAcervo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtAcervo.DataPropertyName = "txtAcervo";
            this.txtAcervo.HeaderText = "Acervo";
            this.txtAcervo.Name = "txtAcervo";
            this.txtAcervo.ReadOnly = true;
            this.txtAcervo.Width = 79;
            // 
            // qtdElementos
            // 
            this.qtdElementos.DataPropertyName = "qtdElementos";
            this.qtdElementos.HeaderText = "Elementos";
            this.qtdElementos.Name = "qtdElementos";
            this.qtdElementos.ReadOnly = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // codPesquisaBase
            // 
            this.codPesquisaBase.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codPesquisaBase.DataPropertyName = "codPesquisaBase";
            this.codPesquisaBase.HeaderText = "Base";
            this.codPesquisaBase.Name = "codPesquisaBase";
            this.codPesquisaBase.ReadOnly = true;
            this.codPesquisaBase.Width = 62;
            // 
            // codLoginAcesso
            // 
            this.codLoginAcesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codLoginAcesso.DataPropertyName = "codLoginAcesso";
            this.codLoginAcesso.HeaderText = "Usuário";
            this.codLoginAcesso.Name = "codLoginAcesso";
            this.codLoginAcesso.ReadOnly = true;
            this.codLoginAcesso.Width = 79;
            // 
            // txtUnidade
            // 
            this.txtUnidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtUnidade.DataPropertyName = "txtUnidade";
            this.txtUnidade.HeaderText = "Unidade";
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.ReadOnly = true;
            this.txtUnidade.Width = 87;
            // 
            // datSelecao
            // 
            this.datSelecao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.datSelecao.DataPropertyName = "datSelecao";
            this.datSelecao.HeaderText = "Data";
            this.datSelecao.Name = "datSelecao";
            this.datSelecao.ReadOnly = true;
            this.datSelecao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.datSelecao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datSelecao.Width = 47;
            // 
            // txtOperacao
            // 
            this.txtOperacao.DataPropertyName = "txtOperacao";
            this.txtOperacao.HeaderText = "OP";
            this.txtOperacao.Name = "txtOperacao";
            this.txtOperacao.ReadOnly = true;
            this.txtOperacao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txtOperacao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.txtOperacao.Width = 50;
            // 
            // codTipoElemento
            // 
            this.codTipoElemento.DataPropertyName = "codTipoElemento";
            this.codTipoElemento.HeaderText = "codTipoElemento";
            this.codTipoElemento.Name = "codTipoElemento";
            this.codTipoElemento.ReadOnly = true;
            this.codTipoElemento.Visible = false;
            // 
            // codOperacao
            // 
            this.codOperacao.DataPropertyName = "codOperacao";
            this.codOperacao.HeaderText = "codOperacao";
            this.codOperacao.Name = "codOperacao";
            this.codOperacao.ReadOnly = true;
            this.codOperacao.Visible = false;
            // 
            // fmClonarPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "fmClonarPesquisa";
            this.Text = "fmClonarPesquisa";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgHistoricoPesquisa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
