/*
 * Runs two Integracoes routines against freshly loaded databases, asserts each returns true, and
 * reads the ems2espe tables back through Le to check the rows they leave.
 */
using System.Data;
using System.Linq;
using Senior;
using Xunit;

namespace Testador.Tests
{
    public class SeniorTestes : TesteComBancos
    {
        private readonly Integracoes integracoes = new Integracoes();

        [Fact]
        public void RemoveOAcessoDeQuemNaoEstaAtivo()
        {
            Assert.True(integracoes.RemoveAcessosIndevidos());

            // Assert.Single fails on zero or several rows, so exactly one ld-acesso row must
            // remain, and it must be asouza's.
            Assert.Equal("asouza", ((DataRow)Assert.Single(Le("ems2espe", "SELECT \"cod-usuario\" FROM PUB.\"ld-acesso\"").Rows))[0]);
        }

        [Fact]
        public void AtualizaFuncionariosSubstituiPorMatricula()
        {
            Assert.True(integracoes.AtualizaFuncionarios());

            DataTable funcionarios = Le("ems2espe", "SELECT matricula, situacao FROM PUB.\"ld-funcionario\" ORDER BY matricula");
            // ORDER BY matricula fixes the row order, so the expected situations A, D, A are
            // matched position by position.
            Assert.Equal(new[] { "A", "D", "A" }, funcionarios.Rows.Cast<DataRow>().Select(linha => linha["situacao"]));
        }
    }
}
