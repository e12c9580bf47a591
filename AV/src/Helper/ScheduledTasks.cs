using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AvSrvEngine;
using Microsoft.Win32.TaskScheduler;
using Setup;

namespace Helper
{
    /// <summary>
    /// The program's Windows scheduled tasks. Each starts the program with administrator rights and
    /// the start flag of its job, which the running instance receives as a command.
    /// </summary>
    public static class ScheduledTasks
    {
        private static readonly string Prefix = LabelSetup.LabelNameNoSpace + " ";

        /// <summary>The task that starts the program with administrator rights without asking (Program.Main).</summary>
        public static string SkipUac => Prefix + "SkipUac";

        /// <summary>Registers the SkipUac task (possible only while the program runs elevated).</summary>
        public static void RunSkipUac()
        {
            Register(SkipUac, null, string.Empty, null);
        }

        /// <summary>
        /// The daily reminder at the time of day of <paramref name="time"/>: the trial-expired
        /// reminder, else the buy reminder, else none (the task is removed).
        /// <paramref name="userId"/> is the account to run it for; null for the current user.
        /// </summary>
        public static void CreatePopupTask(DateTime time, string userId, bool splashPopup, bool trialExpirePopup = false)
        {
            string name = Prefix + "Popup";
            if (trialExpirePopup)
            {
                Register(name, new DailyTrigger { StartBoundary = time }, StringTable.GetString(600594453) + " " + StringTable.GetString(600594924), userId);
            }
            else if (splashPopup)
            {
                Register(name, new DailyTrigger { StartBoundary = time }, StringTable.GetString(600594650), userId);
            }
            else
            {
                Delete(name);
            }
        }

        /// <summary>The definitions update run (UpdateFile) every DefinitionsUpdateInterval minutes; -1 removes it.</summary>
        public static void CreateAutoUpdateSchedule()
        {
            string name = Prefix + "Update";
            int interval = Global.Settings.DefinitionsUpdateInterval;
            if (interval < 0)
            {
                Delete(name);
                return;
            }
            var trigger = new TimeTrigger(DateTime.Now) { Repetition = new RepetitionPattern(TimeSpan.FromMinutes(interval), TimeSpan.Zero) };
            Register(name, trigger, StringTable.GetString(600596315), null);
        }

        /// <summary>
        /// On the first run after installation (its start flag among <paramref name="args"/>), a daily
        /// quick scan; afterwards the user's changes to the task stay.
        /// </summary>
        public static void CreateDefaultScanTask(string[] args)
        {
            if (args == null || !args.Contains(StringTable.GetString(600596204)))
            {
                return;
            }
            // The scan command MainWindow.ExecuteCommand parses: prefix|scan type|folder list (none).
            string command = StringTable.GetString(600573113) + "|" + ScanTypes.Quick + "|";
            Register(Prefix + "Scan", new DailyTrigger { StartBoundary = DateTime.Today.AddHours(12) }, command, null);
        }

        private static void Register(string name, Trigger trigger, string arguments, string userId)
        {
            try
            {
                using (var taskService = new TaskService())
                {
                    TaskDefinition task = taskService.NewTask();
                    task.Principal.RunLevel = TaskRunLevel.Highest;
                    task.Principal.LogonType = TaskLogonType.InteractiveToken;
                    // The program it starts may keep running: no time limit, no battery rule, and a
                    // later run is not held back by it.
                    task.Settings.ExecutionTimeLimit = TimeSpan.Zero;
                    task.Settings.DisallowStartIfOnBatteries = false;
                    task.Settings.StopIfGoingOnBatteries = false;
                    task.Settings.MultipleInstances = TaskInstancesPolicy.Parallel;
                    if (trigger != null)
                    {
                        task.Triggers.Add(trigger);
                    }
                    task.Actions.Add(new ExecAction(Application.ExecutablePath, arguments, Path.GetDirectoryName(Application.ExecutablePath)));
                    taskService.RootFolder.RegisterTaskDefinition(name, task, TaskCreation.CreateOrUpdate, userId, null, TaskLogonType.InteractiveToken);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Scheduled task " + name + ": " + ex.Message, string.Empty, true);
            }
        }

        private static void Delete(string name)
        {
            try
            {
                using (var taskService = new TaskService())
                {
                    taskService.RootFolder.DeleteTask(name, false);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Scheduled task " + name + ": " + ex.Message, string.Empty, true);
            }
        }
    }
}
