using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FenraTec;
using static FenraTec.clUsoGeral;

namespace Fennotra
{
    public partial class fmResumoPesquisa : Form
    {
        private clUsoGeral.ServidorBD produto;
        /// <summary>
        /// These flags are single chars, compared as characters rather than as numbers or strings.
        /// </summary>
        const char Selecionado = '1';   // indicador para atributo selecionado na multiseleção
        const char Liberado = '0';      // indicador para atributo liberado na multiseleção

        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Label labElemento;
        private System.Windows.Forms.ComboBox cboTipoElemento;
        private System.Windows.Forms.TableLayoutPanel tblResumoPesquisa;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.Label labDataExtracao;
        private System.Windows.Forms.TextBox txtDataExtracao;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TextBox txtPalavra;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.TextBox labObserva;
        private System.Windows.Forms.Label labPesquisa;
        private System.Windows.Forms.ComboBox cboPesquisa;
        private System.Windows.Forms.Label labQtdElementos;
        private System.Windows.Forms.ComboBox cboAtributo;
        private System.Windows.Forms.DataGridView dtgExtracaoPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn codPesquisaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn datSelecaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtSQLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn indSituacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codUsuarioDesignadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codTipoElementoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codOperacaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label labFuncionalidade;
        private System.Windows.Forms.ComboBox cboLinhas;
        private System.Windows.Forms.ComboBox cboOperacao;
        private System.Windows.Forms.Label labAtributo;
        private System.Windows.Forms.Button btnNovo;
        private System.Windows.Forms.Label labLinha;
        private System.Windows.Forms.CheckBox chbPercent;
        private System.Windows.Forms.Button btnGrafico;
        private System.Windows.Forms.Button btnVerElementos;
        private System.Windows.Forms.ComboBox cboTipoDataLinha;
        private System.Windows.Forms.Label labColuna;
        private System.Windows.Forms.ComboBox cboColunas;
        private System.Windows.Forms.ComboBox cboTipoDataColuna;
        private System.Windows.Forms.Label labTotais;
        private System.Windows.Forms.Label labCelula;
        private System.Windows.Forms.Button btnDrillDown;
        private System.Windows.Forms.Label labCamada;
        private System.Windows.Forms.Label labNumCamada;
        private System.Windows.Forms.Button btnExtrair;
        private System.Windows.Forms.ComboBox cboTipoDataAtributo;
        private System.Windows.Forms.Button btnDistribuicao;
        private System.Windows.Forms.CheckBox chbSlice;
        private System.Windows.Forms.DataGridView dtgMultiSelecao;
        private System.Windows.Forms.Button btnRetornar;
        private System.Windows.Forms.DataGridViewTextBoxColumn codCboAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codItemAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtItemAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn codCboLinha;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCboLinha;
        private System.Windows.Forms.DataGridViewTextBoxColumn codCboColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn txtCboColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn indNivelMapa;
        private System.Windows.Forms.DataGridViewTextBoxColumn posLinhaColuna;
        private System.Windows.Forms.ToolTip tool;

