/*
 * Before each test, the base constructor reruns stubs/inicia.sh through bash and fails the test on
 * a nonzero exit. Le and Grava open a new DbAcessoProgress per call, run one statement and close
 * the connection in finally, even when it throws. Le passes true as the second constructor
 * argument and returns the query's DataTable; Grava passes false and returns nothing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Xunit;

// All tests share the stand-in's databases.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testador.Tests
{
    /// <summary>
    /// Loads the stand-in's databases afresh (stubs/inicia.sh) before each test, so each starts
    /// from the sample rows.
    /// </summary>
    public abstract class TesteComBancos
    {
        protected TesteComBancos()
        {
            // Climbs four directories from the build output folder to reach stubs, so the output
            // folder must stay that deep.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "inicia.sh");
            // The script path is quoted so spaces in it survive as one bash argument.
            using (Process processo = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false }))
            {
                // ExitCode can be read only after the process ends, so the wait must come first.
                processo.WaitForExit();
                Assert.Equal(0, processo.ExitCode);
            }
        }

        protected static DataTable Le(string banco, string sql, params object[] parametros)
        {
            dba.DbAcessoProgress conexao = new dba.DbAcessoProgress(banco, true, true, "sqlserver");
            try
            {
                return conexao.Consulta(sql, parametros);
            }
            finally
            {
                conexao.FechaConexao();
            }
        }

        protected static void Grava(string banco, string sql, params object[] parametros)
        {
            dba.DbAcessoProgress conexao = new dba.DbAcessoProgress(banco, false, true, "sqlserver");
            try
            {
                conexao.Executa(sql, parametros);
            }
            finally
            {
                conexao.FechaConexao();
            }
        }
    }
}
