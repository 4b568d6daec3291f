/*
 * Lists access-history events from fennotra.historicoAcesso in a grid. For the selected row it
 * shows the stored form image beside the grid and lists the logged database operations in
 * labDescricao. Each query comes from a property that picks the text for the configured database
 * server. The grid query's Where clause is built from three fragments: visibility, the chosen user
 * and an optional date filter. Load fills the user combo and the grid, and Activated reloads the
 * grid. The combo and the filter button rebuild the user fragment. Selection and scroll refresh
 * the image and then the operations, and double-clicks open detail dialogs that get their data
 * through Tag.
 */
using Fennotra;
using FenraTec;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Fennotra
{
    /// <summary>
    /// Modelo geral de consulta simples com duas possibilidades de botões inferiores
    /// </summary>
    public partial class fmRegistroAcesso : Modelos.fmModeloAlteracao
    {
        /// <summary>
        /// Operations table from the latest exibeSQL call. labDescricao_DoubleClick hands it to the
        /// detail dialog, so that dialog shows the operations of the row exibeSQL last read.
        /// btnFuncao2_Click uses a local table of the same name and leaves this field unchanged.
        /// </summary>
        System.Data.DataTable tabCMD;

        /// <summary>
        /// Picks the grid query for the configured server. For any server outside the four it
        /// returns an empty string, so String.Format yields an empty query.
        /// </summary>
        string qryLoadAcessos
        {
            get { if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryLoadAcessosOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryLoadAcessosSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryLoadAcessosMy;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryLoadAcessosPgSql; else return ""; }

        }

        /// <summary>
        /// Combo fill query for the configured server. Every variant aliases the user code as
        /// codItem and "login - name" as txtItem, and only the concatenation syntax differs.
        /// </summary>
        string qryUsuario
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryUsuarioOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryUsuarioSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryUsuarioMy;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryUsuarioPgSql; else return "";
            }

        }

        /// <summary>
        /// Date filter fragment for the configured server. It formats datHoraEvento the same way as
        /// the grid column, so the typed text matches what the user sees. For example, 14:3 matches
        /// events from 14:30 to 14:39 on any day.
        /// </summary>
        string qryFiltro
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryFiltroOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryFiltroSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryFiltroMy;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryFiltroPgSql; else return "";
            }

        }

        /// <summary>
        /// Operations logged for one access id on the configured server, joined to
        /// fennotra.TipoConstante to get each operation's description.
        /// </summary>
        string qryOperacoesBD
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.Oracle) return qryOperacoesBDOra;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.SQLServer) return qryOperacoesBDSql;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.MySql) return qryOperacoesBDMy;
                else if (clUsoGeral.ServidorBDFennotra == clUsoGeral.ServidorBD.PgSql) return qryOperacoesBDPgSql; else return "";
            }

        }


        /// <summary>
        /// Falls back to "0" when the context collection is the text "null" or empty, so the
        /// coalesce comparisons in qryVisbilidade always get a number. The setter discards the
        /// value.
        /// </summary>
        string codAcervoRegistro
        {
            get { if (clUsoGeral.contexto.Acervo == "null" || clUsoGeral.contexto.Acervo == "" ) return "0"; 
                    else  return clUsoGeral.contexto.Acervo; }

            set { }

        }


        /// <summary>
        /// Builds the first condition after Where, so it must not start with "and"; the user and
        /// date fragments that follow each start with " and ". Usuario limits events to the
        /// logged user, Departamento to the user's unit, and Geral only to the collection.
        /// </summary>
        string qryVisbilidade
        {
            
            get
            {
                switch (clUsoGeral.indVisibilidadeUsuario)
                {
                    // Example: login 7 and collection 3 give " codUsuario = 7 and
                    // coalesce(codAcervo,0) = 3 ". With coalesce, rows whose codAcervo is null
                    // count as collection 0.
                    case clUsoGeral.Visbilidade.Usuario: return String.Format(" codUsuario = {0} and coalesce(codAcervo,0) = {1} ", clUsoGeral.codUsrLogin, codAcervoRegistro);
                    // Filters by collection only, so events of every user in the collection are
                    // visible.
                    case clUsoGeral.Visbilidade.MesmoAcervo: return String.Format(" coalesce(codAcervo,0)  = {0} ", codAcervoRegistro);          
                    // Also requires the event's unit to equal the logged user's unit code.
                    case clUsoGeral.Visbilidade.MesmaUnidadeAcervo: return String.Format(" codUnidadeAuditoria = {0} and coalesce(codAcervo,0)  = {1} ", clUsoGeral.usrCodigoUnidade, codAcervoRegistro);      
                    default: return "Erro";
                }

            }

            set { }


        }



        /// <summary>
        /// {0} takes qryVisbilidade, {1} the user fragment and {2} the date filter, and the newest
        /// events come first. The date is returned as text under the alias datHoraEvento, so the
        /// grid column bound to that name shows it already formatted.
        /// </summary>
        string qryLoadAcessosOra = "select codHistoricoAcesso, to_char(datHoraEvento,'dd/mm/yyyy hh24:mi:ss') datHoraEvento, txtCodUsuario, txtPerfil, txtAcervo, txtFormulario, txtEvento, txtUnidade,  codUsuario, codUnidadeAuditoria, codPerfilUsuario, codAcervo from fennotra.historicoAcesso Where {0} {1} {2} order by codHistoricoAcesso desc ";
        string qryLoadAcessosSql = "select codHistoricoAcesso, convert(varchar,datHoraEvento,103)+ ' ' +convert(varchar,datHoraEvento,108) datHoraEvento, txtCodUsuario, txtPerfil, txtAcervo, txtFormulario, txtEvento, txtUnidade,  codUsuario, codUnidadeAuditoria, codPerfilUsuario, codAcervo from fennotra.historicoAcesso Where {0} {1} {2} order by codHistoricoAcesso desc ";
        string qryLoadAcessosMy = "select codHistoricoAcesso, date_format(datHoraEvento,'%d/%m/%Y %H:%i:%s') datHoraEvento, txtCodUsuario, txtPerfil, txtAcervo, txtFormulario, txtEvento, txtUnidade,  codUsuario, codUnidadeAuditoria, codPerfilUsuario, codAcervo from fennotra.historicoAcesso Where {0} {1} {2} order by codHistoricoAcesso desc ";
        string qryLoadAcessosPgSql = "select codHistoricoAcesso, to_char(datHoraEvento,'dd/mm/yyyy hh24:mi:ss') datHoraEvento, txtCodUsuario, txtPerfil, txtAcervo, txtFormulario, txtEvento, txtUnidade,  codUsuario, codUnidadeAuditoria, codPerfilUsuario, codAcervo from fennotra.historicoAcesso Where {0} {1} {2} order by codHistoricoAcesso desc ";

        string qryUsuarioOra = "Select codUsuario AS codItem, codLoginAcesso||' - '|| txtNome AS txtItem from fennotra.usuario order by txtNome ";
        string qryUsuarioSql = "Select codUsuario AS codItem, codLoginAcesso+' - '+txtNome AS txtItem from fennotra.usuario order by txtNome ";
        string qryUsuarioMy = "Select codUsuario AS codItem, concat(codLoginAcesso,' - ',txtNome) AS txtItem from fennotra.usuario order by txtNome ";
        string qryUsuarioPgSql = "Select codUsuario AS codItem, concat(codLoginAcesso,' - ',txtNome) AS txtItem from fennotra.usuario order by txtNome ";

        /// <summary>
        /// Appended as {1} of the grid query. Its leading "and" joins it to the visibility
        /// condition.
        /// </summary>
        string qrySelUsuario = " and codUsuario = {0} ";


        /// <summary>
        /// {0} is the user's text with quotes doubled by btnFiltrar_Click. The % signs on both
        /// sides make it a substring match.
        /// </summary>
        string qryFiltroOra = " and to_char(datHoraEvento,'dd/mm/yyyy hh24:mi:ss') like upper('%{0}%') ";
        string qryFiltroSql = " and convert(varchar,datHoraEvento,103)+ ' ' +convert(varchar,datHoraEvento,108) like upper('%{0}%') ";
        string qryFiltroMy = " and date_format(datHoraEvento,'%d/%m/%Y %H:%i:%s')  like upper('%{0}%') ";
        string qryFiltroPgSql = " and to_char(datHoraEvento,'dd/mm/yyyy hh24:mi:ss') like upper('%{0}%') "; 
        

        string qryLimitesGrid = "select nvl(max(numColuna),0) colunas, nvl(max(numLinha),0) linhas from fennotra.DadosFormulario where codHistoricoAcesso = {0} ";
        string qryDados = "select * from fennotra.DadosFormulario where codHistoricoAcesso = {0} order by numLinha,numColuna ";

        /// <summary>
        /// Current user fragment; empty means every user visible under qryVisbilidade. The combo
        /// and filter handlers write it, and every grid reload reads it.
        /// </summary>
        string qryGridPorUsuario = "";


        string fmtColuna = "col{0}";

        string qryOperacoesBDOra = @"select codOperacaoBD, txtDescricao, txtConexao, to_char(datOperacao,'dd/mm/yyyy hh24:mi:ss') txtData from fennotra.logOperacaoBD 
                                 inner join fennotra.TipoConstante on indProduto = codChave and codTabela = 9 
                                 Where codHistoricoAcesso = {0} order by codOperacaoBD ";

        string qryOperacoesBDSql = @"select codOperacaoBD, txtDescricao, txtConexao, convert(varchar,datOperacao,103)+ ' ' +convert(varchar,datOperacao,108)  txtData from fennotra.logOperacaoBD 
                                inner join fennotra.TipoConstante on indProduto = codChave and codTabela = 9 
                                    Where codHistoricoAcesso = {0} order by codOperacaoBD ";

        string qryOperacoesBDMy = @"select codOperacaoBD, txtDescricao, txtConexao, date_format(datOperacao,'%d/%m/%Y %H:%i:%s') txtData from fennotra.logOperacaoBD 
                                    inner join fennotra.TipoConstante on indProduto = codChave and codTabela = 9 
                                    Where codHistoricoAcesso = {0} order by codOperacaoBD ";

        string qryOperacoesBDPgSql = @"select codOperacaoBD, txtDescricao, txtConexao, to_char(datOperacao,'dd/mm/yyyy hh24:mi:ss') txtData from fennotra.logOperacaoBD 
                                    inner join fennotra.TipoConstante on indProduto = codChave and codTabela = 9 
                                    Where codHistoricoAcesso = {0} order by codOperacaoBD ";


        /// <summary>
        /// Header line for one operation, with the id padded to 15 digits: operation 42 shows as
        /// 000000000000042 followed by date, description and connection.
        /// </summary>
        string fmtLinhaSql = "{0:000000000000000} - {1} - {2} - {3} ";
        /// <summary>
        /// Second line per operation, carrying the recovered SQL text after " =&gt; ".
        /// </summary>
        string fmtLinhaCMD = " => {0}";
        
        public fmRegistroAcesso()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Faz o preenchimento do combo de acordo com a query passada por parâmetro, além de ajustar o label descritor
        /// do combobox de acordo com o que se está preenchendo
        ///
        /// Carrega o grid com os registros de acesso visíveis ao usuário
        /// </summary>
        public override void fmModeloAlteracao_Load(object sender, EventArgs e)
        {
            labCombo.Text = "Usuário";

            base.fmModeloAlteracao_Load(sender, e);

            
            // The form only reads history, so the add, change and delete buttons are hidden.
            btnAlterar.Visible = false;
            btnExcluir.Visible = false;
            btnIncluir.Visible = false;

            

            clUsoGeral.identityLiberado = false;

            // Warns about an undefined collection but still fills the user combo before the return
            // further down stops the grid load.
            if (clUsoGeral.contexto.Acervo == "0")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgAcervoIndefinido, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            if (!clUsoGeral.fnPovoarCombo(cboPesquisa, qryUsuario, "-")) return;


            if (clUsoGeral.contexto.Acervo == "0") return;

            if (clUsoGeral.contexto.Acervo == "null") return;


            // First load: no user restriction and no date filter, because qryGridPorUsuario is
            // still empty and {2} gets "".
            if (!clUsoGeral.fnCarregaGrid(dtgEventos, String.Format(qryLoadAcessos, qryVisbilidade, qryGridPorUsuario, ""), labCombo)) return;
            

            // In Demo mode only login "1" may choose another user. Usuario visibility already
            // limits rows to the logged user, so the combo is locked there too.
            if (clUsoGeral.executavel == clUsoGeral.modoOperacao.Demo)
            {
                if (clUsoGeral.codUsrLogin != "1")
                    cboPesquisa.Enabled = false;
            }

            // With Usuario visibility the combo is locked whatever the operating mode.
            if (clUsoGeral.indVisibilidadeUsuario == clUsoGeral.Visbilidade.Usuario)
                cboPesquisa.Enabled = false;



        }


        /// <summary>
        /// Shows the form image stored for the current row, using its codHistoricoAcesso. The
        /// picture box is hidden when there is no current row, no image or any exception. It clears
        /// labDescricao before it returns, so callers run exibeSQL after it to refill the
        /// operations list.
        /// </summary>
        private void exibeImagem()
        {
            try
            {
                

                pbxEvento.Visible = true;

                if (dtgEventos.CurrentRow == null)
                {
                    pbxEvento.Visible = false;
                    return;
                }


                long idFormulario = Convert.ToInt64(dtgEventos.CurrentRow.Cells["codHistoricoAcesso"].Value);

                Image imgAcessada = clUsoGeral.fnRecuperaImagemFormulario(idFormulario);

                if (imgAcessada != null)
                {
                    // Shows a new Bitmap built from the retrieved image rather than the retrieved
                    // Image object.
                    pbxEvento.Image = new Bitmap(imgAcessada);
                    pbxEvento.Visible = true;
                }
                else
                    pbxEvento.Visible = false;
            }
            catch (Exception)
            {
                pbxEvento.Visible = false;
            }

            labDescricao.Text = "";

        }



        /// <summary>
        /// Refills labDescricao with two lines per logged operation of the current row, so three
        /// operations give six lines. The method returns on an empty grid, and any failure leaves
        /// the label blank.
        /// </summary>
        private void exibeSQL()
        {

            if (dtgEventos.Rows.Count == 0) return;

            try
            {

                string qryCMD = String.Format(qryOperacoesBD, dtgEventos.CurrentRow.Cells["codHistoricoAcesso"].Value);

                tabCMD = clUsoGeral.bdInterfaceDataReader(qryCMD);

                long iOperacao = 0;

                string txtSql = "";

                List<string> lCMD = new List<string>();

                foreach (System.Data.DataRow rLinha in tabCMD.Rows)
                {
                    iOperacao = Convert.ToInt64(rLinha["codOperacaoBD"].ToString());

                    // Gets the SQL text of this operation separately from the listing query, which
                    // returns only id, date, description and connection.
                    txtSql = clUsoGeral.fnRecuperaOperacoesBDFormulario(iOperacao);

                    lCMD.Add(String.Format(fmtLinhaSql, iOperacao, rLinha["txtData"].ToString(), rLinha["txtDescricao"].ToString(), rLinha["txtConexao"].ToString()));
                    lCMD.Add(String.Format(fmtLinhaCMD, txtSql));
                }

                labDescricao.Lines = lCMD.ToArray();

            }
            catch (Exception)
            {
                labDescricao.Text = "";
            }

        }



        /// <summary>
        /// Recarrega o grid de eventos de acordo com o acervo e o usuário selecionados
        /// </summary>
        private void fmRegistroAcesso_Activated(object sender, EventArgs e)
        {
            // Runs each time the form is activated, for example when a modal dialog closes. It
            // reloads with the current user fragment but with no date filter, so any filter
            // applied before is dropped. Printing is enabled only when rows exist.
            clUsoGeral.identityLiberado = false;

            if (clUsoGeral.contexto.Acervo == "0") return;

            if (clUsoGeral.contexto.Acervo == "null") return;

            if (!clUsoGeral.fnCarregaGrid(dtgEventos, String.Format(qryLoadAcessos, qryVisbilidade, qryGridPorUsuario, ""), labCombo)) return;

            btnImprimir.Enabled = dtgEventos.Rows.Count > 0;
        }


        /// <summary>
        /// Evento principal da navegação nos eventos de acesso registrados
        /// </summary>
        private void dtgEventos_SelectionChanged(object sender, EventArgs e)
        {
            // The order matters: exibeImagem blanks labDescricao and exibeSQL then fills it.
            exibeImagem();
            exibeSQL();
        }


        /// <summary>
        /// Evento que recarrega o grid de acordo com a troca do usuário no combobox
        /// </summary>
        public override void cboPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The model's Load calls this before the user combo is filled.
            if (clUsoGeral.contexto.Acervo == "0" || cboPesquisa.SelectedValue == null) return;

            // Value "0" removes the user restriction. Any other value, such as 12, gives " and
            // codUsuario = 12 ".
            if (cboPesquisa.SelectedValue.ToString() == "0")
                qryGridPorUsuario = "";
            else
                qryGridPorUsuario = String.Format(qrySelUsuario, cboPesquisa.SelectedValue.ToString());

            // Reuses the Activated reload, then refreshes the image and operations for the new
            // current row.
            fmRegistroAcesso_Activated(sender, e);

            exibeImagem();
            exibeSQL();
        }

        /// <summary>
        /// "Botão" que se usa para iniciar o processo de faltragem na tela
        /// </summary>
        public override void btnFiltrar_Click(object sender, EventArgs e)
        {
            if (clUsoGeral.contexto.Acervo == "0") return;

            if (clUsoGeral.contexto.Acervo == "null") return;


            // Blank filter text just reloads the unfiltered grid.
            if (txtPalavra.Text.Trim()== "")
            {
                fmRegistroAcesso_Activated(sender, e);
                return;
            }
                

            // Doubling quotes keeps text such as O'B inside the SQL literal.
            string txtFiltro = String.Format(qryFiltro, txtPalavra.Text.Trim().Replace("'", "''"));

            // The user fragment is rebuilt from the combo, so the filter combines with the chosen
            // user: visibility, then user, then date.
            if (cboPesquisa.SelectedValue.ToString() == "0")
                qryGridPorUsuario = "";
            else
                qryGridPorUsuario = String.Format(qrySelUsuario, cboPesquisa.SelectedValue.ToString());


            // Unlike the Activated reload, this path leaves btnImprimir as it was.
            if (!clUsoGeral.fnCarregaGrid(dtgEventos, String.Format(qryLoadAcessos, qryVisbilidade, qryGridPorUsuario, txtFiltro), labCombo)) return;

        }


        /// <summary>
        /// Evento que controla a rolagem de imagem juntamente com a movimentação do grid
        /// </summary>
        private void dtgEventos_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling refreshes the same way a selection change does, image first and then
            // operations.
            exibeImagem();
            exibeSQL();
        }


        /// <summary>
        /// Evento que lista as operações de banco do evento selecionado e, se for o caso, as exibe em janela própria
        /// </summary>
        public override void btnFuncao2_Click(object sender, EventArgs e)
        {

            // Fills labDescricao like exibeSQL. The operations window opens unless the button 3
            // text is palImagemNormal. The table goes in Tag, the event id in labFuncionalidade.Tag.
            if (dtgEventos.CurrentRow == null) return;

            string qryCMD = String.Format(qryOperacoesBD, dtgEventos.CurrentRow.Cells["codHistoricoAcesso"].Value);

            // This local table hides the field, so the table later used by
            // labDescricao_DoubleClick keeps the contents from exibeSQL.
            System.Data.DataTable tabCMD = clUsoGeral.bdInterfaceDataReader(qryCMD);

            long iOperacao = 0;

            string txtSql = "";

            List<string> lCMD = new List<string>();

            foreach (System.Data.DataRow rLinha in tabCMD.Rows)
            {
                iOperacao = Convert.ToInt64(rLinha["codOperacaoBD"].ToString());

                txtSql = clUsoGeral.fnRecuperaOperacoesBDFormulario(iOperacao);

                lCMD.Add(String.Format(fmtLinhaSql, iOperacao, rLinha["txtData"].ToString(), rLinha["txtDescricao"].ToString(), rLinha["txtConexao"].ToString()));
                lCMD.Add(String.Format(fmtLinhaCMD, txtSql));
            }

            labDescricao.Lines = lCMD.ToArray();

            // btnFuncao3_Click flips this text between the two dictionary words, so the button
            // works as a switch for opening the dialog.
            if (btnFuncao3.Text != clDicionario.palImagemNormal)
            {
                fmRegistroAcessoSql dlgReg = new fmRegistroAcessoSql();
                dlgReg.Tag = tabCMD;
                dlgReg.labFuncionalidade.Tag = dtgEventos.CurrentRow.Cells["codHistoricoAcesso"].Value;
                
                dlgReg.ShowDialog();
            }
            


            return;
        }


        /// <summary>
        /// Método que alterna o texto do botão entre imagem normal e imagem expandida
        /// </summary>
        public override void btnFuncao3_Click(object sender, EventArgs e)
        {
            
            // Toggles the text only. btnFuncao2_Click reads it to decide whether to open the
            // operations window.
            if (btnFuncao3.Text==clDicionario.palImagemNormal)            
                btnFuncao3.Text = clDicionario.palImagemExpandida;            
            else            
                btnFuncao3.Text = clDicionario.palImagemNormal;
            
        }



        /// <summary>
        /// Método que faz o retorno para o menu principal da aplicação
        /// </summary>
        public override void btnRetornar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Método executado no fechamento de formulário
        /// </summary>
        public override void fmModeloAlteracao_FormClosing(object sender, FormClosingEventArgs e){           }

        /// <summary>
        /// Método executado no clique da combo de pesquisa
        /// </summary>
        public override void cboPesquisa_Click(object sender, EventArgs e)   {            }


        /// <summary>
        /// Evento que abre o texto "documento" completo para leitura
        /// </summary>
        public override void labDescricao_DoubleClick(object sender, EventArgs e)
        {
            if (dtgEventos.CurrentRow == null) return;

            // Opens the operations window with the table from exibeSQL, the current access id and
            // this form's functionality caption. This form is set as its owner.
            fmRegistroAcessoSql arGrafico = new fmRegistroAcessoSql();
            arGrafico.Owner = this;
            arGrafico.Tag = tabCMD;
            arGrafico.labFuncionalidade.Tag = dtgEventos.CurrentRow.Cells["codHistoricoAcesso"].Value;
            arGrafico.labFuncionalidade.Text = labFuncionalidade.Text;
            arGrafico.ShowDialog();
            
        }

        /// <summary>
        /// Opens the expanded view with the shown image passed in Tag. Nothing opens while the
        /// picture box has no image.
        /// </summary>
        private void pbxEvento_DoubleClick(object sender, EventArgs e)
        {
            if (pbxEvento.Image != null)
            {
                fmRegistroAcessoExpande dlgExpande = new fmRegistroAcessoExpande();
                dlgExpande.Tag = pbxEvento.Image;
                dlgExpande.ShowDialog();
            }
            
        }
    }
}
