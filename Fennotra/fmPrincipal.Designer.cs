namespace Fennotra
{
    partial class fmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mstFennotra = new System.Windows.Forms.MenuStrip();
            this.usuárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraçãoDeSenhaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fecharFormstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acessoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroUnidades = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDePerfisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeUsuáriosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraçãoDeSenhaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repositorioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosTstServidorBD = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosTstBancoDados = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosTstSchema = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosTstTabela = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosTstColuna = new System.Windows.Forms.ToolStripMenuItem();
            this.exportaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçãoFennotraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atributoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimensãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDeElementoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.temaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acervoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autorizaçãoDeAcervosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fiscalizaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeinirAcervoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MapaTemasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DicionarioAcervoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seleçãoDeInformaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.históricoDePesquisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.análiseDeInfrormaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumoDaPesquisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informarElementosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarElementosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraçãoDeTipoDeElementoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clonarPesquisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.análiseDeInformaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definiçãoDeModeloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXtraçaoDeInformaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraçãoDaPesquisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deAcessoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ApresntatoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manuaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualConfiguraçToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualDeInstalaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fennotraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panSuperior = new System.Windows.Forms.Panel();
            this.tblSuperior = new System.Windows.Forms.TableLayoutPanel();
            this.labEntidade = new System.Windows.Forms.Label();
            this.labAcervo = new System.Windows.Forms.Label();
            this.labUsuario = new System.Windows.Forms.Label();
            this.mstFennotra.SuspendLayout();
            this.panSuperior.SuspendLayout();
            this.tblSuperior.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstFennotra
            // 
            this.mstFennotra.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mstFennotra.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.mstFennotra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuárioToolStripMenuItem,
            this.acessoToolStripMenuItem,
            this.repositorioToolStripMenuItem,
            this.configuraçãoFennotraToolStripMenuItem,
            this.fiscalizaçãoToolStripMenuItem,
            this.seleçãoDeInformaçãoToolStripMenuItem,
            this.análiseDeInformaçãoToolStripMenuItem,
            this.relatóriosToolStripMenuItem,
            this.sobreToolStripMenuItem});
            this.mstFennotra.Location = new System.Drawing.Point(0, 47);
            this.mstFennotra.Name = "mstFennotra";
            this.mstFennotra.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.mstFennotra.Size = new System.Drawing.Size(1097, 25);
            this.mstFennotra.TabIndex = 7;
            this.mstFennotra.Text = "menPrincipal";
            // 
            // usuárioToolStripMenuItem
            // 
            this.usuárioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alteraçãoDeSenhaToolStripMenuItem1,
            this.fecharFormstoolStripMenuItem,
            this.toolStripMenuItem1,
            this.sairToolStripMenuItem});
            this.usuárioToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usuárioToolStripMenuItem.Name = "usuárioToolStripMenuItem";
            this.usuárioToolStripMenuItem.Size = new System.Drawing.Size(66, 21);
            this.usuárioToolStripMenuItem.Text = "Usuário";
            this.usuárioToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // alteraçãoDeSenhaToolStripMenuItem1
            // 
            this.alteraçãoDeSenhaToolStripMenuItem1.ForeColor = System.Drawing.Color.Navy;
            this.alteraçãoDeSenhaToolStripMenuItem1.Name = "alteraçãoDeSenhaToolStripMenuItem1";
            this.alteraçãoDeSenhaToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            this.alteraçãoDeSenhaToolStripMenuItem1.Text = "Alteração de Senha";
            this.alteraçãoDeSenhaToolStripMenuItem1.Click += new System.EventHandler(this.alteraçãoDeSenhaToolStripMenuItem1_Click);
            // 
            // fecharFormstoolStripMenuItem
            // 
            this.fecharFormstoolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.fecharFormstoolStripMenuItem.Name = "fecharFormstoolStripMenuItem";
            this.fecharFormstoolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.fecharFormstoolStripMenuItem.Text = "Fechar Todos Formulários";
            this.fecharFormstoolStripMenuItem.Click += new System.EventHandler(this.fecharFormstoolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Navy;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItem1.Text = "Dados do Download";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.sairToolStripMenuItem.Text = "Sair";
            this.sairToolStripMenuItem.Click += new System.EventHandler(this.sairToolStripMenuItem_Click);
            // 
            // acessoToolStripMenuItem
            // 
            this.acessoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroUnidades,
            this.cadastroDePerfisToolStripMenuItem1,
            this.cadastroDeUsuáriosToolStripMenuItem1,
            this.alteraçãoDeSenhaToolStripMenuItem});
            this.acessoToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acessoToolStripMenuItem.Name = "acessoToolStripMenuItem";
            this.acessoToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.acessoToolStripMenuItem.Text = "Acesso";
            this.acessoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.acessoToolStripMenuItem_Click);
            this.acessoToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // cadastroUnidades
            // 
            this.cadastroUnidades.ForeColor = System.Drawing.Color.Navy;
            this.cadastroUnidades.Name = "cadastroUnidades";
            this.cadastroUnidades.Size = new System.Drawing.Size(221, 22);
            this.cadastroUnidades.Text = "Cadastro de Unidades";
            this.cadastroUnidades.Click += new System.EventHandler(this.cadastroUnidades_Click);
            // 
            // cadastroDePerfisToolStripMenuItem1
            // 
            this.cadastroDePerfisToolStripMenuItem1.ForeColor = System.Drawing.Color.Navy;
            this.cadastroDePerfisToolStripMenuItem1.Name = "cadastroDePerfisToolStripMenuItem1";
            this.cadastroDePerfisToolStripMenuItem1.Size = new System.Drawing.Size(221, 22);
            this.cadastroDePerfisToolStripMenuItem1.Text = "Cadastro de Perfis";
            this.cadastroDePerfisToolStripMenuItem1.Click += new System.EventHandler(this.cadastroDePerfisToolStripMenuItem1_Click);
            // 
            // cadastroDeUsuáriosToolStripMenuItem1
            // 
            this.cadastroDeUsuáriosToolStripMenuItem1.ForeColor = System.Drawing.Color.Navy;
            this.cadastroDeUsuáriosToolStripMenuItem1.Name = "cadastroDeUsuáriosToolStripMenuItem1";
            this.cadastroDeUsuáriosToolStripMenuItem1.Size = new System.Drawing.Size(221, 22);
            this.cadastroDeUsuáriosToolStripMenuItem1.Text = "Cadastro de Usuários";
            this.cadastroDeUsuáriosToolStripMenuItem1.Click += new System.EventHandler(this.cadastroDeUsuáriosToolStripMenuItem1_Click);
            // 
            // alteraçãoDeSenhaToolStripMenuItem
            // 
            this.alteraçãoDeSenhaToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.alteraçãoDeSenhaToolStripMenuItem.Name = "alteraçãoDeSenhaToolStripMenuItem";
            this.alteraçãoDeSenhaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.alteraçãoDeSenhaToolStripMenuItem.Text = "Alteração de Senha";
            this.alteraçãoDeSenhaToolStripMenuItem.Click += new System.EventHandler(this.alteraçãoDeSenhaToolStripMenuItem_Click);
            // 
            // repositorioToolStripMenuItem
            // 
            this.repositorioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configuraçãoToolStripMenuItem,
            this.bancoDeDadosTstServidorBD,
            this.bancoDeDadosTstBancoDados,
            this.bancoDeDadosTstSchema,
            this.bancoDeDadosTstTabela,
            this.bancoDeDadosTstColuna,
            this.exportaçãoToolStripMenuItem,
            this.importaçãoToolStripMenuItem});
            this.repositorioToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositorioToolStripMenuItem.Name = "repositorioToolStripMenuItem";
            this.repositorioToolStripMenuItem.Size = new System.Drawing.Size(83, 21);
            this.repositorioToolStripMenuItem.Text = "Ambiente";
            this.repositorioToolStripMenuItem.ToolTipText = "Fornecer os dados para configurar as tabelas e respectivas colunas para o Fennotra";
            this.repositorioToolStripMenuItem.DropDownOpened += new System.EventHandler(this.repositorioToolStripMenuItem_Click);
            this.repositorioToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // configuraçãoToolStripMenuItem
            // 
            this.configuraçãoToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configuraçãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.configuraçãoToolStripMenuItem.Name = "configuraçãoToolStripMenuItem";
            this.configuraçãoToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.configuraçãoToolStripMenuItem.Text = "Configuração";
            this.configuraçãoToolStripMenuItem.Click += new System.EventHandler(this.configuraçãoToolStripMenuItem_Click);
            // 
            // bancoDeDadosTstServidorBD
            // 
            this.bancoDeDadosTstServidorBD.ForeColor = System.Drawing.Color.Navy;
            this.bancoDeDadosTstServidorBD.Name = "bancoDeDadosTstServidorBD";
            this.bancoDeDadosTstServidorBD.Size = new System.Drawing.Size(184, 22);
            this.bancoDeDadosTstServidorBD.Text = "Servidor BD";
            this.bancoDeDadosTstServidorBD.ToolTipText = "Servidores hospedeiros do banco de dados";
            this.bancoDeDadosTstServidorBD.Click += new System.EventHandler(this.bancoDeDadosTstServidorBD_Click_1);
            // 
            // bancoDeDadosTstBancoDados
            // 
            this.bancoDeDadosTstBancoDados.ForeColor = System.Drawing.Color.Navy;
            this.bancoDeDadosTstBancoDados.Name = "bancoDeDadosTstBancoDados";
            this.bancoDeDadosTstBancoDados.Size = new System.Drawing.Size(184, 22);
            this.bancoDeDadosTstBancoDados.Text = "Banco de Dados";
            this.bancoDeDadosTstBancoDados.ToolTipText = "Banco de dados ou usuário proprietário\r\n";
            this.bancoDeDadosTstBancoDados.Click += new System.EventHandler(this.bancoDeDadosTstBancoDados_Click_1);
            // 
            // bancoDeDadosTstSchema
            // 
            this.bancoDeDadosTstSchema.ForeColor = System.Drawing.Color.Navy;
            this.bancoDeDadosTstSchema.Name = "bancoDeDadosTstSchema";
            this.bancoDeDadosTstSchema.Size = new System.Drawing.Size(184, 22);
            this.bancoDeDadosTstSchema.Text = "Schema";
            this.bancoDeDadosTstSchema.ToolTipText = "Esquema do Banco de Dados";
            this.bancoDeDadosTstSchema.Click += new System.EventHandler(this.bancoDeDadosTstSchema_Click_1);
            // 
            // bancoDeDadosTstTabela
            // 
            this.bancoDeDadosTstTabela.ForeColor = System.Drawing.Color.Navy;
            this.bancoDeDadosTstTabela.Name = "bancoDeDadosTstTabela";
            this.bancoDeDadosTstTabela.Size = new System.Drawing.Size(184, 22);
            this.bancoDeDadosTstTabela.Text = "Tabela";
            this.bancoDeDadosTstTabela.ToolTipText = "Tabelas do Esquema Banco de Dados";
            this.bancoDeDadosTstTabela.Click += new System.EventHandler(this.bancoDeDadosTstTabela_Click);
            // 
            // bancoDeDadosTstColuna
            // 
            this.bancoDeDadosTstColuna.ForeColor = System.Drawing.Color.Navy;
            this.bancoDeDadosTstColuna.Name = "bancoDeDadosTstColuna";
            this.bancoDeDadosTstColuna.Size = new System.Drawing.Size(184, 22);
            this.bancoDeDadosTstColuna.Text = "Coluna";
            this.bancoDeDadosTstColuna.ToolTipText = "Colunas das tabelas do Banco de Dados";
            this.bancoDeDadosTstColuna.Click += new System.EventHandler(this.bancoDeDadosTstColuna_Click);
            // 
            // exportaçãoToolStripMenuItem
            // 
            this.exportaçãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.exportaçãoToolStripMenuItem.Name = "exportaçãoToolStripMenuItem";
            this.exportaçãoToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.exportaçãoToolStripMenuItem.Text = "Exportação";
            this.exportaçãoToolStripMenuItem.Click += new System.EventHandler(this.exportaçãoToolStripMenuItem_Click);
            // 
            // importaçãoToolStripMenuItem
            // 
            this.importaçãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.importaçãoToolStripMenuItem.Name = "importaçãoToolStripMenuItem";
            this.importaçãoToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.importaçãoToolStripMenuItem.Text = "Importação";
            this.importaçãoToolStripMenuItem.Click += new System.EventHandler(this.importaçãoToolStripMenuItem_Click);
            // 
            // configuraçãoFennotraToolStripMenuItem
            // 
            this.configuraçãoFennotraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.atributoToolStripMenuItem,
            this.dimensãoToolStripMenuItem,
            this.tipoDeElementoToolStripMenuItem,
            this.temaToolStripMenuItem,
            this.acervoToolStripMenuItem,
            this.autorizaçãoDeAcervosToolStripMenuItem2});
            this.configuraçãoFennotraToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configuraçãoFennotraToolStripMenuItem.Name = "configuraçãoFennotraToolStripMenuItem";
            this.configuraçãoFennotraToolStripMenuItem.Size = new System.Drawing.Size(179, 21);
            this.configuraçãoFennotraToolStripMenuItem.Text = "Configuração do FENNOTRA";
            this.configuraçãoFennotraToolStripMenuItem.DropDownOpened += new System.EventHandler(this.configuraçãoFennotraToolStripMenuItem_Click);
            this.configuraçãoFennotraToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // atributoToolStripMenuItem
            // 
            this.atributoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.atributoToolStripMenuItem.Name = "atributoToolStripMenuItem";
            this.atributoToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.atributoToolStripMenuItem.Text = "Atributo";
            this.atributoToolStripMenuItem.Click += new System.EventHandler(this.atributoToolStripMenuItem_Click);
            // 
            // dimensãoToolStripMenuItem
            // 
            this.dimensãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.dimensãoToolStripMenuItem.Name = "dimensãoToolStripMenuItem";
            this.dimensãoToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.dimensãoToolStripMenuItem.Text = "Dimensão";
            this.dimensãoToolStripMenuItem.Click += new System.EventHandler(this.dimensãoToolStripMenuItem_Click);
            // 
            // tipoDeElementoToolStripMenuItem
            // 
            this.tipoDeElementoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.tipoDeElementoToolStripMenuItem.Name = "tipoDeElementoToolStripMenuItem";
            this.tipoDeElementoToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.tipoDeElementoToolStripMenuItem.Text = "Tipo Elemento";
            this.tipoDeElementoToolStripMenuItem.Click += new System.EventHandler(this.tipoDeElementoToolStripMenuItem_Click);
            // 
            // temaToolStripMenuItem
            // 
            this.temaToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.temaToolStripMenuItem.Name = "temaToolStripMenuItem";
            this.temaToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.temaToolStripMenuItem.Text = "Tema";
            this.temaToolStripMenuItem.Click += new System.EventHandler(this.temaToolStripMenuItem_Click);
            // 
            // acervoToolStripMenuItem
            // 
            this.acervoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.acervoToolStripMenuItem.Name = "acervoToolStripMenuItem";
            this.acervoToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.acervoToolStripMenuItem.Text = "Acervo";
            this.acervoToolStripMenuItem.Click += new System.EventHandler(this.acervoToolStripMenuItem_Click);
            // 
            // autorizaçãoDeAcervosToolStripMenuItem2
            // 
            this.autorizaçãoDeAcervosToolStripMenuItem2.ForeColor = System.Drawing.Color.Navy;
            this.autorizaçãoDeAcervosToolStripMenuItem2.Name = "autorizaçãoDeAcervosToolStripMenuItem2";
            this.autorizaçãoDeAcervosToolStripMenuItem2.Size = new System.Drawing.Size(231, 22);
            this.autorizaçãoDeAcervosToolStripMenuItem2.Text = "Autorização de Acervos";
            this.autorizaçãoDeAcervosToolStripMenuItem2.Click += new System.EventHandler(this.autorizaçãoDeAcervosToolStripMenuItem2_Click);
            // 
            // fiscalizaçãoToolStripMenuItem
            // 
            this.fiscalizaçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeinirAcervoToolStripMenuItem,
            this.MapaTemasToolStripMenuItem,
            this.DicionarioAcervoToolStripMenuItem});
            this.fiscalizaçãoToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fiscalizaçãoToolStripMenuItem.Name = "fiscalizaçãoToolStripMenuItem";
            this.fiscalizaçãoToolStripMenuItem.Size = new System.Drawing.Size(99, 21);
            this.fiscalizaçãoToolStripMenuItem.Text = "Navegação";
            this.fiscalizaçãoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.fiscalizaçãoToolStripMenuItem_Click);
            this.fiscalizaçãoToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // DeinirAcervoToolStripMenuItem
            // 
            this.DeinirAcervoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.DeinirAcervoToolStripMenuItem.Name = "DeinirAcervoToolStripMenuItem";
            this.DeinirAcervoToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.DeinirAcervoToolStripMenuItem.Text = "Definição de Acervo";
            this.DeinirAcervoToolStripMenuItem.Click += new System.EventHandler(this.definiçãoDeAcervoToolStripMenuItem_Click);
            // 
            // MapaTemasToolStripMenuItem
            // 
            this.MapaTemasToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.MapaTemasToolStripMenuItem.Name = "MapaTemasToolStripMenuItem";
            this.MapaTemasToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.MapaTemasToolStripMenuItem.Text = "Mapa de Temas";
            this.MapaTemasToolStripMenuItem.Click += new System.EventHandler(this.mapaDeTemasToolStripMenuItem_Click);
            // 
            // DicionarioAcervoToolStripMenuItem
            // 
            this.DicionarioAcervoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.DicionarioAcervoToolStripMenuItem.Name = "DicionarioAcervoToolStripMenuItem";
            this.DicionarioAcervoToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.DicionarioAcervoToolStripMenuItem.Text = "Dicionário do Acervo";
            this.DicionarioAcervoToolStripMenuItem.Click += new System.EventHandler(this.DicionarioAcervoToolStripMenuItem_Click);
            // 
            // seleçãoDeInformaçãoToolStripMenuItem
            // 
            this.seleçãoDeInformaçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.históricoDePesquisaToolStripMenuItem,
            this.análiseDeInfrormaçãoToolStripMenuItem,
            this.resumoDaPesquisaToolStripMenuItem,
            this.informarElementosToolStripMenuItem,
            this.importarElementosToolStripMenuItem,
            this.alteraçãoDeTipoDeElementoToolStripMenuItem,
            this.clonarPesquisaToolStripMenuItem});
            this.seleçãoDeInformaçãoToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seleçãoDeInformaçãoToolStripMenuItem.Name = "seleçãoDeInformaçãoToolStripMenuItem";
            this.seleçãoDeInformaçãoToolStripMenuItem.Size = new System.Drawing.Size(172, 21);
            this.seleçãoDeInformaçãoToolStripMenuItem.Text = "Seleção de Informação";
            this.seleçãoDeInformaçãoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.seleçãoDeInformaçãoToolStripMenuItem_Click);
            this.seleçãoDeInformaçãoToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // históricoDePesquisaToolStripMenuItem
            // 
            this.históricoDePesquisaToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.históricoDePesquisaToolStripMenuItem.Name = "históricoDePesquisaToolStripMenuItem";
            this.históricoDePesquisaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.históricoDePesquisaToolStripMenuItem.Text = "Histórico de Pesquisas";
            this.históricoDePesquisaToolStripMenuItem.Click += new System.EventHandler(this.históricoDePesquisaToolStripMenuItem_Click);
            // 
            // análiseDeInfrormaçãoToolStripMenuItem
            // 
            this.análiseDeInfrormaçãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.análiseDeInfrormaçãoToolStripMenuItem.Name = "análiseDeInfrormaçãoToolStripMenuItem";
            this.análiseDeInfrormaçãoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.análiseDeInfrormaçãoToolStripMenuItem.Text = "Análise de Informação";
            this.análiseDeInfrormaçãoToolStripMenuItem.Click += new System.EventHandler(this.análiseDeInfrormaçãoToolStripMenuItem_Click);
            // 
            // resumoDaPesquisaToolStripMenuItem
            // 
            this.resumoDaPesquisaToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.resumoDaPesquisaToolStripMenuItem.Name = "resumoDaPesquisaToolStripMenuItem";
            this.resumoDaPesquisaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.resumoDaPesquisaToolStripMenuItem.Text = "Análise do J-Cubo";
            this.resumoDaPesquisaToolStripMenuItem.Click += new System.EventHandler(this.resumoDaPesquisaToolStripMenuItem_Click);
            // 
            // informarElementosToolStripMenuItem
            // 
            this.informarElementosToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.informarElementosToolStripMenuItem.Name = "informarElementosToolStripMenuItem";
            this.informarElementosToolStripMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.informarElementosToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.informarElementosToolStripMenuItem.Text = "Criar Pesquisa";
            this.informarElementosToolStripMenuItem.Click += new System.EventHandler(this.informarElementosToolStripMenuItem_Click);
            // 
            // importarElementosToolStripMenuItem
            // 
            this.importarElementosToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.importarElementosToolStripMenuItem.Name = "importarElementosToolStripMenuItem";
            this.importarElementosToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.importarElementosToolStripMenuItem.Text = "Importar Pesquisa";
            this.importarElementosToolStripMenuItem.Click += new System.EventHandler(this.importarElementosToolStripMenuItem_Click);
            // 
            // alteraçãoDeTipoDeElementoToolStripMenuItem
            // 
            this.alteraçãoDeTipoDeElementoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.alteraçãoDeTipoDeElementoToolStripMenuItem.Name = "alteraçãoDeTipoDeElementoToolStripMenuItem";
            this.alteraçãoDeTipoDeElementoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.alteraçãoDeTipoDeElementoToolStripMenuItem.Text = "Derivação de Elemento";
            this.alteraçãoDeTipoDeElementoToolStripMenuItem.Click += new System.EventHandler(this.alteraçãoDeTipoDeElementoToolStripMenuItem_Click);
            // 
            // clonarPesquisaToolStripMenuItem
            // 
            this.clonarPesquisaToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.clonarPesquisaToolStripMenuItem.Name = "clonarPesquisaToolStripMenuItem";
            this.clonarPesquisaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.clonarPesquisaToolStripMenuItem.Text = "Clonar Pesquisa";
            this.clonarPesquisaToolStripMenuItem.Click += new System.EventHandler(this.clonarPesquisaToolStripMenuItem_Click);
            // 
            // análiseDeInformaçãoToolStripMenuItem
            // 
            this.análiseDeInformaçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.definiçãoDeModeloToolStripMenuItem,
            this.eXtraçaoDeInformaçãoToolStripMenuItem,
            this.extraçãoDaPesquisaToolStripMenuItem});
            this.análiseDeInformaçãoToolStripMenuItem.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.análiseDeInformaçãoToolStripMenuItem.Name = "análiseDeInformaçãoToolStripMenuItem";
            this.análiseDeInformaçãoToolStripMenuItem.Size = new System.Drawing.Size(178, 21);
            this.análiseDeInformaçãoToolStripMenuItem.Text = "Extração de Informação";
            this.análiseDeInformaçãoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.análiseDeInformaçãoToolStripMenuItem_Click);
            this.análiseDeInformaçãoToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // definiçãoDeModeloToolStripMenuItem
            // 
            this.definiçãoDeModeloToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.definiçãoDeModeloToolStripMenuItem.Name = "definiçãoDeModeloToolStripMenuItem";
            this.definiçãoDeModeloToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.definiçãoDeModeloToolStripMenuItem.Text = "Definição de Modelo";
            this.definiçãoDeModeloToolStripMenuItem.Click += new System.EventHandler(this.definiçãoDeModeloToolStripMenuItem_Click);
            // 
            // eXtraçaoDeInformaçãoToolStripMenuItem
            // 
            this.eXtraçaoDeInformaçãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.eXtraçaoDeInformaçãoToolStripMenuItem.Name = "eXtraçaoDeInformaçãoToolStripMenuItem";
            this.eXtraçaoDeInformaçãoToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.eXtraçaoDeInformaçãoToolStripMenuItem.Text = "Extração de Informação";
            this.eXtraçaoDeInformaçãoToolStripMenuItem.Click += new System.EventHandler(this.eXtraçaoDeInformaçãoToolStripMenuItem_Click);
            // 
            // extraçãoDaPesquisaToolStripMenuItem
            // 
            this.extraçãoDaPesquisaToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.extraçãoDaPesquisaToolStripMenuItem.Name = "extraçãoDaPesquisaToolStripMenuItem";
            this.extraçãoDaPesquisaToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.extraçãoDaPesquisaToolStripMenuItem.Text = "Extração da Pesquisa";
            this.extraçãoDaPesquisaToolStripMenuItem.Click += new System.EventHandler(this.extraçãoDaPesquisaToolStripMenuItem_Click);
            // 
            // relatóriosToolStripMenuItem
            // 
            this.relatóriosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deAcessoToolStripMenuItem});
            this.relatóriosToolStripMenuItem.Name = "relatóriosToolStripMenuItem";
            this.relatóriosToolStripMenuItem.Size = new System.Drawing.Size(83, 21);
            this.relatóriosToolStripMenuItem.Text = "Relatórios";
            this.relatóriosToolStripMenuItem.DropDownOpened += new System.EventHandler(this.relatóriosToolStripMenuItem_Click);
            this.relatóriosToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // deAcessoToolStripMenuItem
            // 
            this.deAcessoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.deAcessoToolStripMenuItem.Name = "deAcessoToolStripMenuItem";
            this.deAcessoToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.deAcessoToolStripMenuItem.Text = "De Acesso";
            this.deAcessoToolStripMenuItem.Click += new System.EventHandler(this.deAcessoToolStripMenuItem_Click);
            // 
            // sobreToolStripMenuItem
            // 
            this.sobreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ApresntatoolStripMenuItem,
            this.manuaisToolStripMenuItem,
            this.manualConfiguraçToolStripMenuItem,
            this.manualDeInstalaçãoToolStripMenuItem,
            this.fennotraToolStripMenuItem});
            this.sobreToolStripMenuItem.Name = "sobreToolStripMenuItem";
            this.sobreToolStripMenuItem.Size = new System.Drawing.Size(56, 21);
            this.sobreToolStripMenuItem.Text = "Sobre";
            this.sobreToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setMenuFennotraMenuItem);
            // 
            // ApresntatoolStripMenuItem
            // 
            this.ApresntatoolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.ApresntatoolStripMenuItem.Name = "ApresntatoolStripMenuItem";
            this.ApresntatoolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.ApresntatoolStripMenuItem.Text = "Apresentação";
            this.ApresntatoolStripMenuItem.Click += new System.EventHandler(this.ApresntatoolStripMenuItem_Click);
            // 
            // manuaisToolStripMenuItem
            // 
            this.manuaisToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.manuaisToolStripMenuItem.Name = "manuaisToolStripMenuItem";
            this.manuaisToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.manuaisToolStripMenuItem.Text = "Manual do Usuário";
            this.manuaisToolStripMenuItem.Click += new System.EventHandler(this.manuais_usuario_ToolStripMenuItem_Click);
            // 
            // manualConfiguraçToolStripMenuItem
            // 
            this.manualConfiguraçToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.manualConfiguraçToolStripMenuItem.Name = "manualConfiguraçToolStripMenuItem";
            this.manualConfiguraçToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.manualConfiguraçToolStripMenuItem.Text = "Manual de Configuração";
            this.manualConfiguraçToolStripMenuItem.Click += new System.EventHandler(this.manuais_configuracao_ToolStripMenuItem_Click);
            // 
            // manualDeInstalaçãoToolStripMenuItem
            // 
            this.manualDeInstalaçãoToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.manualDeInstalaçãoToolStripMenuItem.Name = "manualDeInstalaçãoToolStripMenuItem";
            this.manualDeInstalaçãoToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.manualDeInstalaçãoToolStripMenuItem.Text = "Manual de Instalação";
            this.manualDeInstalaçãoToolStripMenuItem.Click += new System.EventHandler(this.manualDeInstalaçãoToolStripMenuItem_DisplayStyleChanged);
            // 
            // fennotraToolStripMenuItem
            // 
            this.fennotraToolStripMenuItem.ForeColor = System.Drawing.Color.Navy;
            this.fennotraToolStripMenuItem.Name = "fennotraToolStripMenuItem";
            this.fennotraToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fennotraToolStripMenuItem.Text = "FENNOTRA";
            this.fennotraToolStripMenuItem.Click += new System.EventHandler(this.fennotraToolStripMenuItem_Click);
            // 
            // panSuperior
            // 
            this.panSuperior.Controls.Add(this.tblSuperior);
            this.panSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSuperior.Location = new System.Drawing.Point(0, 0);
            this.panSuperior.Name = "panSuperior";
            this.panSuperior.Size = new System.Drawing.Size(1097, 47);
            this.panSuperior.TabIndex = 6;
            // 
            // tblSuperior
            // 
            this.tblSuperior.ColumnCount = 3;
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblSuperior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblSuperior.Controls.Add(this.labEntidade, 1, 0);
            this.tblSuperior.Controls.Add(this.labAcervo, 0, 0);
            this.tblSuperior.Controls.Add(this.labUsuario, 2, 0);
            this.tblSuperior.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSuperior.Location = new System.Drawing.Point(0, 0);
            this.tblSuperior.Name = "tblSuperior";
            this.tblSuperior.RowCount = 1;
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tblSuperior.Size = new System.Drawing.Size(1097, 47);
            this.tblSuperior.TabIndex = 0;
            // 
            // labEntidade
            // 
            this.labEntidade.AutoSize = true;
            this.labEntidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEntidade.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labEntidade.Location = new System.Drawing.Point(222, 0);
            this.labEntidade.Name = "labEntidade";
            this.labEntidade.Size = new System.Drawing.Size(652, 47);
            this.labEntidade.TabIndex = 1;
            this.labEntidade.Text = "ENTIDADE PROPRIETÁRIA";
            this.labEntidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAcervo
            // 
            this.labAcervo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labAcervo.AutoSize = true;
            this.labAcervo.Location = new System.Drawing.Point(3, 15);
            this.labAcervo.Name = "labAcervo";
            this.labAcervo.Size = new System.Drawing.Size(213, 17);
            this.labAcervo.TabIndex = 2;
            this.labAcervo.Text = "Acervo";
            // 
            // labUsuario
            // 
            this.labUsuario.AutoSize = true;
            this.labUsuario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labUsuario.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labUsuario.Location = new System.Drawing.Point(880, 0);
            this.labUsuario.Name = "labUsuario";
            this.labUsuario.Size = new System.Drawing.Size(214, 47);
            this.labUsuario.TabIndex = 0;
            this.labUsuario.Text = "Usuário Logado";
            this.labUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1097, 578);
            this.Controls.Add(this.mstFennotra);
            this.Controls.Add(this.panSuperior);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstFennotra;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmPrincipal";
            this.Text = "FENNOTRA - Just Online Navigation Analisis and Selection System";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.mstFennotra.ResumeLayout(false);
            this.mstFennotra.PerformLayout();
            this.panSuperior.ResumeLayout(false);
            this.tblSuperior.ResumeLayout(false);
            this.tblSuperior.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
