using System.ServiceProcess;

namespace LMSOfficeWinService
{
    public static class Program
    {
        public static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new JWinService() });
        }
    }
}
