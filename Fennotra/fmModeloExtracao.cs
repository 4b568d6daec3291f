/*
 * Lists the extraction models of the current repository in an upper grid. A grid docked at the
 * bottom shows the attributes of whichever model is current, and it is reloaded each time the
 * model selection changes. Include, alter and consult open fmModeloExtracaoMan with the model code
 * in Tag, then rebuild the list through btnFiltrar_Click and, where a key was captured beforehand,
 * reselect that row. btnFuncao1 opens the attribute editor and btnFuncao2 opens a dimension or
 * filter parameter editor; cboPesquisa_SelectedIndexChanged recomputes which buttons are enabled
 * after every load or selection change. Deletion runs three deletes inside one transaction,
 * dependent rows first.
 */
namespace Fennotra {
    using FenraTec;
    using Modelos;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modelos de extração do acervo corrente. Embaixo, os atributos do modelo selecionado; os de
    /// dimensão e de filtro recebem seus parâmetros em fmModeloExtracaoDim / fmModeloExtracaoFil.
    /// </summary>
    public class fmModeloExtracao : fmModeloAlteracao {
        private IContainer components = null;
        private DataGridView dtgModelo;
        private DataGridViewTextBoxColumn codModeloExtracao;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn txtSigla;
        private DataGridViewTextBoxColumn txtElemento;
        private DataGridViewTextBoxColumn txtTema;
        private DataGridViewTextBoxColumn txtUsuario;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn indSituacao;
        private DataGridViewTextBoxColumn codTipoElemento;
        private DataGridView dtgAtributo;
        private DataGridViewTextBoxColumn codModeloAtributo;
        private DataGridViewTextBoxColumn codAtributo;
        private DataGridViewTextBoxColumn codTema;
        private DataGridViewTextBoxColumn txtAtributo;
        private DataGridViewTextBoxColumn txtTemaAtributo;
        private DataGridViewTextBoxColumn txtClasse;
        private DataGridViewTextBoxColumn indClasse;
        private string qryLoadModelo = "SELECT ME.codModeloExtracao, ME.txtNome, ME.txtDescricao, EL.txtSigla, EL.txtNome AS txtElemento, TE.txtNome AS txtTema, US.txtNome AS txtUsuario, T0.txtDescricao AS txtSituacao, ME.indSituacao, ME.codTipoElemento FROM fennotra.ModeloExtracao ME INNER JOIN fennotra.TipoElemento EL ON EL.codTipoElemento = ME.codTipoElemento INNER JOIN fennotra.TipoConstante T0 ON ME.indSituacao = T0.codChave AND T0.codTabela = 0 LEFT OUTER JOIN fennotra.Tema TE ON TE.codTema = ME.codTema LEFT OUTER JOIN fennotra.Usuario US ON US.codUsuario = ME.codUsuario WHERE ME.codAcervo = @p0 {0} ORDER BY ME.txtNome ";
        private string qryFiltroModelo = "and (upper(ME.txtNome) like @p1 OR upper(ME.txtDescricao) like @p2) ";
        /// <summary>
        /// Attributes come in numOrdem order. indClasse, joined to constant table 2, decides
        /// whether btnFuncao2 is enabled and which parameter form it opens.
        /// </summary>
        private string qryLoadAtributos = "SELECT MA.codModeloAtributo, MA.codAtributo, MA.codTema, AT.txtNome AS txtAtributo, TE.txtNome AS txtTemaAtributo, T2.txtDescricao AS txtClasse, AT.indClasse FROM fennotra.ModeloAtributo MA INNER JOIN fennotra.Atributo AT ON AT.codAtributo = MA.codAtributo INNER JOIN fennotra.Tema TE ON TE.codTema = MA.codTema INNER JOIN fennotra.TipoConstante T2 ON AT.indClasse = T2.codChave AND T2.codTabela = 2 WHERE MA.codModeloExtracao = @p0 ORDER BY MA.numOrdem ";
        /// <summary>
        /// Parameters are found through the model's rows in ModeloAtributo, so this must run before
        /// qryDeleteAtributos; once those rows are gone, the subquery finds nothing and the
        /// parameters remain.
        /// </summary>
        private string qryDeleteParametros = "delete from fennotra.ParametroExtracao where codModeloAtributo in (select codModeloAtributo from fennotra.ModeloAtributo where codModeloExtracao = @p0)";
        private string qryDeleteAtributos = "delete from fennotra.ModeloAtributo where codModeloExtracao = @p0";
        private string qryDeleteModelo = "delete from fennotra.ModeloExtracao where codModeloExtracao = @p0";

