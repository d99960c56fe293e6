using System;
using System.Data;
using dba;

namespace Integrator
{
    /// <summary>
    /// NF-e returns back into the ERP.
    /// </summary>
    public class Nfe
    {
        /// <summary>
        /// Writes each NF-e return not yet sent into its invoice in ems2mov and marks it sent.
        /// Any error returns false; it never throws.
        /// </summary>
        public bool EnviaRetornoNfeParaDatasul(string servidor)
        {
            DbAcessoProgress nfe = null;
            DbAcessoProgress mov = null;
            try
            {
                nfe = new DbAcessoProgress("nfe", false, true, servidor);
                mov = new DbAcessoProgress("ems2mov", false, true, servidor);
                foreach (DataRow retorno in nfe.Consulta("SELECT chave, protocolo, situacao, nr_nota_fis FROM retorno WHERE enviado = ?", 0).Rows)
                {
                    mov.Executa("UPDATE PUB.\"nota-fiscal\" SET \"cod-chave-aces-nf-eletro\" = ?, \"cod-protoc\" = ?, \"idi-sit-nf-eletro\" = ? WHERE \"nr-nota-fis\" = ?", retorno.ItemArray);
                    nfe.Executa("UPDATE retorno SET enviado = ? WHERE chave = ?", 1, retorno["chave"]);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (nfe != null)
                    nfe.FechaConexao();
                if (mov != null)
                    mov.FechaConexao();
            }
        }
    }
}
