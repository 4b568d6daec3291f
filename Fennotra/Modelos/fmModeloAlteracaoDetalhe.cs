/*
 * A base edit form with a title and search bar docked at the top and Salvar, function and Retornar
 * buttons docked at the bottom. A derived form adds its own content between the bars. As in the
 * list template, every button click goes through a lambda to a public virtual handler, so a
 * derived form only overrides the handler. Load sets the translated captions and the Escape key.
 * FormClosing records the access through clUsoGeral.
 */
namespace Modelos {
    using FenraTec;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modelo dos formulários de edição: linha de título (com pesquisa opcional) no topo, o conteúdo
    /// do formulário derivado no meio e os botões Salvar, Funções e Retornar embaixo.
    /// </summary>
    public class fmModeloAlteracaoDetalhe : Form {
        private IContainer components = null;
        protected TableLayoutPanel tblSuperior;
        /// <summary>
        /// This label is public, so code outside the form can change the title after Load.
        /// </summary>
        public Label labFuncionalidade;
        protected TextBox txtPalavra;
        protected Button btnFiltrar;
        protected FlowLayoutPanel tblControles;
        protected Button btnSalvar;
        protected Button btnFuncao1;
        protected Button btnFuncao2;
        protected Button btnRetornar;

        public fmModeloAlteracaoDetalhe() {
            this.InitializeComponent();
        }

        //Carga do formulário: traduz os textos, dá o título da funcionalidade e os botões padrão
        public virtual void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e) {
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;
            btnSalvar.Text = clDicionario.palSalvar;
            btnFiltrar.Text = clDicionario.palFiltrar;
            btnRetornar.Text = clDicionario.palRetornar;
            // No AcceptButton is set, so Enter stays inside the derived form's fields. Escape
            // clicks Retornar.
            CancelButton = btnRetornar;
        }

        /// <summary>
        /// Salvar does nothing until a derived form overrides this.
        /// </summary>
        public virtual void btnSalvar_Click(object sender, EventArgs e) {
        }

        public virtual void btnFiltrar_Click(object sender, EventArgs e) {
        }

        public virtual void btnFuncao1_Click(object sender, EventArgs e) {
        }

        public virtual void btnFuncao2_Click(object sender, EventArgs e) {
        }

        public virtual void btnRetornar_Click(object sender, EventArgs e) {
            this.Close();
        }

        //Registra o fechamento no histórico de acesso
        public virtual void fmModeloAlteracaoDetalhe_FormClosing(object sender, FormClosingEventArgs e) {
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
        /// Column 0 takes the width left over after the 200-pixel word box and the autosized
        /// Filtrar button.
        /// </summary>
        private void InitializeComponent() {
            this.tblSuperior = new TableLayoutPanel();
            this.labFuncionalidade = new Label();
            this.txtPalavra = new TextBox();
            this.btnFiltrar = novoBotao("btnFiltrar", (s, e) => btnFiltrar_Click(s, e));
            this.tblControles = new FlowLayoutPanel();
            this.btnSalvar = novoBotao("btnSalvar", (s, e) => btnSalvar_Click(s, e));
            this.btnFuncao1 = novoBotao("btnFuncao1", (s, e) => btnFuncao1_Click(s, e));
            this.btnFuncao2 = novoBotao("btnFuncao2", (s, e) => btnFuncao2_Click(s, e));
            this.btnRetornar = novoBotao("btnRetornar", (s, e) => btnRetornar_Click(s, e));
            this.tblSuperior.SuspendLayout();
            this.tblControles.SuspendLayout();
            this.SuspendLayout();
            //
            // tblSuperior
            //
            this.tblSuperior.ColumnCount = 3;
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tblSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tblSuperior.Controls.Add(this.labFuncionalidade, 0, 0);
            this.tblSuperior.Controls.Add(this.txtPalavra, 1, 0);
            this.tblSuperior.Controls.Add(this.btnFiltrar, 2, 0);
            this.tblSuperior.Dock = DockStyle.Top;
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.Size = new Size(600, 36);
            //
            // labFuncionalidade
            //
            this.labFuncionalidade.AutoSize = true;
            this.labFuncionalidade.Dock = DockStyle.Fill;
            this.labFuncionalidade.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.labFuncionalidade.Name = "labFuncionalidade";
            this.labFuncionalidade.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtPalavra
            //
            this.txtPalavra.Dock = DockStyle.Fill;
            this.txtPalavra.Name = "txtPalavra";
            //
            // tblControles
            //
            this.tblControles.Controls.AddRange(new Control[] { this.btnSalvar, this.btnFuncao1, this.btnFuncao2, this.btnRetornar });
            this.tblControles.Dock = DockStyle.Bottom;
            this.tblControles.Name = "tblControles";
            this.tblControles.Size = new Size(600, 40);
            this.btnFuncao1.Visible = false;
            this.btnFuncao2.Visible = false;
            //
            // fmModeloAlteracaoDetalhe
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.tblControles);
            this.Controls.Add(this.tblSuperior);
            this.Name = "fmModeloAlteracaoDetalhe";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += (s, e) => fmModeloAlteracaoDetalhe_Load(s, e);
            this.FormClosing += (s, e) => fmModeloAlteracaoDetalhe_FormClosing(s, e);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.tblControles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
