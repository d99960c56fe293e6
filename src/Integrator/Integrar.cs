using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using dba;

namespace Integrator
{
    /// <summary>
    /// Integration jobs from the ERP into the BI, the WMS and the products site. ProdutoAtual,
    /// ClienteAtual and NotaAtual name the record being processed, so the form can show it after
    /// an error.
    /// </summary>
    public class Integrar
    {
        public List<string> Erro = new List<string>();
        public string ProdutoAtual = "";
        public string ClienteAtual = "";
        public string NotaAtual = "";

        /// <summary>
        /// Copies each table listed in ld-integrar-tabelas into the BI table of the same name with
        /// "_" for "-", replacing all its rows, and stamps "dt-ult-integr" through escrita. A table
        /// that fails goes into Erro and the next one goes on.
        /// </summary>
        public bool IntegrarTabelas(DbAcessoProgress leitura, DbAcessoProgress escrita, string servidor)
        {
            Erro.Clear();
            DbAcessoProgress bi = new DbAcessoProgress("bi", false, true, servidor);
            try
            {
                foreach (DataRow tabela in leitura.Consulta("SELECT \"nom-tabela\" FROM PUB.\"ld-integrar-tabelas\"").Rows)
                {
                    string nome = tabela["nom-tabela"].ToString();
                    try
                    {
                        DataTable linhas = leitura.Consulta("SELECT * FROM PUB.\"" + nome + "\"");
                        string destino = nome.Replace("-", "_");
                        string marcadores = String.Join(", ", Enumerable.Repeat("?", linhas.Columns.Count));
                        bi.Executa("DELETE FROM " + destino);
                        foreach (DataRow linha in linhas.Rows)
                            bi.Executa("INSERT INTO " + destino + " VALUES (" + marcadores + ")", linha.ItemArray);
                        escrita.Executa("UPDATE PUB.\"ld-integrar-tabelas\" SET \"dt-ult-integr\" = ? WHERE \"nom-tabela\" = ?", DateTime.Now, nome);
                    }
                    catch (Exception ex)
                    {
                        Erro.Add(nome + ": " + ex.Message);
                    }
                }
            }
            finally
            {
                bi.FechaConexao();
            }
            return Erro.Count == 0;
        }

        /// <summary>
        /// Replaces the BI's invoice items from data on with those of the ERP, each with its item's
        /// description and its sales channel ("" where none).
        /// </summary>
        public bool GetDadosExtItNotaFisc(DbAcessoProgress mov, DbAcessoProgress esp, DbAcessoProgress cad, DateTime data, string servidor)
        {
            Erro.Clear();
            NotaAtual = "";
            DataTable itens = mov.Consulta("SELECT \"nr-nota-fis\", \"nr-seq-fat\", \"it-codigo\", \"qt-faturada\", \"vl-tot-item\", \"dt-emis-nota\" FROM PUB.\"it-nota-fisc\" WHERE \"dt-emis-nota\" >= ?", data);
            if (itens.Rows.Count == 0)
            {
                Erro.Add("Nenhum item de nota fiscal a partir de " + data.ToString("dd/MM/yyyy"));
                return false;
            }
            DbAcessoProgress bi = new DbAcessoProgress("bi", false, true, servidor);
            try
            {
                bi.Executa("DELETE FROM it_nota_fisc WHERE dt_emis_nota >= ?", data);
                foreach (DataRow item in itens.Rows)
                {
                    NotaAtual = item["nr-nota-fis"].ToString();
                    DataTable descricao = cad.Consulta("SELECT \"desc-item\" FROM PUB.item WHERE \"it-codigo\" = ?", item["it-codigo"]);
                    DataTable canal = esp.Consulta("SELECT \"cod-canal-venda\" FROM PUB.\"ext-it-nota-fisc\" WHERE \"nr-nota-fis\" = ? AND \"nr-seq-fat\" = ?", item["nr-nota-fis"], item["nr-seq-fat"]);
                    bi.Executa("INSERT INTO it_nota_fisc VALUES (?, ?, ?, ?, ?, ?, ?, ?)", item["nr-nota-fis"], item["nr-seq-fat"], item["it-codigo"],
                        PrimeiroValor(descricao), PrimeiroValor(canal), item["qt-faturada"], item["vl-tot-item"], item["dt-emis-nota"]);
                }
            }
            finally
            {
                bi.FechaConexao();
            }
            return true;
        }

