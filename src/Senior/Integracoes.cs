using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using dba;

namespace Senior
{
    /// <summary>
    /// The HR system's employees into the ERP, on the default server. Neither job throws: an error
    /// goes into Erro and the job returns false.
    /// </summary>
    public class Integracoes
    {
        public List<string> Erro = new List<string>();

        /// <summary>
        /// Deletes from ld-acesso the accesses whose matricula is no active ('A') employee.
        /// </summary>
        public bool RemoveAcessosIndevidos()
        {
            return Integra(delegate (DbAcessoProgress senior, DbAcessoProgress espw)
            {
                HashSet<string> ativos = new HashSet<string>();
                foreach (DataRow funcionario in senior.Consulta("SELECT matricula FROM funcionario WHERE situacao = ?", "A").Rows)
                    ativos.Add(funcionario["matricula"].ToString());
                foreach (DataRow acesso in espw.Consulta("SELECT DISTINCT matricula FROM PUB.\"ld-acesso\"").Rows)
                {
                    if (!ativos.Contains(acesso["matricula"].ToString()))
                        espw.Executa("DELETE FROM PUB.\"ld-acesso\" WHERE matricula = ?", acesso["matricula"]);
                }
            });
        }

        /// <summary>
        /// Replaces the rows of ld-funcionario with the HR system's employees, by matricula.
        /// </summary>
        public bool AtualizaFuncionarios()
        {
            return Integra(delegate (DbAcessoProgress senior, DbAcessoProgress espw)
            {
                foreach (DataRow funcionario in senior.Consulta("SELECT matricula, nome, situacao FROM funcionario").Rows)
                {
                    espw.Executa("DELETE FROM PUB.\"ld-funcionario\" WHERE matricula = ?", funcionario["matricula"]);
                    espw.Executa("INSERT INTO PUB.\"ld-funcionario\" (matricula, nome, situacao) VALUES (?, ?, ?)", funcionario.ItemArray);
                }
            });
        }

        /// <summary>
        /// Runs a job with the HR database (read) and ems2espe (write) on the default server.
        /// </summary>
        private bool Integra(Action<DbAcessoProgress, DbAcessoProgress> tarefa)
        {
            Erro.Clear();
            string servidor = ConfigurationManager.AppSettings["servidor"];
            DbAcessoProgress senior = null;
            DbAcessoProgress espw = null;
            try
            {
                senior = new DbAcessoProgress("senior", true, true, servidor);
                espw = new DbAcessoProgress("ems2espe", false, true, servidor);
                tarefa(senior, espw);
            }
            catch (Exception ex)
            {
                Erro.Add(ex.Message);
            }
            finally
            {
                if (senior != null)
                    senior.FechaConexao();
                if (espw != null)
                    espw.FechaConexao();
            }
            return Erro.Count == 0;
        }
    }
}
