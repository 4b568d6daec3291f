-- Catálogo da amostra (db/amostra.sql) no repositório, como um usuário o faria pelos menus Ambiente e
-- Configuração do FENNOTRA. Rodar depois de db/fennotra.sql e db/fennotra-dados.sql, no mesmo servidor
-- MariaDB que guarda o banco amostra (a conexão da amostra MariaDB usa a porta deste servidor, @@port).
-- A amostra PostgreSQL está em 127.0.0.1:5432, banco amostra, esquema public.
--
-- Códigos para os testes:
--   Servidor     1 127.0.0.1
--   BancoDados   1 amostra MariaDB (indProdutoBD 3)      2 amostra PostgreSQL (indProdutoBD 4)
--   EsquemaBD    1 amostra (MariaDB: esquema = banco)     2 public (PostgreSQL)
--   TabelaBD     MariaDB: 1 uf, 2 categoria, 3 cliente, 4 produto, 5 venda    PostgreSQL: 6 uf, 7 cliente
--   ColunaTabela 1-3 uf, 4-5 categoria, 6-11 cliente, 12-15 produto, 16-21 venda (MariaDB),
--                22-24 uf, 25-30 cliente (PostgreSQL)
--   TipoElemento 1 CLI cliente.codCliente   2 PRD produto.codProduto   3 VND venda.codVenda (MariaDB)
--                4 UF  uf.siguf (PostgreSQL, chave caractere)
--   Dimensao     1 UF (uf), 2 Categoria (categoria), 3 Produto (produto) no MariaDB,
--                4 UF PostgreSQL (uf) no PostgreSQL
--   Tema         1 Vendas (venda), 2 Clientes (cliente), 3 Produtos (produto) no MariaDB,
--                4 Clientes PostgreSQL (cliente), 5 Estados PostgreSQL (uf) no PostgreSQL
--   Atributo     Vendas:  1 Venda (1 VND), 2 Cliente (1 CLI), 3 Produto (1 PRD), 4 Produto vendido (2 dim 3),
--                         5 Data da venda (3, data), 6 Quantidade (4), 7 Valor total (4),
--                         8 Cliente comprador (6, pivotado do atributo 10)
--                Clientes: 9 Cliente (1 CLI), 10 Chave do cliente (5, pivot), 11 UF (2 dim 1), 12 Cidade (3),
--                         13 Data de cadastro (3, data), 14 Situação (3, numérico)
--                Produtos: 15 Produto (1 PRD), 16 Categoria (2 dim 2), 17 Preço (4)
--                Clientes PostgreSQL: 18 UF (1 UF), 19 UF do cliente (2 dim 4), 20 Cidade (3),
--                         21 Data de cadastro (3, data), 22 Clientes ativos (4)
--                Estados PostgreSQL: 23 UF (1 UF), 24 Região (3)
--   Acervo 1: temas 1-5, dimensões 1-4, tipos de elemento 1-4 (AcervoObjeto 1-13), todos no servidor 1.
-- O par pivot/pivotado (10/8) faz de Clientes o hipertema de Vendas: com PRD (ou VND) e o tema Vendas,
-- cboHiperTema oferece Clientes e a projeção é amostra.venda TB5 inner join amostra.cliente TB3 on
-- TB3.codCliente = TB5.codCliente.
-- Os temas PostgreSQL usam o elemento UF, de chave caractere: no PostgreSQL, comparar uma chave inteira
-- com codElemento (varchar) das tabelas de trabalho falha (operator does not exist: integer = varchar).
SET NAMES utf8mb4;
USE fennotra;

-- Servidor do catálogo (Ambiente > Servidor BD)
INSERT INTO Servidor (codServidor, txtNome, txtAlias, txtDescricao, indSituacao) VALUES
 (1, '127.0.0.1', 'Servidor local', 'Servidor das amostras MariaDB e PostgreSQL', 1);

