-- Linhas iniciais do repositório (JOBS §3.4). Rodar depois de fennotra.sql.
-- Usuário 1: login "admin", senha de teste "fennotra" (txtSenha = gerarMD5("fennotra"), MD5 em hexa maiúsculo).
-- A licença continua em vigor: txtHashCliente não é uma chave válida e Registro fica vazio,
-- de modo que a partida do próprio programa recusa, como deve.
SET NAMES utf8mb4;
USE fennotra;

INSERT INTO TipoConstante (codTabela, codChave, txtDescricao) VALUES
 (0, 0, 'Não vigente'), (0, 1, 'Vigente'),
 (1, 1, 'Caractere'), (1, 2, 'Numérico'), (1, 3, 'Data'),
 (2, 1, 'Elemento'), (2, 2, 'Dimensão'), (2, 3, 'Filtro'), (2, 4, 'Métrica'), (2, 5, 'Pivot'), (2, 6, 'Pivotado'),
 (3, 0, 'Assume acervo'), (3, 1, 'Usuário'), (3, 2, 'Mesma unidade/acervo'), (3, 3, 'Mesmo acervo'),
 (4, 1, 'Elemento'), (4, 2, 'Dimensão'), (4, 3, 'Tema'),
 (5, 1, 'N/A'), (5, 2, 'Um'), (5, 3, 'N'),
 (6, 0, 'Não'), (6, 1, 'Sim'),
 (7, 0, 'Padrão'), (7, 1, 'Cadastro base'), (7, 2, 'Todos temas'),
 (8, 1, 'Sem acesso'), (8, 2, 'Consulta'), (8, 3, 'Acesso total'),
 (9, 1, 'SQL Server'), (9, 2, 'Oracle'), (9, 3, 'MySQL/MariaDB'), (9, 4, 'PostgreSQL'),
 (10, 1, 'Interseção'), (10, 2, 'Subtração'), (10, 3, 'União'),
 (11, 1, 'Seleção'), (11, 2, 'Interseção'), (11, 3, 'União'), (11, 4, 'Subtração'), (11, 5, 'Reexecução'),
 (11, 6, 'Manual'), (11, 7, 'Importação'), (11, 8, 'Derivação'), (11, 9, 'Clonar'),
 (14, 0, 'AAAA'), (14, 1, 'AAAA/MM'), (14, 2, 'AAAA/MM/DD');

-- Uma conexão por produto de TipoConstante 9; a partida regrava a do produto do fennotra.ini.
INSERT INTO Conexao (codProdutoBD, txtStringConexao) VALUES
 (1, ''), (2, ''), (3, 'Server=127.0.0.1;Port=3306;Database=fennotra;Uid=fennotra;Pwd=fennotra;CharSet=utf8mb4'), (4, '');

INSERT INTO UnidadeAuditoria (codUnidadeAuditoria, txtSigla, txtDescricao, indSituacao) VALUES
 (1, 'TESTE', 'Unidade de teste', 1);
INSERT INTO PerfilUsuario (codPerfilUsuario, txtNome, txtDescricao, frmAcesso, frmAmbiente, frmConfiguracao,
 frmAuditoria, frmExtracao, frmSelecao, frmRelatorios, indSituacao) VALUES
 (1, 'Administrador', 'Acesso total a todos os grupos', 3, 3, 3, 3, 3, 3, 3, 1);
INSERT INTO Usuario (codUsuario, codLoginAcesso, txtNome, txtSenha, codUnidadeAuditoria, codPerfilUsuario,
 indVisibilidade, indSuper, indAlteracaoSenha, indModoAutenticacao, indSituacao) VALUES
 (1, 'admin', 'Administrador', 'CC18410B300DEE985ABF22596087A0BD', 1, 1, 1, 1, 1, 1, 1);
INSERT INTO Acervo (codAcervo, txtNome, txtDescricao, indVisibilidade, indSituacao) VALUES
 (1, 'Acervo de teste', 'Acervo inicial', 1, 1);
INSERT INTO UsuarioAcervo (codUsuario, codAcervo, indAcervoCorrente, datInclusao, indSituacao) VALUES
 (1, 1, 1, now(), 1);

INSERT INTO Parametros (txtIdFennotra, txtNomeEstabelecimento, codEstabelecimento, codClienteFennotra,
 txtPastaPublica, qtdUsuarios, txtHashCliente, indModo, datInicioUso, datFimUso, codProdutoBD, codIdioma) VALUES
 ('Repositório de teste', 'Estabelecimento de teste', '1', '1',
  'publico', 10, 'SEM CHAVE', 1, '2024-01-01', '2099-12-31', 3, 1);
