using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using dba;

namespace WMS
{
    /// <summary>
    /// Reports from the WMS back into the ERP, and the stock comparison between both.
    /// </summary>
    public class Relatorios
    {
        public List<string> Erro = new List<string>();

        /// <summary>
        /// Replaces all rows of ld-estoque-wms with the WMS stock read on espw's server.
        /// </summary>
        public bool EnviaEstoqueWmsParaDatasul(DbAcessoProgress espw)
        {
            return EnviaDoWms(espw, delegate (DbAcessoProgress wms)
            {
                DataTable estoque = wms.Consulta("SELECT it_codigo, quantidade FROM estoque");
                DateTime agora = DateTime.Now;
                espw.Executa("DELETE FROM PUB.\"ld-estoque-wms\"");
                foreach (DataRow linha in estoque.Rows)
                    espw.Executa("INSERT INTO PUB.\"ld-estoque-wms\" (\"it-codigo\", \"qt-estoque\", \"dt-atualiz\") VALUES (?, ?, ?)", linha["it_codigo"], linha["quantidade"], agora);
            });
        }

        /// <summary>
        /// Sends the WMS entry and exit orders from data on into ld-os-wms, each replaced by "nr-os".
        /// </summary>
        public bool EnviaOSEntradaSaidaWmsParaDatasul(DbAcessoProgress espw, DateTime data)
        {
            return EnviaDoWms(espw, delegate (DbAcessoProgress wms)
            {
                foreach (DataRow os in wms.Consulta("SELECT nr_os, tipo, it_codigo, quantidade, dt_os FROM os WHERE dt_os >= ?", data).Rows)
                {
                    espw.Executa("DELETE FROM PUB.\"ld-os-wms\" WHERE \"nr-os\" = ?", os["nr_os"]);
                    espw.Executa("INSERT INTO PUB.\"ld-os-wms\" (\"nr-os\", tipo, \"it-codigo\", quantidade, \"dt-os\") VALUES (?, ?, ?, ?, ?)", os.ItemArray);
                }
            });
        }

        /// <summary>
        /// Replaces today's rows of the WMS comparativo_saldo with one row per item found in the
        /// ERP's stock or the WMS's, 0 on the side that lacks it. Uses the default server and never
        /// throws: an error goes into Erro.
        /// </summary>
        public bool ArmazenaComparativoSaldo()
        {
            Erro.Clear();
            string servidor = ConfigurationManager.AppSettings["servidor"];
            DbAcessoProgress wms = null;
            DbAcessoProgress mov = null;
            try
            {
                wms = new DbAcessoProgress("wms", false, true, servidor);
                mov = new DbAcessoProgress("ems2mov", true, true, servidor);
                SortedDictionary<string, decimal[]> saldos = new SortedDictionary<string, decimal[]>();
                SomaSaldos(saldos, mov.Consulta("SELECT \"it-codigo\", \"qtidade-atu\" FROM PUB.\"saldo-estoq\""), 0);
                SomaSaldos(saldos, wms.Consulta("SELECT it_codigo, quantidade FROM estoque"), 1);
                wms.Executa("DELETE FROM comparativo_saldo WHERE dt_comparativo = ?", DateTime.Today);
                foreach (KeyValuePair<string, decimal[]> saldo in saldos)
                    wms.Executa("INSERT INTO comparativo_saldo (dt_comparativo, it_codigo, saldo_datasul, saldo_wms) VALUES (?, ?, ?, ?)",
                        DateTime.Today, saldo.Key, saldo.Value[0], saldo.Value[1]);
            }
            catch (Exception ex)
            {
                Erro.Add(ex.Message);
            }
            finally
            {
                if (wms != null)
                    wms.FechaConexao();
                if (mov != null)
                    mov.FechaConexao();
            }
            return Erro.Count == 0;
        }

        /// <summary>
        /// Runs a job that reads the WMS on espw's server and writes through espw.
        /// </summary>
        private bool EnviaDoWms(DbAcessoProgress espw, Action<DbAcessoProgress> tarefa)
        {
            Erro.Clear();
            DbAcessoProgress wms = null;
            try
            {
                wms = new DbAcessoProgress("wms", true, true, espw.Servidor);
                tarefa(wms);
            }
            catch (Exception ex)
            {
                Erro.Add(ex.Message);
            }
            finally
            {
                if (wms != null)
                    wms.FechaConexao();
            }
            return Erro.Count == 0;
        }

        private static void SomaSaldos(SortedDictionary<string, decimal[]> saldos, DataTable linhas, int lado)
        {
            foreach (DataRow linha in linhas.Rows)
            {
                string item = linha[0].ToString();
                if (!saldos.ContainsKey(item))
                    saldos[item] = new decimal[2];
                saldos[item][lado] += Convert.ToDecimal(linha[1]);
            }
        }
    }
}
