/*
 * Checks DbAcessoProgress against the "sqlserver" connection string: a read-only connection
 * returns rows, refuses Executa and leaves the table as it was, while a writable one inserts and
 * reports the rows it touched.
 */
using System;
using System.Data;
using dba;
using Xunit;

namespace Testador.Tests
{
    public class DbAcessoProgressTestes : TesteComBancos
    {
        [Fact]
        public void ConexaoDeLeituraDevolveAsLinhasDoBanco()
        {
            DbAcessoProgress leitura = new DbAcessoProgress("ems2admi", true, true, "sqlserver");
            // Comando binds 102 to the ? marker as an ODBC parameter, so the query is expected to
            // find exactly one emitente.
            DataTable linhas = leitura.Consulta("SELECT \"nome-emit\" FROM PUB.emitente WHERE \"cod-emitente\" = ?", 102);
            leitura.FechaConexao();

            Assert.Equal("Distribuidora Beta SA", ((DataRow)Assert.Single(linhas.Rows))[0]);
        }

        [Fact]
        public void ConexaoSomenteLeituraRecusaExecuta()
        {
            DbAcessoProgress leitura = new DbAcessoProgress("ems2admi", true, true, "sqlserver");
            // Executa throws on somenteLeitura before any command is built, so the DELETE never
            // runs; the count of 2 below shows emitente kept its rows.
            Assert.Throws<InvalidOperationException>(() => leitura.Executa("DELETE FROM PUB.emitente"));
            leitura.FechaConexao();

            Assert.Equal(2, Le("ems2admi", "SELECT * FROM PUB.emitente").Rows.Count);
        }

        [Fact]
        public void ConexaoDeEscritaGrava()
        {
            DbAcessoProgress escrita = new DbAcessoProgress("ems2admi", false, true, "sqlserver");
            int linhas = escrita.Executa("INSERT INTO PUB.emitente VALUES (?, ?)", 103, "Atacado Gama");
            escrita.FechaConexao();

            // ExecuteNonQuery reports 1 for a one-row INSERT.
            Assert.Equal(1, linhas);
            Assert.Equal("Atacado Gama", Le("ems2admi", "SELECT \"nome-emit\" FROM PUB.emitente WHERE \"cod-emitente\" = 103").Rows[0][0]);
        }
    }
}