-- Bancos de dados (Ambiente > Banco de Dados): produto 3 MySQL/MariaDB, 4 PostgreSQL
INSERT INTO BancoDados (codBancoDados, codServidor, txtNome, txtAlias, txtDescricao, indProdutoBD, txtConexao,
 txtPastaUpload, indPassagem, indSituacao) VALUES
 (1, 1, 'amostra', 'Amostra MariaDB', 'Clientes, produtos e vendas no MariaDB', 3,
  CONCAT('Server=127.0.0.1;Port=', @@port, ';Database=amostra;Uid=app;Pwd=app;CharSet=utf8mb4'), '', 0, 1),
 (2, 1, 'amostra', 'Amostra PostgreSQL', 'Clientes, produtos e vendas no PostgreSQL', 4,
  'Host=127.0.0.1;Port=5432;Database=amostra;Username=app;Password=app', '', 0, 1);

-- Esquemas (Ambiente > Schema): no MariaDB o esquema é o próprio banco (banco.tabela), no PostgreSQL,
-- o esquema criado com o nome do banco é renomeado para public (esquema.tabela)
INSERT INTO EsquemaBD (codEsquemaBD, codBancoDados, txtNome, txtAlias, txtDescricao, indSituacao) VALUES
 (1, 1, 'amostra', 'amostra', 'Clientes, produtos e vendas no MariaDB', 1),
 (2, 2, 'public', 'public', 'Esquema public da amostra PostgreSQL', 1);

-- Tabelas (Ambiente > Tabela): cardinalidade 2 Um / 3 N, cadastro base 1 (derivação de elementos)
INSERT INTO TabelaBD (codTabelaBD, codEsquemaBD, txtNome, txtAlias, txtDescricao, maxElementosPesquisa,
 indCardinalidade, indCadastroBase, indSinonimo, indSituacao) VALUES
 (1, 1, 'uf', 'uf', 'Unidades da federação', 0, 2, 0, 0, 1),
 (2, 1, 'categoria', 'categoria', 'Categorias de produto', 0, 2, 0, 0, 1),
 (3, 1, 'cliente', 'cliente', 'Clientes', 0, 2, 1, 0, 1),
 (4, 1, 'produto', 'produto', 'Produtos', 0, 2, 1, 0, 1),
 (5, 1, 'venda', 'venda', 'Vendas: um registro por venda de um produto a um cliente', 0, 3, 1, 0, 1),
 (6, 2, 'uf', 'uf', 'Unidades da federação', 0, 2, 1, 0, 1),
 (7, 2, 'cliente', 'cliente', 'Clientes', 0, 3, 1, 0, 1);

-- Colunas (Ambiente > Coluna > Importar): tipo 1 caractere / 2 numérico / 3 data. tamMaximo como a
-- importação o grava (caractere: comprimento, numérico: precisão + escala do catálogo, data: nulo)
INSERT INTO ColunaTabela (codColunaTabela, codTabelaBD, txtNome, txtAlias, txtDescricao, indTipo, tamMaximo, indSituacao) VALUES
 (1, 1, 'sigUF', 'sigUF', 'Sigla da UF', 1, 2, 1),
 (2, 1, 'nomUF', 'nomUF', 'Nome da UF', 1, 50, 1),
 (3, 1, 'txtRegiao', 'txtRegiao', 'Região da UF', 1, 20, 1),
 (4, 2, 'codCategoria', 'codCategoria', 'Código da categoria', 2, 10, 1),
 (5, 2, 'nomCategoria', 'nomCategoria', 'Nome da categoria', 1, 50, 1),
 (6, 3, 'codCliente', 'codCliente', 'Código do cliente', 2, 10, 1),
 (7, 3, 'nomCliente', 'nomCliente', 'Nome do cliente', 1, 100, 1),
 (8, 3, 'sigUF', 'sigUF', 'UF do cliente', 1, 2, 1),
 (9, 3, 'txtCidade', 'txtCidade', 'Cidade do cliente', 1, 60, 1),
 (10, 3, 'datCadastro', 'datCadastro', 'Data de cadastro do cliente', 3, NULL, 1),
 (11, 3, 'indSituacao', 'indSituacao', 'Situação do cliente (1 ativo, 0 inativo)', 2, 5, 1),
 (12, 4, 'codProduto', 'codProduto', 'Código do produto', 2, 10, 1),
 (13, 4, 'nomProduto', 'nomProduto', 'Nome do produto', 1, 100, 1),
 (14, 4, 'codCategoria', 'codCategoria', 'Categoria do produto', 2, 10, 1),
 (15, 4, 'valPreco', 'valPreco', 'Preço unitário do produto', 2, 12, 1),
 (16, 5, 'codVenda', 'codVenda', 'Código da venda', 2, 10, 1),
 (17, 5, 'codCliente', 'codCliente', 'Cliente comprador', 2, 10, 1),
 (18, 5, 'codProduto', 'codProduto', 'Produto vendido', 2, 10, 1),
 (19, 5, 'datVenda', 'datVenda', 'Data da venda', 3, NULL, 1),
 (20, 5, 'qtdItens', 'qtdItens', 'Quantidade de itens vendidos', 2, 10, 1),
 (21, 5, 'valTotal', 'valTotal', 'Valor total da venda', 2, 14, 1),
 (22, 6, 'siguf', 'siguf', 'Sigla da UF', 1, 2, 1),
 (23, 6, 'nomuf', 'nomuf', 'Nome da UF', 1, 50, 1),
 (24, 6, 'txtregiao', 'txtregiao', 'Região da UF', 1, 20, 1),
 (25, 7, 'codcliente', 'codcliente', 'Código do cliente', 2, 32, 1),
 (26, 7, 'nomcliente', 'nomcliente', 'Nome do cliente', 1, 100, 1),
 (27, 7, 'siguf', 'siguf', 'UF do cliente', 1, 2, 1),
 (28, 7, 'txtcidade', 'txtcidade', 'Cidade do cliente', 1, 60, 1),
 (29, 7, 'datcadastro', 'datcadastro', 'Data de cadastro do cliente', 3, NULL, 1),
 (30, 7, 'indsituacao', 'indsituacao', 'Situação do cliente (1 ativo, 0 inativo)', 2, 16, 1);

