using FenraTec;
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Classe referente ao formulário 'fmCriarPesquisa.cs'.
/// Este formulário controla toda a criação de pesquisa pelo usuário.
/// </summary>
namespace Fennotra
{
    /// <summary>
    /// Classe referente ao formulário 'fmCriarPesquisa'.
    /// </summary>
    public partial class fmCriarPesquisa : System.Windows.Forms.Form
    {
        /// <summary>
        /// DataGridView principal do programa.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgElementos;
        /// <summary>
        /// ComboBox utilizada para armazenar o tipo de elemento a ser utilizar na pesquisa.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTipoElemento;
        /// <summary>
        /// Layout utilizado para alterar dinâmicamente os grupos de colunas da tabela.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblPesquisa;
        /// <summary>
        /// Label referente a coluna do código do elemento.
        /// </summary>
        private System.Windows.Forms.Label labTipoElemento;
        /// <summary>
        /// Painel principal do programa.
        /// </summary>
        private System.Windows.Forms.Panel panCentral;
        /// <summary>
        /// Textbox utilizado para definir qual elemento será adicionado.
        /// </summary>
        private System.Windows.Forms.TextBox txtPalavra;
        /// <summary>
        /// Button utilizado para salvar todos os dados extraídos na pesquisa.
        /// </summary>
        private System.Windows.Forms.Button btnSalvar;
        /// <summary>
        /// Layout principal do programa.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblControles;
        /// <summary>
        /// Button utilizado para retornar para tela principal do programa.
        /// </summary>
        private System.Windows.Forms.Button btnRetornar;
        /// <summary>
        /// Button utilizado para excluir um elemento da tabela.
        /// </summary>
        private System.Windows.Forms.Button btnExcluir;
        /// <summary>
        /// Button utilizado para incluir um elemento na tabela.
        /// </summary>
        private System.Windows.Forms.Button btnIncluir;
        /// <summary>
        /// Label referente ao nome da funcionalidade.
        /// </summary>
        private System.Windows.Forms.Label labFuncionalidade;
        /// <summary>
        /// Layout utilizado para definir o topo do programa.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblSuperior;
        /// <summary>
        /// Label referente ao nome da pesquisa a ser realizada.
        /// </summary>
        private System.Windows.Forms.Label labPesquisa;
        /// <summary>
        /// Textbox utilizado para definir o nome da pesquisa.
        /// </summary>
        private System.Windows.Forms.TextBox txtNomePesquisa;

        /// <summary>
        /// Grid utilizado para alocar as descrições dos elementos na tabela.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescricaoElemento;
        /// <summary>
        /// Grid utilizado para alocar as ordens da tabela.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn numOrdem;
        /// <summary>
        /// Grid utilizado para alocar o código do elemento na tabela.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn codElementoGrid;
        /// <summary>
        /// Grid utilizado para alocar a descrição do elemento na tabela.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn txtDescElementoGrid;

        /// <summary>
        /// String para obter os elementos da tabela referente ao acervo selecionado.
        /// </summary>
        private string qrySelecionarElementosAcervo =
            $"select distinct EL.codTipoElemento codItem, " +
            $"EL.txtNome txtItem " +
            $"from fennotra.AcervoObjeto AO " +
            $"inner join fennotra.Tema TE " +
            $"on TE.codTema = AO.codTema " +
            $"and AO.codAcervo = {{0}} " +
            $"and AO.indTipoObjeto = 3 " +
            $"inner join fennotra.TemaAtributo TA " +
            $"on TE.codTema = TA.codTema " +
            $"inner join fennotra.Atributo AT " +
            $"on TA.codAtributo = AT.codAtributo " +
            $"and AT.indClasse = 1 " +
            $"and TE.indSituacao = 1 " +
            $"and AO.indSituacao = 1 " +
            $"and TA.indSituacao = 1 " +
            $"and AT.indSituacao = 1 " +
            $"inner join fennotra.TipoElemento EL " +
            $"on EL.codTipoElemento = AT.codTipoElemento " +
            $"order by txtItem ";