        /// <summary>
        /// Sends the WMS items and the clients to the WMS, each replaced by its code.
        /// </summary>
        public void IntegraWMS(DbAcessoProgress esp, DbAcessoProgress admi, string servidor)
        {
            ProdutoAtual = "";
            ClienteAtual = "";
            DbAcessoProgress wms = new DbAcessoProgress("wms", false, true, servidor);
            try
            {
                foreach (DataRow item in esp.Consulta("SELECT \"it-codigo\", \"desc-item\", un FROM PUB.\"ld-item-wms\"").Rows)
                {
                    ProdutoAtual = item["it-codigo"].ToString();
                    wms.Executa("DELETE FROM produto WHERE codigo = ?", item["it-codigo"]);
                    wms.Executa("INSERT INTO produto (codigo, descricao, unidade) VALUES (?, ?, ?)", item.ItemArray);
                }
                foreach (DataRow cliente in admi.Consulta("SELECT \"cod-emitente\", \"nome-emit\" FROM PUB.emitente").Rows)
                {
                    ClienteAtual = cliente["cod-emitente"].ToString();
                    wms.Executa("DELETE FROM cliente WHERE codigo = ?", cliente["cod-emitente"]);
                    wms.Executa("INSERT INTO cliente (codigo, nome) VALUES (?, ?)", cliente.ItemArray);
                }
            }
            finally
            {
                wms.FechaConexao();
            }
        }

        /// <summary>
        /// Sends the shipment lines not yet sent to the WMS as PENDENTE and stamps them as sent
        /// through espw.
        /// </summary>
        public void IntegraEmbarqueWMS(DbAcessoProgress esp, DbAcessoProgress espw, string servidor)
        {
            ProdutoAtual = "";
            ClienteAtual = "";
            DbAcessoProgress wms = new DbAcessoProgress("wms", false, true, servidor);
            try
            {
                foreach (DataRow linha in esp.Consulta("SELECT \"cdd-embarq\", \"nr-pedido\", \"cod-emitente\", \"it-codigo\", \"qt-embarcada\" FROM PUB.\"ld-embarque\" WHERE \"dt-envio-wms\" IS NULL").Rows)
                {
                    ClienteAtual = linha["cod-emitente"].ToString();
                    ProdutoAtual = linha["it-codigo"].ToString();
                    wms.Executa("DELETE FROM embarque WHERE cdd_embarq = ? AND nr_pedido = ? AND it_codigo = ?", linha["cdd-embarq"], linha["nr-pedido"], linha["it-codigo"]);
                    wms.Executa("INSERT INTO embarque (cdd_embarq, nr_pedido, cod_emitente, it_codigo, quantidade, situacao) VALUES (?, ?, ?, ?, ?, ?)",
                        linha["cdd-embarq"], linha["nr-pedido"], linha["cod-emitente"], linha["it-codigo"], linha["qt-embarcada"], "PENDENTE");
                    espw.Executa("UPDATE PUB.\"ld-embarque\" SET \"dt-envio-wms\" = ? WHERE \"cdd-embarq\" = ? AND \"nr-pedido\" = ? AND \"it-codigo\" = ?",
                        DateTime.Now, linha["cdd-embarq"], linha["nr-pedido"], linha["it-codigo"]);
                }
            }
            finally
            {
                wms.FechaConexao();
            }
        }

        /// <summary>
        /// Brings the WMS situation of each shipment line back into ld-embarque, on the default
        /// server. Never throws: an error goes into Erro.
        /// </summary>
        public bool SincPedido()
        {
            Erro.Clear();
            string servidor = ConfigurationManager.AppSettings["servidor"];
            DbAcessoProgress wms = null;
            DbAcessoProgress espw = null;
            try
            {
                wms = new DbAcessoProgress("wms", true, true, servidor);
                espw = new DbAcessoProgress("ems2espe", false, true, servidor);
                foreach (DataRow linha in wms.Consulta("SELECT situacao, cdd_embarq, nr_pedido, it_codigo FROM embarque").Rows)
                    espw.Executa("UPDATE PUB.\"ld-embarque\" SET \"situacao-wms\" = ? WHERE \"cdd-embarq\" = ? AND \"nr-pedido\" = ? AND \"it-codigo\" = ?", linha.ItemArray);
            }
            catch (Exception ex)
            {
                Erro.Add(ex.Message);
            }
            finally
            {
                if (wms != null)
                    wms.FechaConexao();
                if (espw != null)
                    espw.FechaConexao();
            }
            return Erro.Count == 0;
        }

        /// <summary>
        /// Sends the items to the products site, each replaced by its code. The first failure stops
        /// it, with ProdutoAtual naming that item.
        /// </summary>
        public bool IntegProdutoSite(DbAcessoProgress mult, string servidor)
        {
            Erro.Clear();
            ProdutoAtual = "";
            DbAcessoProgress site = null;
            try
            {
                site = new DbAcessoProgress("site", false, true, servidor);
                foreach (DataRow item in mult.Consulta("SELECT \"it-codigo\", \"desc-item\" FROM PUB.item ORDER BY \"it-codigo\"").Rows)
                {
                    ProdutoAtual = item["it-codigo"].ToString();
                    site.Executa("DELETE FROM produto WHERE codigo = ?", item["it-codigo"]);
                    site.Executa("INSERT INTO produto (codigo, descricao) VALUES (?, ?)", item.ItemArray);
                }
            }
            catch (Exception ex)
            {
                Erro.Add(ex.Message);
            }
            finally
            {
                if (site != null)
                    site.FechaConexao();
            }
            return Erro.Count == 0;
        }

        private static object PrimeiroValor(DataTable tabela)
        {
            return tabela.Rows.Count > 0 ? tabela.Rows[0][0] : "";
        }
    }
}
