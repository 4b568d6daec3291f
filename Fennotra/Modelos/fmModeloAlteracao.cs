/*
 * A base list form that other forms inherit from. InitializeComponent builds a search bar at the
 * top, panCentral in the middle, and the description box and button bar at the bottom. Every
 * control event is wired through a lambda to a public virtual method, so an override in a derived
 * form runs without subscribing again. Load sets the captions and then enables the row buttons,
 * using the first DataGridView a derived form has put in panCentral. Resize and OnLayout keep
 * panCentral filling the gap between the bars. Print and close pass the form's state to
 * clUsoGeral.
 */
namespace Modelos {
    using FenraTec;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Modelo dos formulários de lista: linha de título e pesquisa no topo, grade em panCentral,
    /// descrição da linha corrente e botões de ação embaixo. Os formulários derivados só sobrescrevem
    /// os tratadores; este modelo os liga aos seus próprios eventos.
    /// </summary>
    public class fmModeloAlteracao : Form {
        private IContainer components = null;
        protected TableLayoutPanel tblSuperior;
        protected Label labFuncionalidade;
        protected Label labCombo;
        protected ComboBox cboPesquisa;
        protected TextBox txtPalavra;
        protected Button btnFiltrar;
        protected Panel panCentral;
        protected TextBox labDescricao;
        protected FlowLayoutPanel tblControles;
        protected Button btnIncluir;
        protected Button btnAlterar;
        protected Button btnExcluir;
        protected Button btnConsultar;
        /// <summary>
        /// The three function buttons are hidden in InitializeComponent. A derived form must show
        /// them and override their handlers before they do anything.
        /// </summary>
        protected Button btnFuncao1;
        protected Button btnFuncao2;
        protected Button btnFuncao3;
        protected Button btnImprimir;
        protected Button btnRetornar;

        public fmModeloAlteracao() {
            this.InitializeComponent();
        }

        //Carga do formulário: traduz os textos, dá o título da funcionalidade e os botões padrão
        public virtual void fmModeloAlteracao_Load(object sender, EventArgs e) {
            // Each button caption set after this call replaces whatever the translation gave that
            // button.
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;
            btnIncluir.Text = clDicionario.palIncluir;
            btnAlterar.Text = clDicionario.palAlterar;
            btnExcluir.Text = clDicionario.palExcluir;
            btnConsultar.Text = clDicionario.palConsultar;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnImprimir.Text = clDicionario.palImprimir;
            btnRetornar.Text = clDicionario.palRetornar;
            // Enter triggers Filtrar. Escape clicks Retornar, which closes the form.
            AcceptButton = btnFiltrar;
            CancelButton = btnRetornar;
            // Só a parte deste modelo: a do formulário derivado ainda não tem a combo povoada
            habilitarBotoes();
        }

        /// <summary>
        /// An override that does not call base no longer updates the enabled state of Alterar,
        /// Excluir and Consultar.
        /// </summary>
        public virtual void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e) {
            habilitarBotoes();
        }

        //Habilita Alterar, Excluir e Consultar conforme a grade tenha uma linha corrente
        private void habilitarBotoes() {
            DataGridView dtg = gradeCentral();
            // If panCentral holds no grid, or the grid has no current row (an empty grid has
            // none), all three row buttons are disabled.
            bool temLinha = dtg != null && dtg.CurrentRow != null && dtg.Rows.Count > 0;
            btnAlterar.Enabled = temLinha;
            btnExcluir.Enabled = temLinha;
            btnConsultar.Enabled = temLinha;
        }

        public virtual void cboPesquisa_Click(object sender, EventArgs e) {
        }

