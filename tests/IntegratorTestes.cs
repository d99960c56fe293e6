/*
 * Runs each Integrar job and Nfe against the test databases, then reads the target tables back to
 * check the rows written, the dates stamped and what Erro and ProdutoAtual hold. The private
 * helpers open the ERP connections a job takes, call it with the "sqlserver" server, then close
 * them. Jobs that replace rows are run twice where a test must show that a rerun leaves no
 * duplicates.
 */
using System;
using System.Data;
using System.Linq;
using dba;
using Integrator;
using Xunit;

namespace Testador.Tests
{
    public class IntegratorTestes : TesteComBancos
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Erro and the current-record fields start
        /// empty every time.
        /// </summary>
        private readonly Integrar integrar = new Integrar();

        private bool IntegrarTabelas()
        {
            // The list is read through leitura and the date is stamped through escrita, because a
            // read-only connection refuses Executa.
            DbAcessoProgress leitura = new DbAcessoProgress("ems2espe", true, true, "sqlserver");
            DbAcessoProgress escrita = new DbAcessoProgress("ems2espe", false, true, "sqlserver");
            bool retorno = integrar.IntegrarTabelas(leitura, escrita, "sqlserver");
            leitura.FechaConexao();
            escrita.FechaConexao();
            return retorno;
        }

        private bool GetDadosExtItNotaFisc(DateTime data)
        {
            DbAcessoProgress esp = new DbAcessoProgress("ems2espe", true, true, "sqlserver");
            DbAcessoProgress cad = new DbAcessoProgress("ems2cad", true, true, "sqlserver");
            // All three can be read-only: the job only reads through them and writes through the
            // bi connection it opens itself.
            DbAcessoProgress mov = new DbAcessoProgress("ems2mov", true, true, "sqlserver");
            bool retorno = integrar.GetDadosExtItNotaFisc(mov, esp, cad, data, "sqlserver");
            esp.FechaConexao();
            cad.FechaConexao();
            mov.FechaConexao();
            return retorno;
        }

        private bool IntegProdutoSite()
        {
            DbAcessoProgress mult = new DbAcessoProgress("ems2mult", true, true, "sqlserver");
            bool retorno = integrar.IntegProdutoSite(mult, "sqlserver");
            mult.FechaConexao();
            return retorno;
        }

        [Fact]
        public void IntegrarTabelasCopiaAsTabelasListadasParaOBiEMarcaAData()
        {
            Assert.True(IntegrarTabelas());

            Assert.Equal(2, Le("bi", "SELECT * FROM ld_estoque_wms").Rows.Count);
            Assert.Equal(1m, Le("bi", "SELECT quantidade FROM ld_os_wms WHERE nr_os = 2").Rows[0][0]);
            Assert.Empty(Le("ems2espe", "SELECT * FROM PUB.\"ld-integrar-tabelas\" WHERE \"dt-ult-integr\" IS NULL").Rows);
        }

        [Fact]
        public void IntegrarTabelasSegueAposTabelaQueFalha()
        {
            // A listed table that does not exist makes its SELECT throw inside the per-table try.
            // Its error is then prefixed with its name, the other tables are still copied, and its
            // date stays null because the UPDATE comes after the copy.
            Grava("ems2espe", "INSERT INTO PUB.\"ld-integrar-tabelas\" VALUES (?, NULL)", "ld-inexistente");

            Assert.False(IntegrarTabelas());

            Assert.StartsWith("ld-inexistente: ", Assert.Single(integrar.Erro));
            Assert.Equal(2, Le("bi", "SELECT * FROM ld_estoque_wms").Rows.Count);
            Assert.Equal("ld-inexistente", Assert.Single(Le("ems2espe", "SELECT \"nom-tabela\" FROM PUB.\"ld-integrar-tabelas\" WHERE \"dt-ult-integr\" IS NULL").Rows.Cast<DataRow>())[0]);
        }

        [Fact]
        public void ExtratorSubstituiOsItensDeNotaAPartirDaData()
        {
            Assert.True(GetDadosExtItNotaFisc(new DateTime(2014, 6, 24)));
            // The second run first deletes the BI rows from the same date, so the count stays at 2
            // instead of doubling.
            Assert.True(GetDadosExtItNotaFisc(new DateTime(2014, 6, 24)));

            DataTable itens = Le("bi", "SELECT nr_nota_fis, nr_seq_fat, desc_item, cod_canal_venda FROM it_nota_fisc ORDER BY nr_nota_fis, nr_seq_fat");
            Assert.Equal(new object[] { "1002", 1, "Porca M8", "3" }, itens.Rows[0].ItemArray);
            Assert.Equal(new object[] { "1002", 2, "Arruela lisa 8mm", "" }, itens.Rows[1].ItemArray);
            Assert.Equal(2, itens.Rows.Count);
        }