        /// <summary>
        /// String para obter os dados referente ao elemento selecionado pelo usuário.
        /// </summary>
        private string qryObterDadosTipoElemento =
            $"select CO.txtNome txtCodElemento," +
            $"CO.codTabelaBD codTabCodElemento, " +
            $"CO.codColunaTabela codCodElemento, " +
            $"DE.txtNome txtDescricao, " +
            $"DE.codTabelaBD codTabDescricaoElemento, " +
            $"DE.codColunaTabela codColDescricaoElemento, " +
            $"TE.txtSigla, TE.txtDescricao txtDescricaoSigla, " +
            $"TE.txtNome txtNomeElemento, " +
            $"CO.tamMaximo tamMaximo " +
            $"from fennotra.TipoElemento TE " +
            $"inner join fennotra.ColunaTabela CO " +
            $"on CO.codColunaTabela = TE.codChaveElemento " +
            $"inner join fennotra.ColunaTabela DE " +
            $"on DE.codColunaTabela = TE.codDescricaoElemento " +
            $"where CO.indSituacao = 1 " +
            $"and DE.indSituacao = 1 " +
            $"and TE.indSituacao = 1 " +
            $"and TE.codTipoElemento = {{0}} ";

        /// <summary>
        /// String para obter o servidor de acesso referente a tabela bd 'Elemento'.
        /// </summary>
        private string qryObterServidorElemento =
            $"select AO.codServidor " +
            $"from fennotra.AcervoObjeto AO  " +
            $"where AO.codAcervo = {{0}} " +
            $"and AO.codTipoElemento = {{1}} ";

        /// <summary>
        /// String para obter o servidor de acesso referente a tabela bd do acervo.
        /// </summary>
        private string qryObterServidorTabelaAcervo =
            $"select AO.codServidor from fennotra.TabelaBD TB " +
            $"inner join fennotra.Tema TE " +
            $"on TE.codTabelaBD = TB.codTabelaBD " +
            $"inner join fennotra.AcervoObjeto AO " +
            $"on AO.codTema = TE.codTema " +
            $"where TB.indSituacao = 1 " +
            $"and TE.indSituacao = 1 " +
            $"and AO.indSituacao = 1 " +
            $"and AO.codAcervo = {{0}} " +
            $"and TB.codTabelaBD = {{1}} ";

        /// <summary>
        /// String para buscar a descrição referente ao elemento selecionado.
        /// </summary>
        private string qryBuscarDescricaoElemento =
            $"Select T{{0}}.{{1}} AS txtDescricao " +
            $"from {{2}} T{{0}} " +
            $"where T{{0}}.{{3}} = ";

        /// <summary>
        /// String para obter os dados referente a tabela bd a ser feita a pesquisa.
        /// </summary>
        private string qryObterCodigoPivot =
            $"select CO.txtNome, AT.codPivot " +
            $" from fennotra.ColunaTabela CO " +
            $"inner join fennotra.Atributo AT " +
            $"on AT.codColunaTabela = CO.codColunaTabela " +
            $"and AT.indClasse = 6 " +
            $"and CO.codTabelaBD = {{0}}";

        /// <summary>
        /// String para obter os dados referente ao código do elemento que será extraído.
        /// </summary>
        private string qryObterDadosElemento =
            $"Select T{{0}}.{{1}} AS txtDescricao " +
            $"from {{2}} T{{3}}  ";

        /// <summary>
        /// String utilizada para obter os dados referente a coluna da tabela 'txtNome' e o código atributo da mesma.
        /// </summary>
        private string qryObterDadosPivot =
            $"select AT.codPivot, CO.codTabelaBD, CO.txtNome " +
            $"from fennotra.ColunaTabela CO " +
            $"inner join fennotra.Atributo AT " +
            $"on AT.codColunaTabela = CO.codColunaTabela " +
            $"and AT.indClasse = 5 " +
            $"and AT.codAtributo = {{0}} ";

        /// <summary>
        /// String utilizada para criar o histórico de pesquisa de acordo com as solicitações do usuário.
        /// </summary>
        private string qryCriarHistoricoPesquisa =
            $"Insert into fennotra.HistoricoPesquisa " +
            $"(" +
            $"codOperacao," +
            $"datSelecao," +
            $"txtSQL," +
            $"indSituacao," +
            $"codUsuario," +
            $"codTipoElemento," +
            $"txtDescricao," +
            $"qtdElementos, " +
            $"codPesquisaBase, " +
            $"codAcervo, " +
            $"codUnidadeAuditoria" +
            $") " +
            $"VALUES " +
            $"({{0}}," +
            $"{{1}}," +
            $"'{{2}}'," +
            $"{{3}}," +
            $"'{{4}}'," +
            $"{{5}}," +
            $"'{{6}}'," +
            $"{{7}}, " +
            $"{{8}}, " +
            $"{{9}}, " +
            $"{{10}} " +
            $") ";

