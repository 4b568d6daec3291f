/*
 * Shows the collection rows from fennotra.Acervo in a read-only grid, with visibility and
 * situation text joined from fennotra.TipoConstante tables 3 and 0, and the hidden codAcervo
 * column keys every action. Inserting, editing, the theme list and the server setup each open a
 * modal dialog and then rerun the form load. For the last three, the same row is then reselected
 * by the code read before the dialog opened. The filter word reaches the SQL through
 * fnCarregaAcervos. After every reload or selection change, btnFuncao1 and btnFuncao2 copy
 * btnAlterar's enabled state so they follow it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FenraTec;
using Modelos;

namespace Fennotra
{
    /// <summary>
    /// Lists the collections with filter, insert, edit and delete, and opens a collection's themes
    /// and server setup; in the Free4x3 (Livre) mode at most four collections can be inserted.
    /// </summary>
    public class fmAcervo : fmModeloAlteracao
    {
        /// <summary>
        /// Read-only, single-row grid; each column's DataPropertyName matches a column alias in the
        /// load queries, and the hidden codAcervo column is read by name in every handler.
        /// </summary>
        private DataGridView dtgAcervo;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtVisibilidade;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn indVisibilidade;
        private DataGridViewTextBoxColumn indSituacao;
        private DataGridViewTextBoxColumn codAcervo;
        private System.ComponentModel.IContainer components = null;

        public fmAcervo()
        {
            InitializeComponent();
        }

        #region String Sql

        /// <summary>
        /// Unfiltered load; it has no format placeholders, so the string.Format in fnCarregaAcervos
        /// returns it unchanged.
        /// </summary>
        private string qryLoadAcervo = "SELECT AC.codAcervo, AC.txtNome, AC.txtDescricao, T3.txtDescricao AS txtVisibilidade, T0.txtDescricao AS txtSituacao, AC.indSituacao, AC.indVisibilidade " +
                "FROM fennotra.Acervo AC INNER JOIN fennotra.TipoConstante T3 ON T3.codChave = AC.indVisibilidade AND T3.codTabela = 3 " +
                "INNER JOIN fennotra.TipoConstante T0 ON T0.codChave = AC.indSituacao AND T0.codTabela = 0 order by AC.txtNome";

        /// <summary>
        /// {0} receives the quote-doubled word; since the whole formatted query is uppercased
        /// afterwards, the word is compared with the upper() of name or description.
        /// </summary>
        private string qryLoadAcervoFiltro = "SELECT AC.codAcervo, AC.txtNome, AC.txtDescricao, T3.txtDescricao AS txtVisibilidade, T0.txtDescricao AS txtSituacao, AC.indSituacao, AC.indVisibilidade " +
                "FROM fennotra.Acervo AC INNER JOIN fennotra.TipoConstante T3 ON T3.codChave = AC.indVisibilidade AND T3.codTabela = 3 " +
                "INNER JOIN fennotra.TipoConstante T0 ON T0.codChave = AC.indSituacao AND T0.codTabela = 0 " +
                "where upper(AC.txtNome) like '%{0}%' or upper(AC.txtDescricao) like '%{0}%' order by AC.txtNome ";

        /// <summary>
        /// Row count used for the four-collection limit in Free4x3 mode.
        /// </summary>
        private string qryAcervo = "select count(*) from fennotra.acervo";

        /// <summary>
        /// {0} is the codAcervo of the current row, passed in by btnExcluir_Click through
        /// fnExcluirTabela.
        /// </summary>
        private string qryDeleteAcervo = "delete from fennotra.Acervo where codAcervo = {0}";

        #endregion

        #region Loads

        //--- Load do form ------------------------
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            // The base load runs first, so the settings below override its defaults for this form.
            base.fmModeloAlteracao_Load(sender, e);

            labCombo.Visible = false;
            cboPesquisa.Visible = false;

            btnFuncao2.Visible = true;
            btnFuncao2.Text = clDicionario.palTemasAcervo;
            // The server setup button is shown only when the authorization level is "3"; the theme
            // button is always shown.
            btnFuncao1.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";
            btnFuncao1.Text = clDicionario.palConfiguraServidor;

            //--- preenche o grid
            clUsoGeral.fnCarregaGrid(dtgAcervo, qryLoadAcervo, labCombo);
            // Reloads with the word currently in txtPalavra after the unfiltered load above; the
            // word is cleared a few lines later.
            fnCarregaAcervos();

            base.cboPesquisa_SelectedIndexChanged(sender, e);
            txtPalavra.Text = "";
            // Both extra buttons copy btnAlterar's enabled state after the base handler ran, so
            // they are usable exactly when editing is.
            btnFuncao2.Enabled = btnAlterar.Enabled;
            btnFuncao1.Enabled = btnAlterar.Enabled;
        }

        //--- carrega o grid com ou sem a palavra de pesquisa
        private void fnCarregaAcervos()
        {
            // Example: " d'Ávila " trims to "d'Ávila", is doubled to "d''Ávila", and the ToUpper
            // on the formatted query turns it into like '%D''ÁVILA%'.
            string palavra = txtPalavra.Text.Trim();
            if (palavra == "")
                clUsoGeral.fnCarregaGrid(dtgAcervo, string.Format(qryLoadAcervo, palavra).ToUpper(), labCombo);
            else
                clUsoGeral.fnCarregaGrid(dtgAcervo, string.Format(qryLoadAcervoFiltro, palavra.Replace("'", "''")).ToUpper(), labCombo);
        }

        #endregion

        #region Eventos

        //--- aao do boto de inserir item ------
        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);
            fmAcervoMan frmManutencao = new fmAcervoMan() { Owner = this };

            // In Free4x3 (Livre) mode the dialog is refused once four collections exist; a null
            // count aborts without a message.
            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Free4x3)
            {
                // The limit check runs before the dialog opens: with 4 rows counted the message
                // shows and the dialog is never displayed; with 3 it opens.
                string qtdAcervos = clUsoGeral.bdInterfaceExecuteScalar(qryAcervo);
                if (qtdAcervos == null) return;
                if (Convert.ToInt16(qtdAcervos) >= 4)
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgMaxAcervos, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Tag "0" is what this form passes for a new collection, where the edit path passes
            // the row's codAcervo.
            frmManutencao.Tag = "0";
            frmManutencao.ShowDialog();
            fmModeloAlteracao_Load(sender, e);

            // Checked again after the dialog: going from 3 to 4 collections shows the limit
            // message at once, though nothing is blocked this time.
            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Free4x3)
            {
                string qtdAcervos = clUsoGeral.bdInterfaceExecuteScalar(qryAcervo);
                if (qtdAcervos == null) return;
                if (Convert.ToInt16(qtdAcervos) >= 4)
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgMaxAcervos, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //--- aao do boto de alterar item ------
        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            // The acervo code is taken before the reload so the same row can be selected again.
            string chave = Convert.ToString(dtgAcervo.CurrentRow.Cells["codAcervo"].Value);

            fmAcervoMan frmManutencao = new fmAcervoMan() { Owner = this };
            // The dialog receives the raw cell value as Tag, while chave keeps its string form for
            // the reselection after the reload.
            frmManutencao.Tag = dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["codAcervo"].Index].Value;
            frmManutencao.ShowDialog();

            fmModeloAlteracao_Load(sender, e);
            clUsoGeral.fnSelecionarLinha(dtgAcervo, "codAcervo", chave, 1);
        }

        //--- aao do boto de apagar item ------
        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);
            // The grid is reloaded, unfiltered, only when fnExcluirTabela returns true; the filter
            // word is cleared either way.
            if (clUsoGeral.fnExcluirTabela(qryDeleteAcervo, dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["codAcervo"].Index].Value.ToString()))
                clUsoGeral.fnCarregaGrid(dtgAcervo, qryLoadAcervo, labCombo);
            txtPalavra.Text = "";
        }

        //--- Sql de filtro
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            // The grid is loaded before the base filter handler runs, and the word is cleared in
            // between.
            fnCarregaAcervos();
            txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);
            btnFuncao2.Enabled = btnAlterar.Enabled;
            btnFuncao1.Enabled = btnAlterar.Enabled;
        }

        //--- temas do acervo ------
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            // Runs the base edit handler before opening the theme dialog, as the edit button does.
            base.btnAlterar_Click(sender, e);
            string chave = Convert.ToString(dtgAcervo.CurrentRow.Cells["codAcervo"].Value);

            fmAcervoTema frmTema = new fmAcervoTema() { Owner = this };
            frmTema.Tag = dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["codAcervo"].Index].Value;

            // Both tblSuperior and labFuncionalidade must exist under these names in the dialog,
            // or the following lines fail on null.
            TableLayoutPanel tblSuperior = (TableLayoutPanel)frmTema.Controls["tblSuperior"];
            Control labTitulo = tblSuperior.Controls["labFuncionalidade"];
            // Appends the collection name to the dialog title, e.g. a title "Temas" with row name
            // "Mapas" becomes "Temas Mapas".
            labTitulo.Text = labTitulo.Text + " " + dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["txtNome"].Index].Value.ToString();
            // The collection code is stored on the label's Tag as well as on the form's Tag.
            tblSuperior.Controls["labFuncionalidade"].Tag = dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["codAcervo"].Index].Value;
            frmTema.ShowDialog();

            fmModeloAlteracao_Load(sender, e);
            clUsoGeral.fnSelecionarLinha(dtgAcervo, "codAcervo", chave, 1);
        }

        //--- configurao do servidor ------
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            string chave = Convert.ToString(dtgAcervo.CurrentRow.Cells["codAcervo"].Value);

            // Unlike the theme dialog, this one is created without an Owner.
            fmAcervoObjeto frmObjeto = new fmAcervoObjeto();
            frmObjeto.Tag = dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["codAcervo"].Index].Value;

            TableLayoutPanel tblSuperior = (TableLayoutPanel)frmObjeto.Controls["tblSuperior"];
            Control labTitulo = tblSuperior.Controls["labFuncionalidade"];
            labTitulo.Text = labTitulo.Text + " " + dtgAcervo.CurrentRow.Cells[dtgAcervo.Columns["txtNome"].Index].Value.ToString();
            // The label's Tag takes this form's own labFuncionalidade.Tag, while the collection
            // code travels in the dialog's Tag.
            tblSuperior.Controls["labFuncionalidade"].Tag = labFuncionalidade.Tag;
            frmObjeto.ShowDialog();

            fmModeloAlteracao_Load(sender, e);
            clUsoGeral.fnSelecionarLinha(dtgAcervo, "codAcervo", chave, 1);
        }

        //--- exibe a descrio do acervo selecionado ------
        private void dtgAcervo_SelectionChanged(object sender, EventArgs e)
        {
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            btnFuncao2.Enabled = btnAlterar.Enabled;
            btnFuncao1.Enabled = btnAlterar.Enabled;
            // With an empty grid the description label is left as it was.
            if (dtgAcervo.Rows.Count < 1) return;
            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgAcervo, "txtDescricao");
        }

        private void dtgAcervo_Scroll(object sender, ScrollEventArgs e)
        {
            //--- registrar auditoria de acesso
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        /// <summary>
        /// Viewing reuses the edit path, opening the same maintenance dialog for the current row.
        /// </summary>
        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            btnAlterar_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, when present, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills panCentral, showing the four descriptive columns while
        /// indVisibilidade, indSituacao and codAcervo stay hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgAcervo = new DataGridView();
            this.txtNome = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.txtVisibilidade = new DataGridViewTextBoxColumn();
            this.txtSituacao = new DataGridViewTextBoxColumn();
            this.indVisibilidade = new DataGridViewTextBoxColumn();
            this.indSituacao = new DataGridViewTextBoxColumn();
            this.codAcervo = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAcervo)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgAcervo);
            this.panCentral.Size = new Size(1064, 323);
            // 
            // dtgAcervo
            // 
            this.dtgAcervo.AllowUserToAddRows = false;
            this.dtgAcervo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAcervo.Columns.AddRange(new DataGridViewColumn[] {
            this.txtNome,
            this.txtDescricao,
            this.txtVisibilidade,
            this.txtSituacao,
            this.indVisibilidade,
            this.indSituacao,
            this.codAcervo});
            this.dtgAcervo.Dock = DockStyle.Fill;
            this.dtgAcervo.Location = new Point(0, 0);
            this.dtgAcervo.Margin = new Padding(4);
            this.dtgAcervo.MultiSelect = false;
            this.dtgAcervo.Name = "dtgAcervo";
            this.dtgAcervo.ReadOnly = true;
            this.dtgAcervo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgAcervo.Size = new Size(1064, 323);
            this.dtgAcervo.TabIndex = 1;
            this.dtgAcervo.TabStop = false;
            this.dtgAcervo.Scroll += new ScrollEventHandler(this.dtgAcervo_Scroll);
            this.dtgAcervo.SelectionChanged += new EventHandler(this.dtgAcervo_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Acervo*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 85;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // txtVisibilidade
            // 
            this.txtVisibilidade.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtVisibilidade.DataPropertyName = "txtVisibilidade";
            this.txtVisibilidade.HeaderText = "Visibilidade";
            this.txtVisibilidade.Name = "txtVisibilidade";
            this.txtVisibilidade.ReadOnly = true;
            this.txtVisibilidade.Width = 106;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            // 
            // indVisibilidade
            // 
            this.indVisibilidade.DataPropertyName = "indVisibilidade";
            this.indVisibilidade.HeaderText = "indVisibilidade";
            this.indVisibilidade.Name = "indVisibilidade";
            this.indVisibilidade.ReadOnly = true;
            this.indVisibilidade.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // codAcervo
            // 
            this.codAcervo.DataPropertyName = "codAcervo";
            this.codAcervo.HeaderText = "ID";
            this.codAcervo.Name = "codAcervo";
            this.codAcervo.ReadOnly = true;
            this.codAcervo.Visible = false;
            // 
            // fmAcervo
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1064, 530);
            this.Margin = new Padding(5);
            this.Name = "fmAcervo";
            this.Text = "fmAcervo";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgAcervo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
