-- Repositório FENNOTRA (schema fennotra) para MariaDB 10.11 iniciado com lower_case_table_names=1.
-- Recria o banco do zero. Chaves AUTO_INCREMENT de uma coluna onde os inserts as omitem
-- (bdObterUltimoIdentity lê max(<chave primária>)), varchar(n) onde obterComptoColuna lê o tamanho.
DROP DATABASE IF EXISTS fennotra;
CREATE DATABASE fennotra CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE fennotra;

-- ===== licença / configuração (lidas na partida) =====
CREATE TABLE Parametros (
  txtIdFennotra varchar(100), txtNomeEstabelecimento varchar(200), codEstabelecimento varchar(50),
  codClienteFennotra varchar(50), txtPastaPublica varchar(200), qtdUsuarios smallint,
  txtHashCliente varchar(32), indModo smallint, datInicioUso date, datFimUso date,
  codProdutoBD smallint, codIdioma smallint);
CREATE TABLE Conexao (codProdutoBD smallint PRIMARY KEY, txtStringConexao varchar(1000));
CREATE TABLE Registro (codRegistro int PRIMARY KEY, txtControle varchar(32));
CREATE TABLE TipoConstante (
  codTabela smallint, codChave smallint, txtDescricao varchar(100), PRIMARY KEY (codTabela, codChave));
CREATE TABLE DadosCorporativos (
  EMailRemetente varchar(200), SenhaRemetente varchar(200), nomeServidorEmail varchar(200),
  numPorta int, dominioAD varchar(300));

-- ===== catálogo dos bancos analisados =====
CREATE TABLE Servidor (
  codServidor int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), txtAlias varchar(100),
  txtDescricao varchar(255), indSituacao smallint DEFAULT 1);
CREATE TABLE BancoDados (
  codBancoDados int AUTO_INCREMENT PRIMARY KEY, codServidor int, txtNome varchar(100),
  txtAlias varchar(100), txtDescricao varchar(255), indProdutoBD smallint, txtConexao varchar(1000),
  txtPastaUpload varchar(255), indPassagem smallint DEFAULT 0, indSituacao smallint DEFAULT 1);
CREATE TABLE EsquemaBD (
  codEsquemaBD int AUTO_INCREMENT PRIMARY KEY, codBancoDados int, txtNome varchar(100),
  txtAlias varchar(100), txtDescricao varchar(255), indSituacao smallint DEFAULT 1);
CREATE TABLE TabelaBD (
  codTabelaBD int AUTO_INCREMENT PRIMARY KEY, codEsquemaBD int, txtNome varchar(128),
  txtAlias varchar(100), txtDescricao varchar(1000), maxElementosPesquisa int,
  indCardinalidade smallint, indCadastroBase smallint DEFAULT 0, indSinonimo smallint DEFAULT 0,
  indSituacao smallint DEFAULT 1);
CREATE TABLE ColunaTabela (
  codColunaTabela int AUTO_INCREMENT PRIMARY KEY, codTabelaBD int, txtNome varchar(128),
  txtAlias varchar(100), txtDescricao varchar(1000), indTipo smallint, tamMaximo int,
  indSituacao smallint DEFAULT 1);

-- ===== configuração FENNOTRA =====
CREATE TABLE Dimensao (
  codDimensao int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), txtDescricao varchar(255),
  txtAliasCodigo varchar(100), txtAliasDescricao varchar(100), codCodigoTabela int,
  codDescricaoCodigo int, codChaveTabela int, indSituacao smallint DEFAULT 1);
CREATE TABLE TipoElemento (
  codTipoElemento int AUTO_INCREMENT PRIMARY KEY, txtSigla varchar(20), txtNome varchar(100),
  txtDescricao varchar(255), codChaveElemento int, codDescricaoElemento int, indSituacao smallint DEFAULT 1);
CREATE TABLE Atributo (
  codAtributo int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), codColunaTabela int,
  indClasse smallint, codDimensao int, codTipoElemento int, codPivot int,
  indRadical smallint DEFAULT 0, tamMinimoRadical int DEFAULT 0, posInicial int DEFAULT 0,
  posFinal int DEFAULT 0, indListaFiltro smallint DEFAULT 0, indReferencia smallint DEFAULT 0,
  indJCubo smallint DEFAULT 1, indSituacao smallint DEFAULT 1);
CREATE TABLE Tema (
  codTema int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), txtDescricao varchar(1000),
  codTabelaBD int, indSituacao smallint DEFAULT 1);
CREATE TABLE TemaAtributo (
  codTemaAtributo int AUTO_INCREMENT PRIMARY KEY, codTema int, codAtributo int, indSituacao smallint DEFAULT 1);
CREATE TABLE Acervo (
  codAcervo int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), txtDescricao varchar(255),
  indVisibilidade smallint DEFAULT 1, indSituacao smallint DEFAULT 1);
CREATE TABLE AcervoObjeto (
  codAcervoObjeto int AUTO_INCREMENT PRIMARY KEY, codAcervo int, indTipoObjeto smallint,
  codTema int, codTipoElemento int, codDimensao int, codServidor int, indSituacao smallint DEFAULT 1);