        /// <summary>
        /// String utilizada para obter o identity atual da tabela.
        /// </summary>
        private string qryObterIdentityHistoricoPesquisa =
            $"Select Ident_Current('fennotra.HistoricoPesquisa ') ";

        /// <summary>
        /// String utilizada para criar os elementos da pesquisa caso exista.
        /// </summary>
        private string qryCriarElementosPesquisa =
            $"Insert into fennotra.ElementosPesquisa (codElemento, codPesquisa) " +
            $"Values ('{{0}}',{{1}}) ";

        /// <summary>
        /// String para gerar inner join's na query.
        /// </summary>
        private string qryInnerJoin =
            $"inner join {{3}} T{{4}} ON T{{1}}.{{2}} = T{{4}}.{{5}} ";

        /// <summary>
        /// String para gerar where na query.
        /// </summary>
        private string qryWhere =
            $"AND  T{{0}}.{{1}} = ";

        /// <summary>
        /// String para gerar o codigo na query.
        /// </summary>
        private string qryCodigo =
            $" '{{0}}' ";

        /// <summary>
        /// Variável utilizada para armazenar os elementos concatenados da pesquisa.
        /// </summary>
        private string qryElementos = "";

        /// <summary>
        /// String utilizada para limpar o cadastro de extração.
        /// </summary>
        private string qryLimparExtratoCadastroWRK =
            $"delete from ##ExtratoCadastro{{0}} ";

        /// <summary>
        /// String para inserir os elementos para extração.
        /// </summary>
        private string qryInsereElemento =
            $"insert into ##ExtratoCadastro{{0}} (codElemento, NomeElemento) " +
            $"values ('{{1}}','{{2}}')";

        /// <summary>
        /// String que retorna o elemento a ser extraíddo.
        /// </summary>
        private string qrySelecionaElemento =
            $"Select * from ##ExtratoCadastro{{0}} ";

        /// <summary>
        /// Variável referente ao tamanho máximo dos dados a serem extraídos.
        /// </summary>
        private short tamMaximoCodigo = 0;
        /// <summary>
        /// Variável quantitativa responsável pela ordem da linha da tabela.
        /// </summary>
        private int linha = 0;

        /// <summary>
        /// Construtor padrão da classe.
        /// </summary>
        public fmCriarPesquisa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento responsável pelo carregamento 
        /// da página observando o evento 'Load'.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do formulário.</param>
        private void fmCriarPesquisa_Load(object sender, EventArgs e)
        {
            clDicionario.fnTraduzir(this);
            labFuncionalidade.Text = clUsoGeral.fmtFuncionalidade;
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";

            this.Text = clUsoGeral.fennotraTituloForm;

            //Povoar combobox com os tipos de elemento presentes no acervo
            string qry = String.Format(qrySelecionarElementosAcervo, clUsoGeral.contexto.Acervo);

            if (clUsoGeral.fnPovoarCombo(cboTipoElemento, qry, ""))
                if (cboTipoElemento.Tag != null) clUsoGeral.ComboItem.posicionaSelectedIndex(cboTipoElemento, cboTipoElemento.Tag.ToString());

            btnExcluir.Text = clDicionario.palExcluir;
            btnIncluir.Text = clDicionario.palIncluir;
            btnSalvar.Text = clDicionario.palSalvar;
            btnSalvar.Visible = clUsoGeral.Autoriza.nivelAutorizacaoGrupoItens == "3";
            btnRetornar.Text = clDicionario.palRetornar;
        }

