/*
 * Maintains one Tema record, either creating a new theme or editing an existing one, and links it
 * to a database table chosen in a combo box. The form's Tag selects the mode: "0" means insert,
 * and any other value is used as the codTema to load and later update. On load the combo is filled
 * with the active tables. Picking a table copies its name and description into the text boxes.
 * Saving validates the fields and checks that the name is unique, then runs an UPDATE or INSERT
 * built with string.Format. After saving, the form either closes (edit) or clears itself for the
 * next insert.
 */
using FenraTec;
using Modelos;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static FenraTec.clUsoGeral;

namespace Fennotra
{
    public class fmTemaMan : fmModeloAlteracaoDetalhe
    {
        public TableLayoutPanel tblCentral;
        private TextBox txtDescricao;
        public Label labSituacao;
        public RadioButton radVigente;
        public RadioButton radNaoVigente;
        private Label labDescricao;
        private Label labTema;
        private TextBox txtTema;
        private Label labTabela;
        private ComboBox cboTabela;

        /// <summary>
        /// Both list queries alias codigo and descricao as codItem and txtItem, the ValueMember and
        /// DisplayMember set on cboTabela; the filter variant places the search word between the
        /// two % wildcards of LIKE.
        /// </summary>
        string qryTabelaList = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado order by descricao ";
        string qryTabelaListFiltro = "select codigo as codItem, descricao AS txtItem from ##codigoSelecionado where descricao like '%{0}%' order by descricao ";
        /// <summary>
        /// The values are formatted in this order: {0} name and {1} description inside quotes, {2}
        /// the 0/1 situation flag, {3} codTabelaBD and {4} codTema as bare numbers.
        /// </summary>
        string qryUpdateTema = "Update fennotra.Tema set txtNome = '{0}', txtDescricao = '{1}', indSituacao = {2}, codTabelaBD = {3} Where codTema = {4} ";
        string qryInserTema = "Insert into fennotra.Tema (txtNome, txtDescricao, indSituacao, codTabelaBD) values ('{0}','{1}', {2}, {3} )";
        string qryDadosTabela = "select txtNome,txtDescricao from fennotra.TabelaBD where codTabelaBD = {0} ";
        /// <summary>
        /// A table is listed only if it and its schema, database and server all have indSituacao =
        /// 1, so an active table under an inactive server is left out.
        /// </summary>
        string qrySelecionaCodigosTabela = "select distinct TB.codTabelaBD " +
                                           "from fennotra.servidor SE " +              // seleciona todos os servidores
                                           "inner join fennotra.BancoDados BD " +      // seleciona os BD de todos os servidores
                                           "on BD.codServidor = SE.codServidor " +
                                           "inner join fennotra.EsquemaBD ES " +       // seleciona os schemas de todos os BD
                                           "on ES.codBancoDados = BD.codBancoDados " +
                                           "inner join fennotra.TabelaBD TB " +        // seleciona as tabelas
                                           "on TB.codEsquemaBD = ES.codEsquemaBD " +
                                           "where SE.indSituacao = 1 " +             // onde todos os nós de instalação e configuração estão ativos
                                           "and BD.indSituacao = 1 " +
                                           "and ES.indSituacao = 1 " +
                                           "and TB.indSItuacao = 1 " +
                                           "";
        string qryDadosTema = "select * from fennotra.tema where codTema = {0} ";

        string descricaoTabela = "";
        string nomeTabela = "";

        private IContainer components = null;
        
        public fmTemaMan()
        {
            InitializeComponent();
        }

