using Setup;

namespace Helper
{
    public static class AppConstants
    {
        /// <summary>The program's name as its folders carry it.</summary>
        public const string AppFolderName = LabelSetup.LabelName;
    }
}
