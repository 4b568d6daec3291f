/*
 * A Windows Forms screen that lists the tables recorded in the fennotra catalog, narrows them by
 * schema and by keyword, and opens the maintenance, import, columns and attributes windows for the
 * selected row. Load first passes the schema-code query to fnCriarEnderecosObjetosBD, then fills
 * the schema combo and the grid, and stops at the first call that returns false. The combo's
 * SelectedValue decides which load query runs, and "0" stands for all schemas. Before it opens a
 * child window, a handler writes values into the shared FenraTec.clUsoGeral.contexto and
 * itemMenuFennotra. Afterwards it reloads through cboPesquisa_SelectedIndexChanged, which also
 * copies the base Add and Edit buttons' enabled state onto the three function buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fennotra
{
     /// <summary>
     /// Builds on fmModeloAlteracao, which supplies the button bar, keyword box, schema combo,
     /// labels and central panel. Most overrides call the matching base handler before their own
     /// steps. The import handler is the exception: it calls the base only after its situation
     /// check passes.
     /// </summary>
     public class fmTabela : Modelos.fmModeloAlteracao
     {
          /// <summary>
          /// Read-only grid with full-row, single-row selection. Its hidden columns hold the keys
          /// that the handlers read from CurrentRow.
          /// </summary>
          private DataGridView dtgTabela;

          /// <summary>
          /// Lists every table whose schema, database and server all have indSituacao = 1. The
          /// "Local" column comes from CS.Descricao in the ##codigoSelecionado temp table, so that
          /// table must exist on the connection first. Because these are inner joins, a table with
          /// no TipoConstante row for its situation (group 0), base register (group 6) or
          /// cardinality (group 5) is left out of the list.
          /// </summary>
          string qryLoadTabelas =
                                            "SELECT " +
                                            "       TA.txtNome, " +
                                            "       TA.txtAlias, " +
                                            "       TA.txtDescricao, " +
                                            "     	CS.Descricao AS Local, " +
                                            "       T5.txtDescricao AS txtCardinalidade, " +
                                            "       T6.txtDescricao AS txtCadastroBase, " +
                                            "       case TA.maxElementosPesquisa when 0 then NULL else TA.maxElementosPesquisa end as maxElementosPesquisa," +
                                            "       T0.txtDescricao AS txtSituacao, " +
                                            "       TA.indSituacao, " +
                                            "       TA.codEsquemaBD, " +
                                            "       TA.indCardinalidade, " +
                                            "       TA.codTabelaBD," +
                                            "      	TA.indCadastroBase " +
                                            "  FROM fennotra.TabelaBD TA " +
                                            "       INNER JOIN fennotra.EsquemaBD SC " +
                                            "         ON SC.codEsquemaBD = TA.codEsquemaBD " +
                                            "       INNER JOIN fennotra.BancoDados BD" +
                                            "         ON BD.codBancoDados = SC.codBancoDados " +
                                            "       INNER JOIN fennotra.Servidor SE" +
                                            "         ON SE.codServidor = BD.codServidor " +
                                            "       INNER JOIN fennotra.TipoConstante T0" +
                                            "         ON TA.indSituacao = T0.codChave" +
                                            "       AND T0.codTabela = 0" +
                                            "       INNER JOIN fennotra.TipoConstante T6" +
                                            "         ON TA.indCadastroBase = T6.codChave" +
                                            "       AND T6.codTabela = 6" +
                                            "       INNER JOIN fennotra.TipoConstante T5" +
                                            "         ON TA.indCardinalidade = T5.codChave" +
                                            "       AND T5.codTabela = 5" +
                                            " inner join ##codigoSelecionado CS on CS.codigo = TA.codEsquemaBD " +
                                            " WHERE (SC.indSituacao = 1) " +
                                            "   AND(SE.indSituacao = 1) " +
                                            "   AND(BD.indSituacao = 1)" +
                                            " ORDER BY TA.txtNome, TA.codTabelaBD ";

          /// <summary>
          /// {0} sits inside quoted LIKE patterns, so the caller must pass the word already in
          /// upper case with single quotes doubled. UPPER on the columns makes the match
          /// case-insensitive. Example: typing o'brien gives like '%O''BRIEN%'.
          /// </summary>
          string qryLoadTabelasFiltro =
                                                     "SELECT " +
                                                     "       TA.txtNome, " +
                                                     "       TA.txtAlias, " +
                                                     "       TA.txtDescricao, " +
                                                     "     	CS.Descricao AS Local, " +
                                                     "       T5.txtDescricao AS txtCardinalidade, " +
                                                     "       T6.txtDescricao AS txtCadastroBase, " +
                                                     "       case TA.maxElementosPesquisa when 0 then NULL else TA.maxElementosPesquisa end as maxElementosPesquisa," +
                                                     "       T0.txtDescricao AS txtSituacao, " +
                                                     "       TA.indSituacao, " +
                                                     "       TA.codEsquemaBD, " +
                                                     "       TA.indCardinalidade, " +
                                                     "       TA.codTabelaBD," +
                                                      "      	TA.indCadastroBase " +
                                                     "  FROM fennotra.TabelaBD TA " +
                                                     "       INNER JOIN fennotra.EsquemaBD SC " +
                                                     "         ON SC.codEsquemaBD = TA.codEsquemaBD " +
                                                     "       INNER JOIN fennotra.BancoDados BD" +
                                                     "         ON BD.codBancoDados = SC.codBancoDados " +
                                                     "       INNER JOIN fennotra.Servidor SE" +
                                                     "         ON SE.codServidor = BD.codServidor " +
                                                     "       INNER JOIN fennotra.TipoConstante T0" +
                                                     "         ON TA.indSituacao = T0.codChave" +
                                                     "       AND T0.codTabela = 0" +
                                                     "       INNER JOIN fennotra.TipoConstante T6" +
                                                     "         ON TA.indCadastroBase = T6.codChave" +
                                                     "       AND T6.codTabela = 6" +
                                                     "       INNER JOIN fennotra.TipoConstante T5" +
                                                     "         ON TA.indCardinalidade = T5.codChave" +
                                                     "       AND T5.codTabela = 5" +
                                                     " inner join ##codigoSelecionado CS on CS.codigo = TA.codEsquemaBD" +
                                                     " WHERE (SC.indSituacao = 1) " +
                                                     "   AND (SE.indSituacao = 1) " +
                                                     "   AND(BD.indSituacao = 1)" +
                                                     "   and (upper(TA.txtNome) like '%{0}%' " +
                                                     "   OR upper(TA.txtDescricao) like '%{0}%' " +
                                                     "   OR upper(TA.txtAlias) like '%{0}%' ) " +
                                                     "  ORDER BY TA.txtNome, TA.codTabelaBD ";

          /// <summary>
          /// Same as the keyword filter, plus {1}, a schema code placed unquoted into the SQL. It
          /// takes the combo's SelectedValue.
          /// </summary>
          string qryLoadTabelasFiltroSchema =
                                                            "SELECT " +
                                                            "       TA.txtNome, " +
                                                            "       TA.txtAlias, " +
                                                            "       TA.txtDescricao, " +
                                                           "     	CS.Descricao AS Local, " +
                                                           "       T5.txtDescricao AS txtCardinalidade, " +
                                                           "       T6.txtDescricao AS txtCadastroBase, " +
                                                           "       case TA.maxElementosPesquisa when 0 then NULL else TA.maxElementosPesquisa end as maxElementosPesquisa," +
                                                           "       T0.txtDescricao AS txtSituacao, " +
                                                           "       TA.indSituacao, " +
                                                           "       TA.codEsquemaBD, " +
                                                           "       TA.indCardinalidade, " +
                                                           "       TA.codTabelaBD," +
                                                           "      	TA.indCadastroBase " +
                                                           "  FROM fennotra.TabelaBD TA " +
                                                           "       INNER JOIN fennotra.EsquemaBD SC " +
                                                           "         ON SC.codEsquemaBD = TA.codEsquemaBD " +
                                                           "       INNER JOIN fennotra.BancoDados BD" +
                                                           "         ON BD.codBancoDados = SC.codBancoDados " +
                                                           "       INNER JOIN fennotra.Servidor SE" +
                                                           "         ON SE.codServidor = BD.codServidor " +
                                                           "       INNER JOIN fennotra.TipoConstante T0" +
                                                           "         ON TA.indSituacao = T0.codChave" +
                                                           "       AND T0.codTabela = 0" +
                                                           "       INNER JOIN fennotra.TipoConstante T6" +
                                                           "         ON TA.indCadastroBase = T6.codChave" +
                                                           "       AND T6.codTabela = 6" +
                                                           "       INNER JOIN fennotra.TipoConstante T5" +
                                                           "         ON TA.indCardinalidade = T5.codChave" +
                                                           "       AND T5.codTabela = 5" +
                                                           " inner join ##codigoSelecionado CS on CS.codigo = TA.codEsquemaBD" +
                                                           " WHERE (SC.indSituacao = 1) " +
                                                           "   AND (SE.indSituacao = 1) " +
                                                           "   AND(BD.indSituacao = 1)" +
                                                            "   and (upper(TA.txtNome) like '%{0}%' " +
                                                            "   OR upper(TA.txtDescricao) like '%{0}%' " +
                                                            "   OR upper(TA.txtAlias) like '%{0}%' ) " +
                                                            "   and (TA.codEsquemaBD = {1})" +
                                                            "  ORDER BY TA.txtNome, TA.codTabelaBD ";

          /// <summary>
          /// {0} receives the codTabelaBD of the current grid row.
          /// </summary>
          string qryDeleteTabela =
                                         "Delete from fennotra.TabelaBD where codTabelaBD = {0}";

          /// <summary>
          /// Fills the schema combo from the same temp table. codItem and txtItem are the value and
          /// display columns.
          /// </summary>
          string qrySelecionaEsquema =
                                                  "SELECT " +
                                                  "  SC.codEsquemaBD as codItem, " +
                                                  "  TM.Descricao AS txtItem" +
                                                  " FROM fennotra.EsquemaBD SC " +
                                                  "   INNER JOIN ##CodigoSelecionado TM ON TM.Codigo = SC.codEsquemaBD " +
                                                  "   WHERE (SC.indSituacao = 1)" +
                                                  "   order by TM.Descricao ";

          /// <summary>
          /// The distinct codes of active schemas on active databases and servers. Load hands this
          /// query to fnCriarEnderecosObjetosBD together with the CodigosSelecionados object.
          /// </summary>
          string qrySelecionaCodigosEsquema =
                                                        "select distinct ES.codEsquemaBD from fennotra.servidor SE" +
                                                        " inner join fennotra.BancoDados BD on BD.codServidor = SE.codServidor" +
                                                        " inner join fennotra.EsquemaBD ES on ES.codBancoDados = BD.codBancoDados" +
                                                        " where SE.indSituacao = 1" +
                                                        " and BD.indSituacao = 1" +
                                                        " and ES.indSituacao = 1 ";

          /// <summary>
          /// Unlike the other loads, this sorts by name only, so tables that share a name can come
          /// back in any order.
          /// </summary>
          string qryLoadTabelaPorSchema =
                                                      "SELECT " +
                                                      "       TA.txtNome, " +
                                                      "       TA.txtAlias, " +
                                                      "       TA.txtDescricao, " +
                                                      "     	CS.Descricao AS Local, " +
                                                      "       T5.txtDescricao AS txtCardinalidade, " +
                                                      "       T6.txtDescricao AS txtCadastroBase, " +
                                                      "       case TA.maxElementosPesquisa when 0 then NULL else TA.maxElementosPesquisa end as maxElementosPesquisa," +
                                                      "       T0.txtDescricao AS txtSituacao, " +
                                                      "       TA.indSituacao, " +
                                                      "       TA.codEsquemaBD, " +
                                                      "       TA.indCardinalidade, " +
                                                      "       TA.codTabelaBD," +
                                                      "      	TA.indCadastroBase " +
                                                      "  FROM fennotra.TabelaBD TA " +
                                                      "       INNER JOIN fennotra.EsquemaBD SC " +
                                                      "         ON SC.codEsquemaBD = TA.codEsquemaBD " +
                                                      "       INNER JOIN fennotra.BancoDados BD" +
                                                      "         ON BD.codBancoDados = SC.codBancoDados " +
                                                      "       INNER JOIN fennotra.Servidor SE" +
                                                      "         ON SE.codServidor = BD.codServidor " +
                                                      "       INNER JOIN fennotra.TipoConstante T0" +
                                                      "         ON TA.indSituacao = T0.codChave" +
                                                      "       AND T0.codTabela = 0" +
                                                      "       INNER JOIN fennotra.TipoConstante T6" +
                                                      "         ON TA.indCadastroBase = T6.codChave" +
                                                      "       AND T6.codTabela = 6" +
                                                      "       INNER JOIN fennotra.TipoConstante T5" +
                                                      "         ON TA.indCardinalidade = T5.codChave" +
                                                      "       AND T5.codTabela = 5" +
                                                      " inner join ##codigoSelecionado CS on CS.codigo = TA.codEsquemaBD " +
                                                      " WHERE (SC.indSituacao = 1) " +
                                                      "   AND(SE.indSituacao = 1) " +
                                                      "   AND(BD.indSituacao = 1)" +
                                                      "   and (CS.codigo = {0})" +
                                                      " ORDER BY TA.txtNome ";


          /// <summary>
          /// Each column's DataPropertyName equals a column alias in the load queries. Renaming a
          /// SELECT alias therefore means renaming the matching DataPropertyName, and a handler
          /// that reads Cells by Name as well.
          /// </summary>
          private System.Windows.Forms.DataGridViewTextBoxColumn txtNome;
          private System.Windows.Forms.DataGridViewTextBoxColumn txtAlias;
          private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricao;
          private System.Windows.Forms.DataGridViewTextBoxColumn Local;
          private System.Windows.Forms.DataGridViewTextBoxColumn txtCardinalidade;
          private System.Windows.Forms.DataGridViewTextBoxColumn txtCadastroBase;
          private System.Windows.Forms.DataGridViewTextBoxColumn maxElementosPesquisa;
          private System.Windows.Forms.DataGridViewTextBoxColumn txtSituacao;
          /// <summary>
          /// indCardinalidade through codEsquemaBD are hidden. Handlers read codTabelaBD,
          /// codEsquemaBD and indSituacao from them by column Name.
          /// </summary>
          private System.Windows.Forms.DataGridViewTextBoxColumn indCardinalidade;
          private System.Windows.Forms.DataGridViewTextBoxColumn indCadastroBase;
          private System.Windows.Forms.DataGridViewTextBoxColumn indSituacao;
          private System.Windows.Forms.DataGridViewTextBoxColumn codTabelaBD;
          private System.Windows.Forms.DataGridViewTextBoxColumn codEsquemaBD;
          /// <summary>
          /// Designer container, disposed in Dispose only when it is not null.
          /// </summary>
          private IContainer components = null;

          /// <summary>
          /// Builds the grid and its columns. No data is loaded until the Load override runs.
          /// </summary>
          public fmTabela()
          {
               InitializeComponent();
          }

          /// <summary>
          /// Runs the steps in a fixed order: combo label, base Load, schema selection, combo fill,
          /// first grid load, button setup, then combo positioning from Tag. Each data step runs
          /// only when the step before it returned true. The Tag positioning at the end runs even
          /// when an earlier step failed.
          /// </summary>
          public override void fmModeloAlteracao_Load(object sender, EventArgs e)
          {
               labCombo.Text = "Schema:";

               // Runs the base Load after the label text is set and before any data is loaded.
               base.fmModeloAlteracao_Load(sender, e);

               // Every grid and combo query here joins ##codigoSelecionado, so this step must
               // succeed before anything is loaded. If it, the combo fill or the first grid load
               // fails, the buttons below keep their base settings.
               if (FenraTec.clUsoGeral.fnCriarEnderecosObjetosBD(qrySelecionaCodigosEsquema, FenraTec.clUsoGeral.ObjetoBD.Schema, FenraTec.clUsoGeral.RepositorioObjeto.Logico, FenraTec.clUsoGeral.ObjetoBD.Schema))
               {
                    // Besides the combo and its query, the fill receives palTodos. Elsewhere in
                    // this class, a SelectedValue of "0" is handled as the all-schemas choice.
                    if (FenraTec.clUsoGeral.fnPovoarCombo(cboPesquisa, qrySelecionaEsquema, FenraTec.clDicionario.palTodos))
                    {
                         // The first load uses the unfiltered query. Any schema preselected
                         // through Tag is applied only after this block.
                         if (FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, qryLoadTabelas, labCombo))
                         {
                              // New tables enter only through import, so the base Add button stays
                              // hidden. Import is offered only at authorization level "3".
                              btnIncluir.Visible = false;
                              // The base form's three generic buttons are mapped here: btnFuncao2
                              // opens Columns, btnFuncao1 imports, and btnFuncao3 opens
                              // Attributes. Their captions come from clDicionario.
                              btnFuncao2.Visible = true;
                              btnFuncao2.Text = FenraTec.clDicionario.palColuna;
                              btnFuncao1.Visible = FenraTec.clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";
                              btnFuncao1.Text = FenraTec.clDicionario.palImportarTabela;
                              btnFuncao3.Visible = true;
                              btnFuncao3.Text = FenraTec.clDicionario.palAtributosTabela;

                         }
                    }
               }
               // A Tag of "0" opens the screen on all schemas with the combo free. Any other Tag
               // preselects that schema and locks the combo. Tag must not be null here.
               FenraTec.clUsoGeral.ComboItem.posicionaSelectedIndex(cboPesquisa, Tag.ToString());
               cboPesquisa.Enabled = Tag.ToString() == "0";
          }

          /// <summary>
          /// Opens the maintenance dialog for a new record, then reloads the grid. The schema comes
          /// from the combo, so with all schemas selected "0" is what goes into contexto.codSchema.
          /// </summary>
          public override void btnIncluir_Click(object sender, EventArgs e)
          {
               base.btnIncluir_Click(sender, e);

               // A new dialog instance is created on each click. Owner ties it to this form.
               fmTabelaMan dlg = new fmTabelaMan();
               dlg.Owner = this;
               // The new-table dialog reads the schema from the shared context. Tag "0" marks a
               // new record.
               FenraTec.clUsoGeral.contexto.codSchema = cboPesquisa.SelectedValue.ToString();
               dlg.Tag = "0";
               // ShowDialog blocks until the dialog closes, so the reload below sees whatever the
               // dialog saved.
               dlg.ShowDialog();

               // A failed reload closes the screen. Otherwise the schema filter is applied again.
               if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, qryLoadTabelas, labCombo))
                    Close();
               cboPesquisa_SelectedIndexChanged(sender, e); ;
          }

          /// <summary>
          /// Opens the maintenance dialog for the current row, then refreshes the combo, reloads
          /// the grid, applies the combo filter again and selects the same row. The View button
          /// reaches this handler as well.
          /// </summary>
          public override void btnAlterar_Click(object sender, EventArgs e)
          {
               base.btnAlterar_Click(sender, e);
               fmTabelaMan dlg = new fmTabelaMan();
               dlg.Owner = this;
               // The edit dialog takes the table code through Tag and the schema through the
               // shared context.
               dlg.Tag = dtgTabela.CurrentRow.Cells["codTabelaBD"].Value.ToString();
               // The schema code is taken from the row's hidden column, not from the combo. Under
               // the all-schemas entry, the dialog still gets the row's real schema.
               FenraTec.clUsoGeral.contexto.codSchema = dtgTabela.CurrentRow.Cells["codEsquemaBD"].Value.ToString();
               // The table code is saved before the dialog so the same row can be selected again
               // after the grid reloads.
               string chave = Convert.ToString(dtgTabela.CurrentRow.Cells["codTabelaBD"].Value);

               // Modal, so the refresh steps below run only after the dialog is closed.
               dlg.ShowDialog();
               // The same call comes before the reload in the delete, import, columns and
               // attributes handlers.
               FenraTec.clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
               // On failure the form closes and the method returns, so neither the combo filter
               // nor the row selection is attempted.
               if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, qryLoadTabelas, labCombo))
               {
                    Close();
                    return;
               }
               // The load in 311 is unfiltered. This call narrows the grid back to the combo's
               // schema, so the rows shown match the combo.
               cboPesquisa_SelectedIndexChanged(sender, e); ;
               // Cells[1] is the visible Alias column. Setting CurrentCell also moves the keyboard
               // position, not just the highlight.
               FenraTec.clUsoGeral.fnSelecionarLinha(dtgTabela, "codTabelaBD", chave, 1);

          }

          /// <summary>
          /// Hands the delete template and the current row's table code, as text, to
          /// fnExcluirTabela. The code is meant for the {0} slot of qryDeleteTabela.
          /// </summary>
          public override void btnExcluir_Click(object sender, EventArgs e)
          {
               base.btnExcluir_Click(sender, e);
               // Runs before the delete, so the combo refresh happens even when fnExcluirTabela
               // returns false.
               FenraTec.clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
               // The grid is reloaded only when the delete reports success.
               if (FenraTec.clUsoGeral.fnExcluirTabela(qryDeleteTabela, dtgTabela.CurrentRow.Cells["codTabelaBD"].Value.ToString()))
                    cboPesquisa_SelectedIndexChanged(sender, e);
          }

          /// <summary>
          /// Both base handlers run here: base.btnConsultar_Click directly, and
          /// base.btnAlterar_Click through the btnAlterar_Click override.
          /// </summary>
          public override void btnConsultar_Click(object sender, EventArgs e)
          {
               base.btnConsultar_Click(sender, e);
               // View opens the same dialog as Edit.
               btnAlterar_Click(sender, e);
          }

          /// <summary>
          /// With an empty box, the grid reloads by the combo's schema. Otherwise one of the two
          /// keyword queries runs. Example: the box holds " cliente " and the combo shows schema
          /// 12. The word becomes CLIENTE, and qryLoadTabelasFiltroSchema ends with "like
          /// '%CLIENTE%' ) and (TA.codEsquemaBD = 12)".
          /// </summary>
          public override void btnFiltrar_Click(object sender, EventArgs e)
          {
               base.btnFiltrar_Click(sender, e);
               // Only an exactly empty Text counts as empty. A box of spaces takes the else
               // branch, trims to "", and gives like '%%'. That matches every row with a non-null
               // name, description or alias.
               if (txtPalavra.Text == "")
                    cboPesquisa_SelectedIndexChanged(sender, e);
               else
               {
                    // Trims, upper-cases and doubles single quotes to match how
                    // qryLoadTabelasFiltro and qryLoadTabelasFiltroSchema use {0}.
                    string palavra = txtPalavra.Text.Trim().ToUpper().Replace("'", "''");
                    // Filled by exactly one branch below, according to the combo value.
                    string qryLoad = "";
                    // "0" is the all-schemas entry, so only the keyword condition applies.
                    if (cboPesquisa.SelectedValue.ToString() == "0")
                         qryLoad = string.Format(qryLoadTabelasFiltro, palavra);
                    else
                         qryLoad = string.Format(qryLoadTabelasFiltroSchema, palavra, cboPesquisa.SelectedValue.ToString());
                    // A failed load closes the whole screen.
                    if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, qryLoad, labCombo))
                         Close();
               }
               // The word is cleared after each search, so the next empty search reloads by
               // schema.
               txtPalavra.Text = "";
               // Calls the base handler directly, not this class's override. The override would
               // reload the grid and throw away the filtered rows.
               base.cboPesquisa_SelectedIndexChanged(sender, e);
               // Import follows the Add button's enabled state, while Columns and Attributes
               // follow the Edit button's.
               btnFuncao1.Enabled = btnIncluir.Enabled;
               btnFuncao2.Enabled = btnAlterar.Enabled;
               btnFuncao3.Enabled = btnAlterar.Enabled;
          }

          /// <summary>
          /// Adds nothing to the base Return behavior.
          /// </summary>
          public override void btnRetornar_Click(object sender, EventArgs e)
          {
               base.btnRetornar_Click(sender, e);
          }

          /// <summary>
          /// Opens the Columns window for the current row, or reuses an open one. It then reloads
          /// the grid by schema and selects the same row again.
          /// </summary>
          public override void btnFuncao2_Click(object sender, EventArgs e)
          {
               base.btnFuncao2_Click(sender, e);
               // Sets the shared menu item and table code before the Columns window opens, so they
               // are already in place when it reads them.
               FenraTec.clUsoGeral.itemMenuFennotra = FenraTec.clDicionario.palColunasTabela;
               // Looks the cell up by column index. This gives the same value that
               // Cells["codTabelaBD"] returns on the next line.
               FenraTec.clUsoGeral.contexto.codTabela = dtgTabela.CurrentRow.Cells[dtgTabela.Columns["codTabelaBD"].Index].Value.ToString();
               string chave = Convert.ToString(dtgTabela.CurrentRow.Cells["codTabelaBD"].Value);
               // Only one Columns window is kept, found by form name. When it is already open, it
               // is only given the new table code and activated. This relies on the form's Name
               // being "fmColuna".
               Form oFormColuna = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmColuna").FirstOrDefault();
               // Null means no open form has the Name "fmColuna", so a new window is created.
               if (oFormColuna == null)
               {
                    fmColuna dlg = new fmColuna();
                    dlg.Owner = this;
                    // Opens inside the same MDI parent, without blocking this screen.
                    dlg.MdiParent = MdiParent;
                    dlg.Tag = dtgTabela.CurrentRow.Cells[dtgTabela.Columns["codTabelaBD"].Index].Value.ToString();
                    // Show does not block. The reload below runs at once, while the Columns window
                    // stays open.
                    dlg.Show();
               }
               else
               {
                    oFormColuna.Tag = dtgTabela.CurrentRow.Cells[dtgTabela.Columns["codTabelaBD"].Index].Value.ToString();
                    oFormColuna.Activate();
               }
               FenraTec.clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
               // Goes through the override. If that load fails, the override returns early, and
               // fnSelecionarLinha below still runs on the grid as it stands.
               cboPesquisa_SelectedIndexChanged(sender, e);
               // Restores the row that was selected before the grid reload.
               FenraTec.clUsoGeral.fnSelecionarLinha(dtgTabela, "codTabelaBD", chave, 1);
          }

          /// <summary>
          /// Opens the import dialog for the combo's schema, then reloads the grid for that schema.
          /// When the situation check refuses, the handler returns before the base handler runs.
          /// </summary>
          public override void btnFuncao1_Click(object sender, EventArgs e)
          {
               // Import is refused when the selected row's indSituacao is "0". On an empty grid
               // the check is skipped and import goes ahead.
               if (dtgTabela.Rows.Count > 0)
                    if (dtgTabela.CurrentRow.Cells["indSituacao"].Value.ToString() == "0")
                    {
                         // Shows msgNaoVigente with an error icon, and the handler returns without
                         // importing.
                         MessageBox.Show(FenraTec.clUsoGeral.msgNaoVigente, "FENNOTRA",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                         return;
                    }
               // Reached only when the grid is empty or the selected row's indSituacao is not "0".
               base.btnFuncao1_Click(sender, e);
               // Set before the dialog is created, so the menu item is already in place when the
               // dialog opens.
               FenraTec.clUsoGeral.itemMenuFennotra = FenraTec.clDicionario.palImportarTabela;
               // The import dialog gets the combo's schema both through the shared context and
               // through Tag. "0" is passed on when all schemas are selected.
               FenraTec.clUsoGeral.contexto.codSchema = cboPesquisa.SelectedValue.ToString();
               fmTabelaImportar dlg = new fmTabelaImportar();
               dlg.Owner = this;
               dlg.Tag = cboPesquisa.SelectedValue.ToString();
               // Modal: the reloads below wait until the import dialog closes.
               dlg.ShowDialog();
               FenraTec.clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
               // If the reload fails, this returns without applying the combo filter again or
               // syncing the buttons.
               if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, string.Format(qryLoadTabelaPorSchema, cboPesquisa.SelectedValue.ToString()), labCombo))
                    return;
               // Reloads again through the override. The grid is therefore loaded once by the
               // schema query and once more by the combo rule, and the buttons are synced.
               cboPesquisa_SelectedIndexChanged(sender, e);

          }

          /// <summary>
          /// Opens the Attributes window for the current row, or reuses an open one. It then
          /// reloads the grid and selects the same row, in the same way as the Columns handler.
          /// </summary>
          public override void btnFuncao3_Click(object sender, EventArgs e)
          {
               base.btnFuncao3_Click(sender, e);
               // Set before the window is found or created, so the menu item changes even when an
               // open window is only activated.
               FenraTec.clUsoGeral.itemMenuFennotra = FenraTec.clDicionario.palAtributosTabela;
               // Saved before the reload below so the same row can be selected afterwards.
               string chave = Convert.ToString(dtgTabela.CurrentRow.Cells["codTabelaBD"].Value);
               // Same single-window rule as Columns, found by the name "fmAtributo".
               Form oFormAtributo = Application.OpenForms.Cast<Form>().Where(x => x.Name == "fmAtributo").FirstOrDefault();
               if (oFormAtributo == null)
               {
                    fmAtributo dlg = new fmAtributo();
                    dlg.Owner = this;
                    dlg.MdiParent = MdiParent;
                    // The Attributes window gets the table code only through Tag. Unlike Columns,
                    // contexto.codTabela is not set.
                    dlg.Tag = dtgTabela.CurrentRow.Cells[dtgTabela.Columns["codTabelaBD"].Index].Value.ToString();
                    // Non-modal, like Columns. The grid refresh below does not wait for the window
                    // to close.
                    dlg.Show();
               }
               else
               {
                    oFormAtributo.Tag = dtgTabela.CurrentRow.Cells[dtgTabela.Columns["codTabelaBD"].Index].Value.ToString();
                    oFormAtributo.Activate();
               }
               FenraTec.clUsoGeral.fnCriarEnderecosCombo(cboPesquisa);
               // Goes through the override, so a failed load skips its button sync, while the row
               // selection below still runs.
               cboPesquisa_SelectedIndexChanged(sender, e);
               FenraTec.clUsoGeral.fnSelecionarLinha(dtgTabela, "codTabelaBD", chave, 1);
          }
          /// <summary>
          /// Wired to the grid's SelectionChanged in InitializeComponent. It runs on every change
          /// of selection, grid reloads included.
          /// </summary>
          private void dtgTabela_SelectionChanged(object sender, EventArgs e)
          {
               // Shows the selected row's description in the footer label.
               labDescricao.Text = FenraTec.clUsoGeral.fnDtgObservacao(dtgTabela, "txtDescricao");
          }

          /// <summary>
          /// "0" loads every schema. Any other value loads only that schema. When a load fails,
          /// this returns early and skips the base handler and the button sync.
          /// </summary>
          public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
          {
               // Example: a SelectedValue of "7" gives "and (CS.codigo = 7)". CS.codigo is joined
               // to TA.codEsquemaBD, so this keeps only the tables of schema 7.
               if (cboPesquisa.SelectedValue.ToString() != "0")
               {
                    if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, string.Format(qryLoadTabelaPorSchema, cboPesquisa.SelectedValue.ToString()), labCombo))
                         return;
               }
               else
               {
                    if (!FenraTec.clUsoGeral.fnCarregaGrid(dtgTabela, qryLoadTabelas, labCombo))
                         return;
               }
               // Runs only after a successful load. The lines after it then copy the Add and Edit
               // buttons' enabled state, as it stands after the base handler, onto the three
               // function buttons.
               base.cboPesquisa_SelectedIndexChanged(sender, e);
               btnFuncao1.Enabled = btnIncluir.Enabled;
               btnFuncao2.Enabled = btnAlterar.Enabled;
               btnFuncao3.Enabled = btnAlterar.Enabled;
          }

          /// <summary>
          /// Wired to the form's Activated event in InitializeComponent. The body is empty, so
          /// activation does nothing here.
          /// </summary>
          private void fmTabela_Activated(object sender, EventArgs e)
          {
          }

          /// <summary>
          /// Raised by the grid's Scroll event, so access data is recorded once per scroll event,
          /// whether it comes from the scroll bar or the keyboard.
          /// </summary>
          private void dtgTabela_Scroll(object sender, ScrollEventArgs e)
          {
               // Each grid scroll records access data for this form.
               FenraTec.clUsoGeral.fnRegistrarDadosAcesso(this);
          }

          /// <summary>
          /// Standard dispose pattern: managed designer components are released only when disposing
          /// is true.
          /// </summary>
          protected override void Dispose(bool disposing)
          {
               // Designer containers are disposed only on an explicit Dispose, not from the
               // finalizer.
               if (disposing && (components != null))
               {
                    components.Dispose();
               }
               // The base dispose runs whether or not this class had components to release.
               base.Dispose(disposing);
          }

          /// <summary>
          /// Designer layout. The grid is docked to fill the inherited panCentral. The order in
          /// Columns.AddRange sets the cell indexes, so index 0 is Name and index 1 is Alias. The
          /// grid's Scroll and SelectionChanged handlers and the form's Activated handler are wired
          /// here. SuspendLayout and BeginInit are paired with ResumeLayout and EndInit at the end,
          /// so layout is computed once after all properties are set.
          /// </summary>
          private void InitializeComponent()
          {
               this.dtgTabela = new System.Windows.Forms.DataGridView();
               this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.txtAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.txtDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.txtCardinalidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.txtCadastroBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.maxElementosPesquisa = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.txtSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.indCardinalidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.indCadastroBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.indSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.codTabelaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.codEsquemaBD = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.panCentral.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.dtgTabela)).BeginInit();
               this.SuspendLayout();
               // 
               // panCentral
               // 
               this.panCentral.Controls.Add(this.dtgTabela);
               this.panCentral.Size = new System.Drawing.Size(1136, 391);
               // 
               // dtgTabela
               // 
               this.dtgTabela.AllowUserToAddRows = false;
               this.dtgTabela.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
               this.dtgTabela.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtNome,
            this.txtAlias,
            this.txtDescricao,
            this.Local,
            this.txtCardinalidade,
            this.txtCadastroBase,
            this.maxElementosPesquisa,
            this.txtSituacao,
            this.indCardinalidade,
            this.indCadastroBase,
            this.indSituacao,
            this.codTabelaBD,
            this.codEsquemaBD});
               this.dtgTabela.Dock = System.Windows.Forms.DockStyle.Fill;
               this.dtgTabela.Location = new System.Drawing.Point(0, 0);
               this.dtgTabela.MultiSelect = false;
               this.dtgTabela.Name = "dtgTabela";
               this.dtgTabela.ReadOnly = true;
               this.dtgTabela.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
               this.dtgTabela.Size = new System.Drawing.Size(1136, 391);
               this.dtgTabela.TabIndex = 1;
               this.dtgTabela.TabStop = false;
               this.dtgTabela.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dtgTabela_Scroll);
               this.dtgTabela.SelectionChanged += new System.EventHandler(this.dtgTabela_SelectionChanged);
               // 
               // txtNome
               // 
               this.txtNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
               this.txtNome.DataPropertyName = "txtNome";
               this.txtNome.HeaderText = "Tabela*";
               this.txtNome.Name = "txtNome";
               this.txtNome.ReadOnly = true;
               this.txtNome.Width = 82;
               // 
               // txtAlias
               // 
               this.txtAlias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
               this.txtAlias.DataPropertyName = "txtAlias";
               this.txtAlias.HeaderText = "Alias*";
               this.txtAlias.Name = "txtAlias";
               this.txtAlias.ReadOnly = true;
               this.txtAlias.Width = 68;
               // 
               // txtDescricao
               // 
               this.txtDescricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
               this.txtDescricao.DataPropertyName = "txtDescricao";
               this.txtDescricao.HeaderText = "Descrição*";
               this.txtDescricao.Name = "txtDescricao";
               this.txtDescricao.ReadOnly = true;
               // 
               // Local
               // 
               this.Local.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
               this.Local.DataPropertyName = "Local";
               this.Local.HeaderText = "Schema";
               this.Local.Name = "Local";
               this.Local.ReadOnly = true;
               this.Local.Width = 85;
               // 
               // txtCardinalidade
               // 
               this.txtCardinalidade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
               this.txtCardinalidade.DataPropertyName = "txtCardinalidade";
               this.txtCardinalidade.HeaderText = "Cardinalidade";
               this.txtCardinalidade.Name = "txtCardinalidade";
               this.txtCardinalidade.ReadOnly = true;
               this.txtCardinalidade.Width = 127;
               // 
               // txtCadastroBase
               // 
               this.txtCadastroBase.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
               this.txtCadastroBase.DataPropertyName = "txtCadastroBase";
               this.txtCadastroBase.HeaderText = "Cadastro Base";
               this.txtCadastroBase.Name = "txtCadastroBase";
               this.txtCadastroBase.ReadOnly = true;
               this.txtCadastroBase.Width = 116;
               // 
               // maxElementosPesquisa
               // 
               this.maxElementosPesquisa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
               this.maxElementosPesquisa.DataPropertyName = "maxElementosPesquisa";
               this.maxElementosPesquisa.HeaderText = "Máximo";
               this.maxElementosPesquisa.Name = "maxElementosPesquisa";
               this.maxElementosPesquisa.ReadOnly = true;
               this.maxElementosPesquisa.Width = 84;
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
               // indCardinalidade
               // 
               this.indCardinalidade.DataPropertyName = "indCardinalidade";
               this.indCardinalidade.HeaderText = "indCardinalidade";
               this.indCardinalidade.Name = "indCardinalidade";
               this.indCardinalidade.ReadOnly = true;
               this.indCardinalidade.Visible = false;
               // 
               // indCadastroBase
               // 
               this.indCadastroBase.DataPropertyName = "indCadastroBase";
               this.indCadastroBase.HeaderText = "indCadastroBase";
               this.indCadastroBase.Name = "indCadastroBase";
               this.indCadastroBase.ReadOnly = true;
               this.indCadastroBase.Visible = false;
               // 
               // indSituacao
               // 
               this.indSituacao.DataPropertyName = "indSituacao";
               this.indSituacao.HeaderText = "indSituacao";
               this.indSituacao.Name = "indSituacao";
               this.indSituacao.ReadOnly = true;
               this.indSituacao.Visible = false;
               // 
               // codTabelaBD
               // 
               this.codTabelaBD.DataPropertyName = "codTabelaBD";
               this.codTabelaBD.HeaderText = "codTabelaBD";
               this.codTabelaBD.Name = "codTabelaBD";
               this.codTabelaBD.ReadOnly = true;
               this.codTabelaBD.Visible = false;
               // 
               // codEsquemaBD
               // 
               this.codEsquemaBD.DataPropertyName = "codEsquemaBD";
               this.codEsquemaBD.HeaderText = "codEsquemaBD";
               this.codEsquemaBD.Name = "codEsquemaBD";
               this.codEsquemaBD.ReadOnly = true;
               this.codEsquemaBD.Visible = false;
               // 
               // fmTabela
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.ClientSize = new System.Drawing.Size(1136, 598);
               this.KeyPreview = true;
               this.Margin = new System.Windows.Forms.Padding(5);
               this.Name = "fmTabela";
               this.Text = "fmTabela";
               this.Activated += new System.EventHandler(this.fmTabela_Activated);
               this.panCentral.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.dtgTabela)).EndInit();
               this.ResumeLayout(false);

          }
     }
}
