-- Stand-in for the ERP's Progress databases (ems2espe, ems2admi, ems2cad, ems2mult, ems2mov) and for
-- the SQL servers' databases (bi, wms, site, senior, nfe): the tables the jobs use, with sample rows.
-- Loaded afresh by stubs/inicia.sh into the local PostgreSQL; ERP tables live in schema PUB.

DROP DATABASE IF EXISTS ems2espe WITH (FORCE);
CREATE DATABASE ems2espe;
\c ems2espe
CREATE SCHEMA PUB;
CREATE TABLE PUB."ld-integrar-tabelas" ("nom-tabela" varchar(40), "dt-ult-integr" timestamp);
INSERT INTO PUB."ld-integrar-tabelas" VALUES ('ld-estoque-wms', NULL), ('ld-os-wms', NULL);
CREATE TABLE PUB."ext-it-nota-fisc" ("nr-nota-fis" varchar(16), "nr-seq-fat" integer, "cod-canal-venda" varchar(12));
INSERT INTO PUB."ext-it-nota-fisc" VALUES ('1001', 1, '1'), ('1002', 1, '3');
CREATE TABLE PUB."ld-item-wms" ("it-codigo" varchar(16), "desc-item" varchar(60), un varchar(2));
INSERT INTO PUB."ld-item-wms" VALUES ('10.001', 'Parafuso sextavado M8', 'PC'), ('10.002', 'Porca M8', 'PC'),
    ('20.001', 'Arruela lisa 8mm', 'CX');
CREATE TABLE PUB."ld-embarque" ("cdd-embarq" integer, "nr-pedido" integer, "cod-emitente" integer,
    "it-codigo" varchar(16), "qt-embarcada" numeric(12,4), "dt-envio-wms" timestamp, "situacao-wms" varchar(20));
INSERT INTO PUB."ld-embarque" VALUES (5001, 9001, 101, '10.001', 10, '2014-06-20 10:00', 'EXPEDIDO'),
    (5002, 9002, 102, '10.002', 4, NULL, NULL), (5002, 9002, 102, '20.001', 6, NULL, NULL);
CREATE TABLE PUB."ld-estoque-wms" ("it-codigo" varchar(16), "qt-estoque" numeric(12,4), "dt-atualiz" timestamp);
INSERT INTO PUB."ld-estoque-wms" VALUES ('10.001', 90, '2014-06-01 08:00'), ('10.002', 35, '2014-06-01 08:00');
CREATE TABLE PUB."ld-os-wms" ("nr-os" integer, tipo varchar(10), "it-codigo" varchar(16), quantidade numeric(12,4),
    "dt-os" date);
INSERT INTO PUB."ld-os-wms" VALUES (2, 'SAIDA', '10.002', 1, '2014-06-24');
CREATE TABLE PUB."ld-funcionario" (matricula integer, nome varchar(60), situacao varchar(1));
INSERT INTO PUB."ld-funcionario" VALUES (1, 'Ana Souza', 'A'), (2, 'Bruno Lima', 'A');
CREATE TABLE PUB."ld-acesso" (matricula integer, "cod-usuario" varchar(12));
INSERT INTO PUB."ld-acesso" VALUES (1, 'asouza'), (2, 'blima');

DROP DATABASE IF EXISTS ems2admi WITH (FORCE);
CREATE DATABASE ems2admi;
\c ems2admi
CREATE SCHEMA PUB;
CREATE TABLE PUB.emitente ("cod-emitente" integer, "nome-emit" varchar(60));
INSERT INTO PUB.emitente VALUES (101, 'Comercial Alfa Ltda'), (102, 'Distribuidora Beta SA');

DROP DATABASE IF EXISTS ems2cad WITH (FORCE);
CREATE DATABASE ems2cad;
\c ems2cad
CREATE SCHEMA PUB;
CREATE TABLE PUB.item ("it-codigo" varchar(16), "desc-item" varchar(60));
INSERT INTO PUB.item VALUES ('10.001', 'Parafuso sextavado M8'), ('10.002', 'Porca M8'), ('20.001', 'Arruela lisa 8mm');

DROP DATABASE IF EXISTS ems2mult WITH (FORCE);
CREATE DATABASE ems2mult;
\c ems2mult
CREATE SCHEMA PUB;
CREATE TABLE PUB.item ("it-codigo" varchar(16), "desc-item" varchar(60));
INSERT INTO PUB.item VALUES ('10.001', 'Parafuso sextavado M8'), ('10.002', 'Porca M8'), ('20.001', 'Arruela lisa 8mm');

