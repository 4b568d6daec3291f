/*
 * Reads the columns of the database table identified by the form's Tag, shows each in a grid with
 * its SQL type, mapped type, size and comment, and saves the checked ones as rows of
 * fennotra.ColunaTabela. The hidden indTipo column carries the mapped type code, and it decides
 * whether a row may be checked, whether it is saved, and which attribute class it gets. Load fills
 * the grid from clUsoGeral.objeto and filters by the keyword in txtPalavra. Filter clears the grid
 * and runs Load again. Save walks the rows and inserts each column, followed by its attribute when
 * the user answers Yes.
 */
namespace Fennotra
{
    using FenraTec;
    using static FenraTec.clUsoGeral;
    using Modelos;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the columns of one database table and saves the selected unregistered ones to
    /// fennotra.ColunaTabela, with optional fennotra.Atributo entries.
    /// </summary>
    public class fmColunaImportar : fmModeloAlteracao
    {
        /// <summary>
        /// Database product read from clUsoGeral.objeto during Load; it selects the accepted type
        /// list and is passed when reading column comments.
        /// </summary>
        private ServidorBD produto;
        /// <summary>
        /// {0} is the table code from Tag and {1} is the column name with quotes doubled; names are
        /// compared case-insensitively, and a scalar of "0" means the column is not registered yet.
        /// </summary>
        private string qryVerificaExistenciaColuna = "Select count(*) from fennotra.colunaTabela where codTabelaBD = {0} and upper(txtNome) = upper('{1}') ";
        /// <summary>
        /// Arguments are the name twice (name and alias), the description, the type code, the
        /// situation 1, the table code and the size; the caller doubles quotes in text values, and
        /// the size is unquoted so that "null" can be passed.
        /// </summary>
        private string qryInsertColuna = "INSERT INTO fennotra.ColunaTabela (txtNome ,txtAlias ,txtDescricao ,indTipo ,indSituacao ,codTabelaBD ,tamMaximo) VALUES('{0}','{1}','{2}','{3}',{4},{5},{6})";
        /// <summary>
        /// {0} is the column name, {1} is the attribute class and {2} is the id of the ColunaTabela
        /// row just inserted; the remaining flags are fixed values.
        /// </summary>
        private string qryInsertAtributo = "INSERT INTO fennotra.Atributo (txtNome ,indSituacao,indClasse,indRadical,indListaFiltro, indReferencia, codColunaTabela, indJCubo) VALUES('{0}',1,{1},0,0,0,{2},1)";
        private IContainer components = null;
        private DataGridView dtgColuna;
        private DataGridViewCheckBoxColumn chbSelecionar;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtTipo;
        private DataGridViewTextBoxColumn txtTipoFennotra;
        private DataGridViewTextBoxColumn tamMaximo;
        private DataGridViewTextBoxColumn txtDescricao;
        /// <summary>
        /// Hidden column holding the mapped type code as a string; "0" marks a column whose SQL
        /// type has no mapping.
        /// </summary>
        private DataGridViewTextBoxColumn indTipo;

