/*
 * Shows every active user paired with every active collection in a tick grid, where a tick means
 * the pair has an active link, and saves changed ticks back as new or closed link rows. Load picks
 * a visibility clause into qryVisibilidadeUsuario, and the filter and save handlers reuse that
 * same field, so Load has to run before them. The filter adds an escaped search text to the load
 * query. Save compares each row's tick with the stored indSituacao, then reloads the grid so the
 * next comparison uses fresh values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Modelos;
using System.Windows.Forms;
using FenraTec;



namespace Fennotra
{
    /// <summary>
    /// Form that shows each active user against each active collection and saves the ticked links.
    /// </summary>
    public class
    fmUsuarioAcervo : fmModeloAlteracao
    {
        /// <summary>
        /// Each column is bound through its DataPropertyName to a column alias of the load queries,
        /// so renaming an alias in the SQL breaks that binding.
        /// </summary>
        private DataGridView dtgUsuarioAcervo;
        /// <summary>
        /// Uses the strings "1" and "0" as its true and false values, which match the ToString of
        /// the count(*) subquery; the save loop compares these strings.
        /// </summary>
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn codLoginAcesso;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtAcervo;
        private DataGridViewTextBoxColumn txtUnidade;
        private DataGridViewTextBoxColumn datInclusao;
        private DataGridViewTextBoxColumn datExclusao;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn codusuario;
        private DataGridViewTextBoxColumn codAcervo;
        /// <summary>
        /// Holds 1 when the pair already has an active link and is empty otherwise; save compares
        /// the tick against it to detect a change.
        /// </summary>
        private DataGridViewTextBoxColumn indSituacao;
        /// <summary>
        /// Id of the pair's active link, or empty when none exists; it is the key the close-link
        /// update uses.
        /// </summary>
        private DataGridViewTextBoxColumn codUsuarioAcervo;

        /// <summary>
        /// Picks the query text for the configured server: MySql gets the MySQL text and any other
        /// server gets the SQL Server text.
        /// </summary>
        string qryLoadUsuarioAcervo { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                        return qryLoadUsuarioAcervoMy;
        else
                    return qryLoadUsuarioAcervoSql;
        } }
        /// <summary>
        /// Extends the load query with qryFiltro, so the formatted string takes both {0} and {1}.
        /// </summary>
        string qryLoadUsuarioAcervoFiltro { get { return qryLoadUsuarioAcervo + qryFiltro;  } }

        /// <summary>
        /// Builds the WHERE fragment that limits which users appear, based on the configured
        /// visibility level; only Load reads it.
        /// </summary>
        string qryVisbilidade
        {
            // Each case formats its values into the fragment at read time, so it reflects the
            // current login and collection.
            get
            {
               switch(clUsoGeral.indVisibilidadeUsuario) //0 = Nenhum; 1 = Usuario; 2 = Unidade; 3 = Acevo
                {
                    // Limits the list to the logged user's own rows.
                    case (clUsoGeral.Visbilidade.Usuario):   
                            { return string.Format(" and US." + clTabelas.tbUsuario.codUsuario + " = {0} ", clUsoGeral.codUsrLogin); }
                    // Keeps users with any link row to the current collection; this subquery does
                    // not check indSituacao.
                    case (clUsoGeral.Visbilidade.MesmoAcervo):
                            { return string.Format(" and US." + clTabelas.tbUsuario.codUsuario + " in (select " + clTabelas.tbUsuarioAcervo.codUsuario + " from " + 
                                "fennotra.usuarioAcervo where " + clTabelas.tbUsuarioAcervo.codAcervo + " = {0}) ",
                                clUsoGeral.contexto.Acervo
                                ); }
                    // Both conditions must hold: a link to the current collection and the same
                    // audit unit as the logged user.
                    case (clUsoGeral.Visbilidade.MesmaUnidadeAcervo):
                        {
                            // {1} takes the current collection and {0} takes usrCodigoUnidade.
                            return string.Format(" and US." + clTabelas.tbUsuario.codUsuario + " in (select " + clTabelas.tbUsuarioAcervo.codUsuario +
                            " from fennotra.UsuarioAcervo where " + clTabelas.tbUsuarioAcervo.codAcervo + " = {1} ) " +
                            "and " + clTabelas.tbUsuario.codUsuario + " in (select " + clTabelas.tbUsuario.codUsuario + " from fennotra." + clTabelas.tbUsuario.tabela + " where " +
                             clTabelas.tbUsuario.codUnidadeAuditoria + " = {0}) ",
                            clUsoGeral.usrCodigoUnidade,
                            clUsoGeral.contexto.Acervo
                            ); }
                    // "Erro" is a sentinel that the Load handler checks before building any query.
                    default: return "Erro";
                }
            }
            // Assigned values are discarded; the property is computed only on read.
            set { }
        }

        /// <summary>
        /// Every active user is paired with every active collection. The four subqueries fill the
        /// link columns only when an active link exists, so unlinked pairs get 0 in chbSelecionar
        /// and nulls elsewhere. {0} takes the visibility clause.
        /// </summary>
        string qryLoadUsuarioAcervoSql = "select " +
" (select count(*) from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) chbSelecionar, " +
" (select datInclusao from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) datInclusao, "+
" (select codUsuarioAcervo from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) codUsuarioAcervo, "+
" (select indSituacao from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) indSituacao, "+
" us." + clTabelas.tbUsuario.codLoginAcesso + ",US." + clTabelas.tbUsuario.txtNome + ", AC." + clTabelas.tbAcervo.txtNome + " AS txtAcervo,(Select " + clTabelas.tbUnidadeAuditoria.txtSigla + " from fennotra." + clTabelas.tbUnidadeAuditoria.tabela +
              " where " + clTabelas.tbUnidadeAuditoria.codUnidadeAuditoria + " = US." + clTabelas.tbUsuario.codUnidadeAuditoria + ") txtUnidade, " +
"AC." + clTabelas.tbAcervo.codAcervo + ", US."+ clTabelas.tbUsuario.codUsuario +
              " from fennotra." + clTabelas.tbUsuario.tabela + " US, fennotra." + clTabelas.tbAcervo.tabela + " AC" +
             " where US." + clTabelas.tbUsuario.indSituacao + " = 1 " + "and AC." + clTabelas.tbAcervo.indSituacao + " = 1" + " {0} ";

        /// <summary>
        /// Same result as the SQL Server query; MySQL treats a JOIN with no ON condition as a cross
        /// join.
        /// </summary>
        string qryLoadUsuarioAcervoMy = "select " +
" (select count(*) from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) chbSelecionar, " +
" (select datInclusao from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) datInclusao, " +
" (select codUsuarioAcervo from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) codUsuarioAcervo, " +
" (select indSituacao from fennotra.UsuarioAcervo UA where UA.codUsuario = US." + clTabelas.tbUsuario.codUsuario + " and UA.codAcervo = AC.codAcervo and UA.indSituacao = 1) indSituacao, " +
" us." + clTabelas.tbUsuario.codLoginAcesso + ",US." + clTabelas.tbUsuario.txtNome + ", AC." + clTabelas.tbAcervo.txtNome + " AS txtAcervo,(Select " + clTabelas.tbUnidadeAuditoria.txtSigla + " from fennotra." + clTabelas.tbUnidadeAuditoria.tabela +
              " where " + clTabelas.tbUnidadeAuditoria.codUnidadeAuditoria + " = US." + clTabelas.tbUsuario.codUnidadeAuditoria + ") txtUnidade, " +
"AC." + clTabelas.tbAcervo.codAcervo + ", US." + clTabelas.tbUsuario.codUsuario +
              " from fennotra." + clTabelas.tbUsuario.tabela + " US join  fennotra." + clTabelas.tbAcervo.tabela + " AC" +
             " where US." + clTabelas.tbUsuario.indSituacao + " = 1 " + "and AC." + clTabelas.tbAcervo.indSituacao + " = 1" + " {0} "  ;

        /// <summary>
        /// Appended after the {0} visibility clause. {1} is the search text, matched
        /// case-insensitively anywhere in the login or the name. Only the filtered load is ordered,
        /// by name then collection.
        /// </summary>
        string qryFiltro = " and (upper(US."+ clTabelas.tbUsuario.codLoginAcesso + ") like upper('%{1}%') or upper(US."+ 
            clTabelas.tbUsuario.txtNome + ") like upper('%{1}%')) order by " +
            "US." + clTabelas.tbUsuario.txtNome + ", AC." + clTabelas.tbAcervo.txtNome + " ";

        Int16 indSuperUser = 0;

        /// <summary>
        /// Empty means no limit. Set in Load and formatted into {0} by every later load, so the
        /// filter and save reloads keep the same user limit.
        /// </summary>
        string qryVisibilidadeUsuario = "";
        /// <summary>
        /// Links are never deleted: closing one stamps datExclusao and sets indSituacao to 0, and
        /// the load subqueries only see rows with indSituacao = 1.
        /// </summary>
        string qryDeleteUsuarioAcervo = "update fennotra.UsuarioAcervo set datExclusao = {0}, indSituacao = 0 where " + clTabelas.tbUsuarioAcervo.codUsuarioAcervo + " = {1} ";
        /// <summary>
        /// A new link starts active (indSituacao 1) with indAcervoCorrente 0; {0} is the user, {1}
        /// the collection and {2} the server date.
        /// </summary>
        string qryCriarUsuarioAcervo = "insert into fennotra.usuarioAcervo ("+
            clTabelas.tbUsuarioAcervo.codUsuario +", "+ clTabelas.tbUsuarioAcervo.codAcervo +", " + clTabelas.tbUsuarioAcervo.datInclusao +", "+
            clTabelas.tbUsuarioAcervo.indAcervoCorrente +", " + clTabelas.tbUsuarioAcervo.indSituacao +") " +
            "values ({0},{1}, {2}, 0, 1)  ";

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer-built grid and its columns exist only after InitializeComponent runs.
        /// </summary>
        public fmUsuarioAcervo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base Load runs first, then this handler adjusts the inherited controls before
        /// loading the grid.
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);

            // The combo and the insert and delete buttons are hidden because links change only by
            // ticking rows and saving.
            cboPesquisa.Visible = false;
            labCombo.Visible = false;
            btnIncluir.Visible = false;
            btnExcluir.Visible = false;
            // The second function button becomes "mark all".
            btnFuncao2.Visible = true;
            btnFuncao2.Text = clDicionario.palMarcarTodos;

            // The visibility clause is skipped outside Demo mode, and for login code "1" in
            // Demo mode. Everyone else is limited by qryVisbilidade.
            if (clUsoGeral.executavel != clUsoGeral.modoOperacao.Demo ||
                clUsoGeral.codUsrLogin == "1" && clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
                qryVisibilidadeUsuario = "";
            else
                qryVisibilidadeUsuario = qryVisbilidade;

            // An unknown visibility level stops here without loading the grid.
            if (qryVisibilidadeUsuario == "Erro")
            {
               // The message is shown with an empty title.
               clUsoGeral.mensagemFennotra(clUsoGeral.msgAcervoIndefinido, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
           // If the grid fails to load, the handler returns before the combo handler runs.
           if (!clUsoGeral.fnCarregaGrid(dtgUsuarioAcervo, 
               string.Format(qryLoadUsuarioAcervo, qryVisibilidadeUsuario), labCombo))
                return;
            // Runs the search-combo handler only once the grid holds data.
            cboPesquisa_SelectedIndexChanged(sender, e);
        }



        /// <summary>
        /// Passes the check column's name so the shared helper can tell which column was clicked.
        /// </summary>
        private void dtgUsuarioAcervo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid and the check column are read-only, so ticks change only through this call.
            clUsoGeral.usrClickGrid(dtgUsuarioAcervo, e, chbSelecionar.Name);
        }

        /// <summary>
        /// A search for ana becomes like upper('%ana%') against both the login and the name, with
        /// the result ordered by name and then collection.
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            // Blank text reloads the full list. The search box is cleared after either load.
            if (txtPalavra.Text.Trim() == "")
            {
                // Uses the unordered base query with only the visibility clause.
                if (!clUsoGeral.fnCarregaGrid(dtgUsuarioAcervo,
                    string.Format(qryLoadUsuarioAcervo, qryVisibilidadeUsuario), labCombo))
                    return;
            }
            else
                
                if (!clUsoGeral.fnCarregaGrid(dtgUsuarioAcervo, 
                    string.Format (qryLoadUsuarioAcervoFiltro, qryVisibilidadeUsuario, fnLiteralPesquisa(txtPalavra.Text.Trim())), labCombo))
                return;

            // Clearing the box means a second click with no new text reloads the full list.
            txtPalavra.Text = "";
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside its literal, e.g. O'Brien becomes
        /// O''Brien. MySQL also treats backslash as an escape, so it is doubled there too.
        /// </summary>
        private static string fnLiteralPesquisa(string texto)
        {
            // Starts from the trimmed search text passed by the filter handler.
            string literal = texto;
            if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql)
                literal = literal.Replace("\\", "\\\\");
            return literal.Replace("'", "''");
        }

        /// <summary>
        /// Marks or clears every row through the shared helper; nothing is written until Alterar
        /// saves.
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            // The base handler runs before the grid is changed.
            base.btnFuncao2_Click(sender, e);
            clUsoGeral.selecionarGrid(btnFuncao2, dtgUsuarioAcervo, chbSelecionar.Name);
            
        }

        /// <summary>
        /// Applies the grid's ticks to the database one row at a time, then reloads.
        /// </summary>
        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);

            // Walks every row. A newly ticked pair has "1" against "" and gets an insert. An
            // unticked linked pair has "0" against "1" and gets closed. A still-ticked linked pair
            // has "1" against "1" and is skipped.
            for (int i = 0; i < dtgUsuarioAcervo.Rows.Count; i++)
            {
                // Rows with no link bring an empty indSituacao, so "0" differs from "" and falls
                // to the untick branch, where the empty codUsuarioAcervo makes it do nothing.
                if (dtgUsuarioAcervo.Rows[i].Cells[chbSelecionar.Name].Value.ToString() !=
                    dtgUsuarioAcervo.Rows[i].Cells[indSituacao.Name].Value.ToString())
                    if (dtgUsuarioAcervo.Rows[i].Cells[chbSelecionar.Name].Value.ToString() == "1")
                    { //Marcou Seleção
                        // Any link id still on the row is closed before the insert, so a user and
                        // collection keep at most one active link.
                        if (dtgUsuarioAcervo.Rows[i].Cells[codUsuarioAcervo.Name].Value.ToString() != "")
                            if (clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryDeleteUsuarioAcervo,
                            clUsoGeral.fnDateTimeServidor(), dtgUsuarioAcervo.Rows[i].Cells[codUsuarioAcervo.Name].Value.ToString()))) { }

                        // The insert's result is ignored, so a failed row does not stop the loop
                        // and is not reported.
                        if (clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryCriarUsuarioAcervo,
                        dtgUsuarioAcervo.Rows[i].Cells["codUsuario"].Value.ToString(),
                        dtgUsuarioAcervo.Rows[i].Cells[codAcervo.Name].Value.ToString(),
                        clUsoGeral.fnDateTimeServidor()))) { }
                    }
                    else
                    { //Desmarcar
                        // Only a pair that had an active link has an id to close.
                        if (dtgUsuarioAcervo.Rows[i].Cells[codUsuarioAcervo.Name].Value.ToString() != "")
                            if (clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryDeleteUsuarioAcervo,
                            clUsoGeral.fnDateTimeServidor(), dtgUsuarioAcervo.Rows[i].Cells[codUsuarioAcervo.Name].Value.ToString()))) { }
                    }

            }



            // Reloading refreshes indSituacao and codUsuarioAcervo from the database; without it a
            // second save would compare against the old values and insert the same links again.
            if (!clUsoGeral.fnCarregaGrid(dtgUsuarioAcervo,
                   string.Format(qryLoadUsuarioAcervo, qryVisibilidadeUsuario), labCombo))
                return;

            // The success message comes after the reload, whatever the individual statements
            // returned.
            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito,
                "FENNOTRA",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);



        }

        /// <summary>
        /// Each scroll of the grid passes this form to fnRegistrarDadosAcesso.
        /// </summary>
        private void dtgUsuarioAcervo_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs in every case, even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The load queries return no datExclusao or txtSituacao column, and both of those grid
        /// columns are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgUsuarioAcervo = new System.Windows.Forms.DataGridView();
            this.chbSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codLoginAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datInclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datExclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codusuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codUsuarioAcervo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgUsuarioAcervo)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgUsuarioAcervo);
            this.panCentral.Size = new System.Drawing.Size(933, 240);
            // 
            // dtgUsuarioAcervo
            // 
            this.dtgUsuarioAcervo.AllowUserToAddRows = false;
            this.dtgUsuarioAcervo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgUsuarioAcervo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chbSelecionar,
            this.codLoginAcesso,
            this.txtNome,
            this.txtAcervo,
            this.txtUnidade,
            this.datInclusao,
            this.datExclusao,
            this.txtSituacao,
            this.codusuario,
            this.codAcervo,
            this.indSituacao,
            this.codUsuarioAcervo});
            this.dtgUsuarioAcervo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgUsuarioAcervo.Location = new System.Drawing.Point(0, 0);
            this.dtgUsuarioAcervo.Name = "dtgUsuarioAcervo";
            this.dtgUsuarioAcervo.ReadOnly = true;
            this.dtgUsuarioAcervo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgUsuarioAcervo.Size = new System.Drawing.Size(933, 240);
            this.dtgUsuarioAcervo.TabIndex = 0;
            this.dtgUsuarioAcervo.TabStop = false;
            this.dtgUsuarioAcervo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgUsuarioAcervo_CellContentClick);
            this.dtgUsuarioAcervo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgUsuarioAcervo_Scroll);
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
            this.chbSelecionar.Width = 40;
            // 
            // codLoginAcesso
            // 
            this.codLoginAcesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.codLoginAcesso.DataPropertyName = "codLoginAcesso";
            this.codLoginAcesso.HeaderText = "Login Usuário*";
            this.codLoginAcesso.Name = "codLoginAcesso";
            this.codLoginAcesso.ReadOnly = true;
            this.codLoginAcesso.Width = 124;
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Nome*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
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
            // txtUnidade
            // 
            this.txtUnidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtUnidade.DataPropertyName = "txtUnidade";
            this.txtUnidade.HeaderText = "Unidade";
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.ReadOnly = true;
            this.txtUnidade.Width = 87;
            // 
            // datInclusao
            // 
            this.datInclusao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.datInclusao.DataPropertyName = "datInclusao";
            this.datInclusao.HeaderText = "Incluído em:";
            this.datInclusao.Name = "datInclusao";
            this.datInclusao.ReadOnly = true;
            this.datInclusao.Width = 104;
            // 
            // datExclusao
            // 
            this.datExclusao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.datExclusao.DataPropertyName = "datExclusao";
            this.datExclusao.HeaderText = "Excluído em:";
            this.datExclusao.Name = "datExclusao";
            this.datExclusao.ReadOnly = true;
            this.datExclusao.Visible = false;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Visible = false;
            // 
            // codusuario
            // 
            this.codusuario.DataPropertyName = "codUsuario";
            this.codusuario.HeaderText = "codUsuario";
            this.codusuario.Name = "codusuario";
            this.codusuario.ReadOnly = true;
            this.codusuario.Visible = false;
            // 
            // codAcervo
            // 
            this.codAcervo.DataPropertyName = "codAcervo";
            this.codAcervo.HeaderText = "codacervo";
            this.codAcervo.Name = "codAcervo";
            this.codAcervo.ReadOnly = true;
            this.codAcervo.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // codUsuarioAcervo
            // 
            this.codUsuarioAcervo.DataPropertyName = "codUsuarioAcervo";
            this.codUsuarioAcervo.HeaderText = "codUsuarioAcervo";
            this.codUsuarioAcervo.Name = "codUsuarioAcervo";
            this.codUsuarioAcervo.ReadOnly = true;
            this.codUsuarioAcervo.Visible = false;
            // 
            // fmUsuarioAcervo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 447);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmUsuarioAcervo";
            this.Text = "fmUsuarioAcervo";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgUsuarioAcervo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
