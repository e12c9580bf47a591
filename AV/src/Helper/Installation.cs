namespace Helper
{
    public static class Installation
    {
        /// <summary>The installation's data folder (the program's data folder).</summary>
        public static string AppData => Helper.AppData;
    }
}
