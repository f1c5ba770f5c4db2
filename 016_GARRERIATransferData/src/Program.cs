/*
 * Entry point: ServiceBase.Run hands one GARRERIATransferData instance to the service control
 * manager and blocks until it stops.
 */
using System.ServiceProcess;

namespace GARRERIA.TransferData
{
  static class Program
  {
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    static void Main()
    {
      ServiceBase[] ServicesToRun;
      ServicesToRun = new ServiceBase[]
			{
					new GARRERIATransferData()
			};
      ServiceBase.Run(ServicesToRun);
    }
  }
}