-- Tipos de elemento (Configuração > Tipo Elemento): coluna chave e coluna descrição na mesma tabela,
-- txtDescricao é o rótulo da descrição
INSERT INTO TipoElemento (codTipoElemento, txtSigla, txtNome, txtDescricao, codChaveElemento, codDescricaoElemento, indSituacao) VALUES
 (1, 'CLI', 'Cliente', 'Nome do cliente', 6, 7, 1),
 (2, 'PRD', 'Produto', 'Nome do produto', 12, 13, 1),
 (3, 'VND', 'Venda', 'Data da venda', 16, 19, 1),
 (4, 'UF', 'Unidade da federação', 'Nome da UF', 22, 23, 1);

-- Dimensões (Configuração > Dimensão): coluna código, coluna descrição e coluna chave (= código)
INSERT INTO Dimensao (codDimensao, txtNome, txtDescricao, txtAliasCodigo, txtAliasDescricao, codCodigoTabela,
 codDescricaoCodigo, codChaveTabela, indSituacao) VALUES
 (1, 'UF', 'Unidades da federação', 'Sigla', 'Nome da UF', 1, 2, 1, 1),
 (2, 'Categoria', 'Categorias de produto', 'Código', 'Categoria', 4, 5, 4, 1),
 (3, 'Produto', 'Produtos vendidos', 'Código', 'Produto', 12, 13, 12, 1),
 (4, 'UF PostgreSQL', 'Unidades da federação na amostra PostgreSQL', 'Sigla', 'Nome da UF', 22, 23, 22, 1);

