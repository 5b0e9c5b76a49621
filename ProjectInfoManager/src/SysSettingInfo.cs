using System;
using System.IO;

namespace ProjectInfoManager
{
    /// <summary>
    /// Folders the program reads its languages and skins from: Language and Skins beside the program.
    /// </summary>
    public static class SysSettingInfo
    {
        public static string LanguageDirectory;
        public static string SkinsDirectory;

        public static void LoadSysSetInfo()
        {
            LanguageDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
            SkinsDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins");
        }
    }
}
