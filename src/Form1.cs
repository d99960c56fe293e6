using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;

namespace Testador
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// These instances live as long as the form, so the Erro, ProdutoAtual, ClienteAtual and
        /// NotaAtual values read by the handlers reflect whichever call last ran on the same
        /// object.
        /// </summary>
        Integrator.Integrar Integrar = new Integrator.Integrar();
        WMS.Relatorios relatorios = new WMS.Relatorios();
        Senior.Integracoes Integracoes = new Senior.Integracoes();
        Integrator.IntegrarConector IntegrarConector = new Integrator.IntegrarConector();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs entirely on the UI thread, so the form does not respond during both 3-second pauses
        /// or the whole synchronisation. Reading Status throws InvalidOperationException if no
        /// service named _wsIntegracao exists, and that read comes before the try, so the job never
        /// starts.
        /// </summary>
        private void btTestar_Click(object sender, EventArgs e)
        {
            // Definindo o controlador do serviço de integração
            ServiceController controller = new ServiceController("_wsIntegracao");

            // Caso o serviço esteja rodando, parar o serviço durante a execução da tarefa
            if (controller.Status == ServiceControllerStatus.Running)
            {
                // Stop only sends the stop request and returns at once. The fixed pause takes the
                // place of waiting until the service reports Stopped.
                controller.Stop(); // Para o serviço
                Thread.Sleep(3000);   // Aguarda 3 segundos para que o serviço ser totalmente parado
            }
            // The restart sits in finally so the service comes back even when the job throws.
            // There is no catch here, so the exception then leaves the handler and "Acabou" is not
            // shown; the finally still closes the connections whose constructors already ran.
            dba.DbAcessoProgress dbConEMS2ESP = null;
            dba.DbAcessoProgress dbConEMS2ESPw = null;
            try
            {
                dbConEMS2ESP = new dba.DbAcessoProgress("ems2espe", true, true, "sqlserver");
                dbConEMS2ESPw = new dba.DbAcessoProgress("ems2espe", false, true, "sqlserver");
                // The two connections differ only in the second constructor argument, and both are
                // passed to IntegrarTabelas.
                bool retorno = Integrar.IntegrarTabelas(dbConEMS2ESP, dbConEMS2ESPw, "sqlserver");
                if (!retorno)
                {
                    // A false return is expected to leave at least one entry in Erro; only the
                    // first entry is shown.
                    lbStatus.Text = Integrar.Erro[0];
                }
            }
            finally
            {
                if (dbConEMS2ESP != null)
                    dbConEMS2ESP.FechaConexao();
                if (dbConEMS2ESPw != null)
                    dbConEMS2ESPw.FechaConexao();
                // Status keeps the value read before Stop until Refresh. Only the current status is
                // checked, so the service is started whenever it is stopped at this point, even if it
                // was already stopped before the click.
                controller.Refresh();
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    // Reinicia o serviço
                    Thread.Sleep(3000);   // Aguarda 3 segundos para reiniciar o serviço
                    controller.Start();
                }
            }
            MessageBox.Show("Acabou");
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Definindo o controlador do serviço de integração
            ServiceController controller = new ServiceController("_wsIntegracao");

            // Caso o serviço esteja rodando, parar o serviço durante a execução da tarefa
            if (controller.Status == ServiceControllerStatus.Running)
            {
                controller.Stop(); // Para o serviço
                Thread.Sleep(3000);   // Aguarda 3 segundos para que o serviço ser totalmente parado
            }
            // Declared null outside the try so the catch can close only the connections whose
            // constructors already ran.
            dba.DbAcessoProgress dbConEMS2ESP = null;
            dba.DbAcessoProgress dbConEMS2ESPw = null;
            try
            {
                dbConEMS2ESP = new dba.DbAcessoProgress("ems2espe", true, true, "cavalo");
                dbConEMS2ESPw = new dba.DbAcessoProgress("ems2espe", false, true, "cavalo");
                bool retorno = Integrar.IntegrarTabelas(dbConEMS2ESP, dbConEMS2ESPw, "cavalo");
                if (!retorno)
                {
                    lbStatus.Text = Integrar.Erro[0];
                }
                dbConEMS2ESP.FechaConexao();
                dbConEMS2ESPw.FechaConexao();
            }
            catch (Exception ex)
            {
                lbStatus.Text = ex.Message;
                if (dbConEMS2ESP != null)
                    dbConEMS2ESP.FechaConexao();
                if (dbConEMS2ESPw != null)
                    dbConEMS2ESPw.FechaConexao();
            }
            finally
            {
                controller.Refresh();
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    // Reinicia o serviço
                    Thread.Sleep(3000);   // Aguarda 3 segundos para reiniciar o serviço
                    controller.Start();
                }
            }
            MessageBox.Show("Acabou");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            dba.DbAcessoProgress dbConEMS2ESP = null;
            dba.DbAcessoProgress DbConEMS2MULT = null;
            dba.DbAcessoProgress dbConEMS2ADMI = null;
            try
            {
                dbConEMS2ESP = new dba.DbAcessoProgress("ems2espe", true, true, "sqlserver");
                DbConEMS2MULT = new dba.DbAcessoProgress("ems2mult", true, true, "sqlserver");
                dbConEMS2ADMI = new dba.DbAcessoProgress("ems2admi", true, true, "sqlserver");
                Integrar.IntegraWMS(dbConEMS2ESP, dbConEMS2ADMI, "sqlserver");
                DbConEMS2MULT.FechaConexao();
                dbConEMS2ESP.FechaConexao();
                dbConEMS2ADMI.FechaConexao();
            }
            catch (Exception ex)
            {
                // The current product and client values are appended straight after the exception
                // message, with no separator.
                lbStatus.Text = ex.Message + Integrar.ProdutoAtual + Integrar.ClienteAtual;
                if (DbConEMS2MULT != null)
                    DbConEMS2MULT.FechaConexao();
                if (dbConEMS2ESP != null)
                    dbConEMS2ESP.FechaConexao();
                if (dbConEMS2ADMI != null)
                    dbConEMS2ADMI.FechaConexao();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Definindo o controlador do serviço de integração
            ServiceController controller = new ServiceController("_wsIntegracao");

            // Caso o serviço esteja rodando, parar o serviço durante a execução da tarefa
            if (controller.Status == ServiceControllerStatus.Running)
            {
                controller.Stop(); // Para o serviço
                Thread.Sleep(3000);   // Aguarda 3 segundos para que o serviço ser totalmente parado
            }

            dba.DbAcessoProgress dbConEMS2ESP = null;
            dba.DbAcessoProgress dbConEMS2CAD = null;
            dba.DbAcessoProgress dbConEMS2MOV = null;
            try
            {
                // The date is parsed before any connection opens. Empty or non-numeric text throws
                // FormatException, and an impossible date such as Dia 31 with Mes 2 throws
                // ArgumentOutOfRangeException. Both reach the catch with nothing to close.
                int ano = Convert.ToInt32(txAno.Text);
                int mes = Convert.ToInt32(txMes.Text);
                int dia = Convert.ToInt32(txDia.Text);
                dbConEMS2ESP = new dba.DbAcessoProgress("ems2espe", true, true, "sqlserver");
                dbConEMS2CAD = new dba.DbAcessoProgress("ems2cad", true, true, "sqlserver");
                dbConEMS2MOV = new dba.DbAcessoProgress("ems2mov", true, true, "sqlserver");
                // The connections are passed in the order MOV, ESP, CAD, not the order in which
                // they were opened.
                bool retorno = Integrar.GetDadosExtItNotaFisc(dbConEMS2MOV, dbConEMS2ESP, dbConEMS2CAD, new DateTime(ano, mes, dia), "sqlserver");
                if (!retorno)
                {
                    lbStatus.Text = Integrar.Erro[0];
                }
                dbConEMS2ESP.FechaConexao();
                dbConEMS2CAD.FechaConexao();
                dbConEMS2MOV.FechaConexao();
            }
            catch (Exception ex)
            {
                lbStatus.Text = ex.Message + Integrar.NotaAtual;
                if (dbConEMS2ESP != null)
                    dbConEMS2ESP.FechaConexao();
                if (dbConEMS2CAD != null)
                    dbConEMS2CAD.FechaConexao();
                if (dbConEMS2MOV != null)
                    dbConEMS2MOV.FechaConexao();
                // The catch runs before the finally, so the service stays stopped until this
                // message box is dismissed. "Acabou" then follows after the restart.
                MessageBox.Show("Erro");
            }
            finally
            {
                controller.Refresh();
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    // Reinicia o serviço
                    Thread.Sleep(3000);   // Aguarda 3 segundos para reiniciar o serviço
                    controller.Start();
                }
            }
            MessageBox.Show("Acabou");
        }

        private void btRetorno_Click(object sender, EventArgs e)
        {
            dba.DbAcessoProgress DbConEMS2ESPw = null;
            try
            {
                DbConEMS2ESPw = new dba.DbAcessoProgress("ems2espe", false, true, "sqlserver");
                bool retorno = relatorios.EnviaEstoqueWmsParaDatasul(DbConEMS2ESPw);
                if (!retorno)
                {
                    lbStatus.Text = relatorios.Erro[0];
                }
                DbConEMS2ESPw.FechaConexao();
            }
            catch (Exception ex)
            {
                if (DbConEMS2ESPw != null)
                    DbConEMS2ESPw.FechaConexao();
                lbStatus.Text = ex.Message;
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            dba.DbAcessoProgress dbConEMS2ESP = null;
            dba.DbAcessoProgress dbConEMS2ESPw = null;
            try
            {
                dbConEMS2ESP = new dba.DbAcessoProgress("ems2espe", true, true, "sqlserver");
                dbConEMS2ESPw = new dba.DbAcessoProgress("ems2espe", false, true, "sqlserver");
                Integrar.IntegraEmbarqueWMS(dbConEMS2ESP, dbConEMS2ESPw, "sqlserver");
                dbConEMS2ESP.FechaConexao();
                dbConEMS2ESPw.FechaConexao();
            }
            catch (Exception ex)
            {
                lbStatus.Text = ex.Message + Integrar.ProdutoAtual + Integrar.ClienteAtual;
                if (dbConEMS2ESP != null)
                    dbConEMS2ESP.FechaConexao();
                if (dbConEMS2ESPw != null)
                    dbConEMS2ESPw.FechaConexao();
            }
            // Runs after the try/catch, so order synchronisation happens even when the shipment
            // integration failed.
            Integrar.SincPedido();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            dba.DbAcessoProgress dbConEMS2MULT = null;
            try
            {
                dbConEMS2MULT = new dba.DbAcessoProgress("ems2mult", true, true, "sqlserver");
                bool retorno = Integrar.IntegProdutoSite(dbConEMS2MULT, "sqlserver");
                if (!retorno)
                {
                    // The product being processed is appended after a dash, so the log shows which
                    // item the first error belongs to.
                    lbStatus.Text = Integrar.Erro[0] + " - " + Integrar.ProdutoAtual;
                }
                dbConEMS2MULT.FechaConexao();
            }
            catch (Exception ex)
            {
                lbStatus.Text = ex.Message;
                if (dbConEMS2MULT != null)
                    dbConEMS2MULT.FechaConexao();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            WMS.Relatorios relat = new WMS.Relatorios();
            relat.ArmazenaComparativoSaldo();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The second step runs whatever the first returned. If both fail, the second error
            // replaces the first in lbStatus.
            bool retorno = Integracoes.RemoveAcessosIndevidos();
            if (!retorno)
            {
                lbStatus.Text = Integracoes.Erro[0];
            }
            retorno = Integracoes.AtualizaFuncionarios();
            if (!retorno)
            {
                lbStatus.Text = Integracoes.Erro[0];
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Integrator.Nfe nfe = new Integrator.Nfe();
            bool retorno = nfe.EnviaRetornoNfeParaDatasul("cavalo");
            if (!retorno)
                lbStatus.Text = "ferrou";
        }

        /// <summary>
        /// Same flow as button1_Click_1, but all three connections and the extraction call take
        /// "cavalo" instead of "sqlserver".
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            // Definindo o controlador do serviço de integração
            ServiceController controller = new ServiceController("_wsIntegracao");

            // Caso o serviço esteja rodando, parar o serviço durante a execução da tarefa
            if (controller.Status == ServiceControllerStatus.Running)
            {
                controller.Stop(); // Para o serviço
                Thread.Sleep(3000);   // Aguarda 3 segundos para que o serviço ser totalmente parado
            }

            dba.DbAcessoProgress dbConEMS2ESP = null;
            dba.DbAcessoProgress dbConEMS2CAD = null;
            dba.DbAcessoProgress dbConEMS2MOV = null;
            try
            {
                int ano = Convert.ToInt32(txAno.Text);
                int mes = Convert.ToInt32(txMes.Text);
                int dia = Convert.ToInt32(txDia.Text);
                dbConEMS2ESP = new dba.DbAcessoProgress("ems2espe", true, true, "cavalo");
                dbConEMS2CAD = new dba.DbAcessoProgress("ems2cad", true, true, "cavalo");
                dbConEMS2MOV = new dba.DbAcessoProgress("ems2mov", true, true, "cavalo");
                bool retorno = Integrar.GetDadosExtItNotaFisc(dbConEMS2MOV, dbConEMS2ESP, dbConEMS2CAD, new DateTime(ano, mes, dia), "cavalo");
                if (!retorno)
                {
                    lbStatus.Text = Integrar.Erro[0];
                }
                dbConEMS2ESP.FechaConexao();
                dbConEMS2CAD.FechaConexao();
                dbConEMS2MOV.FechaConexao();
            }
            catch (Exception ex)
            {
                lbStatus.Text = ex.Message + Integrar.NotaAtual;
                if (dbConEMS2ESP != null)
                    dbConEMS2ESP.FechaConexao();
                if (dbConEMS2CAD != null)
                    dbConEMS2CAD.FechaConexao();
                if (dbConEMS2MOV != null)
                    dbConEMS2MOV.FechaConexao();
                MessageBox.Show("Erro - verificar log");
            }
            finally
            {
                controller.Refresh();
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    // Reinicia o serviço
                    Thread.Sleep(3000);   // Aguarda 3 segundos para reiniciar o serviço
                    controller.Start();
                }
            }
            MessageBox.Show("Acabou");
        }

        private void button9_Click_1(object sender, EventArgs e)
        {
            WMS.Relatorios rel = new WMS.Relatorios();
            dba.DbAcessoProgress dbConEMS2ESPw = new dba.DbAcessoProgress("ems2espe", false, true, "sqlserver");
            if (rel.EnviaOSEntradaSaidaWmsParaDatasul(dbConEMS2ESPw, new DateTime(2014, 6, 24)))
            {
            }
            else
            {
            }
            dbConEMS2ESPw.FechaConexao();
        }
    }
}