        public fmModeloExtracao() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the models list is loaded here; the attributes grid is filled by
        /// dtgModelo_SelectionChanged.
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e) {
            base.fmModeloAlteracao_Load(sender, e);
            base.labCombo.Visible = false;
            base.cboPesquisa.Visible = false;
            base.btnFuncao1.Visible = true;
            base.btnFuncao1.Text = clDicionario.fnTraduzTexto("Atributos");
            base.btnFuncao2.Visible = true;
            base.btnFuncao2.Text = clDicionario.fnTraduzTexto("Parâmetro");
            // An empty string goes into the {0} slot, so no name filter applies; if fnCarregaGrid
            // reports failure, the form closes.
            if (!clUsoGeral.fnCarregaGrid(this.dtgModelo, string.Format(this.qryLoadModelo, ""), base.labCombo, new object[] { Convert.ToInt64(clUsoGeral.contexto.Acervo) })) {
                base.Close();
            }
            // Called after the load so the function buttons reflect the rows now present.
            this.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e) {
            base.cboPesquisa_SelectedIndexChanged(sender, e);
            // Editing attributes is allowed exactly when the base form enables alteration.
            base.btnFuncao1.Enabled = base.btnAlterar.Enabled;
            // The class is compared as text against the enum's integer value, so only Dimensão and
            // Filtro attributes enable the parameter button, and only while an attribute row is
            // current.
            base.btnFuncao2.Enabled = (this.dtgAtributo.CurrentRow != null) &&
                ((this.dtgAtributo.CurrentRow.Cells["indClasse"].Value.ToString() == ((int)clUsoGeral.TipoAtributo.Dimensão).ToString()) ||
                 (this.dtgAtributo.CurrentRow.Cells["indClasse"].Value.ToString() == ((int)clUsoGeral.TipoAtributo.Filtro).ToString()));
        }

        public override void btnFiltrar_Click(object sender, EventArgs e) {
            // A blank box gives "%%", which like accepts for any non-null name or description.
            string palavra = "%" + base.txtPalavra.Text.Trim().ToUpper() + "%";
            if (!clUsoGeral.fnCarregaGrid(this.dtgModelo, string.Format(this.qryLoadModelo, this.qryFiltroModelo), base.labCombo, new object[] { Convert.ToInt64(clUsoGeral.contexto.Acervo), palavra, palavra })) {
                base.Close();
            }
            // The box is cleared after the reload, so the include, alter and delete handlers,
            // which reload through this method, normally run with an empty pattern.
            base.txtPalavra.Text = "";
            base.btnFiltrar_Click(sender, e);
        }

        public override void btnIncluir_Click(object sender, EventArgs e) {
            base.btnIncluir_Click(sender, e);
            fmModeloExtracaoMan man = new fmModeloExtracaoMan();
            man.Owner = this;
            // New models are opened with "0" in Tag; alteration passes the selected model's code
            // instead.
            man.Tag = "0";
            man.ShowDialog();
            this.btnFiltrar_Click(sender, e);
        }

        public override void btnAlterar_Click(object sender, EventArgs e) {
            base.btnAlterar_Click(sender, e);
            // The key is read before the dialog because the reload afterwards replaces the rows;
            // it is then used to put the selection back on the same model.
            string chave = Convert.ToString(this.dtgModelo.CurrentRow.Cells["codModeloExtracao"].Value);
            fmModeloExtracaoMan man = new fmModeloExtracaoMan();
            man.Owner = this;
            man.Tag = this.dtgModelo.CurrentRow.Cells["codModeloExtracao"].Value.ToString();
            man.ShowDialog();
            this.btnFiltrar_Click(sender, e);
            clUsoGeral.fnSelecionarLinha(this.dtgModelo, "codModeloExtracao", chave, 1);
        }

        public override void btnConsultar_Click(object sender, EventArgs e) {
            base.btnConsultar_Click(sender, e);
            // Consulting reuses the alteration flow after the base handler has run.
            this.btnAlterar_Click(sender, e);
        }

