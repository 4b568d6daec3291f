/*
 * Lists the active themes next to the acervo whose code the form's Tag holds, and lets the user
 * tick which ones are linked to it. Loading formats the theme query with Tag, fills the grid,
 * rewrites each row's table column with a path built from codTabelaBD, and the Shown handler then
 * ticks rows already stored as linked. Saving queues one transaction that inserts ticked themes,
 * deletes unticked ones, wipes every non-theme row of the acervo and rebuilds the dimension and
 * element-type rows from the theme attributes. After commit it opens fmAcervoObjeto with the same
 * Tag. Filtering reloads the grid with a search word and re-applies the stored ticks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenraTec;

namespace Fennotra
{
    public partial class fmAcervoTema : Modelos.fmModeloAlteracaoDetalhe
    {
        public fmAcervoTema()
        {
            InitializeComponent();
        }

        /// <summary>
        /// {0} is codAcervo and {1} is written into indTipoObjeto. The LEFT OUTER JOIN keeps every
        /// active theme whether linked or not, so indSelecao is the linked codTema or 0 when no
        /// AcervoObjeto row matched.
        /// </summary>
        private string qryLoadTemasAcervoIni = "SELECT TE.txtNome, TE.txtDescricao, AO.codAcervo, TE.codTema AS codObjeto, T2.txtDescricao AS txtObjeto, SO.txtAlias AS txtOrigem,(SELECT txtAlias FROM fennotra.Servidor WHERE (codServidor = AO.codServidor)) AS txtDestino, AO.codServidor, coalesce(AO.codTema,0) AS indSelecao, {1} AS indTipoObjeto, SO.codServidor AS codServidorOrigem, TB.codTabelaBD FROM fennotra.Tema TE LEFT OUTER JOIN fennotra.AcervoObjeto AO ON AO.codTema = TE.codTema AND AO.codAcervo ={0} AND AO.indTipoObjeto = 3 INNER JOIN fennotra.TipoConstante T2 ON T2.codTabela = 4 AND T2.codChave = 3 INNER JOIN fennotra.TabelaBD TB ON TB.codTabelaBD = TE.codTabelaBD INNER JOIN fennotra.EsquemaBD ES ON ES.codEsquemaBD = TB.codEsquemaBD INNER JOIN fennotra.BancoDados BD ON BD.codBancoDados = ES.codBancoDados INNER JOIN fennotra.Servidor SO ON SO.codServidor = BD.codServidor WHERE  (TE.indSituacao = 1) ";
        /// <summary>
        /// Built on each read so that ORDER BY always comes after the WHERE clause.
        /// </summary>
        private string qryLoadTemasAcervo { get { return qryLoadTemasAcervoIni + qryOrdem; } }
        /// <summary>
        /// The filter goes between the base WHERE and ORDER BY, which is why it opens with "and".
        /// </summary>
        private string qryLoadTemasAcervoFiltro { get { return qryLoadTemasAcervoIni + qryFiltro + qryOrdem; } }
        private string qryOrdem = " order by TE.txtNome ";
        /// <summary>
        /// {2} is the caller's upper-cased word with quotes doubled; a word "ab" gives like '%AB%',
        /// matching it anywhere in the name or description.
        /// </summary>
        private string qryFiltro = " and (upper (TE.txtNome) like '%{2}%' or upper(TE.txtDescricao) like '%{2}%') ";

        /// <summary>
        /// Insert-select guarded by NOT EXISTS, so a theme already linked to the acervo gets no
        /// second row. PostgreSQL and SQL Server accept SELECT without FROM; the other branch
        /// selects from dual. Placeholders: {0} indSituacao, {1} codAcervo, {2} indTipoObjeto, {3}
        /// codTema, {4} codServidor.
        /// </summary>
        private string sqlInsertTemasAcervo
        { get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql || clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer)
                    return "Insert  into fennotra.AcervoObjeto (indSituacao,codAcervo,indTipoObjeto,codTema,codServidor) Select {0}, {1}, {2}, {3}, {4}  where not exists (select * from fennotra.AcervoObjeto where codAcervo = {1} and codTema = {3} )";
                else
                    return "Insert  into fennotra.AcervoObjeto (indSituacao,codAcervo,indTipoObjeto,codTema,codServidor) Select {0}, {1}, {2}, {3}, {4}  from dual where not exists (select * from fennotra.AcervoObjeto where codAcervo = {1} and codTema = {3} )"; }
          set { } }


        /// <summary>
        /// Adds one row per distinct active dimension reached from the acervo's theme rows through
        /// TemaAtributo and Atributo, taking the server of the table holding the dimension's code
        /// column. {0} is the object type, {1} the attribute class, {2} codAcervo; NOT EXISTS skips
        /// dimensions already present.
        /// </summary>
        private string qryInsertDimensaoAcervo = "insert  into fennotra.AcervoObjeto (indSituacao, codAcervo, indTipoObjeto, codDimensao, codServidor)select distinct 1,AO.codAcervo,{0},AT.codDimensao, BD.codServidor from fennotra.AcervoObjeto AO inner join fennotra.TemaAtributo TA on TA.codTema = AO.codTema inner join fennotra.Atributo AT on AT.codAtributo = TA.codAtributo inner join fennotra.Dimensao DI on DI.codDimensao = AT.codDimensao inner join fennotra.ColunaTabela CT on DI.codCodigoTabela = CT.codColunaTabela inner join fennotra.TabelaBD TB on CT.codTabelaBD = TB.codTabelaBD inner join fennotra.EsquemaBD ES on ES.codEsquemaBD = TB.codEsquemaBD inner join fennotra.BancoDados BD on BD.codBancoDados = ES.codBancoDados inner join fennotra.Servidor SE on SE.codServidor = BD.codServidor where AT.indSituacao = 1 and AT.indClasse = {1} and AO.codAcervo = {2} and not exists (select * from fennotra.AcervoObjeto where codAcervo = AO.codAcervo and codDimensao = AT.codDimensao and indTipoObjeto = {0}) ";
        /// <summary>
        /// Same shape as the dimension insert, but follows TipoElemento.codChaveElemento to the
        /// column whose table supplies the server.
        /// </summary>
        private string qryInsertTipoElementoAcervo = "insert  into fennotra.AcervoObjeto (indSituacao, codAcervo, indTipoObjeto, codTipoElemento, codServidor) select distinct 1,AO.codAcervo,{0},AT.codTipoElemento, BD.codServidor from fennotra.AcervoObjeto AO inner join fennotra.TemaAtributo TA on TA.codTema = AO.codTema inner join  fennotra.Atributo AT on AT.codAtributo = TA.codAtributo inner join fennotra.TipoElemento TE on TE.codTipoElemento = AT.codTipoElemento inner join fennotra.ColunaTabela CT on TE.codChaveElemento = CT.codColunaTabela inner join fennotra.TabelaBD TB on CT.codTabelaBD = TB.codTabelaBD inner join fennotra.EsquemaBD ES on ES.codEsquemaBD = TB.codEsquemaBD inner join fennotra.BancoDados BD on BD.codBancoDados = ES.codBancoDados inner join fennotra.Servidor SE on SE.codServidor = BD.codServidor where AT.indSituacao = 1 and AT.indClasse = {1} and AO.codAcervo = {2} and not exists (select * from fennotra.AcervoObjeto where codAcervo = Ao.codAcervo and codTipoElemento = AT.codTipoElemento and indTipoObjeto = {0})";
        /// <summary>
        /// Removes one theme link: {0} codAcervo, {1} codTema, {2} the theme object type.
        /// </summary>
        private string qryDeleteTemaAcervo = "delete from fennotra.AcervoObjeto Where codAcervo = {0} and codTema = {1} and indTipoObjeto = {2} ";
        /// <summary>
        /// Removes every row of the acervo whose type is not {1}, so all dimension and element rows
        /// go and are rebuilt afterwards.
        /// </summary>
        private string qryDeleteDimensaoElementoAcervo = "delete from fennotra.AcervoObjeto Where codAcervo = {0} and indTipoObjeto != {1} ";

        private string qryAcervo = "select txtNome from fennotra.acervo where codAcervo = {0} ";

        /// <summary>
        /// Tag must hold the acervo code before the form loads; a null Tag makes ToString throw
        /// here.
        /// </summary>
        public override void fmModeloAlteracaoDetalhe_Load(object sender, EventArgs e)
        {

            btnFuncao2.Visible = true;
            btnFuncao2.Text = clDicionario.palMarcarTodos;

            txtPalavra.Visible = true;
            btnFiltrar.Visible = true;

            base.fmModeloAlteracaoDetalhe_Load(sender, e);

            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade + ":" + clDicionario.palTemasAcervo.ToUpper();
            labAcervo.Text = clUsoGeral.bdInterfaceExecuteScalar(string.Format(qryAcervo, Tag.ToString()));

            // The local shadows the property of the same name; {0} receives Tag and {1} the theme
            // object type.
            var qryLoadTemasAcervo = string.Format(this.qryLoadTemasAcervo, Tag.ToString(),  (int)clUsoGeral.ObjetoFennotra.Tema);

            clUsoGeral.fnCarregaGrid(dtgTemas, qryLoadTemasAcervo, labFuncionalidade);
            // Replaces the alias from the query with the path caminhoObjeto builds; each row's
            // codTabelaBD must be non-null for ToString.
            for (int rowTema = 0; rowTema < dtgTemas.Rows.Count; rowTema++)
            {
                

                dtgTemas.Rows[rowTema].Cells["txtOrigem"].Value = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, dtgTemas.Rows[rowTema].Cells["codTabelaBD"].Value.ToString(),
                      clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, "");
            }


        }

        public override void btnSalvar_Click(object sender, EventArgs e)
        {
            string qrySalvar = "";

            base.btnSalvar_Click(sender, e);

            // Cells are compared as the string "1" because the checkbox column's TrueValue is "1".
            int temTemaSelecionado = 0;

            for (int rowTema = 0; rowTema < dtgTemas.RowCount; rowTema++)
            {
                if (dtgTemas.Rows[rowTema].Cells["chbSelecionar"].Value != null)
                    if (dtgTemas.Rows[rowTema].Cells["chbSelecionar"].Value.ToString() == "1")
                    temTemaSelecionado++;
            }

            // With nothing ticked, answering Yes continues and the save removes all theme links
            // and all dimension and element rows of the acervo.
            if (temTemaSelecionado == 0)
            {
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgSemTemas, "FENNOTRA",
             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

            }

            // Everything queued with incluir up to concluir belongs to one transaction.
            clUsoGeral.bdInterfaceEmTransacao.iniciar();

            // Each grid row yields exactly one statement, an insert when ticked and a delete
            // otherwise; themes hidden by a filter are not in the grid and stay untouched.
            for (int rowTema = 0; rowTema < dtgTemas.RowCount; rowTema++)
            {
                if (dtgTemas.Rows[rowTema].Cells["chbSelecionar"].Value != null)
                    if (dtgTemas.Rows[rowTema].Cells["chbSelecionar"].Value.ToString() == "1")
                {
                    qrySalvar = string.Format(sqlInsertTemasAcervo, 1, Tag.ToString(),
                        (int)clUsoGeral.ObjetoFennotra.Tema,
                        dtgTemas.Rows[rowTema].Cells["codObjeto"].Value.ToString(),
                        dtgTemas.Rows[rowTema].Cells["codServidorOrigem"].Value.ToString());

                    clUsoGeral.bdInterfaceEmTransacao.incluir(qrySalvar);
                }
                else
                {
                    qrySalvar = string.Format(qryDeleteTemaAcervo, Tag.ToString(),  dtgTemas.Rows[rowTema].Cells["codObjeto"].Value.ToString(),
                        (int)clUsoGeral.ObjetoFennotra.Tema);

                    clUsoGeral.bdInterfaceEmTransacao.incluir(qrySalvar);

                }
            }

            // Queued after the theme statements so the rebuild below starts from no dimension or
            // element rows.
            qrySalvar = string.Format(qryDeleteDimensaoElementoAcervo, Tag.ToString(), (int)clUsoGeral.ObjetoFennotra.Tema);
            clUsoGeral.bdInterfaceEmTransacao.incluir(qrySalvar);


            // Dimensions are derived from the theme links queued above, so this order must stay.
            qrySalvar = string.Format(qryInsertDimensaoAcervo, (int)clUsoGeral.ObjetoFennotra.Dimensão, 
                                                                (int)clUsoGeral.TipoAtributo.Dimensão, Tag.ToString());
            clUsoGeral.bdInterfaceEmTransacao.incluir(qrySalvar);

            // Element types use the same derivation as dimensions, with their own object type and
            // attribute class.
            qrySalvar = string.Format(qryInsertTipoElementoAcervo, (int)clUsoGeral.ObjetoFennotra.Elemento,
                                                                (int)clUsoGeral.TipoAtributo.Elemento, Tag.ToString());
            clUsoGeral.bdInterfaceEmTransacao.incluir(qrySalvar);


            clUsoGeral.bdInterfaceEmTransacao.concluir();

            clUsoGeral.mensagemFennotra(clUsoGeral.msgExito, "FENNOTRA",
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);

             clUsoGeral.mensagemFennotra(clUsoGeral.msgVerificarServidoresContexto, "FENNOTRA",
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The next form receives the same Tag and, on its labFuncionalidade inside
            // tblSuperior, this form's label Tag; it is shown modally.
            fmAcervoObjeto fmRetorno = new fmAcervoObjeto();
            TableLayoutPanel tableLayoutRetorno = new TableLayoutPanel();

            fmRetorno.Tag = Tag;
            tableLayoutRetorno = (TableLayoutPanel)fmRetorno.Controls["tblSuperior"];
            tableLayoutRetorno.Controls["labFuncionalidade"].Tag = labFuncionalidade.Tag;

            fmRetorno.ShowDialog();


        }

        /// <summary>
        /// Ticks rows whose stored indSelecao is not "0". It never clears a tick, so calling it
        /// again only restores the stored links.
        /// </summary>
        private void fmAcervoTema_Shown(object sender, EventArgs e)
        {

            for (int rowTema = 0; rowTema < dtgTemas.RowCount; rowTema++)
            {
                if (dtgTemas.Rows[rowTema].Cells["indSelecao"].Value.ToString() != "0")
                    dtgTemas.Rows[rowTema].Cells["chbSelecionar"].Value = "1";
            }

        }

        /// <summary>
        /// Toggling the chbSelecionar cell is left to usrClickGrid.
        /// </summary>
        private void dtgTemas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clUsoGeral.usrClickGrid(dtgTemas, e, "chbSelecionar");
        }

        /// <summary>
        /// CurrentRow is null while the grid has no current row; then the buttons and description
        /// stay as they were.
        /// </summary>
        private void dtgTemas_SelectionChanged(object sender, EventArgs e)
        {

            if (dtgTemas.CurrentRow == null)
                return;

            // Saving and mark-all are only enabled while the grid has rows.
            btnSalvar.Enabled = dtgTemas.Rows.Count > 0;
            btnFuncao2.Enabled = btnSalvar.Enabled;

            labDescricao.Text = clUsoGeral.fnDtgObservacao(dtgTemas, "txtDescricao");
        }

        /// <summary>
        /// Re-applies the stored ticks after a header click.
        /// </summary>
        private void dtgTemas_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            fmAcervoTema_Shown(sender, e);
        }

        /// <summary>
        /// Scrolling records access data for this form through fnRegistrarDadosAcesso.
        /// </summary>
        private void dtgTemas_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);

        }

        public override void btnFiltrar_Click(object sender, EventArgs e)
        {

            base.btnFiltrar_Click(sender, e);


            // The word is trimmed, upper-cased and has quotes doubled, so " o'brien " becomes
            // O''BRIEN inside the LIKE pattern.
            var qryLoadTemasAcervoFiltro = string.Format(this.qryLoadTemasAcervoFiltro, Tag.ToString(),  (int)clUsoGeral.ObjetoFennotra.Tema, txtPalavra.Text.Trim().ToUpper().Replace("'", "''"));

            clUsoGeral.fnCarregaGrid(dtgTemas, qryLoadTemasAcervoFiltro, labFuncionalidade);
            for (int rowTema = 0; rowTema < dtgTemas.Rows.Count; rowTema++)
            {


                dtgTemas.Rows[rowTema].Cells["txtOrigem"].Value = clUsoGeral.caminhoObjeto(clUsoGeral.ObjetoBD.Tabela, dtgTemas.Rows[rowTema].Cells["codTabelaBD"].Value.ToString(),
                      clUsoGeral.ObjetoBD.Tabela, clUsoGeral.RepositorioObjeto.Logico, "");
            }

            // Reloading drops unsaved ticks; only links already stored are ticked again, and the
            // search box is then cleared.
            fmAcervoTema_Shown(sender, e);
            txtPalavra.Text = "";

        }

        /// <summary>
        /// Marks or unmarks every row's checkbox through selecionarGrid, which also receives the
        /// button.
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {
            base.btnFuncao2_Click(sender, e);
            clUsoGeral.selecionarGrid(btnFuncao2, dtgTemas, "chbSelecionar");
        }
    }
}
