/*
 * Lists Temas in a read-only grid and lets the user add, change, consult, delete and filter them,
 * and open the attributes of each one. The Load override fills the grid from qryLoadTema. When
 * txtPalavra holds text, it uses qryLoadTemaFiltro with that text escaped by fnTextoFiltro, and
 * the filter box is then cleared. Include, Alter, Consult and the Funcao1 button open a modal
 * dialog with a Tema code in its Tag, then reload the grid by calling the Load override again
 * after the dialog closes. The Alter and Funcao1 paths then reselect the same codTema, and
 * btnFuncao1 follows btnAlterar's enabled state after each load and each selection change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
    /// <summary> <para>Nome: Fennotra</para>
    /// <para>Classe: fmTema - Mostrar e permitir a edição dos Temas</para>
    /// </summary>
    public class fmTema : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Grid columns whose names and DataPropertyName values match the aliases of the load
        /// queries. codEsquemaBD, indSituacao, codTema and codTabelaBD are hidden, and codTema is
        /// the key read by the Alterar, Excluir and Funcao1 handlers.
        /// </summary>
        private DataGridView dtgTema;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtDescricao;
        /// <summary>
        /// Shows the descricao taken from ##codigoSelecionado for the Tema's table, under the
        /// header Tabela.
        /// </summary>
        private DataGridViewTextBoxColumn Local;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn codEsquemaBD;
        private DataGridViewTextBoxColumn indSituacao;
        private DataGridViewTextBoxColumn codTema;
        private DataGridViewTextBoxColumn codTabelaBD;
        /// <summary>
        /// Lists every Tema whose table, schema, database and server all have indSituacao = 1, with
        /// the situation text from TipoConstante table 0 and the Local text from the
        /// ##codigoSelecionado join. A Tema whose table code has no row there is dropped by that
        /// inner join. The text has no placeholder, so string.Format returns it unchanged.
        /// </summary>
        private string qryLoadTema = "SELECT TM.codTema, TM.txtNome, TM.txtDescricao, "
                                   + "T0.txtDescricao AS txtSituacao, CS.descricao AS Local, TM.codTabelaBD, "
                                   + "SC.codEsquemaBD, TM.indSituacao FROM fennotra.Tema TM "
                                   + "INNER JOIN fennotra.TabelaBD TB ON TM.codTabelaBD = TB.codTabelaBD "
                                   + "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD "
                                   + "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados "
                                   + "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor "
                                   + "INNER JOIN fennotra.TipoConstante T0 ON TM.indSituacao = T0.codChave AND T0.codTabela = 0 "
                                   + "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD "
                                   + "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) ORDER BY TM.txtNome ";
        /// <summary>
        /// Same joins and conditions as qryLoadTema plus a match of {0} anywhere in the upper-cased
        /// name or description. {0} must already be upper-cased and quote-escaped by fnTextoFiltro;
        /// for example, typed text ab gives like '%AB%'.
        /// </summary>
        private string qryLoadTemaFiltro = "SELECT TM.codTema, TM.txtNome, TM.txtDescricao, "
                                 + "T0.txtDescricao AS txtSituacao, CS.descricao AS Local, TM.codTabelaBD, "
                                 + "SC.codEsquemaBD, TM.indSituacao FROM fennotra.Tema TM "
                                 + "INNER JOIN fennotra.TabelaBD TB ON TM.codTabelaBD = TB.codTabelaBD "
                                 + "INNER JOIN fennotra.EsquemaBD SC ON SC.codEsquemaBD = TB.codEsquemaBD "
                                 + "INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = SC.codBancoDados "
                                 + "INNER JOIN fennotra.Servidor SE ON SE.codServidor = BD.codServidor "
                                 + "INNER JOIN fennotra.TipoConstante T0 ON TM.indSituacao = T0.codChave AND T0.codTabela = 0 "
                                 + "inner join ##codigoSelecionado CS on CS.codigo = TB.codTabelaBD "
                                 + "WHERE (SE.indSituacao = 1) AND(BD.indSituacao = 1) AND(SC.indSituacao = 1) AND(TB.indSituacao = 1) " +
                     " and (upper(TM.txtNome) like '%{0}%' OR upper(TM.txtDescricao) like '%{0}%')";

        /// <summary>
        /// {0} is the codTema of the current row, passed as text by btnExcluir_Click.
        /// </summary>
        private string qryExcluirTema = "Delete from fennotra.Tema where codTema = {0}";
        
        /// <summary>
        /// Codes of active tables, handed to fnCriarEnderecosObjetosBD at the start of each load.
        /// </summary>
        private string qrySelecionaCodigosTabela = "select codTabelaBD from fennotra.TabelaBD where indSituacao = 1 ";
        private System.ComponentModel.IContainer components = null;
        public fmTema()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prepara o texto de pesquisa para compor o literal da consulta de filtro
        /// </summary>
        /// <param name="texto">Texto digitado para pesquisa</param>
        /// <returns>Texto em maiúsculas com os caracteres especiais do literal escapados</returns>
        private string fnTextoFiltro(string texto)
        {
            // Upper-casing matches the upper() applied to both columns in qryLoadTemaFiltro, so
            // the search ignores case; Trim drops spaces typed around the word.
            string resultado = texto.Trim().ToUpper();
            // MySQL reads a backslash inside a quoted literal as an escape by default, so on that
            // server each backslash is doubled before the quotes are.
            if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.MySql)
                resultado = resultado.Replace("\\", "\\\\");
            // Doubling the quote keeps the typed text inside the literal, so the input d'agua
            // becomes D''AGUA.
            return resultado.Replace("'", "''");
        }
        /// <summary>
        /// Operações pre-fennotraLoad da fmTema
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);
            // The combo and its label are hidden, and Funcao1 is shown as the button that opens
            // the attributes of the selected Tema.
            labCombo.Visible = false;
            cboPesquisa.Visible = false;
            btnFuncao1.Visible = true;
            btnFuncao1.Text = FenraTec.clDicionario.palAtributosTema;
            string nomeFuncaoLoad = qryLoadTema;
            // The grid is filled from the unfiltered query here only when
            // fnCriarEnderecosObjetosBD returns true. The load below runs in either case, using
            // the filter when txtPalavra has text.
            if (FenraTec.clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela,
                                                          FenraTec.clUsoGeral.ObjetoBD.Tabela,
                                                          FenraTec.clUsoGeral.RepositorioObjeto.Logico,
                                                          FenraTec.clUsoGeral.ObjetoBD.Tabela))
                FenraTec.clUsoGeral.fnCarregaGrid(dtgTema, nomeFuncaoLoad, labCombo);
            if (txtPalavra.Text.Trim() == "")
                FenraTec.clUsoGeral.fnCarregaGrid(dtgTema, string.Format(qryLoadTema, txtPalavra.Text.Trim().ToUpper()), labCombo);
            else
                FenraTec.clUsoGeral.fnCarregaGrid(dtgTema, string.Format(qryLoadTemaFiltro, fnTextoFiltro(txtPalavra.Text)), labCombo);
            // The base selection handler runs only after the grid is filled, and btnFuncao1 then
            // copies btnAlterar's enabled state.
            base.cboPesquisa_SelectedIndexChanged(sender, e);

            // The filter text is used once. Clearing it here means the next reload, for example
            // after a dialog closes, shows the full list.
            txtPalavra.Text = "";
            btnFuncao1.Enabled = btnAlterar.Enabled;
        }
        /// <summary>
        /// Evento que trata o botão Novo
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Novo)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);
            fmTemaMan fm = new fmTemaMan();
            fm.Owner = this;
            // Tag "0" is what this form passes to fmTemaMan for a new Tema, where btnAlterar_Click
            // passes the row's codTema instead.
            fm.Tag = "0";
            fm.ShowDialog();
            // ShowDialog blocks, so the grid is reloaded only after the dialog closes.
            fmModeloAlteracao_Load(sender, e);
        }

        /// <summary>
        /// Evento que trata o botão Alterar
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Alterar)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
            // The codTema is taken before the dialog because the reload rebuilds every row.
            string chave = Convert.ToString(dtgTema.CurrentRow.Cells["codTema"].Value);
            fmTemaMan fm = new fmTemaMan();
            fm.Owner = this;
            // Tag receives the cell value object itself, not the string copy kept in chave.
            fm.Tag = dtgTema.CurrentRow.Cells[dtgTema.Columns["codTema"].Index].Value;
            fm.ShowDialog();
            fmModeloAlteracao_Load(sender, e);
            // Selection is restored by codTema. Cells[1] is the visible Descrição
            // column, because CurrentCell cannot be set to a hidden cell.
            FenraTec.clUsoGeral.fnSelecionarLinha(dtgTema, "codTema", chave, 1);
        }
        /// <summary>
        /// Evento que trata o botão Excluir
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Excluir)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);
            // The row's codTema is passed as text. The grid is reloaded with the unfiltered
            // qryLoadTema only when fnExcluirTabela returns true.
            if (FenraTec.clUsoGeral.fnExcluirTabela(qryExcluirTema,dtgTema.CurrentRow.Cells[dtgTema.Columns["codTema"].Index].Value.ToString()))
                FenraTec.clUsoGeral.fnCarregaGrid(dtgTema, qryLoadTema, labCombo);
        }

        /// <summary>
        /// Evento que trata o botão Filtrar
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Filtrar)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            // An empty or blank box shows the full list; otherwise the escaped text selects Temas
            // whose name or description contains it.
            if (txtPalavra.Text.Trim() == "")
                FenraTec.clUsoGeral.fnCarregaGrid(dtgTema, string.Format(qryLoadTema, txtPalavra.Text.Trim().ToUpper()), labCombo);
            else
                FenraTec.clUsoGeral.fnCarregaGrid(dtgTema, string.Format(qryLoadTemaFiltro, fnTextoFiltro(txtPalavra.Text)), labCombo);
            // The box is cleared before the base handler runs, so later reloads show the full list
            // again.
            txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);
        }
        /// <summary>
        /// Trata o evento de funcao1, relacionado ao botão funcao1.
        /// Invoca o form dos atributos do tema
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão funcao1)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnFuncao1_Click(object sender, EventArgs e)
        {
            base.btnFuncao1_Click(sender, e);
            // Same save and restore of the row as in btnAlterar_Click, around the attributes dialog.
            string chave = Convert.ToString(dtgTema.CurrentRow.Cells["codTema"].Value);
            fmTemaAtr fm = new fmTemaAtr();
            fm.Owner = this;
            fm.Tag = dtgTema.CurrentRow.Cells[dtgTema.Columns["codTema"].Index].Value;
            fm.ShowDialog();
            fmModeloAlteracao_Load(sender, e);
            FenraTec.clUsoGeral.fnSelecionarLinha(dtgTema, "codTema", chave, 1);
        }
        /// <summary>
        /// Atualiza a descrição e habilita o botão funcao1 conforme o botão Alterar quando a seleção na grid muda
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, a grid)</param>
        /// <param name="e">Argumentos adicionais</param>
        private void dtgTema_SelectionChanged(object sender, EventArgs e)
        {
            // The description label follows the selected row's txtDescricao value. The base
            // handler then runs and btnFuncao1 copies btnAlterar's enabled state, the same pairing
            // used at the end of the Load override.
            labDescricao.Text = FenraTec.clUsoGeral.fnDtgObservacao(dtgTema, "txtDescricao");
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            btnFuncao1.Enabled = btnAlterar.Enabled;
        }
        /// <summary>
        /// Evento que trata o botão Consultar
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento (no caso, botão Consultar)</param>
        /// <param name="e">Argumentos adicionais</param>
        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);
            // Consulting reuses the Alterar path, so it opens fmTemaMan with the row's codTema,
            // reloads and reselects that row; the base Alterar handler also runs.
            btnAlterar_Click(sender, e);
        }
        /// <summary>
        /// Método que trata o descarte de dados
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here, and only when disposing is true; the
            // base Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the read-only, single-selection, full-row grid docked to fill panCentral. The
        /// column order puts Nome at index 0 and Descrição at index 1, the index given to
        /// fnSelecionarLinha in the Alterar and Funcao1 handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgTema = new System.Windows.Forms.DataGridView();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codEsquemaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTema)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgTema);
            this.panCentral.Size = new System.Drawing.Size(885, 346);
            // 
            // dtgTema
            // 
            this.dtgTema.AllowUserToAddRows = false;
            this.dtgTema.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTema.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtDescricao,
            this.Local,
            this.txtSituacao,
            this.codEsquemaBD,
            this.indSituacao,
            this.codTema,
            this.codTabelaBD});
            this.dtgTema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgTema.Location = new System.Drawing.Point(0, 0);
            this.dtgTema.MultiSelect = false;
            this.dtgTema.Name = "dtgTema";
            this.dtgTema.ReadOnly = true;
            this.dtgTema.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgTema.Size = new System.Drawing.Size(885, 346);
            this.dtgTema.TabIndex = 1;
            this.dtgTema.TabStop = false;
            this.dtgTema.SelectionChanged += new System.EventHandler(this.dtgTema_SelectionChanged);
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
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // Local
            // 
            this.Local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Local.DataPropertyName = "Local";
            this.Local.HeaderText = "Tabela";
            this.Local.Name = "Local";
            this.Local.ReadOnly = true;
            this.Local.Width = 76;
            // 
            // txtSituacao
            // 
            this.txtSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtSituacao.DataPropertyName = "txtSituacao";
            this.txtSituacao.HeaderText = "Situação";
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.ReadOnly = true;
            this.txtSituacao.Width = 90;
            // 
            // codEsquemaBD
            // 
            this.codEsquemaBD.DataPropertyName = "codEsquemaBD";
            this.codEsquemaBD.HeaderText = "codEsquemaBD";
            this.codEsquemaBD.Name = "codEsquemaBD";
            this.codEsquemaBD.ReadOnly = true;
            this.codEsquemaBD.Visible = false;
            // 
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            // 
            // codTema
            // 
            this.codTema.DataPropertyName = "codTema";
            this.codTema.HeaderText = "codTema";
            this.codTema.Name = "codTema";
            this.codTema.ReadOnly = true;
            this.codTema.Visible = false;
            // 
            // codTabelaBD
            // 
            this.codTabelaBD.DataPropertyName = "codTabelaBD";
            this.codTabelaBD.HeaderText = "codTabelaBD";
            this.codTabelaBD.Name = "codTabelaBD";
            this.codTabelaBD.ReadOnly = true;
            this.codTabelaBD.Visible = false;
            // 
            // fmTema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 553);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmTema";
            this.Text = "fmTema";
            this.panCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTema)).EndInit();
            this.ResumeLayout(false);

        }

      } // fim da classe
 } // fim do namespace