        /// <summary>
        /// Evento responsável pela alteração da descrição da coluna 
        /// quando realizada a mudança de elemento na combo box.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void cboTipoElemento_SelectedIndexChanged(object sender, EventArgs e)
        {
            string codElemento = "";
            string sigla = "";
            string descricaoSigla = "";
            string descricaoElemento = "";
            string codTabCodElemento = "";
            string codTabelaBD = "";

            //Obter dados da descrição do elemento concatenado com os itens da pesquisa para extração
            string qry = string.Format(qryObterDadosTipoElemento, cboTipoElemento.SelectedValue.ToString());
            DataTable tblTipoElemento = clUsoGeral.bdInterfaceDataReader(qry);

            if (tblTipoElemento == null)
                return;

            DataRow tblDados = tblTipoElemento.Rows[0];

            this.qryElementos = "";

            sigla = tblDados["txtSigla"].ToString();
            descricaoSigla = tblDados["txtDescricaoSigla"].ToString();
            codElemento = tblDados["txtCodElemento"].ToString();
            descricaoElemento = tblDados["txtDescricao"].ToString();
            codTabCodElemento = tblDados["codTabCodElemento"].ToString();
            codTabelaBD = tblDados["codTabDescricaoElemento"].ToString();
            this.tamMaximoCodigo = Convert.ToInt16(tblDados["tamMaximo"].ToString());

            dtgElementos.Columns["codElementoGrid"].HeaderText = sigla;
            dtgElementos.Columns["txtDescElementoGrid"].HeaderText = descricaoSigla;
        }

        /// <summary>
        /// Evento responsável por incluir mais elementos na pesquisa extratora.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void btnIncluir_Click(object sender, EventArgs e)
        {
            if (txtPalavra.Text.Trim().Length > tamMaximoCodigo)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTamMaximo, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (txtPalavra.Text.Trim().Length == 0)
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgTamMinimo, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Validar duplicidade de valores incluídos na extração
            for (int lin = 0; lin < dtgElementos.RowCount; lin++)
            {
                if (dtgElementos.Rows[lin].Cells["codElementoGrid"].Value.ToString() == txtPalavra.Text.Trim())
                {
                    clUsoGeral.mensagemFennotra(clUsoGeral.msgRegistroExistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            clUsoGeral.fnRegistrarDadosAcesso(this, (System.Windows.Forms.Button)sender);

            string codServidorExtracao = clUsoGeral.bdServidorTabelaExtracao(cboTipoElemento.SelectedValue.ToString());

            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryLimparExtratoCadastroWRK, codServidorExtracao)))
                return;

            if (!clUsoGeral.bdInterfaceExecuteNonQuery(string.Format(qryInsereElemento, codServidorExtracao, txtPalavra.Text.Trim().Replace("'", "''"), clDicionario.palElementoInexistente)))
                return;

            if (!clUsoGeral.fnObterNomesElementos(cboTipoElemento.SelectedValue.ToString()))
                return;

            DataTable dadosInclusao = clUsoGeral.bdInterfaceDataReader(string.Format(qrySelecionaElemento, codServidorExtracao));

            //Validar existência de registro referente ao elemento
            if (dadosInclusao.Rows[0]["NomeElemento"].ToString() != clDicionario.palElementoInexistente)
            {
                dtgElementos.Rows.Insert(dtgElementos.Rows.Count, 1);
                dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["numOrdem"].Value = string.Format("{0:000000}", ++this.linha);
                dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["codElementoGrid"].Value = txtPalavra.Text.Trim();
                dtgElementos.Rows[dtgElementos.Rows.Count - 1].Cells["txtDescElementoGrid"].Value = dadosInclusao.Rows[0]["NomeElemento"].ToString();
                dtgElementos.Rows[dtgElementos.Rows.Count - 1].Selected = true;
                dtgElementos.FirstDisplayedScrollingRowIndex = dtgElementos.Rows.Count - 10 >= 0 ? dtgElementos.Rows.Count - 10 : 0;
            }
            else
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgRegistroInexistente, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Atualizar ações referentes ao seleção do programa
            btnExcluir.Enabled = dtgElementos.RowCount > 0;
            btnSalvar.Enabled = btnExcluir.Enabled;
            cboTipoElemento.Enabled = !btnExcluir.Enabled;
        }