-- ===== controle de acesso =====
CREATE TABLE UnidadeAuditoria (
  codUnidadeAuditoria int AUTO_INCREMENT PRIMARY KEY, txtSigla varchar(20), txtDescricao varchar(255),
  indSituacao smallint DEFAULT 1);
CREATE TABLE PerfilUsuario (
  codPerfilUsuario int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), txtDescricao varchar(255),
  frmAcesso smallint, frmAmbiente smallint, frmConfiguracao smallint, frmAuditoria smallint,
  frmExtracao smallint, frmSelecao smallint, frmRelatorios smallint, indSituacao smallint DEFAULT 1);
CREATE TABLE Usuario (
  codUsuario int AUTO_INCREMENT PRIMARY KEY, codLoginAcesso varchar(100), txtNome varchar(100),
  txtSenha varchar(32), codUnidadeAuditoria int, codPerfilUsuario int,
  indVisibilidade smallint DEFAULT 1, indSuper smallint DEFAULT 0, indAlteracaoSenha smallint DEFAULT 0,
  datAlteracaoSenha datetime, indModoAutenticacao smallint DEFAULT 1, indSituacao smallint DEFAULT 1);
CREATE TABLE UsuarioAcervo (
  codUsuarioAcervo int AUTO_INCREMENT PRIMARY KEY, codUsuario int, codAcervo int,
  indAcervoCorrente smallint DEFAULT 0, datInclusao datetime, datExclusao datetime, indSituacao smallint DEFAULT 1);
-- "View corporativa" (fmApresenta.cs:166): cadastro corporativo chaveado pelo LOGIN; dá o e-mail da senha
-- nova (enviarMsgEmail) e o nome dos usuários de outra autenticação (fmUsuarioMan.existeUsr).
CREATE TABLE DadosCorporativosUsr (
  codUsuario varchar(100) PRIMARY KEY, txtNome varchar(100), txtEmail varchar(200), txtCelular varchar(30),
  txtTelefone varchar(30));

-- ===== pesquisas =====
CREATE TABLE HistoricoPesquisa (
  codPesquisa int AUTO_INCREMENT PRIMARY KEY, codOperacao smallint, datSelecao datetime,
  txtSQL mediumtext, indSituacao smallint DEFAULT 1, codUsuario int, codTipoElemento int,
  txtDescricao varchar(500), qtdElementos int, codPesquisaBase int, codAcervo int, codUnidadeAuditoria int);
CREATE TABLE ElementosPesquisa (codPesquisa int, codElemento varchar(255));
CREATE TABLE Selecao (
  codSelecao int AUTO_INCREMENT PRIMARY KEY, codPesquisa int, codAtributo int, indTipo smallint,
  codCodigo varchar(100), txtDescricao varchar(255), codChave varchar(100), qtdRegistros int,
  qtdElementos int, valor1 numeric(19,2), operador1 varchar(5), valor2 numeric(19,2),
  operador2 varchar(5), operadorRelacao smallint, txtSQL mediumtext, txtServidor varchar(100),
  txtStringConexao varchar(1000), codProdutoBD smallint);
CREATE TABLE ElementosSelecao (codSelecao int, codElemento varchar(255), valor numeric(19,2));

-- ===== modelos de extração =====
CREATE TABLE ModeloExtracao (
  codModeloExtracao int AUTO_INCREMENT PRIMARY KEY, txtNome varchar(100), txtDescricao varchar(500),
  indSituacao smallint DEFAULT 1, codTipoElemento int, codAcervo int, codUsuario int,
  codUnidadeAuditoria int, codTema int, codSubTema int);
CREATE TABLE ModeloAtributo (
  codModeloAtributo int AUTO_INCREMENT PRIMARY KEY, codModeloExtracao int, codAtributo int,
  codTema int, numOrdem int, operadorRelacao smallint, indDescricao smallint);
CREATE TABLE ParametroExtracao (
  codModeloAtributo int, codCodigo varchar(100), txtDescricao varchar(255), operador1 smallint);

-- ===== auditoria de acesso =====
CREATE TABLE HistoricoAcesso (
  codHistoricoAcesso bigint AUTO_INCREMENT PRIMARY KEY, datHoraEvento datetime DEFAULT CURRENT_TIMESTAMP,
  codUsuario int, txtCodUsuario varchar(100), codPerfilUsuario int, txtPerfil varchar(100),
  codUnidadeAuditoria int, txtUnidade varchar(255), codAcervo int, txtAcervo varchar(100),
  txtFormulario varchar(255), txtEvento varchar(255));
CREATE TABLE DadosFormulario (codHistoricoAcesso bigint, numLinha int, numColuna int, txtDado mediumtext);
CREATE TABLE ImagemFormulario (codHistoricoAcesso bigint, txtDadosFormulario mediumblob);
CREATE TABLE LogOperacaoBD (
  codOperacaoBD bigint AUTO_INCREMENT PRIMARY KEY, datOperacao datetime, indProduto smallint,
  txtConexao varchar(255), txtSQL mediumtext, codHistoricoAcesso bigint);
