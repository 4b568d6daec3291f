-- Banco de amostra para analisar: clientes, produtos e vendas. SQL comum a MariaDB e PostgreSQL.
CREATE TABLE uf (sigUF char(2) PRIMARY KEY, nomUF varchar(50), txtRegiao varchar(20));
CREATE TABLE categoria (codCategoria int PRIMARY KEY, nomCategoria varchar(50));
CREATE TABLE cliente (codCliente int PRIMARY KEY, nomCliente varchar(100), sigUF char(2) REFERENCES uf (sigUF),
  txtCidade varchar(60), datCadastro date, indSituacao smallint);
CREATE TABLE produto (codProduto int PRIMARY KEY, nomProduto varchar(100),
  codCategoria int REFERENCES categoria (codCategoria), valPreco numeric(10,2));
CREATE TABLE venda (codVenda int PRIMARY KEY, codCliente int REFERENCES cliente (codCliente),
  codProduto int REFERENCES produto (codProduto), datVenda date, qtdItens int, valTotal numeric(12,2));

INSERT INTO uf (sigUF, nomUF, txtRegiao) VALUES
 ('BA', 'Bahia', 'Nordeste'),
 ('MG', 'Minas Gerais', 'Sudeste'),
 ('PE', 'Pernambuco', 'Nordeste'),
 ('PR', 'Paraná', 'Sul'),
 ('RS', 'Rio Grande do Sul', 'Sul'),
 ('SP', 'São Paulo', 'Sudeste');
INSERT INTO categoria (codCategoria, nomCategoria) VALUES
 (1, 'Alimentos'), (2, 'Bebidas'), (3, 'Limpeza'), (4, 'Papelaria');
INSERT INTO cliente (codCliente, nomCliente, sigUF, txtCidade, datCadastro, indSituacao) VALUES
 (1, 'Ana Souza', 'SP', 'Campinas', DATE '2021-03-15', 1),
 (2, 'Bruno Lima', 'MG', 'Belo Horizonte', DATE '2021-07-02', 1),
 (3, 'Carla Dias', 'RS', 'Porto Alegre', DATE '2022-01-20', 1),
 (4, 'Daniel Rocha', 'BA', 'Salvador', DATE '2022-05-11', 1),
 (5, 'Eduarda Melo', 'PE', 'Recife', DATE '2022-09-30', 1),
 (6, 'Fábio Nunes', 'PR', 'Curitiba', DATE '2023-02-14', 1),
 (7, 'Gabriela Castro', 'SP', 'Santos', DATE '2023-04-03', 1),
 (8, 'Heitor Alves', 'MG', 'Uberlândia', DATE '2023-06-21', 0),
 (9, 'Isabel Teixeira', 'RS', 'Pelotas', DATE '2023-08-09', 1),
 (10, 'João Pereira', 'BA', 'Feira de Santana', DATE '2023-10-17', 1),
 (11, 'Larissa Gomes', 'PE', 'Olinda', DATE '2024-01-05', 1),
 (12, 'Marcos Ribeiro', 'SP', 'São Paulo', DATE '2024-02-28', 1);
INSERT INTO produto (codProduto, nomProduto, codCategoria, valPreco) VALUES
 (1, 'Arroz 5 kg', 1, 24.90),
 (2, 'Feijão 1 kg', 1, 8.50),
 (3, 'Café 500 g', 1, 17.30),
 (4, 'Suco de uva 1 L', 2, 12.00),
 (5, 'Água mineral 1,5 L', 2, 3.20),
 (6, 'Detergente 500 ml', 3, 2.75),
 (7, 'Sabão em pó 1 kg', 3, 15.40),
 (8, 'Caderno 96 folhas', 4, 11.90),
 (9, 'Caneta azul', 4, 1.80),
 (10, 'Refrigerante 2 L', 2, 9.60);
INSERT INTO venda (codVenda, codCliente, codProduto, datVenda, qtdItens, valTotal) VALUES
 (1, 6, 3, DATE '2024-12-01', 7, 121.10),
 (2, 1, 2, DATE '2024-02-20', 9, 76.50),
 (3, 6, 10, DATE '2024-09-18', 1, 9.60),
 (4, 4, 1, DATE '2024-08-12', 2, 49.80),
 (5, 7, 2, DATE '2024-02-18', 4, 34.00),
 (6, 9, 7, DATE '2024-10-18', 1, 15.40),
 (7, 2, 4, DATE '2024-11-19', 11, 132.00),
 (8, 10, 1, DATE '2024-10-28', 10, 249.00),
 (9, 7, 1, DATE '2024-01-26', 4, 99.60),
 (10, 9, 3, DATE '2024-08-04', 5, 86.50),
 (11, 3, 9, DATE '2024-10-21', 2, 3.60),
 (12, 5, 9, DATE '2024-04-04', 11, 19.80),
 (13, 2, 10, DATE '2024-11-25', 10, 96.00),
 (14, 4, 6, DATE '2024-10-09', 2, 5.50),
 (15, 12, 2, DATE '2024-02-02', 10, 85.00),
 (16, 10, 4, DATE '2024-12-16', 8, 96.00),
 (17, 9, 7, DATE '2024-08-28', 6, 92.40),
 (18, 10, 8, DATE '2024-06-04', 6, 71.40),
 (19, 4, 3, DATE '2024-05-06', 12, 207.60),
 (20, 2, 10, DATE '2024-09-27', 5, 48.00),
 (21, 8, 6, DATE '2024-08-19', 12, 33.00),
 (22, 5, 10, DATE '2024-03-03', 2, 19.20),
 (23, 9, 7, DATE '2024-06-26', 3, 46.20),
 (24, 3, 8, DATE '2024-01-23', 7, 83.30),
 (25, 11, 2, DATE '2024-10-22', 9, 76.50),
 (26, 6, 6, DATE '2024-06-30', 12, 33.00),
 (27, 10, 8, DATE '2024-08-23', 10, 119.00),
 (28, 2, 2, DATE '2024-09-01', 5, 42.50),
 (29, 12, 2, DATE '2024-12-27', 1, 8.50),
 (30, 5, 10, DATE '2024-08-18', 11, 105.60),
 (31, 5, 7, DATE '2024-06-28', 11, 169.40),
 (32, 1, 8, DATE '2024-03-29', 6, 71.40),
 (33, 10, 2, DATE '2024-02-02', 8, 68.00),
 (34, 4, 5, DATE '2024-05-08', 3, 9.60),
 (35, 7, 7, DATE '2024-02-13', 8, 123.20),
 (36, 3, 8, DATE '2024-10-10', 7, 83.30),
 (37, 5, 3, DATE '2024-10-10', 7, 121.10),
 (38, 5, 7, DATE '2024-12-17', 6, 92.40),
 (39, 7, 4, DATE '2024-02-14', 3, 36.00),
 (40, 3, 3, DATE '2024-12-05', 4, 69.20);
