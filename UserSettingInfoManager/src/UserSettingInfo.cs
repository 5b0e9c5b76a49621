/*
 * Keeps the user's output folder, skin and language in one shared static struct, fills it from a
 * serialized file, and falls back to defaults when the file is missing or fails to load.
 */
using System;
using System.IO;
using ProjectInfoManager;
using CommonClassLibrary;

namespace UserSettingInfoManager
{
    public static class UserSettingInfo
    {
        #region 付加価値情報
        public struct SettingInfoStruct
        {
            public string OutputDirectory;
            public string SkinName;
            public string LanguageName;
        }
        #endregion

        public static SettingInfoStruct SettingInfo = new SettingInfoStruct();

        public static void LoadUserSettingInfo(String filePath)
        {
            // Set before loading, so this path is in place even when the file is absent or
            // unreadable.
            SettingInfo.OutputDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + ReleaseInfo.Company_Name + @"\" + ReleaseInfo.Product_Name + @"\Players\";
            // Short-circuits: a missing file skips LoadObj, and either case applies the defaults
            // below.
            if (!File.Exists(filePath) || !FormatterFunc.LoadObj<SettingInfoStruct>(filePath, ref SettingInfo))
            {
                SettingInfo.SkinName = "Default";
                SettingInfo.LanguageName = "en_us";
            }
        }

        static void SaveSettingInfo(string filePath)
        {
            FormatterFunc.SaveObj(filePath, SettingInfo);
        }
    }
}