        /// <summary>
        /// Evento responsável pela exclusão da linha
        /// observado o evento 'Click' do usuário.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, (System.Windows.Forms.Button)sender);
            dtgElementos.Rows.Remove(dtgElementos.CurrentRow);
            //Atualizar ações referentes ao seleção do programa
            btnExcluir.Enabled = dtgElementos.RowCount > 0;
            btnSalvar.Enabled = btnExcluir.Enabled;
            cboTipoElemento.Enabled = !btnExcluir.Enabled;
        }

        /// <summary>
        /// Evento responsável por retornar a tela principal
        /// observado o evento 'Click' do usuário.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void btnRetornar_Click(object sender, EventArgs e)
        {
            if (dtgElementos.RowCount > 0)
            {
                if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaSaida, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }
            Close();
        }

        /// <summary>
        /// Evento responsável por salvar os dados encaminhados pelo usuário.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            //Validar se o nome da pesquisa não esteja vazio
            if (txtNomePesquisa.Text == "")
            {
                clUsoGeral.mensagemFennotra(clUsoGeral.msgCampoObrigatorio, "FENNOTRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (clUsoGeral.mensagemFennotra(clUsoGeral.msgConfirmaCriacaoHistorico, "FENNOTRA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            clUsoGeral.fnRegistrarDadosAcesso(this, (System.Windows.Forms.Button)sender);

            //Iniciar transação com banco de dados
            if (!clUsoGeral.bdInterfaceEmTransacao.iniciar())
                return;

            //Criar 'histórico' de pesquisa de acordo com as solicitações do usuário
            string cmdSql = string.Format(qryCriarHistoricoPesquisa,
                6,
                clUsoGeral.fnDateTimeServidor(),
                "",
                1,
                clUsoGeral.codUsrLogin,
                cboTipoElemento.SelectedValue.ToString(),
                txtNomePesquisa.Text.Replace("'", "´"),
                dtgElementos.RowCount,
                "Null",
                clUsoGeral.contexto.Acervo,
                clUsoGeral.usrCodigoUnidade
                );

            if (!clUsoGeral.bdInterfaceEmTransacao.incluir(cmdSql))
                return;

            //Obter último identitty para histórico de pesquisa
            cmdSql = qryObterIdentityHistoricoPesquisa;
            long codHistoricoPesquisa = clUsoGeral.bdObterUltimoIdentity("fennotra", "HistoricoPesquisa");

            //Criar elementos da pesquisa realizada caso exista
            for (int lin = 0; lin < dtgElementos.RowCount; lin++)
            {
                cmdSql = string.Format(qryCriarElementosPesquisa,
                    dtgElementos.Rows[lin].Cells["codElementoGrid"].Value.ToString().Replace("'", "''"),
                    codHistoricoPesquisa
                    );

                if (!clUsoGeral.bdInterfaceEmTransacao.incluir(cmdSql))
                    return;
            }

            //Encerrar transação com o banco de dados
            clUsoGeral.bdInterfaceEmTransacao.concluir();

            //Informar sucesso caso não exista erros
            txtNomePesquisa.Text = "";
            clUsoGeral.mensagemFennotra(
                clUsoGeral.msgExito, 
                "FENNOTRA",
                MessageBoxButtons.OK, 
                MessageBoxIcon.Information);
            dtgElementos.Rows.Clear();
            linha = 0;
            //Atualizar ações referentes ao seleção do programa
            btnExcluir.Enabled = dtgElementos.RowCount > 0;
            btnSalvar.Enabled = btnExcluir.Enabled;
            cboTipoElemento.Enabled = !btnExcluir.Enabled;
        }

        /// <summary>
        /// Evento responsável por observar o ajuste para a janela em questão.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void fmCriarPesquisa_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.Text = clUsoGeral.fennotraTituloForm;
            else
                this.Text = "";
        }

        /// <summary>
        /// Evento responsável por observar o 'Srcoll'
        /// feito pelo usuário na tela principal.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evetno do form</param>
        private void dtgElementos_Scroll(object sender, ScrollEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this);
        }

        /// <summary>
        /// Evento observado antes de fechar de fato a janela.
        /// </summary>
        /// <param name="sender">Objeto responsável pelo evento.</param>
        /// <param name="e">Evento do form.</param>
        private void fmCriarPesquisa_FormClosing(object sender, FormClosingEventArgs e)
        {
            clUsoGeral.fnRegistrarDadosAcesso(this, btnRetornar);
        }
    }
}
