/*
 * Drives Form1 as a user would: it fills in the date boxes, clicks a button, then checks that the
 * _wsIntegracao service is running again or that no session is left open on the database the
 * button used.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Xunit;

namespace Testador.Tests
{
    /// <summary>
    /// Clicks the form's buttons as a user would, with the date 24/06/2014; the message boxes that
    /// a click shows are closed as soon as they wait for the user.
    /// </summary>
    public class Form1Testes : TesteComBancos
    {
        private static void Clica(string botao)
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                form.Controls.Find("txAno", true)[0].Text = "2014";
                form.Controls.Find("txMes", true)[0].Text = "6";
                form.Controls.Find("txDia", true)[0].Text = "24";
                // A message box runs its own modal loop, which raises Application.Idle while it
                // waits; closing every open form but this one lets PerformClick return. ToArray
                // copies the list first, since closing a form changes OpenForms.
                EventHandler fechaMensagens = delegate
                {
                    foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(outro => outro != form).ToArray())
                        aberto.Close();
                };
                Application.Idle += fechaMensagens;
                try
                {
                    ((Button)form.Controls.Find(botao, true)[0]).PerformClick();
                }
                finally
                {
                    // Unhooked in finally, so the handler cannot close forms in later tests even
                    // if the click throws.
                    Application.Idle -= fechaMensagens;
                }
            }
        }

        [Theory]
        [InlineData("btTestar")]
        [InlineData("button10")]
        [InlineData("button1")]
        [InlineData("button7")]
        public void BotaoQueParaOServicoOReiniciaAoFim(string botao)
        {
            Clica(botao);

            Assert.Equal(ServiceControllerStatus.Running, new ServiceController("_wsIntegracao").Status);
        }

        [Theory]
        [InlineData("button3", "ems2mult")]
        [InlineData("button9", "ems2espe")]
        public void BotaoFechaAConexaoAoFim(string botao, string banco)
        {
            Clica(botao);

            // pg_stat_activity has one row per server session; count(*) comes back as a long,
            // hence 0L.
            Assert.Equal(0L, Le("postgres", "SELECT count(*) FROM pg_stat_activity WHERE datname = ?", banco).Rows[0][0]);
        }
    }
}
