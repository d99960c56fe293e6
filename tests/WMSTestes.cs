/*
 * Checks four Relatorios routines against reloaded databases: WMS stock and service orders written
 * into ems2espe tables, a failure recorded in Erro, and a stock balance comparison stored in the
 * wms database. Where a routine takes a connection, the test opens it, passes it in and closes it
 * afterwards, then reads results back through Le on a separate connection.
 */
using System;
using System.Data;
using System.Linq;
using dba;
using WMS;
using Xunit;

namespace Testador.Tests
{
    public class WMSTestes : TesteComBancos
    {
        private readonly Relatorios relatorios = new Relatorios();

        [Fact]
        public void EstoqueDoWMSSubstituiOEstoqueNoERP()
        {
            DbAcessoProgress espw = new DbAcessoProgress("ems2espe", false, true, "sqlserver");
            Assert.True(relatorios.EnviaEstoqueWmsParaDatasul(espw));
            espw.FechaConexao();

            DataTable estoque = Le("ems2espe", "SELECT \"it-codigo\", \"qt-estoque\", \"dt-atualiz\" FROM PUB.\"ld-estoque-wms\" ORDER BY \"it-codigo\"");
            // Rows come back ordered by item code, so row 1 is 20.001, which must hold quantity 12
            // stamped with today's date.
            Assert.Equal(new[] { "10.001", "20.001" }, estoque.Rows.Cast<DataRow>().Select(linha => linha[0]));
            Assert.Equal(12m, estoque.Rows[1][1]);
            Assert.Equal(DateTime.Today, ((DateTime)estoque.Rows[1][2]).Date);
        }

        [Fact]
        public void FalhaDoRetornoDeEstoqueFicaNoErroDeRelatorios()
        {
            DbAcessoProgress leitura = new DbAcessoProgress("ems2espe", true, true, "sqlserver");
            // The same routine given a connection opened with true returns false and leaves a
            // single Erro message containing "somente leitura".
            Assert.False(relatorios.EnviaEstoqueWmsParaDatasul(leitura));
            leitura.FechaConexao();

            Assert.Contains("somente leitura", Assert.Single(relatorios.Erro));
        }

        [Fact]
        public void OSAPartirDaDataSubstituemAsDoERP()
        {
            DbAcessoProgress espw = new DbAcessoProgress("ems2espe", false, true, "sqlserver");
            // With 24 June 2014 as the start date, only orders 2 and 3 remain afterwards, with
            // quantities 5 and 12.
            Assert.True(relatorios.EnviaOSEntradaSaidaWmsParaDatasul(espw, new DateTime(2014, 6, 24)));
            espw.FechaConexao();

            DataTable os = Le("ems2espe", "SELECT \"nr-os\", quantidade FROM PUB.\"ld-os-wms\" ORDER BY \"nr-os\"");
            Assert.Equal(new object[] { 2, 5m }, os.Rows[0].ItemArray);
            Assert.Equal(new object[] { 3, 12m }, os.Rows[1].ItemArray);
            Assert.Equal(2, os.Rows.Count);
        }

        [Fact]
        public void ComparativoDeSaldoTemUmaLinhaPorItemDeCadaLado()
        {
            Assert.True(relatorios.ArmazenaComparativoSaldo());
            // Running twice on the same day must still leave three rows, so a repeat run does not
            // duplicate the day's comparison.
            Assert.True(relatorios.ArmazenaComparativoSaldo());

            DataTable comparativo = Le("wms", "SELECT dt_comparativo, it_codigo, saldo_datasul, saldo_wms FROM comparativo_saldo ORDER BY it_codigo");
            // Items found on only one side get zero on the other: 10.002 has 40 in Datasul and 0
            // in WMS, while 20.001 has 12 in WMS only.
            Assert.Equal(new object[] { DateTime.Today, "10.002", 40m, 0m }, comparativo.Rows[1].ItemArray);
            Assert.Equal(new object[] { DateTime.Today, "20.001", 0m, 12m }, comparativo.Rows[2].ItemArray);
            Assert.Equal(3, comparativo.Rows.Count);
        }
    }
}