        /// <summary>
        /// consulta os prefixos disponíveis para pesquisa 
        /// </summary>
        private string qryListHistoricoPesquisa
        {
            // The checks run in order and the first match wins. ServidorBDFennotra is read on every
            // access and nothing is cached, so a change of server shows at the next read.
            get
            {
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryListHistoricoPesquisaSql;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.Oracle) return qryListHistoricoPesquisaOra;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql) return qryListHistoricoPesquisaPgSql;
                // Any server not matched above, including MySql, gets the My text.
                return qryListHistoricoPesquisaMy;
            }
        }
        /// <summary>
        /// consulta os prefixos disponíveis para pesquisa 
        /// </summary>
        private string qryListHistoricoPesquisaFiltro
        {
            get
            {
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryListHistoricoPesquisaFiltroSql;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.Oracle) return qryListHistoricoPesquisaFiltroOra;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql) return qryListHistoricoPesquisaFiltroPgSql;
                // Any server not matched above, including MySql, gets the My text.
                return qryListHistoricoPesquisaFiltroMy;
            }
        }
        /// <summary>
        /// Visibilidade WHERE na consulta dos prefixos disponíveis para pesquisa
        /// </summary>
        private string qryVisbilidade
        {
            get
            {
                // In Demo mode, any login other than "1" ignores the visibility setting. It
                // sees its own rows plus those of user 1, and only within the current acervo.
                if (FenraTec.clUsoGeral.executavel == FenraTec.clUsoGeral.modoOperacao.Demo && FenraTec.clUsoGeral.codUsrLogin != "1") return string.Format(" and codUsuario in ({0},1) and codAcervo = {1} ", codUsrLogin, contexto.Acervo);
                // Every clause here starts with " and ", so it has to be appended after a WHERE
                // that already holds a condition. The login, acervo and unit values are written
                // straight into the text by string.Format.
                switch (indVisibilidadeUsuario)
                {
                    // usuario limits rows to the logged user, liberado to the acervo alone, and
                    // unidade to the user's audit unit. All three also filter by the acervo.
                    case FenraTec.clUsoGeral.Visbilidade.Usuario:
                        return string.Format(" and codUsuario = {0} and codAcervo = {1} ", codUsrLogin, contexto.Acervo);
                    case FenraTec.clUsoGeral.Visbilidade.MesmoAcervo:
                        return string.Format(" and codAcervo = {0} ", contexto.Acervo);
                    case FenraTec.clUsoGeral.Visbilidade.MesmaUnidadeAcervo:
                        return string.Format(" and codUnidadeAuditoria = {0} and codAcervo = {1} ", usrCodigoUnidade, contexto.Acervo);
                    default:
                        return "Erro";
                }
            }
        }
        // carrega os atributos e as metricas de um tabela (só para linhas e colunas)
        private string qryAtributoMetricaLinCol
        {
            get
            {
                // Only SQLServer has its own text here. Every other server, MySQL and MariaDB
                // included, gets the Ora text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryAtributoMetricaLinColSql;
                return qryAtributoMetricaLinColOra;                
            }
        }
        // carrega os atributos e as metricas de um tabela (só para Totais Lin)
        private string qryAtributoMetricaLinTot
        {
            get
            {
                // As with the line and column query, only SQLServer differs. Every other
                // server gets the Ora text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryAtributoMetricatLinTotSql;
                return qryAtributoMetricaLinTotOra;
            }
        }
        // carrega os atributos e as metricas de um tabela (só para Totais Col)
        private string qryAtributoMetricaColTot
        {
            get
            {
                // As with the line and column query, only SQLServer differs. Every other
                // server gets the Ora text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryAtributoMetricatColTotSql;
                return qryAtributoMetricaColTotOra;
            }
        }
        // carrega os atributos e as metricas de um tabela (só para Geral)
        private string qryAtributoMetricaGeral
        {
            get
            {
                // As with the line and column query, only SQLServer differs. Every other
                // server gets the Ora text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryAtributoMetricaGeralSql;
                return qryAtributoMetricaGeralOra;
            }
        }

        // monta o resumo de acordo com os filtros escolhidos
        private string qryCriarResumoSelecaoDetalhe
        {
            get
            {
                // Only MySql builds the summary with the My text. Every other server
                // shares the Sql text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.MySql) return qryCriarResumoSelecaoDetalheMy;                
                return qryCriarResumoSelecaoDetalheSql;               
            }
        }

        /// <summary>
        /// desmarca os elementos que por definição não participam da pesquisa
        /// </summary>
        private string qryDesmarcarElementosNaoParticipantes { get
            {
                // Only ServidorBD.PgSql takes the PgSql text. Every other server shares
                // the Padrao text.
                return FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql ? qryDesmarcarElementosNaoParticipantesPgSql : qryDesmarcarElementosNaoParticipantesPadrao; }
        }

        private string qryAtualizaIndicadorSelecao
        {
            get
            {
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryAtualizaIndicadorSelecaoSql;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.Oracle) return qryAtualizaIndicadorSelecaoOra;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql) return qryAtualizaIndicadorSelecaoPgSql;
                // Any server not matched above, including MySql, gets the My text.
                return qryAtualizaIndicadorSelecaoMy;
            }

        }

        /// <summary>
        /// ajusta os tipos de linhas e colunas 
        /// </summary>
        private string qryAjustaTipoData
        {
            get
            {
                // Oracle, PgSql and MySql each have their own text. MSSQL and any other
                // server fall through to the Sql text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.Oracle) return qryAjustaTipoDataOra;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql) return qryAjustaTipoDataPgSql;                
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.MySql) return qryAjustaTipoDataMySql;
                return qryAjustaTipoDataSql;
            }
        }

        private string qryDataExtracao
        {
            get
            {
                // Each of the four known servers has its own query. A server outside these four
                // gets an empty string instead of query text.
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.Oracle) return qryDataExtracaosOra;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.SQLServer) return qryDataExtracaosSql;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.PgSql) return qryDataExtracaosPgSql;
                if (FenraTec.clUsoGeral.ServidorBDFennotra == FenraTec.clUsoGeral.ServidorBD.MySql) return qryDataExtracaosMy;
                return "";
            }
        }

        private string fmtExtracao
        {
            get 
            { 
                // fmtExtracao, fmtExtracaoCodigo and fmtExtracaoTrabalho all switch on the same
                // test. MariaDB takes the My formats and every other server the Sql ones, so the
                // three stay in step for any one server.
                if (clUsoGeral.ServidorBDFennotra == ServidorBD.MySql) return fmtExtracaoMy;
                return fmtExtracaoSql;
            }
        }

        private string fmtExtracaoCodigo
        {
            get
            {
                if (clUsoGeral.ServidorBDFennotra == ServidorBD.MySql) return fmtExtracaoCodigoMy;
                return fmtExtracaoCodigoSql;
            }
        }

        private string fmtExtracaoTrabalho
        {
            get
            {
                    if (clUsoGeral.ServidorBDFennotra == ServidorBD.MySql) return fmtExtracaoTrabalhoMy;
                    return fmtExtracaoTrabalhoSql;
            }
        }
    }
}
