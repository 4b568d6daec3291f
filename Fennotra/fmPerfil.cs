/*
 * Lists user profiles in a read-only grid and opens fmPerfilMan to add, edit or view one. Every
 * change goes through a common cycle: the handler calls the base handler, does its action, reloads
 * the grid with fnCarregaGrid and then calls cboPesquisa_SelectedIndexChanged so the description
 * area matches the current row. If a reload returns false the form closes itself. The hidden
 * codPerfilUsuario column holds each row's key, and the edit and delete handlers read it by column
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Fennotra
{
    public class fmPerfil : Modelos.fmModeloAlteracao
    {
        private DataGridView dtgPerfil;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtDescricao;
        private DataGridViewTextBoxColumn frmAcesso;
        private DataGridViewTextBoxColumn frmAmbiente;
        private DataGridViewTextBoxColumn frmConfiguracao;
        private DataGridViewTextBoxColumn frmAuditoria;
        private DataGridViewTextBoxColumn frmSelecao;
        private DataGridViewTextBoxColumn frmExtracao;
        private DataGridViewTextBoxColumn frmRelatorios;
        private DataGridViewTextBoxColumn txtSituacao;
        private DataGridViewTextBoxColumn indSituacao;
        private IContainer components = null;
        /// <summary>
        /// Hidden key column. The query aliases and these column names must match, because the
        /// handlers read Cells["codPerfilUsuario"] by name.
        /// </summary>
        DataGridViewTextBoxColumn codPerfilUsuario;

        /// <summary>
        /// Each permission column is a subselect that swaps the stored code for its txtDescricao in
        /// TipoConstante with codTabela = 8. The INNER JOIN takes the situation text from codTabela
        /// = 0, so a profile whose indSituacao has no match there is left out of the grid.
        /// </summary>
        string qryLoadPerfil = "SELECT " +
        "PU.txtNome," +
        "PU.txtDescricao," +
        "codPerfilUsuario," +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmAcesso and codTabela = 8) AS frmAcesso," +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmAmbiente and codTabela = 8) AS frmAmbiente," +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmConfiguracao and codTabela = 8) AS frmConfiguracao," +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmAuditoria and codTabela = 8) AS frmAuditoria," +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmSelecao and codTabela = 8) AS frmSelecao," +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmExtracao and codTabela = 8) AS frmExtracao, " +
        "(select txtDescricao from fennotra.TipoConstante where codChave = frmRelatorios and codTabela = 8) AS frmRelatorios, " +
        "T0.txtDescricao AS txtSituacao " +
        "FROM fennotra.PerfilUsuario PU " +
        "INNER JOIN fennotra.TipoConstante T0 ON indSituacao = T0.codChave AND T0.codTabela = 0 " +
        " order by PU.txtNome ";

        /// <summary>
        /// Same columns as qryLoadPerfil, with the rows narrowed. The single {0} fills both LIKE
        /// patterns, so one word is matched against the name or the description.
        /// </summary>
        private string qryLoadPerfilFiltro = "SELECT " +
                "PU.txtNome," +
                "PU.txtDescricao," +
                "PU.codPerfilUsuario," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmAcesso and codTabela = 8) AS frmAcesso," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmAmbiente and codTabela = 8) AS frmAmbiente," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmConfiguracao and codTabela = 8) AS frmConfiguracao," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmAuditoria and codTabela = 8) AS frmAuditoria," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmSelecao and codTabela = 8) AS frmSelecao," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmExtracao and codTabela = 8) AS frmExtracao," +
                "(select txtDescricao from fennotra.TipoConstante where codChave = frmRelatorios and codTabela = 8) AS frmRelatorios, " +
                "T0.txtDescricao AS txtSituacao " +
                "FROM fennotra.PerfilUsuario PU " +
                "INNER JOIN fennotra.TipoConstante T0 ON indSituacao = T0.codChave AND T0.codTabela = 0 " +
                "where upper(PU.txtNome) like '%{0}%' or upper(PU.txtDescricao) like '%{0}%' order by PU.txtNome ";

        /// <summary>
        /// {0} receives the key text taken from the grid's hidden column.
        /// </summary>
        string qryDeletePerfil = "delete from fennotra.PerfilUsuario where codPerfilUsuario = {0}";

        public fmPerfil()
        {
            InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            base.fmModeloAlteracao_Load(sender, e);

            // The search label and combo stay hidden on this form, but labCombo is still passed to
            // every fnCarregaGrid call.
            labCombo.Visible = false;
            cboPesquisa.Visible = false;

            if (FenraTec.clUsoGeral.fnCarregaGrid(dtgPerfil, qryLoadPerfil, labCombo))
            {

            }

            //Posiciona no combo de pesquisa de acordo com a linha do grid;
            cboPesquisa_SelectedIndexChanged(sender, e);

        }

        //Novo Registro
        public override void btnIncluir_Click(object sender, EventArgs e)
        {
            base.btnIncluir_Click(sender, e);
            
            //Formulario de Perfil na opçao de inclusão
            fmPerfilMan formulario = new fmPerfilMan();

            formulario.Owner = this;
            // A Tag of "0" opens fmPerfilMan for a new record, while btnAlterar_Click passes the
            // real key.
            formulario.Tag = "0";

            // ShowDialog blocks, so the reload below runs only after the profile form closes.
            formulario.ShowDialog();

            
            //Recarrega o grid?
            if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgPerfil, qryLoadPerfil, labCombo))
            {
                this.Close();
            }

            /*Simula ter mudado de linha sem mudar, apenas para deixar a descriçao resetada*/
            cboPesquisa_SelectedIndexChanged(sender, e);
            
        }

        //Alteração de Perfil
        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);

            // Nothing is opened when no row is current or selected, for example when the grid is
            // empty.
            if (dtgPerfil.CurrentRow == null || dtgPerfil.SelectedRows.Count == 0) { return; }

            //Formulario de Perfil na opçao de alteração
            fmPerfilMan formulario = new fmPerfilMan();
            
            formulario.Owner = this;
            formulario.Tag = dtgPerfil.CurrentRow.Cells["codPerfilUsuario"].Value.ToString();

            //Guarda o valor original do grid
            string chave = Convert.ToString(dtgPerfil.CurrentRow.Cells["codPerfilUsuario"].Value);

            formulario.ShowDialog();

            //Recarrega o grid?
            if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgPerfil, qryLoadPerfil, labCombo))
            {
                this.Close();
            }

            //Posiciona novamente o grid na mesma linha
            FenraTec.clUsoGeral.fnSelecionarLinha(dtgPerfil, "codPerfilUsuario", chave, 1);

            /*Simula ter mudado de linha sem mudar, apenas para deixar a descriçao resetada*/
            cboPesquisa_SelectedIndexChanged(sender, e);

        }

        public override void btnExcluir_Click(object sender, EventArgs e)
        {
            base.btnExcluir_Click(sender, e);

            // The check on CurrentRow comes first, so the cell is never read on an empty grid. The
            // grid reloads only when fnExcluirTabela reports success.
            if (dtgPerfil.CurrentRow != null && FenraTec.clUsoGeral.fnExcluirTabela(qryDeletePerfil, dtgPerfil.CurrentRow.Cells["codPerfilUsuario"].Value.ToString()))
            {
                //Recarrega o grid?
                if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgPerfil, qryLoadPerfil, labCombo)) { this.Close(); }
            }
            /*Simula ter mudado de linha sem mudar, apenas para deixar a descriçao resetada*/
            cboPesquisa_SelectedIndexChanged(sender, e);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {

            // The word goes through fnAspas, then is trimmed and upper-cased to match upper() in
            // the query. For example, " ana" becomes ANA, giving LIKE '%ANA%' on both fields.
            if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgPerfil, String.Format(qryLoadPerfilFiltro, FenraTec.clUsoGeral.fnAspas(txtPalavra.Text).Trim().ToUpper()), labCombo)) { this.Close(); }

            // The search box is cleared after filtering, so the next filter starts empty.
            txtPalavra.Text = "";

            base.btnFiltrar_Click(sender, e);
        }

        public override void btnConsultar_Click(object sender, EventArgs e)
        {
            base.btnConsultar_Click(sender, e);

            // Viewing reuses the edit flow: the same form, key and reload.
            btnAlterar_Click(sender, e);

        }

        /// <summary>
        /// Fires on every selection change, including those caused by reloads.
        /// </summary>
        private void dtgPefil_SelectionChanged(object sender, EventArgs e)
        {
            //Apresenta campos da linha seleciona na descrição
            labDescricao.Text = FenraTec.clUsoGeral.fnDtgObservacao(dtgPerfil, "txtDescricao");

            /*Simula ter mudado de linha sem mudar, apenas para atualizar a descriçao resetada*/
            cboPesquisa_SelectedIndexChanged(sender, e);

        }

        private void dtgPerfil_Scroll(object sender, ScrollEventArgs e)
        {
            #region Registrar o acesso
            // Each scroll of the grid records access data for this form.
            FenraTec.clUsoGeral.fnRegistrarDadosAcesso(this);
            #endregion

        }

        protected override void Dispose(bool disposing)
        {
            // Only managed resources from components are released here, and only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid. It is read-only, single-select and selects whole rows, so CurrentRow is
        /// the one row the handlers act on.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dtgPerfil = new DataGridView();
            this.txtNome = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.frmAcesso = new DataGridViewTextBoxColumn();
            this.frmAmbiente = new DataGridViewTextBoxColumn();
            this.frmConfiguracao = new DataGridViewTextBoxColumn();
            this.frmAuditoria = new DataGridViewTextBoxColumn();
            this.frmSelecao = new DataGridViewTextBoxColumn();
            this.frmExtracao = new DataGridViewTextBoxColumn();
            this.frmRelatorios = new DataGridViewTextBoxColumn();
            this.txtSituacao = new DataGridViewTextBoxColumn();
            this.indSituacao = new DataGridViewTextBoxColumn();
            this.codPerfilUsuario = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((ISupportInitialize)(this.dtgPerfil)).BeginInit();
            this.SuspendLayout();
            // 
            // panCentral
            // 
            this.panCentral.Controls.Add(this.dtgPerfil);
            this.panCentral.Size = new Size(1002, 357);
            // 
            // dtgPerfil
            // 
            this.dtgPerfil.AllowUserToAddRows = false;
            this.dtgPerfil.AllowUserToOrderColumns = true;
            this.dtgPerfil.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.Navy;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dtgPerfil.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgPerfil.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgPerfil.Columns.AddRange(new DataGridViewColumn[] {
            this.txtNome,
            this.txtDescricao,
            this.frmAcesso,
            this.frmAmbiente,
            this.frmConfiguracao,
            this.frmAuditoria,
            this.frmSelecao,
            this.frmExtracao,
            this.frmRelatorios,
            this.txtSituacao,
            this.indSituacao,
            this.codPerfilUsuario});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = Color.Navy;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dtgPerfil.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgPerfil.Dock = DockStyle.Fill;
            this.dtgPerfil.Location = new Point(0, 0);
            this.dtgPerfil.Margin = new Padding(4);
            this.dtgPerfil.MultiSelect = false;
            this.dtgPerfil.Name = "dtgPerfil";
            this.dtgPerfil.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.Navy;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dtgPerfil.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dtgPerfil.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgPerfil.Size = new Size(1002, 357);
            this.dtgPerfil.TabIndex = 6;
            this.dtgPerfil.TabStop = false;
            this.dtgPerfil.Scroll += new ScrollEventHandler(this.dtgPerfil_Scroll);
            this.dtgPerfil.SelectionChanged += new EventHandler(this.dtgPefil_SelectionChanged);
            // 
            // txtNome
            // 
            this.txtNome.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Perfil*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 69;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            // 
            // frmAcesso
            // 
            this.frmAcesso.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmAcesso.DataPropertyName = "frmAcesso";
            this.frmAcesso.HeaderText = "Acesso";
            this.frmAcesso.Name = "frmAcesso";
            this.frmAcesso.ReadOnly = true;
            this.frmAcesso.Width = 77;
            // 
            // frmAmbiente
            // 
            this.frmAmbiente.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmAmbiente.DataPropertyName = "frmAmbiente";
            this.frmAmbiente.HeaderText = "Ambiente";
            this.frmAmbiente.Name = "frmAmbiente";
            this.frmAmbiente.ReadOnly = true;
            this.frmAmbiente.Width = 96;
            // 
            // frmConfiguracao
            // 
            this.frmConfiguracao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmConfiguracao.DataPropertyName = "frmConfiguracao";
            this.frmConfiguracao.HeaderText = "Configuração";
            this.frmConfiguracao.Name = "frmConfiguracao";
            this.frmConfiguracao.ReadOnly = true;
            this.frmConfiguracao.Width = 124;
            // 
            // frmAuditoria
            // 
            this.frmAuditoria.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmAuditoria.DataPropertyName = "frmAuditoria";
            this.frmAuditoria.HeaderText = "Navegação";
            this.frmAuditoria.Name = "frmAuditoria";
            this.frmAuditoria.ReadOnly = true;
            this.frmAuditoria.Width = 112;
            // 
            // frmSelecao
            // 
            this.frmSelecao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmSelecao.DataPropertyName = "frmSelecao";
            this.frmSelecao.HeaderText = "Seleção";
            this.frmSelecao.Name = "frmSelecao";
            this.frmSelecao.ReadOnly = true;
            this.frmSelecao.Width = 84;
            // 
            // frmExtracao
            // 
            this.frmExtracao.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmExtracao.DataPropertyName = "frmExtracao";
            this.frmExtracao.HeaderText = "Extração";
            this.frmExtracao.Name = "frmExtracao";
            this.frmExtracao.ReadOnly = true;
            this.frmExtracao.Width = 90;
            // 
            // frmRelatorios
            // 
            this.frmRelatorios.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frmRelatorios.DataPropertyName = "frmRelatorios";
            this.frmRelatorios.HeaderText = "Relatórios";
            this.frmRelatorios.Name = "frmRelatorios";
            this.frmRelatorios.ReadOnly = true;
            this.frmRelatorios.Width = 96;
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
            // indSituacao
            // 
            this.indSituacao.DataPropertyName = "indSituacao";
            this.indSituacao.HeaderText = "indSituacao";
            this.indSituacao.Name = "indSituacao";
            this.indSituacao.ReadOnly = true;
            this.indSituacao.Visible = false;
            this.indSituacao.Width = 110;
            // 
            // codPerfilUsuario
            // 
            this.codPerfilUsuario.DataPropertyName = "codPerfilUsuario";
            this.codPerfilUsuario.HeaderText = "codPerfilUsuario";
            this.codPerfilUsuario.Name = "codPerfilUsuario";
            this.codPerfilUsuario.ReadOnly = true;
            this.codPerfilUsuario.Visible = false;
            this.codPerfilUsuario.Width = 135;
            // 
            // fmPerfil
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1002, 564);
            this.Margin = new Padding(5);
            this.Name = "fmPerfil";
            this.Text = "fmPerfil";
            this.panCentral.ResumeLayout(false);
            ((ISupportInitialize)(this.dtgPerfil)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
