/*
 * Registers the service at install time as a LocalSystem service with manual start. The service
 * name is the service constant followed by a space and SavapiHelper's display name.
 */
using AvSrvEngine;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

[RunInstaller(true)]
public sealed class ProjectInstaller : Installer
{
    public ProjectInstaller()
    {
        ServiceProcessInstaller serviceProcessInstaller = new ServiceProcessInstaller();
        serviceProcessInstaller.Account = ServiceAccount.LocalSystem;

        ServiceInstaller serviceInstaller = new ServiceInstaller();
        // For example, a constant A and a display name B produce the service name "A B".
        serviceInstaller.ServiceName = $"{Constants.SERVICE_NAME} {SavapiHelper.DisplayName}";
        serviceInstaller.DisplayName = SavapiHelper.DisplayName;
        serviceInstaller.Description = Constants.SERVICE_DESCRIPTION;
        serviceInstaller.StartType = ServiceStartMode.Manual;

        Installers.Add(serviceProcessInstaller);
        Installers.Add(serviceInstaller);
    }
}
