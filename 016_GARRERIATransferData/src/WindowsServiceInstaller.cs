/*
 * Installation tools find this class through RunInstaller(true) and run both installers it adds:
 * one sets the process account, the other the service name and automatic start.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace GARRERIA.TransferData
{
  [RunInstaller(true)]
  public class WindowsServiceInstaller : Installer
  {
    //构造函数
    public WindowsServiceInstaller()
    {
      ServiceProcessInstaller fPinstaller = new ServiceProcessInstaller();
      ServiceInstaller fInstaller = new ServiceInstaller();
      // LocalSystem needs no credentials, so Username and Password stay null.
      fPinstaller.Account = ServiceAccount.LocalSystem;
      fPinstaller.Username = null;
      fPinstaller.Password = null;
      fInstaller.DisplayName = "GARRERIA Transfer Service";
      fInstaller.StartType = ServiceStartMode.Automatic;
      fInstaller.ServiceName = "GARRERIA Transfer Service";//上面三项参数为提供的Windows Service 一般初始化参数
      Installers.Add(fPinstaller);
      Installers.Add(fInstaller);
    }
  }//class
}//namespace