DROP DATABASE IF EXISTS ems2mov WITH (FORCE);
CREATE DATABASE ems2mov;
\c ems2mov
CREATE SCHEMA PUB;
CREATE TABLE PUB."it-nota-fisc" ("nr-nota-fis" varchar(16), "nr-seq-fat" integer, "it-codigo" varchar(16),
    "qt-faturada" numeric(12,4), "vl-tot-item" numeric(14,2), "dt-emis-nota" date);
INSERT INTO PUB."it-nota-fisc" VALUES ('1001', 1, '10.001', 10, 150.00, '2014-06-20'),
    ('1002', 1, '10.002', 5, 25.50, '2014-06-25'), ('1002', 2, '20.001', 8, 12.00, '2014-06-26');
CREATE TABLE PUB."nota-fiscal" ("nr-nota-fis" varchar(16), "cod-chave-aces-nf-eletro" varchar(44),
    "cod-protoc" varchar(20), "idi-sit-nf-eletro" integer);
INSERT INTO PUB."nota-fiscal" VALUES ('1001', '35140600000000000001550010000010011000000011', '135140000000001', 3),
    ('1002', NULL, NULL, 1);
CREATE TABLE PUB."saldo-estoq" ("it-codigo" varchar(16), "qtidade-atu" numeric(12,4));
INSERT INTO PUB."saldo-estoq" VALUES ('10.001', 100), ('10.002', 40);

DROP DATABASE IF EXISTS bi WITH (FORCE);
CREATE DATABASE bi;
\c bi
CREATE TABLE ld_estoque_wms (it_codigo varchar(16), qt_estoque numeric(12,4), dt_atualiz timestamp);
CREATE TABLE ld_os_wms (nr_os integer, tipo varchar(10), it_codigo varchar(16), quantidade numeric(12,4), dt_os date);
CREATE TABLE it_nota_fisc (nr_nota_fis varchar(16), nr_seq_fat integer, it_codigo varchar(16), desc_item varchar(60),
    cod_canal_venda varchar(12), qt_faturada numeric(12,4), vl_tot_item numeric(14,2), dt_emis_nota date);

DROP DATABASE IF EXISTS wms WITH (FORCE);
CREATE DATABASE wms;
\c wms
CREATE TABLE produto (codigo varchar(16), descricao varchar(60), unidade varchar(2));
CREATE TABLE cliente (codigo integer, nome varchar(60));
CREATE TABLE embarque (cdd_embarq integer, nr_pedido integer, cod_emitente integer, it_codigo varchar(16),
    quantidade numeric(12,4), situacao varchar(20));
INSERT INTO embarque VALUES (5001, 9001, 101, '10.001', 10, 'EXPEDIDO');
CREATE TABLE estoque (it_codigo varchar(16), quantidade numeric(12,4));
INSERT INTO estoque VALUES ('10.001', 100), ('20.001', 12);
CREATE TABLE os (nr_os integer, tipo varchar(10), it_codigo varchar(16), quantidade numeric(12,4), dt_os date);
INSERT INTO os VALUES (1, 'ENTRADA', '10.001', 50, '2014-06-20'), (2, 'SAIDA', '10.002', 5, '2014-06-24'),
    (3, 'ENTRADA', '20.001', 12, '2014-06-30');
CREATE TABLE comparativo_saldo (dt_comparativo date, it_codigo varchar(16), saldo_datasul numeric(12,4),
    saldo_wms numeric(12,4));

DROP DATABASE IF EXISTS site WITH (FORCE);
CREATE DATABASE site;
\c site
CREATE TABLE produto (codigo varchar(16), descricao varchar(60) NOT NULL);

DROP DATABASE IF EXISTS senior WITH (FORCE);
CREATE DATABASE senior;
\c senior
CREATE TABLE funcionario (matricula integer, nome varchar(60), situacao varchar(1));
INSERT INTO funcionario VALUES (1, 'Ana Souza', 'A'), (2, 'Bruno Lima', 'D'), (3, 'Carla Dias', 'A');

DROP DATABASE IF EXISTS nfe WITH (FORCE);
CREATE DATABASE nfe;
\c nfe
CREATE TABLE retorno (chave varchar(44), nr_nota_fis varchar(16), protocolo varchar(20), situacao integer,
    enviado integer);
INSERT INTO retorno VALUES ('35140600000000000001550010000010011000000011', '1001', '135140000000001', 3, 1),
    ('35140600000000000001550010000010021000000022', '1002', '135140000000002', 3, 0);