        //O modelo sai com seus atributos e os parâmetros deles
        public override void btnExcluir_Click(object sender, EventArgs e) {
            base.btnExcluir_Click(sender, e);
            // Answering No leaves before any database work.
            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaExclusao, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.No) return;
            object[] codModelo = { Convert.ToInt64(this.dtgModelo.CurrentRow.Cells["codModeloExtracao"].Value) };
            // Parameters, then attributes, then the model are deleted, and each step ends the
            // method on failure; the list is reloaded only after concluir succeeds.
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar()) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(this.qryDeleteParametros, codModelo)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(this.qryDeleteAtributos, codModelo)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(this.qryDeleteModelo, codModelo)) return;
            if (!clUsoGeral.bdInterfaceEmTransacao.concluir()) return;
            this.btnFiltrar_Click(sender, e);
        }

        //Atributos do modelo: o código do modelo vai em Tag e o tipo de elemento em txtSigla.Tag
        public override void btnFuncao1_Click(object sender, EventArgs e) {
            base.btnFuncao1_Click(sender, e);
            // Records which button was used before the dialog opens.
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            DataGridViewRow linha = this.dtgModelo.CurrentRow;
            fmModeloExtracaoAtributo man = new fmModeloExtracaoAtributo();
            man.Owner = this;
            man.Tag = linha.Cells["codModeloExtracao"].Value.ToString();
            // fmModeloExtracaoAtributo must contain controls named txtSigla, txtElemento and
            // labModelo; Find searches nested containers and [0] takes the first match.
            Control sigla = man.Controls.Find("txtSigla", true)[0];
            // The element type code travels in the Tag of txtSigla, and its sigla in the Text.
            sigla.Tag = linha.Cells["codTipoElemento"].Value.ToString();
            sigla.Text = linha.Cells["txtSigla"].Value.ToString();
            man.Controls.Find("txtElemento", true)[0].Text = linha.Cells["txtElemento"].Value.ToString();
            man.Controls.Find("labModelo", true)[0].Text = linha.Cells["txtNome"].Value.ToString();
            string chave = Convert.ToString(linha.Cells["codModeloExtracao"].Value);
            man.ShowDialog();
            //O tema do modelo é gravado junto com os atributos
            this.btnFiltrar_Click(sender, e);
            clUsoGeral.fnSelecionarLinha(this.dtgModelo, "codModeloExtracao", chave, 1);
        }

        //Parâmetros do atributo: o código do atributo do modelo vai em Tag, o atributo e o tema no contexto
        public override void btnFuncao2_Click(object sender, EventArgs e) {
            base.btnFuncao2_Click(sender, e);
            clUsoGeral.fnRegistrarDadosAcesso(this, (Button)sender);
            DataGridViewRow linha = this.dtgAtributo.CurrentRow;
            // The attribute's theme and attribute codes and names go into the shared contexto
            // before the editor opens.
            clUsoGeral.contexto.Tema = linha.Cells["codTema"].Value.ToString();
            clUsoGeral.contexto.TemaNome = linha.Cells["txtTemaAtributo"].Value.ToString();
            clUsoGeral.contexto.Atributo = linha.Cells["codAtributo"].Value.ToString();
            clUsoGeral.contexto.AtributoNome = linha.Cells["txtAtributo"].Value.ToString();
            Form man;
            // Any class other than Dimensão opens the filter form; because the button is only
            // enabled for Dimensão or Filtro, that branch means Filtro.
            if (linha.Cells["indClasse"].Value.ToString() == ((int)clUsoGeral.TipoAtributo.Dimensão).ToString())
                man = new fmModeloExtracaoDim();
            else
                man = new fmModeloExtracaoFil();
            man.Owner = this;
            man.Tag = linha.Cells["codModeloAtributo"].Value.ToString();
            man.ShowDialog();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scrolling counts as activity for fnRegistrarDadosAcesso.
        /// </summary>
        private void dtgModelo_Scroll(object sender, ScrollEventArgs e) {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        private void dtgModelo_SelectionChanged(object sender, EventArgs e) {
            // The description label follows the current model.
            base.labDescricao.Text = clUsoGeral.fnDtgObservacao(this.dtgModelo, "txtDescricao");
            // With no current model the detail grid is emptied; otherwise it is reloaded for the
            // current model's code. In both cases the button states are recomputed afterwards.
            if (this.dtgModelo.CurrentRow == null)
                this.dtgAtributo.DataSource = null;
            else
                clUsoGeral.fnCarregaGrid(this.dtgAtributo, this.qryLoadAtributos, base.labCombo, new object[] { Convert.ToInt64(this.dtgModelo.CurrentRow.Cells["codModeloExtracao"].Value) });
            this.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        private void dtgAtributo_SelectionChanged(object sender, EventArgs e) {
            // A new attribute row can change whether the parameter button applies.
            this.cboPesquisa_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Name and DataPropertyName are both the query's column alias, so the column binds to that
        /// field and handlers can read cells by the same name.
        /// </summary>
        private DataGridViewTextBoxColumn novaColuna(string nome, string titulo, bool visivel) {
            DataGridViewTextBoxColumn coluna = new DataGridViewTextBoxColumn();
            coluna.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            coluna.DataPropertyName = nome;
            coluna.HeaderText = titulo;
            coluna.Name = nome;
            coluna.ReadOnly = true;
            coluna.Visible = visivel;
            return coluna;
        }

        /// <summary>
        /// Single, full-row selection makes CurrentRow the one selected record, which every handler
        /// reads.
        /// </summary>
        private DataGridView novaGrade(string nome) {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Font = new Font("Century Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = Color.Navy;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = Color.White;
            DataGridView dtg = new DataGridView();
            dtg.AllowUserToAddRows = false;
            dtg.AllowUserToOrderColumns = true;
            dtg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dtg.ColumnHeadersDefaultCellStyle = style;
            dtg.DefaultCellStyle = style;
            dtg.MultiSelect = false;
            dtg.Name = nome;
            dtg.ReadOnly = true;
            dtg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtg.TabStop = false;
            return dtg;
        }

        /// <summary>
        /// Inicializa componentes
        /// </summary>
        private void InitializeComponent() {
            this.dtgModelo = novaGrade("dtgModelo");
            this.codModeloExtracao = novaColuna("codModeloExtracao", "Id ", false);
            this.txtNome = novaColuna("txtNome", "Nome Modelo*", true);
            this.txtDescricao = novaColuna("txtDescricao", "Descrição*", true);
            this.txtSigla = novaColuna("txtSigla", "Sigla Elemento", true);
            this.txtElemento = novaColuna("txtElemento", "txtElemento", false);
            this.txtTema = novaColuna("txtTema", "Tema", true);
            this.txtUsuario = novaColuna("txtUsuario", "Usuário", true);
            this.txtSituacao = novaColuna("txtSituacao", "Situação", true);
            this.indSituacao = novaColuna("indSituacao", "indSituacao", false);
            this.codTipoElemento = novaColuna("codTipoElemento", "codTipoElemento", false);
            this.dtgAtributo = novaGrade("dtgAtributo");
            this.codModeloAtributo = novaColuna("codModeloAtributo", "codModeloAtributo", false);
            this.codAtributo = novaColuna("codAtributo", "codAtributo", false);
            this.codTema = novaColuna("codTema", "codTema", false);
            this.txtAtributo = novaColuna("txtAtributo", "Atributo", true);
            this.txtTemaAtributo = novaColuna("txtTemaAtributo", "Tema", true);
            this.txtClasse = novaColuna("txtClasse", "Classe", true);
            this.indClasse = novaColuna("indClasse", "indClasse", false);

            base.panCentral.SuspendLayout();
            ((ISupportInitialize)this.dtgModelo).BeginInit();
            ((ISupportInitialize)this.dtgAtributo).BeginInit();
            base.SuspendLayout();

            base.panCentral.Controls.Add(this.dtgModelo);
            base.panCentral.Controls.Add(this.dtgAtributo);
            base.panCentral.Size = new Size(0x387, 0x119);

            this.dtgModelo.Columns.AddRange(new DataGridViewColumn[] { this.codModeloExtracao, this.txtNome, this.txtDescricao, this.txtSigla, this.txtElemento, this.txtTema, this.txtUsuario, this.txtSituacao, this.indSituacao, this.codTipoElemento });
            this.dtgModelo.Dock = DockStyle.Fill;
            this.dtgModelo.TabIndex = 3;
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dtgModelo.Scroll += new ScrollEventHandler(this.dtgModelo_Scroll);
            this.dtgModelo.SelectionChanged += new EventHandler(this.dtgModelo_SelectionChanged);

            this.dtgAtributo.Columns.AddRange(new DataGridViewColumn[] { this.codModeloAtributo, this.codAtributo, this.codTema, this.txtAtributo, this.txtTemaAtributo, this.txtClasse, this.indClasse });
            this.dtgAtributo.Dock = DockStyle.Bottom;
            this.dtgAtributo.Size = new Size(0x387, 120);
            this.dtgAtributo.TabIndex = 4;
            this.txtClasse.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dtgAtributo.SelectionChanged += new EventHandler(this.dtgAtributo_SelectionChanged);

            base.AutoScaleDimensions = new SizeF(8f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x387, 0x1e8);
            base.KeyPreview = true;
            base.Margin = new Padding(5);
            base.Name = "fmModeloExtracao";
            this.Text = "fmModeloExtracao";

            base.panCentral.ResumeLayout(false);
            ((ISupportInitialize)this.dtgModelo).EndInit();
            ((ISupportInitialize)this.dtgAtributo).EndInit();
            base.ResumeLayout(false);
        }
    }
}
