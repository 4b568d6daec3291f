/*
 * Lists the data dictionary of the collection in clUsoGeral.contexto.Acervo: each theme, attribute
 * name and column description drawn from acervo objects of type 3 with attribute classes 2 to 4,
 * where every joined row has indSituacao 1. The form's Tag selects the mode. When it is null, all
 * themes are listed. Otherwise it is a theme code that narrows each query, hides the theme column,
 * shrinks the window and puts the theme name in the combo. Four query strings cover both modes
 * with and without a search word, and the load and filter handlers choose among them the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Fennotra;
using FenraTec;
using Modelos;

namespace Fennotra
{
    public class fmAcervoDic : fmModeloAlteracao
    {
        /// <summary>
        /// Grid columns bind by DataPropertyName to the aliases txtTema, txtAtributo and
        /// txtDescricao of the queries.
        /// </summary>
        private DataGridView dtgDicionário;
        private DataGridViewTextBoxColumn txtTema;
        private DataGridViewTextBoxColumn txtAtributo;
        private DataGridViewTextBoxColumn txtDescricao;
        private System.ComponentModel.IContainer components = null;

        public fmAcervoDic()
        {
            InitializeComponent();
        }

        #region String Sql

        /// <summary>
        /// {0} is the collection code; results are ordered by theme, then attribute.
        /// </summary>
        private string qryAtributos = "select TE.txtNome txtTema, AT.txtNome txtAtributo, CO.txtDescricao " +
                "from fennotra.acervoObjeto AO inner join fennotra.temaAtributo TA on AO.codTema = TA.codTema " +
                "inner join fennotra.atributo AT on AT.codAtributo = TA.codAtributo " +
                "inner join fennotra.colunaTabela CO on CO.codColunaTabela = AT.codColunaTAbela " +
                "inner join fennotra.tema TE on TE.codTema = AO.codTema and AO.indTipoObjeto = 3 and codAcervo = {0} " +
                "and AT.indClasse in (2,3,4) and TA.indSituacao = 1 and AO.indSituacao = 1 and AT.indSituacao = 1 " +
                "and TE.indSituacao = 1 and CO.indSituacao = 1 order by 1,2 ";

        /// <summary>
        /// {1} is the theme code taken from the form's Tag.
        /// </summary>
        private string qryAtributosTema = "select TE.txtNome txtTema, AT.txtNome txtAtributo, CO.txtDescricao " +
                "from fennotra.acervoObjeto AO inner join fennotra.temaAtributo TA on AO.codTema = TA.codTema " +
                "inner join fennotra.atributo AT on AT.codAtributo = TA.codAtributo " +
                "inner join fennotra.colunaTabela CO on CO.codColunaTabela = AT.codColunaTAbela " +
                "inner join fennotra.tema TE on TE.codTema = AO.codTema and AO.indTipoObjeto = 3 and codAcervo = {0} " +
                "and AT.indClasse in (2,3,4) and TA.indSituacao = 1 and AO.indSituacao = 1 and AT.indSituacao = 1 " +
                "and TE.indSituacao = 1 and CO.indSituacao = 1 and TE.codTema = {1} order by 1,2 ";

        /// <summary>
        /// {1} is the uppercased, quote-doubled search word, compared with the upper() of attribute
        /// name or column description.
        /// </summary>
        private string qryAtributosFiltro = "select TE.txtNome txtTema, AT.txtNome txtAtributo, CO.txtDescricao " +
                "from fennotra.acervoObjeto AO inner join fennotra.temaAtributo TA on AO.codTema = TA.codTema " +
                "inner join fennotra.atributo AT on AT.codAtributo = TA.codAtributo " +
                "inner join fennotra.colunaTabela CO on CO.codColunaTabela = AT.codColunaTAbela " +
                "inner join fennotra.tema TE on TE.codTema = AO.codTema and AO.indTipoObjeto = 3 and codAcervo = {0} " +
                "and AT.indClasse in (2,3,4) and (upper(AT.txtNome) like '%{1}%' OR upper(CO.txtDescricao) like '%{1}%') " +
                "and TA.indSituacao = 1 and AO.indSituacao = 1 and AT.indSituacao = 1 " +
                "and TE.indSituacao = 1 and CO.indSituacao = 1 order by 1,2 ";

        /// <summary>
        /// {0} collection, {1} word, {2} theme code; the argument order in btnFiltrar_Click must
        /// follow this.
        /// </summary>
        private string qryAtributosFiltroTema = "select TE.txtNome txtTema, AT.txtNome txtAtributo, CO.txtDescricao " +
                "from fennotra.acervoObjeto AO inner join fennotra.temaAtributo TA on AO.codTema = TA.codTema " +
                "inner join fennotra.atributo AT on AT.codAtributo = TA.codAtributo " +
                "inner join fennotra.colunaTabela CO on CO.codColunaTabela = AT.codColunaTAbela " +
                "inner join fennotra.tema TE on TE.codTema = AO.codTema and AO.indTipoObjeto = 3 and codAcervo = {0} " +
                "and AT.indClasse in (2,3,4) and (upper(AT.txtNome) like '%{1}%' OR upper(CO.txtDescricao) like '%{1}%') " +
                "and TE.codTema = {2} and TA.indSituacao = 1 and AO.indSituacao = 1 and AT.indSituacao = 1 " +
                "and TE.indSituacao = 1 and CO.indSituacao = 1 order by 1,2 ";
        #endregion


        #region Loads

        //--- Load do form ------------------------
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            //--- pega o nome da funcionalidade e altera o fomulárioo
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade; //nome da funcionalidade

            // Insert, edit and delete are hidden, leaving this form for lookup only.
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnIncluir.Visible = false;

            labCombo.Text = clDicionario.palTema + ": ";

            string str = "";

            // A null Tag means all themes of the collection, so the theme combo is hidden.
            if (this.Tag == null)
            {
                labCombo.Visible = false;
                cboPesquisa.Visible = false;
                //--- preenche o grid
                str = string.Format(qryAtributos, clUsoGeral.contexto.Acervo);
                if (!clUsoGeral.fnCarregaGrid(dtgDicionário, str, labCombo))
                    return;
            }

            //--- Filtrando pelo tema
            else
            {

                labCombo.Visible = true;
                cboPesquisa.Visible = true;
                //--- preenche o grid
                str = string.Format(qryAtributosTema, clUsoGeral.contexto.Acervo, this.Tag.ToString());
                // The theme column is hidden in this mode, though its values are still read below
                // for the combo.
                dtgDicionário.Columns["txtTema"].Visible = false;
                //--- diminui o tamanho da tela sem o tema
                this.Width = this.Width * 80 / 100;
                this.Height = this.Height * 85 / 100;
                if (!clUsoGeral.fnCarregaGrid(dtgDicionário, str, labCombo))
                    return;
                //--- preenche os filtros de pesquisa
                if (labCombo.Tag.ToString() == "0") return;

                // Every row shares the one theme, so the first row's name fills the only combo
                // entry.
                cboPesquisa.Items.Add(this.dtgDicionário.Rows[0].Cells["txtTema"].Value.ToString());       
                cboPesquisa.SelectedIndex = 0;                                            
            }
        }
        #endregion

        #region Eventos

        //--- exibe a descrição do conteúdo selecionado ------
        private void dtgDicionário_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no current row, e.g. after a load returns no
            // rows.
            if (dtgDicionário.CurrentRow!= null)
                labDescricao.Text = dtgDicionário.CurrentRow.Cells["txtAtributo"].Value.ToString() + ": " +  dtgDicionário.CurrentRow.Cells["txtDescricao"].Value.ToString();
        }

        //--- Sql de filtro - altere aqui
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            string str = "";
            base.btnFiltrar_Click(sender, e);
            // Only the word is uppercased here, to meet the upper() columns, and quotes are
            // doubled, so d'água becomes D''ÁGUA inside like '%...%'.
            string palavra = txtPalavra.Text.ToUpper().Replace("'", "''");
            if (this.Tag == null)
            {
                // The emptiness test uses the raw text, so a word of only spaces still takes a
                // filtered query.
                if (txtPalavra.Text == "")
                {
                    str = string.Format(qryAtributos, clUsoGeral.contexto.Acervo);
                }
                else
                {
                    str = string.Format(qryAtributosFiltro, clUsoGeral.contexto.Acervo, palavra);
                }
            }
            //--- Usado para apresentar as colunas do tema
            else
            {

                // Hidden again in theme mode, as in the load.
                dtgDicionário.Columns["txtTema"].Visible = false;
                if (txtPalavra.Text == "")
                    str = string.Format(qryAtributosTema, clUsoGeral.contexto.Acervo, this.Tag.ToString());
                else
                    str = string.Format(qryAtributosFiltroTema, clUsoGeral.contexto.Acervo, palavra, this.Tag.ToString());
            }

            // On a failed load the handler returns and the word stays in the box; on success it is
            // cleared.
            if (!clUsoGeral.fnCarregaGrid(dtgDicionário, str, labCombo))
                return;
            txtPalavra.Text = "";
        }

        public override void fmModeloAlteracao_Resize(object sender, EventArgs e)
        {
            // In theme mode the base resize handling does not run, so the reduced size set in the
            // load stands.
            if (this.Tag == null)
                base.fmModeloAlteracao_Resize(sender, e);

        }

        private void dtgDicionário_Scroll(object sender, ScrollEventArgs e)
        {
            //--- registrar auditoria de acesso
            clUsoGeral.fnRegistrarDadosAcesso(this);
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
        /// Designer layout: the grid fills panCentral, with theme and attribute sized to all cells
        /// and the description filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgDicionário = new DataGridView();
            this.txtTema = new DataGridViewTextBoxColumn();
            this.txtAtributo = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDicionário)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgDicionário);
            this.panCentral.Size = new Size(1044, 215);
            // 
            // dtgDicionário
            // 
            this.dtgDicionário.AllowUserToAddRows = false;
            this.dtgDicionário.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDicionário.Columns.AddRange(new DataGridViewColumn[] {
            this.txtTema,
            this.txtAtributo,
            this.txtDescricao});
            this.dtgDicionário.Dock = DockStyle.Fill;
            this.dtgDicionário.Location = new Point(0, 0);
            this.dtgDicionário.MultiSelect = false;
            this.dtgDicionário.Name = "dtgDicionário";
            this.dtgDicionário.ReadOnly = true;
            this.dtgDicionário.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgDicionário.Size = new Size(1044, 215);
            this.dtgDicionário.TabIndex = 0;
            this.dtgDicionário.TabStop = false;
            this.dtgDicionário.Scroll += new ScrollEventHandler(this.dtgDicionário_Scroll);
            this.dtgDicionário.SelectionChanged += new EventHandler(this.dtgDicionário_SelectionChanged);
            // 
            // txtTema
            // 
            this.txtTema.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.txtTema.DataPropertyName = "txtTema";
            this.txtTema.HeaderText = "Tema*";
            this.txtTema.Name = "txtTema";
            this.txtTema.ReadOnly = true;
            this.txtTema.Width = 74;
            // 
            // txtAtributo
            // 
            this.txtAtributo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.txtAtributo.DataPropertyName = "txtAtributo";
            this.txtAtributo.HeaderText = "Atributo*";
            this.txtAtributo.Name = "txtAtributo";
            this.txtAtributo.ReadOnly = true;
            this.txtAtributo.Width = 91;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // fmAcervoDic
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1044, 422);
            this.Name = "fmAcervoDic";
            this.Text = "FENNOTRA - Just OnLine Navigation Analisis and Selection System 2.0 -  - ";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDicionário)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