-- Atributos (Configuração > Atributo): classe 1 elemento, 2 dimensão, 3 filtro, 4 métrica,
-- 5 pivot, 6 pivotado (codPivot = o atributo pivot)
INSERT INTO Atributo (codAtributo, txtNome, codColunaTabela, indClasse, codDimensao, codTipoElemento, codPivot,
 indRadical, tamMinimoRadical, posInicial, posFinal, indListaFiltro, indReferencia, indJCubo, indSituacao) VALUES
 -- venda (MariaDB)
 (1, 'Venda', 16, 1, NULL, 3, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (2, 'Cliente', 17, 1, NULL, 1, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (3, 'Produto', 18, 1, NULL, 2, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (4, 'Produto vendido', 18, 2, 3, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (5, 'Data da venda', 19, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (6, 'Quantidade', 20, 4, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (7, 'Valor total', 21, 4, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (8, 'Cliente comprador', 17, 6, NULL, NULL, 10, 0, 0, 0, 0, 0, 0, 1, 1),
 -- cliente (MariaDB)
 (9, 'Cliente', 6, 1, NULL, 1, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (10, 'Chave do cliente', 6, 5, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (11, 'UF', 8, 2, 1, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (12, 'Cidade', 9, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (13, 'Data de cadastro', 10, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (14, 'Situação', 11, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 -- produto (MariaDB)
 (15, 'Produto', 12, 1, NULL, 2, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (16, 'Categoria', 14, 2, 2, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (17, 'Preço', 15, 4, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 -- cliente (PostgreSQL)
 (18, 'UF', 27, 1, NULL, 4, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (19, 'UF do cliente', 27, 2, 4, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (20, 'Cidade', 28, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (21, 'Data de cadastro', 29, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (22, 'Clientes ativos', 30, 4, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 -- uf (PostgreSQL)
 (23, 'UF', 22, 1, NULL, 4, NULL, 0, 0, 0, 0, 0, 0, 1, 1),
 (24, 'Região', 24, 3, NULL, NULL, NULL, 0, 0, 0, 0, 0, 0, 1, 1);

-- Temas (Configuração > Tema): um por tabela de dados
INSERT INTO Tema (codTema, txtNome, txtDescricao, codTabelaBD, indSituacao) VALUES
 (1, 'Vendas', 'Vendas de produtos a clientes (MariaDB)', 5, 1),
 (2, 'Clientes', 'Cadastro de clientes (MariaDB)', 3, 1),
 (3, 'Produtos', 'Cadastro de produtos (MariaDB)', 4, 1),
 (4, 'Clientes PostgreSQL', 'Cadastro de clientes (PostgreSQL)', 7, 1),
 (5, 'Estados PostgreSQL', 'Unidades da federação (PostgreSQL)', 6, 1);

-- Atributos de cada tema (Tema > Atributos): todos os atributos da tabela do tema
INSERT INTO TemaAtributo (codTemaAtributo, codTema, codAtributo, indSituacao) VALUES
 (1, 1, 1, 1), (2, 1, 2, 1), (3, 1, 3, 1), (4, 1, 4, 1), (5, 1, 5, 1), (6, 1, 6, 1), (7, 1, 7, 1), (8, 1, 8, 1),
 (9, 2, 9, 1), (10, 2, 10, 1), (11, 2, 11, 1), (12, 2, 12, 1), (13, 2, 13, 1), (14, 2, 14, 1),
 (15, 3, 15, 1), (16, 3, 16, 1), (17, 3, 17, 1),
 (18, 4, 18, 1), (19, 4, 19, 1), (20, 4, 20, 1), (21, 4, 21, 1), (22, 4, 22, 1),
 (23, 5, 23, 1), (24, 5, 24, 1);

-- Acervo 1 (Acervo > Temas do acervo): os temas (indTipoObjeto 3, servidor da tabela do tema) e, como
-- fmAcervoTema os deriva ao salvar, as dimensões dos atributos de classe 2 (indTipoObjeto 2) e os
-- tipos de elemento dos atributos de classe 1 (indTipoObjeto 1), no servidor das suas tabelas
INSERT INTO AcervoObjeto (codAcervoObjeto, codAcervo, indTipoObjeto, codTema, codTipoElemento, codDimensao, codServidor, indSituacao) VALUES
 (1, 1, 3, 1, NULL, NULL, 1, 1),
 (2, 1, 3, 2, NULL, NULL, 1, 1),
 (3, 1, 3, 3, NULL, NULL, 1, 1),
 (4, 1, 3, 4, NULL, NULL, 1, 1),
 (5, 1, 3, 5, NULL, NULL, 1, 1),
 (6, 1, 2, NULL, NULL, 1, 1, 1),
 (7, 1, 2, NULL, NULL, 2, 1, 1),
 (8, 1, 2, NULL, NULL, 3, 1, 1),
 (9, 1, 2, NULL, NULL, 4, 1, 1),
 (10, 1, 1, NULL, 1, NULL, 1, 1),
 (11, 1, 1, NULL, 2, NULL, 1, 1),
 (12, 1, 1, NULL, 3, NULL, 1, 1),
 (13, 1, 1, NULL, 4, NULL, 1, 1);