        [Fact]
        public void ExtratorSemItensAPartirDaDataDevolveFalsoComAMensagem()
        {
            // With no items, the job returns before it opens bi, and the date in the message is
            // formatted dd/MM/yyyy.
            Assert.False(GetDadosExtItNotaFisc(new DateTime(2015, 1, 31)));

            Assert.Equal("Nenhum item de nota fiscal a partir de 31/01/2015", Assert.Single(integrar.Erro));
        }

        [Fact]
        public void IntegraWMSSubstituiProdutosEClientes()
        {
            DbAcessoProgress esp = new DbAcessoProgress("ems2espe", true, true, "sqlserver");
            DbAcessoProgress admi = new DbAcessoProgress("ems2admi", true, true, "sqlserver");
            integrar.IntegraWMS(esp, admi, "sqlserver");
            // Each product and each client is deleted by code before its insert, so the second run
            // leaves 3 products and 2 clients, not 6 and 4.
            integrar.IntegraWMS(esp, admi, "sqlserver");
            esp.FechaConexao();
            admi.FechaConexao();

            Assert.Equal(new object[] { "20.001", "Arruela lisa 8mm", "CX" }, Le("wms", "SELECT * FROM produto ORDER BY codigo").Rows[2].ItemArray);
            Assert.Equal(3, Le("wms", "SELECT * FROM produto").Rows.Count);
            Assert.Equal("Distribuidora Beta SA", Le("wms", "SELECT nome FROM cliente WHERE codigo = 102").Rows[0][0]);
            Assert.Equal(2, Le("wms", "SELECT * FROM cliente").Rows.Count);
        }

        [Fact]
        public void EmbarqueVaiAoWMSESituacaoVoltaAoERP()
        {
            DbAcessoProgress esp = new DbAcessoProgress("ems2espe", true, true, "sqlserver");
            DbAcessoProgress espw = new DbAcessoProgress("ems2espe", false, true, "sqlserver");
            // Only lines with a null dt-envio-wms are sent, and each one is stamped through espw.
            // SincPedido then opens its own connections on the configured server and writes each
            // WMS situation back.
            integrar.IntegraEmbarqueWMS(esp, espw, "sqlserver");
            esp.FechaConexao();
            espw.FechaConexao();
            Assert.True(integrar.SincPedido());

            Assert.Equal(new object[] { 5002, 9002, 102, "20.001", 6m, "PENDENTE" }, Le("wms", "SELECT * FROM embarque ORDER BY it_codigo").Rows[2].ItemArray);
            Assert.Equal(3, Le("wms", "SELECT * FROM embarque").Rows.Count);
            DataTable erp = Le("ems2espe", "SELECT \"situacao-wms\" FROM PUB.\"ld-embarque\" WHERE \"dt-envio-wms\" IS NOT NULL ORDER BY \"it-codigo\"");
            Assert.Equal(new[] { "EXPEDIDO", "PENDENTE", "PENDENTE" }, erp.Rows.Cast<DataRow>().Select(linha => linha[0]));
        }

        [Fact]
        public void IntegProdutoSiteEnviaOsItens()
        {
            Assert.True(IntegProdutoSite());

            Assert.Equal(new object[] { "10.002", "Porca M8" }, Le("site", "SELECT * FROM produto ORDER BY codigo").Rows[1].ItemArray);
            Assert.Equal(3, Le("site", "SELECT * FROM produto").Rows.Count);
        }

        [Fact]
        public void IntegProdutoSiteParaNoPrimeiroItemQueFalha()
        {
            // Code "00.000" sorts first under ORDER BY, so the failure expected from this item
            // with a null description comes before any other item is written, which leaves produto
            // empty.
            Grava("ems2mult", "INSERT INTO PUB.item VALUES (?, NULL)", "00.000");

            Assert.False(IntegProdutoSite());

            Assert.Single(integrar.Erro);
            Assert.Equal("00.000", integrar.ProdutoAtual);
            Assert.Empty(Le("site", "SELECT * FROM produto").Rows);
        }

        [Fact]
        public void RetornoNfeGravaANotaEMarcaEnviado()
        {
            // "cavalo" names the App.config connection string that both the nfe and the ems2mov
            // connections are built from.
            Assert.True(new Nfe().EnviaRetornoNfeParaDatasul("cavalo"));

            Assert.Equal(new object[] { "1002", "35140600000000000001550010000010021000000022", "135140000000002", 3 },
                Le("ems2mov", "SELECT * FROM PUB.\"nota-fiscal\" WHERE \"nr-nota-fis\" = '1002'").Rows[0].ItemArray);
            // Every return is marked enviado = 1 after its invoice is written, so none remain
            // unsent.
            Assert.Empty(Le("nfe", "SELECT * FROM retorno WHERE enviado = 0").Rows);
        }
    }
}
