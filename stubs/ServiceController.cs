// Stand-in for Windows' service control (System.ServiceProcess), whose Mono build throws
// NotImplementedException on Linux; the build compiles this file in its place where the OS is not Windows.
// Each service is a file named after it in the temp folder's "servicos", holding Running or Stopped
// (stubs/inicia.sh registers _wsIntegracao). With no file, each member throws InvalidOperationException,
// as Windows does for a service that is not installed. As on Windows, Status is read once and kept until
// Refresh, even across Stop and Start.
using System;
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        readonly string arquivo;
        ServiceControllerStatus? status;

        public ServiceController(string nome)
        {
            arquivo = Path.Combine(Path.GetTempPath(), "servicos", nome);
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (status == null)
                {
                    if (!File.Exists(arquivo))
                        throw new InvalidOperationException("Serviço " + Path.GetFileName(arquivo) + " não encontrado.");
                    status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(arquivo).Trim());
                }
                return status.Value;
            }
        }

        public void Refresh()
        {
            status = null;
        }

        public void Stop()
        {
            Grava(ServiceControllerStatus.Stopped);
        }

        public void Start()
        {
            Grava(ServiceControllerStatus.Running);
        }

        void Grava(ServiceControllerStatus novo)
        {
            if (Status != novo)
                File.WriteAllText(arquivo, novo.ToString());
        }
    }
}