        //O formulário derivado recarrega a grade antes; aqui os botões acompanham a nova seleção
        public virtual void btnFiltrar_Click(object sender, EventArgs e) {
            // This calls the virtual method, so a derived override of the selection handler also
            // runs after every filter.
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public virtual void btnIncluir_Click(object sender, EventArgs e) {
        }

        public virtual void btnAlterar_Click(object sender, EventArgs e) {
        }

        public virtual void btnExcluir_Click(object sender, EventArgs e) {
        }

        public virtual void btnConsultar_Click(object sender, EventArgs e) {
        }

        public virtual void btnFuncao1_Click(object sender, EventArgs e) {
        }

        public virtual void btnFuncao2_Click(object sender, EventArgs e) {
        }

        public virtual void btnFuncao3_Click(object sender, EventArgs e) {
        }

        //Imprime a grade do formulário em PDF
        public virtual void btnImprimir_Click(object sender, EventArgs e) {
            DataGridView dtg = gradeCentral();
            // A form without a grid in panCentral prints nothing.
            if (dtg == null) return;
            // The search value printed is the combo text while the combo is visible, and the typed
            // word otherwise.
            clUsoGeral.fnImprimeModelo(labFuncionalidade.Text, labCombo.Text, cboPesquisa.Visible ? cboPesquisa.Text : txtPalavra.Text, dtg);
        }

        public virtual void btnRetornar_Click(object sender, EventArgs e) {
            this.Close();
        }

        //Registra o fechamento no histórico de acesso
        public virtual void fmModeloAlteracao_FormClosing(object sender, FormClosingEventArgs e) {
            // FormClosing fires for every way of closing: Retornar, Escape and the window's close
            // box.
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        //Ocupa com panCentral o espaço entre a linha de pesquisa e os botões
        public virtual void fmModeloAlteracao_Resize(object sender, EventArgs e) {
            int topo = tblSuperior.Bottom;
            // labDescricao is docked just above tblControles. At design size (client 800x460, top
            // bar 36, buttons 40, description 48), topo is 36 and baixo is 372, so panCentral is
            // 336 high. With the description hidden, baixo is 420 and the height is 384.
            int baixo = labDescricao.Visible ? labDescricao.Top : tblControles.Top;
            // panCentral is not docked, so its place is set here by hand.
            panCentral.Location = new Point(0, topo);
            // Math.Max keeps the height at zero or more when the window is shrunk below the bars.
            panCentral.Size = new Size(ClientSize.Width, Math.Max(0, baixo - topo));
        }

        //Repete o ajuste depois que as barras encaixadas tomaram seus lugares (no Resize ainda estão nos antigos)
        protected override void OnLayout(LayoutEventArgs levent) {
            // The base layout runs first, so Bottom and Top already hold the bars' new positions.
            base.OnLayout(levent);
            // Só visível: um formulário fechado ainda recebe layout quando o finalizador solta seus diálogos
            if (Visible) fmModeloAlteracao_Resize(this, levent);
        }

        public virtual void labDescricao_DoubleClick(object sender, EventArgs e) {
        }

        private DataGridView gradeCentral() {
            // Only direct children are searched. A grid nested inside another container in
            // panCentral is not found.
            return panCentral.Controls.OfType<DataGridView>().FirstOrDefault();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The size is only the minimum, because AutoSize lets a longer translated caption widen
        /// the button. The handler is attached here, once.
        /// </summary>
        private Button novoBotao(string nome, EventHandler tratador) {
            Button btn = new Button();
            btn.Name = nome;
            btn.Size = new Size(100, 30);
            btn.AutoSize = true;
            btn.UseVisualStyleBackColor = true;
            btn.Click += tratador;
            return btn;
        }

        /// <summary>
        /// Column 0 takes whatever width is left after the fixed 250 and 200 columns and the two
        /// autosized columns. Both the combo and the word box are placed, and the derived form
        /// decides which one is visible.
        /// </summary>
        private void InitializeComponent() {
            this.tblSuperior = new TableLayoutPanel();
            this.labFuncionalidade = new Label();
            this.labCombo = new Label();
            this.cboPesquisa = new ComboBox();
            this.txtPalavra = new TextBox();
            this.btnFiltrar = novoBotao("btnFiltrar", (s, e) => btnFiltrar_Click(s, e));
            this.panCentral = new Panel();
            this.labDescricao = new TextBox();
            this.tblControles = new FlowLayoutPanel();
            this.btnIncluir = novoBotao("btnIncluir", (s, e) => btnIncluir_Click(s, e));
            this.btnAlterar = novoBotao("btnAlterar", (s, e) => btnAlterar_Click(s, e));
            this.btnExcluir = novoBotao("btnExcluir", (s, e) => btnExcluir_Click(s, e));
            this.btnConsultar = novoBotao("btnConsultar", (s, e) => btnConsultar_Click(s, e));
            this.btnFuncao1 = novoBotao("btnFuncao1", (s, e) => btnFuncao1_Click(s, e));
            this.btnFuncao2 = novoBotao("btnFuncao2", (s, e) => btnFuncao2_Click(s, e));
            this.btnFuncao3 = novoBotao("btnFuncao3", (s, e) => btnFuncao3_Click(s, e));
            this.btnImprimir = novoBotao("btnImprimir", (s, e) => btnImprimir_Click(s, e));
            this.btnRetornar = novoBotao("btnRetornar", (s, e) => btnRetornar_Click(s, e));
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.SuspendLayout();
            //
            // tblSuperior
            //
            this.tblSuperior.ColumnCount = 5;
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.labCombo, 1, 0);
            this.tblSuperior.Controls.Add(this.cboPesquisa, 2, 0);
            this.tblSuperior.Controls.Add(this.txtPalavra, 3, 0);
            this.tblSuperior.Controls.Add(this.btnFiltrar, 4, 0);
            this.tblSuperior.Dock = DockStyle.Top;
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.Size = new Size(800, 36);
            //
            // labFuncionalidade
            //
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = DockStyle.Fill;
            this.labFuncionalidade.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.TextAlign = ContentAlignment.MiddleLeft;
            //
            // labCombo
            //
            this.labCombo.AutoSize = true;
            this.labCombo.Dock = DockStyle.Fill;
            this.labCombo.Name = "labCombo";
            this.labCombo.TextAlign = ContentAlignment.MiddleRight;
            //
            // cboPesquisa
            //
            this.cboPesquisa.Dock = DockStyle.Fill;
            this.cboPesquisa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPesquisa.Name = "cboPesquisa";
            this.cboPesquisa.SelectedIndexChanged += (s, e) => cboPesquisa_SelectedIndexChanged(s, e);
            this.cboPesquisa.Click += (s, e) => cboPesquisa_Click(s, e);
            //
            // txtPalavra
            //
            this.txtPalavra.Dock = DockStyle.Fill;
            this.txtPalavra.Name = "txtPalavra";
            //
            // panCentral
            //
            this.panCentral.Location = new Point(0, 36);
            this.panCentral.Name = "panCentral";
            this.panCentral.Size = new Size(800, 300);
            //
            // labDescricao
            //
            this.labDescricao.Dock = DockStyle.Bottom;
            this.labDescricao.Multiline = true;
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.ReadOnly = true;
            this.labDescricao.ScrollBars = ScrollBars.Vertical;
            this.labDescricao.Size = new Size(800, 48);
            this.labDescricao.TabStop = false;
            this.labDescricao.DoubleClick += (s, e) => labDescricao_DoubleClick(s, e);
            //
            // tblControles
            //
            this.tblControles.Controls.AddRange(new Control[] { this.btnIncluir, this.btnAlterar, this.btnExcluir, this.btnConsultar,
                this.btnFuncao1, this.btnFuncao2, this.btnFuncao3, this.btnImprimir, this.btnRetornar });
            this.tblControles.Dock = DockStyle.Bottom;
            this.tblControles.Name = "tblControles";
            this.tblControles.Size = new Size(800, 40);
            this.btnFuncao1.Visible = false;
            this.btnFuncao2.Visible = false;
            this.btnFuncao3.Visible = false;
            //
            // fmModeloAlteracao
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 460);
            this.Controls.Add(this.panCentral);
            this.Controls.Add(this.labDescricao);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.tblSuperior);
            this.Name = "fmModeloAlteracao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += (s, e) => fmModeloAlteracao_Load(s, e);
            this.Resize += (s, e) => fmModeloAlteracao_Resize(s, e);
            this.FormClosing += (s, e) => fmModeloAlteracao_FormClosing(s, e);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