        public fmColunaImportar()
        {
            this.InitializeComponent();
        }

        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            // Button captions are set before the base Load runs; visibility is adjusted after it.
            this.btnFuncao2.Text = clDicionario.palMarcarTodos;
            this.btnFuncao3.Text = clDicionario.palSalvar;
            base.fmModeloAlteracao_Load(sender, e);
            this.btnAlterar.Visible = false;
            this.btnIncluir.Visible = false;
            this.btnExcluir.Visible = false;
            this.btnConsultar.Visible = false;
            this.cboPesquisa.Visible = false;
            this.labCombo.Visible = false;
            this.btnFuncao2.Visible = true;
            // Save is shown only when the group-items authorization level equals "3".
            this.btnFuncao3.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == 3.ToString();
            TableLayoutPanel owner = new TableLayoutPanel();
            // The owner form must contain a tblSuperior panel with a cboPesquisa control, whose
            // text becomes part of the heading.
            owner = (TableLayoutPanel)base.Owner.Controls["tblSuperior"];
            this.labFuncionalidade.Text = $"{ clDicionario.palImportarColunas.ToUpper()} {owner.Controls["cboPesquisa"].Text.ToUpper()}";
            // caminhoObjeto is called to fill clUsoGeral.objeto; its return value is replaced on
            // the next line by the table name.
            string tag = clUsoGeral.caminhoObjeto(ObjetoBD.Tabela, base.Tag.ToString(), ObjetoBD.Tabela, RepositorioObjeto.Fisico, "");
            tag = clUsoGeral.objeto.tabela;
            string schema = clUsoGeral.objeto.schema;
            string banco = clUsoGeral.objeto.banco;
            string servidor = clUsoGeral.objeto.servidor;
            string conexao = clUsoGeral.objeto.conexao;
            this.produto = clUsoGeral.objeto.produtoBD;
            List<clUsoGeral.TiposDadosValidos> tiposDadosValidosFennotra = new List<clUsoGeral.TiposDadosValidos>();
            // Accepted types for this product, matched later on tipoSql against the uppercased
            // DATA_TYPE.
            tiposDadosValidosFennotra = clUsoGeral.tiposAceitosFennotra(this.produto);
            int num = 0;
            try
            {
                bool flag = false;
                string descricao = "";
                string str7 = "";
                DataTable table = clUsoGeral.fnObterColunasTabelaBD(clUsoGeral.objeto.produtoBD, conexao, banco, schema, tag, servidor);
                // With no column table the method returns quietly and leaves the grid empty.
                if (table == null)
                {
                    return;
                }
                clUsoGeral.mensagemAguarde();
                foreach (DataRow row in table.Rows)
                {
                    flag = false;
                    // FindIndex returns -1 when the SQL type has no mapping, and such rows skip to
                    // the block after continue.
                    num = tiposDadosValidosFennotra.FindIndex(x => x.tipoSql == row["DATA_TYPE"].ToString().ToUpper());
                    if (num >= 0)
                    {
                        // Only mapped columns are checked against ColunaTabela; a mapped column
                        // that is already registered is left out of the grid.
                        str7 = string.Format(this.qryVerificaExistenciaColuna, base.Tag.ToString(), row["COLUMN_NAME"].ToString().Replace("'", "''"));
                        if (clUsoGeral.bdInterfaceExecuteScalar(str7) == "0")
                        {
                            descricao = clUsoGeral.fnObterComentarioColuna(this.produto, conexao, schema, tag, row["COLUMN_NAME"].ToString(), servidor);
                            if (descricao == null)
                            {
                                descricao = "";
                            }
                            // labDescricao serves as a converter here: the comment lines are
                            // assigned to it and its Text is read back as the description cell.
                            this.labDescricao.Lines = clUsoGeral.fnObterLinhasComentario(descricao);
                            // With an empty keyword every column passes; otherwise the keyword
                            // must appear, case-insensitively, in the column name or in its
                            // comment.
                            if (this.txtPalavra.Text != "")
                            {
                                if ((row["COLUMN_NAME"].ToString().ToUpper().IndexOf(this.txtPalavra.Text.ToUpper()) >= 0) || (descricao.ToUpper().IndexOf(this.txtPalavra.Text.ToUpper()) >= 0))
                                {
                                    flag = true;
                                }
                                else
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                flag = true;
                            }
                            if (flag)
                            {
                                this.dtgColuna.Rows.Add();
                                this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtNome"].Value = row["COLUMN_NAME"].ToString();
                                this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtTipo"].Value = row["DATA_TYPE"].ToString();
                                this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["indTipo"].Value = ((int) tiposDadosValidosFennotra[num].tipoFennotra).ToString();
                                this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtTipoFennotra"].Value = tiposDadosValidosFennotra[num].tipoFennotra.ToString();
                                this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtDescricao"].Value = this.labDescricao.Text;
                                // For type code 2 the size is precision plus scale, e.g. precision
                                // 10 and scale 2 give "12", and an empty scale counts as 0; other
                                // types, or an empty precision, take CHARACTER_MAXIMUM_LENGTH,
                                // which may be empty.
                                if ((this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["indTipo"].Value.ToString() == 2.ToString()) && (row["NUMERIC_PRECISION"].ToString() != ""))
                                {
                                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["tamMaximo"].Value = (Convert.ToInt32(row["NUMERIC_PRECISION"].ToString()) + ((row["NUMERIC_SCALE"].ToString() == "") ? 0 : Convert.ToInt32(row["NUMERIC_SCALE"].ToString()))).ToString();
                                }
                                else
                                {
                                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["tamMaximo"].Value = row["CHARACTER_MAXIMUM_LENGTH"].ToString();
                                }
                            }
                        }
                        continue;
                    }
                    // Unmapped columns are listed with indTipo "0" and "N/A", skipping both the
                    // existence check and the keyword filter.
                    this.dtgColuna.Rows.Add();
                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtNome"].Value = row["column_name"].ToString();
                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["tamMaximo"].Value = row["character_maximum_length"].ToString();
                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtTipo"].Value = row["data_type"].ToString();
                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["indTipo"].Value = "0";
                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtTipoFennotra"].Value = "N/A";
                    descricao = clUsoGeral.fnObterComentarioColuna(this.produto, conexao, schema, tag, row["COLUMN_NAME"].ToString(), servidor);
                    if (descricao == null)
                    {
                        descricao = "";
                    }
                    this.labDescricao.Lines = clUsoGeral.fnObterLinhasComentario(descricao);
                    this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtDescricao"].Value = this.labDescricao.Text;
                }
                // After the loop the label shows the last row's description.
                if (this.dtgColuna.RowCount > 0)
                {
                    this.labDescricao.Text = this.dtgColuna.Rows[this.dtgColuna.Rows.Count - 1].Cells["txtDescricao"].Value.ToString();
                }
            }
            catch (Exception exception)
            {
                // Rows added before the exception stay in the grid.
                clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, exception.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clicks on the selection cell toggle it through usrClickGrid, then rows with indTipo "0"
        /// are forced back to "0" so unmapped columns cannot stay checked; header clicks (RowIndex
        /// -1) skip the reset.
        /// </summary>
        private void dtgColuna_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.usrClickGrid(this.dtgColuna, e, "chbSelecionar");
            if ((e.RowIndex >= 0) && (this.dtgColuna.Rows[e.RowIndex].Cells["indTipo"].Value.ToString() == "0"))
            {
                this.dtgColuna.Rows[e.RowIndex].Cells["chbSelecionar"].Value = "0";
            }
        }