        private void cboTabela_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected the index is -1 and SelectedValue has no item, so the
            // lookup is skipped.
            if (cboTabela.SelectedIndex < 0) return;
            {
                DataTable dadosTabela = bdInterfaceDataReader(string.Format(qryDadosTabela, cboTabela.SelectedValue.ToString()));
                if (dadosTabela != null)
                {
                    // The name is filled only when empty, so a typed name survives a change of
                    // table; the description is also overwritten whenever Tag is "0", so in insert
                    // mode each new selection replaces it.
                    if (txtTema.Text.Trim() == "") txtTema.Text = dadosTabela.Rows[0]["txtNome"].ToString();
                    if (txtDescricao.Text.Trim() == "" || (Tag.ToString() == "0")) txtDescricao.Text = dadosTabela.Rows[0]["txtDescricao"].ToString();
                }
            }
        }

        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            // inicializa parâmetros do fennotra
            btnFiltrar.Visible = true;
            txtPalavra.Visible = true;
            txtTema.Tag = obterComptoColuna("Tema", "txtNome");
            txtDescricao.Tag = obterComptoColuna("Tema", "txtDescricao");

            // Cria os endereços dos representantes dos objetos usados nesta tela
            if (fnCriarEnderecosObjetosBD(qrySelecionaCodigosTabela, ObjetoBD.Tabela, RepositorioObjeto.Logico, ObjetoBD.Tabela))
                if (!fnPovoarCombo(cboTabela, qryTabelaList, "")) return;

            // The text fields are set before the combo is positioned; the resulting
            // SelectedIndexChanged then finds a non-empty name and, in edit mode, leaves the
            // stored description untouched.
            if (Tag.ToString() != "0")
            { // editando
                /*
                 campo que esta vindo de grdMan = codTema e não deve sofrer alteração
                 em consulta que chama o cadastro, pois aqui iremos alterar a Tag
                */
                DataTable dadosSelecionado = bdInterfaceDataReader(string.Format(qryDadosTema, Tag.ToString()));
                txtTema.Text = dadosSelecionado.Rows[0]["txtNome"].ToString();
                txtDescricao.Text = dadosSelecionado.Rows[0]["txtDescricao"].ToString();
                cboTabela.Tag = dadosSelecionado.Rows[0]["codTabelaBD"].ToString();
                // Only the value "1" checks Vigente; any other stored value checks Não Vigente.
                radVigente.Checked = dadosSelecionado.Rows[0]["indSituacao"].ToString() == "1";
                radNaoVigente.Checked = !radVigente.Checked;
                // posiciona combo
                ComboItem.posicionaSelectedIndex(cboTabela, cboTabela.Tag.ToString());
            }
        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            base.btnSalvar_Click(sender, e);
            string qryString = "";
            string validacao = "";

