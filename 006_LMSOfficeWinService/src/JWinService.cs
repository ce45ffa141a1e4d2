using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceProcess;

namespace LMSOfficeWinService
{
    /// <summary>
    /// The Windows service: its start opens the web host of JLocalService at the BaseAddress
    /// setting, its stop closes it.
    /// </summary>
    public class JWinService : ServiceBase
    {
        private WebServiceHost serviceHost;

        public JWinService()
        {
            ServiceName = "LMSOfficeWinService";
        }

        protected override void OnStart(string[] args)
        {
            serviceHost = new WebServiceHost(typeof(JLocalService), new Uri(Properties.Settings.Default.BaseAddress));
            serviceHost.AddServiceEndpoint(typeof(IJLocalService), new WebHttpBinding(), "").Behaviors.Add(new JWebHttpBehavior());
            serviceHost.Open();
        }

        protected override void OnStop()
        {
            if (serviceHost != null)
            {
                serviceHost.Close();
                serviceHost = null;
            }
        }
    }
}