        private void dtgColuna_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dtgColuna.CurrentRow != null)
            {
                // With fewer than two rows the label keeps the text set at the end of Load.
                if (this.dtgColuna.RowCount >= 2)
                {
                    this.labDescricao.Text = clUsoGeral.fnDtgObservacao(this.dtgColuna, "txtDescricao");
                }
            }
            else
            {
                return;
            }
        }

        public override void btnAlterar_Click(object sender, EventArgs e)
        {
            base.btnAlterar_Click(sender, e);
        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            base.btnFiltrar_Click(sender, e);
            // Load appends rows, so the grid is cleared first to avoid duplicates; the keyword is
            // cleared afterwards, so each filter is applied once.
            this.dtgColuna.Rows.Clear();
            this.fmModeloAlteracao_Load(sender, e);
            this.txtPalavra.Text = "";
        }

        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
            // Toggles chbSelecionar on every row through the shared helper, which receives
            // btnFuncao2 as well.
            clUsoGeral.selecionarGrid(this.btnFuncao2, this.dtgColuna, "chbSelecionar");
        }

        public override void btnFuncao3_Click(object sender, EventArgs e)
        {
            base.btnFuncao3_Click(sender, e);
            string str = "";
            string str2 = "";
            clUsoGeral.TipoAtributo dt;
            // Yes saves columns and attributes, No saves columns only, and Cancel does nothing.
            DialogResult result = clUsoGeral.mensagemFennotra(clUsoGeral.msgGerarAtributos, "", "FENNOTRA", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Cancel)
            {
                try
                {
                    int num = 0;
                    int num2 = 0;
                    while (num2 < this.dtgColuna.RowCount)
                    {
                        // A row counts only when its checkbox value is "1" and its type is mapped;
                        // a null checkbox value means the row was never clicked.
                        if ((this.dtgColuna.Rows[num2].Cells["chbSelecionar"].Value != null) && ((this.dtgColuna.Rows[num2].Cells["chbSelecionar"].Value.ToString() == "1") && (this.dtgColuna.Rows[num2].Cells["indTipo"].Value.ToString() != "0")))
                        {
                            num++;
                            // An empty size becomes the unquoted SQL literal null.
                            str2 = (this.dtgColuna.Rows[num2].Cells["tamMaximo"].Value.ToString() == "") ? "null" : this.dtgColuna.Rows[num2].Cells["tamMaximo"].Value.ToString();
                            str = string.Format(this.qryInsertColuna, new object[] { this.dtgColuna.Rows[num2].Cells["txtNome"].Value.ToString().Replace("'", "''"), this.dtgColuna.Rows[num2].Cells["txtNome"].Value.ToString().Replace("'", "''"), this.dtgColuna.Rows[num2].Cells["txtDescricao"].Value.ToString().Replace("'", "''"), this.dtgColuna.Rows[num2].Cells["indTipo"].Value.ToString(), 1, base.Tag.ToString(), str2 });
                            // On a failed insert the method returns without a message and leaves
                            // the form open; rows inserted earlier in the loop are not undone
                            // here.
                            if (!clUsoGeral.bdInterfaceExecuteNonQuery(str))
                            {
                                return;
                            }
                            if (result == DialogResult.Yes)
                            {
                                // Type code 2 becomes a Métrica attribute and every other mapped
                                // type becomes a Filtro attribute.
                                if (this.dtgColuna.Rows[num2].Cells["indTipo"].Value.ToString() == 2.ToString())
                                {
                                    dt = clUsoGeral.TipoAtributo.Métrica;
                                }
                                else
                                {
                                    dt = clUsoGeral.TipoAtributo.Filtro;
                                }
                                // The column id is the last identity of colunaTabela, so this
                                // insert must follow its column insert directly.
                                str = string.Format(this.qryInsertAtributo, this.dtgColuna.Rows[num2].Cells["txtNome"].Value.ToString().Replace("'", "''"), ((int) dt).ToString(), clUsoGeral.bdObterUltimoIdentity("fennotra", "colunaTabela").ToString());
                                if (!clUsoGeral.bdInterfaceExecuteNonQuery(str))
                                {
                                    return;
                                }
                            }
                        }
                        num2++;
                    }
                    // Zero counted rows produce the nothing-selected message and keep the form
                    // open; otherwise success is reported and the form closes.
                    if (num == 0)
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgNenhumSelecionado, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        base.Close();
                    }
                }
                catch (Exception exception)
                {
                    // Any exception during the save reports the error and closes the form, even if
                    // some rows were already inserted.
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgErroBD, exception.Message, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Close();
                }
            }
        }

        private void dtgColuna_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling the grid records access data for this form.
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkbox column stores the strings "1" and "0", which are the values Save and the
        /// click handler compare against; the grid is read-only, so the checkbox changes only
        /// through code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.dtgColuna = new DataGridView();
            this.chbSelecionar = new DataGridViewCheckBoxColumn();
            this.txtNome = new DataGridViewTextBoxColumn();
            this.txtTipo = new DataGridViewTextBoxColumn();
            this.txtTipoFennotra = new DataGridViewTextBoxColumn();
            this.tamMaximo = new DataGridViewTextBoxColumn();
            this.txtDescricao = new DataGridViewTextBoxColumn();
            this.indTipo = new DataGridViewTextBoxColumn();
            this.panCentral.SuspendLayout();
            ((ISupportInitialize)this.dtgColuna).BeginInit();
            base.SuspendLayout();
            this.panCentral.Controls.Add(this.dtgColuna);
            this.panCentral.Size = new Size(0x3b5, 0x16f);
            this.dtgColuna.AllowUserToAddRows = false;
            this.dtgColuna.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgColuna.Columns.AddRange(new DataGridViewColumn[] { this.chbSelecionar, this.txtNome, this.txtTipo, this.txtTipoFennotra, this.tamMaximo, this.txtDescricao, this.indTipo });
            this.dtgColuna.Dock = DockStyle.Fill;
            this.dtgColuna.Location = new Point(0, 0);
            this.dtgColuna.MultiSelect = false;
            this.dtgColuna.Name = "dtgColuna";
            this.dtgColuna.ReadOnly = true;
            this.dtgColuna.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgColuna.Size = new Size(0x3b5, 0x16f);
            this.dtgColuna.TabIndex = 3;
            this.dtgColuna.TabStop = false;
            this.dtgColuna.CellContentClick += new DataGridViewCellEventHandler(this.dtgColuna_CellContentClick);
            this.dtgColuna.Scroll += new ScrollEventHandler(this.dtgColuna_Scroll);
            this.dtgColuna.SelectionChanged += new EventHandler(this.dtgColuna_SelectionChanged);
            this.chbSelecionar.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.chbSelecionar.DataPropertyName = "chbSelecionar";
            this.chbSelecionar.FalseValue = "0";
            this.chbSelecionar.HeaderText = "SEL";
            this.chbSelecionar.IndeterminateValue = "0";
            this.chbSelecionar.Name = "chbSelecionar";
            this.chbSelecionar.ReadOnly = true;
            this.chbSelecionar.TrueValue = "1";
            this.chbSelecionar.Width = 0x21;
            this.txtNome.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtNome.DataPropertyName = "txtNome";
            this.txtNome.HeaderText = "Coluna*";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Width = 0x57;
            this.txtTipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtTipo.DataPropertyName = "txtTipo";
            this.txtTipo.HeaderText = "Tipo SQL";
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.ReadOnly = true;
            this.txtTipo.Width = 0x56;
            this.txtTipoFennotra.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.txtTipoFennotra.DataPropertyName = "txtTipoFennotra";
            this.txtTipoFennotra.HeaderText = "Tipo FENNOTRA";
            this.txtTipoFennotra.Name = "txtTipoFennotra";
            this.txtTipoFennotra.ReadOnly = true;
            this.txtTipoFennotra.Width = 0x69;
            this.tamMaximo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.tamMaximo.DataPropertyName = "tamMaximo";
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.tamMaximo.DefaultCellStyle = style;
            this.tamMaximo.HeaderText = "Tamanho";
            this.tamMaximo.Name = "tamMaximo";
            this.tamMaximo.ReadOnly = true;
            this.tamMaximo.Width = 0x5e;
            this.txtDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDescricao.DataPropertyName = "txtDescricao";
            this.txtDescricao.HeaderText = "Descrição*";
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.indTipo.DataPropertyName = "indTipo";
            this.indTipo.HeaderText = "indTipo";
            this.indTipo.Name = "indTipo";
            this.indTipo.ReadOnly = true;
            this.indTipo.Visible = false;
            base.AutoScaleDimensions = new SizeF(8f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3b5, 0x23e);
            base.Margin = new Padding(5);
            base.Name = "fmColunaImportar";
            this.Text = "fmColunaImportar";
            this.panCentral.ResumeLayout(false);
            ((ISupportInitialize)this.dtgColuna).EndInit();
            base.ResumeLayout(false);
        }
    }
}