            // realiza os testes de validação e unicidade indicados
            validacao = validaPadraoNome(labTema, txtTema, true, true);
            validacao += validaPadraoNome(labDescricao, txtDescricao, false, true, true);
            if (cboTabela.SelectedValue == null) validacao += msgTabelaNaoInformada;
            if (validacao == "") validacao += testeUnicidade("Tema", "txtNome",
                                                              txtTema.Text,
                                                              "codTema",
                                                              Tag.ToString(),
                                                              "1", "1");
            if (validacao != "")
            { // deu pau
                mensagemFennotra(validacao, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Oki Doki ... pode prosseguir ...
            if (txtDescricao.Text == "")
            {
                // A blank description is taken from the selected table; validation above already
                // required a selection, so SelectedValue is set here.
                DataTable dadosTabela = bdInterfaceDataReader(string.Format(qryDadosTabela, cboTabela.SelectedValue.ToString()));
                if (dadosTabela != null)
                {
                    txtDescricao.Text = dadosTabela.Rows[0]["txtDescricao"].ToString();
                }
            }

            // Vigente is stored as 1, Não Vigente as 0.
            int indSituacao = radVigente.Checked ? 1 : 0;
            // Salva registro
            if (Tag.ToString() != "0")
            { // foi passado uma chave no form, ou seja, é alteração do registro
                qryString = string.Format(qryUpdateTema, fnAspas(txtTema.Text).Trim(), 
                                                         fnAspas(txtDescricao.Text).Trim(),
                                                         indSituacao.ToString(),
                                                         cboTabela.SelectedValue.ToString(),
                                                         Tag.ToString());
            }
            else
            { // inserindo novo registro
                qryString = string.Format(qryInserTema, fnAspas(txtTema.Text).Trim(),
                                                        fnAspas(txtDescricao.Text).Trim(),
                                                        indSituacao.ToString(),
                                                        cboTabela.SelectedValue.ToString());
            }
            // faz o SQL
            if (!bdInterfaceExecuteNonQuery(qryString)) return;
            mensagemFennotra(msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // se veio chave, isso significa que está em fase de alteração e a instância do form deve ser desfeita, por isso Close()
            // se não veio chave, prepara para prox. inclusão
            if (Tag.ToString() != "0") Close(); //fechará esse form, soltando o foco para ginstancia que o mandou instanciar
            // Fields are cleared and Vigente restored; the combo then advances one item unless it
            // is on the last, and that change fires SelectedIndexChanged, which fills the now
            // empty name and description from the next table.
            txtDescricao.Text = "";
            txtTema.Text = "";
            radVigente.Checked = true;
            if (cboTabela.SelectedIndex < (cboTabela.Items.Count - 1)) cboTabela.SelectedIndex = cboTabela.SelectedIndex + 1;
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            string qryString;
            // An empty filter word restores the full list; otherwise the word is trimmed and
            // uppercased before going into the LIKE pattern, and the box is emptied afterwards.
            if (txtPalavra.Text.Trim() == "") qryString = qryTabelaList;
            else qryString  = String.Format(qryTabelaListFiltro, fnAspas(txtPalavra.Text.Trim().ToUpper()));
            if (fnPovoarCombo(cboTabela, qryString, "")) { /* nada */ }
            // prepara proxima filtragem
            txtPalavra.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a 5-column, 8-row grid with equal percentage sizes; the description box spans
        /// three columns and two rows, and cboTabela is bound to codItem/txtItem and wired to
        /// cboTabela_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblCentral = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.labSituacao = new System.Windows.Forms.Label();
            this.radVigente = new System.Windows.Forms.RadioButton();
            this.radNaoVigente = new System.Windows.Forms.RadioButton();
            this.labTabela = new System.Windows.Forms.Label();
            this.labDescricao = new System.Windows.Forms.Label();
            this.labTema = new System.Windows.Forms.Label();
            this.txtTema = new System.Windows.Forms.TextBox();
            this.cboTabela = new System.Windows.Forms.ComboBox();
            this.tblCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCentral
            // 
            this.tblCentral.ColumnCount = 5;
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblCentral.Controls.Add(this.txtDescricao, 1, 3);
            this.tblCentral.Controls.Add(this.labSituacao, 1, 7);
            this.tblCentral.Controls.Add(this.radVigente, 2, 7);
            this.tblCentral.Controls.Add(this.radNaoVigente, 3, 7);
            this.tblCentral.Controls.Add(this.labTabela, 0, 5);
            this.tblCentral.Controls.Add(this.labDescricao, 0, 3);
            this.tblCentral.Controls.Add(this.labTema, 0, 2);
            this.tblCentral.Controls.Add(this.txtTema, 1, 2);
            this.tblCentral.Controls.Add(this.cboTabela, 1, 5);
            this.tblCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCentral.Location = new System.Drawing.Point(0, 54);
            this.tblCentral.Name = "tblCentral";
            this.tblCentral.RowCount = 8;
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCentral.Size = new System.Drawing.Size(815, 345);
            this.tblCentral.TabIndex = 0;
            // 
            // txtDescricao
            // 
            this.tblCentral.SetColumnSpan(this.txtDescricao, 3);
            this.txtDescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(166, 132);
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.tblCentral.SetRowSpan(this.txtDescricao, 2);
            this.txtDescricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricao.Size = new System.Drawing.Size(483, 80);
            this.txtDescricao.TabIndex = 4;
            // 
            // labSituacao
            // 
            this.labSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labSituacao.AutoSize = true;
            this.labSituacao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSituacao.Location = new System.Drawing.Point(166, 314);
            this.labSituacao.Margin = new System.Windows.Forms.Padding(3);
            this.labSituacao.Name = "labSituacao";
            this.labSituacao.Size = new System.Drawing.Size(157, 17);
            this.labSituacao.TabIndex = 2;
            this.labSituacao.Text = "Situação:";
            this.labSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radVigente
            // 
            this.radVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radVigente.AutoSize = true;
            this.radVigente.Checked = true;
            this.radVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radVigente.Location = new System.Drawing.Point(329, 312);
            this.radVigente.Name = "radVigente";
            this.radVigente.Size = new System.Drawing.Size(157, 21);
            this.radVigente.TabIndex = 8;
            this.radVigente.TabStop = true;
            this.radVigente.Text = "Vigente";
            this.radVigente.UseVisualStyleBackColor = true;
            // 
            // radNaoVigente
            // 
            this.radNaoVigente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNaoVigente.AutoSize = true;
            this.radNaoVigente.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNaoVigente.Location = new System.Drawing.Point(492, 312);
            this.radNaoVigente.Name = "radNaoVigente";
            this.radNaoVigente.Size = new System.Drawing.Size(157, 21);
            this.radNaoVigente.TabIndex = 5;
            this.radNaoVigente.Text = "Não Vigente";
            this.radNaoVigente.UseVisualStyleBackColor = true;
            // 
            // labTabela
            // 
            this.labTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTabela.AutoSize = true;
            this.labTabela.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTabela.Location = new System.Drawing.Point(5, 228);
            this.labTabela.Margin = new System.Windows.Forms.Padding(5);
            this.labTabela.Name = "labTabela";
            this.labTabela.Size = new System.Drawing.Size(153, 17);
            this.labTabela.TabIndex = 30;
            this.labTabela.Text = "Tabela:";
            this.labTabela.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDescricao
            // 
            this.labDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labDescricao.AutoSize = true;
            this.labDescricao.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescricao.Location = new System.Drawing.Point(3, 142);
            this.labDescricao.Margin = new System.Windows.Forms.Padding(3);
            this.labDescricao.Name = "labDescricao";
            this.labDescricao.Size = new System.Drawing.Size(157, 17);
            this.labDescricao.TabIndex = 13;
            this.labDescricao.Text = "Descrição:";
            this.labDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTema
            // 
            this.labTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labTema.AutoSize = true;
            this.labTema.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTema.Location = new System.Drawing.Point(5, 99);
            this.labTema.Margin = new System.Windows.Forms.Padding(5);
            this.labTema.Name = "labTema";
            this.labTema.Size = new System.Drawing.Size(153, 17);
            this.labTema.TabIndex = 28;
            this.labTema.Text = "Tema:";
            this.labTema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTema
            // 
            this.txtTema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.txtTema, 3);
            this.txtTema.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTema.Location = new System.Drawing.Point(166, 96);
            this.txtTema.Name = "txtTema";
            this.txtTema.Size = new System.Drawing.Size(483, 23);
            this.txtTema.TabIndex = 2;
            // 
            // cboTabela
            // 
            this.cboTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCentral.SetColumnSpan(this.cboTabela, 3);
            this.cboTabela.DisplayMember = "txtItem";
            this.cboTabela.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabela.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTabela.FormattingEnabled = true;
            this.cboTabela.Location = new System.Drawing.Point(166, 224);
            this.cboTabela.Name = "cboTabela";
            this.cboTabela.Size = new System.Drawing.Size(483, 25);
            this.cboTabela.TabIndex = 6;
            this.cboTabela.ValueMember = "codItem";
            this.cboTabela.SelectedIndexChanged += new System.EventHandler(this.cboTabela_SelectedIndexChanged);
            // 
            // fmTemaMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 462);
            this.Controls.Add(this.tblCentral);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "fmTemaMan";
            this.Text = "fmTemaMan";
            this.Controls.SetChildIndex(this.tblCentral, 0);
            this.tblCentral.ResumeLayout(false);
            this.tblCentral.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
