using System;
using System.ServiceProcess;
using System.Threading;
using AvSrvEngine;
using Microsoft.Win32.TaskScheduler;

namespace Helper
{
    /// <summary>Control of the protection service through the Windows service manager.</summary>
    public static class ServiceTool
    {
        /// <summary>The name ProjectInstaller installs the service under.</summary>
        public static string AvSrvServiceName => $"{Constants.SERVICE_NAME} {SavapiHelper.DisplayName}";

        /// <summary>True when the service is stopped or not installed.</summary>
        public static bool IsServiceStopped(string serviceName)
        {
            ServiceControllerStatus? status = Status(serviceName);
            return status == null || status == ServiceControllerStatus.Stopped;
        }

        public static bool IsServiceRunning(string serviceName)
        {
            return Status(serviceName) == ServiceControllerStatus.Running;
        }

        /// <summary>Asks the protection service to stop; WaitToStop tells when it has.</summary>
        public static void StopService()
        {
            try
            {
                using (var service = new ServiceController(AvSrvServiceName))
                {
                    if (service.Status != ServiceControllerStatus.Stopped && service.Status != ServiceControllerStatus.StopPending)
                    {
                        service.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("StopService: " + ex.Message, AvSrvServiceName, true);
            }
        }

        /// <summary>True while the protection service has not stopped yet.</summary>
        public static bool WaitToStop()
        {
            return !IsServiceStopped(AvSrvServiceName);
        }

        /// <summary>Stops the service and starts it again; each wait ends after a minute or on <paramref name="token"/>.</summary>
        public static void RestartService(string serviceName, CancellationToken token)
        {
            try
            {
                using (var service = new ServiceController(serviceName))
                {
                    if (service.Status != ServiceControllerStatus.Stopped)
                    {
                        if (service.Status != ServiceControllerStatus.StopPending)
                        {
                            service.Stop();
                        }
                        WaitFor(service, ServiceControllerStatus.Stopped, token);
                    }
                    service.Start();
                    WaitFor(service, ServiceControllerStatus.Running, token);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("RestartService: " + ex.Message, serviceName, true);
            }
        }

        /// <summary>Runs the scheduled task <paramref name="taskName"/>; false when it is not there.</summary>
        public static bool RunTaskTools(string taskName)
        {
            using (var taskService = new TaskService())
            {
                Task task = taskService.GetTask(taskName);
                if (task == null)
                {
                    return false;
                }
                task.Run();
                return true;
            }
        }

        private static ServiceControllerStatus? Status(string serviceName)
        {
            try
            {
                using (var service = new ServiceController(serviceName))
                {
                    return service.Status;
                }
            }
            catch (Exception)
            {
                // Not installed, or no service manager on this platform.
                return null;
            }
        }

        private static void WaitFor(ServiceController service, ServiceControllerStatus status, CancellationToken token)
        {
            for (int second = 0; second < 60 && !token.IsCancellationRequested; second++)
            {
                try
                {
                    service.WaitForStatus(status, TimeSpan.FromSeconds(1));
                    return;
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                }
            }
        }
    }
}
