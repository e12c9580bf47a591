using System;
using System.ComponentModel;
using System.IO;
using Helper;

/// <summary>
/// Сканирование AppData
/// </summary>
internal sealed class TempFolderScanTask : ScanTaskBase
{
    #region Создание

    public TempFolderScanTask(BackgroundWorker worker)
        : base(worker)
    {
    }

    #endregion Создание

    #region Абстрактные свойства производного класса

    /// <summary>
    /// Тип сканирования
    /// </summary>
    public override ScanTaskBase.TaskKind ScanType
    {
        get { return ScanTaskBase.TaskKind.CuredArea; }
    }

    //Режим запуска
    public override ScanTaskBase.TaskMode RunType
    {
        get { return ScanTaskBase.TaskMode.RunBySchedule; }
    }

    #endregion

    #region Абстрактные методы

    /// <summary>
    /// Сбор файлов для проверки
    /// </summary>
    public override bool ScanObjects()
    {
        // The user's AppData folder. If it is missing, the method returns true and nothing is
        // collected.
        var localAppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "AppData");
        if (!Directory.Exists(localAppData)) return true;
        try
        {
            // Files lying directly in this folder and in its first-level subfolders are never
            // added. DirExplore collects only from the levels below those.
            foreach (var path in Directory.GetDirectories(localAppData))
            {
                // Cancelling still returns true. A folder that cannot be read is skipped by
                // DirExplore; any other exception stops the whole walk and returns false.
                if (ScanControl.CancellationPending) return true;
                DirExplore(path);
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    //Путь для сканирования
    public override string PathToScan
    {
        get { return "Path:\\..."; }
    }
    #endregion

    #region Вспомогательные методы

    /// <summary>
    /// Добавление файлов из папки
    /// </summary>
    /// <param name="obj">Путь для сканрования</param>
    private void DirExplore(string obj)
    {
        string[] dirs;
        try
        {
            dirs = Directory.GetDirectories(obj);
        }
        catch (Exception)
        {
            // A folder that cannot be listed is skipped and the walk goes on.
            return;
        }
        foreach (var s in dirs)
        {
            if (ScanControl.CancellationPending) break;
            // A substring test on the full path skips these two applications at any depth, along
            // with every folder beneath them.
            if (!s.Contains("EpicGames") && !s.Contains("FileZilla"))
            {
                string[] files;
                try
                {
                    files = Directory.GetFiles(s);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var t in files)
                {
                    // This break leaves only the file loop. The recursive call that follows still
                    // runs, and it exits at its own cancellation check.
                    if (ScanControl.CancellationPending) break;
                    FileCollector.Add(t);
                }
                DirExplore(s);
            }
        }
    }


    #endregion
}
