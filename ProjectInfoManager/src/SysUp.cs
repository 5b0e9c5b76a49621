using System;
using System.IO;
using System.Net;
using System.Xml;

namespace ProjectInfoManager
{
    /// <summary>
    /// Update check: reads the update description (Update/Version, File, MD5) from ReleaseInfo.Update_URL.
    /// </summary>
    public static class SysUp
    {
        /// <summary>
        /// Folder a downloaded update file is kept in.
        /// </summary>
        public static string tempUpdatePath = Path.Combine(Path.GetTempPath(), "DataRecoveryUpdate");
        public static string UpdateFile = "";
        public static string UpdateMD5 = "";

        /// <summary>
        /// True when the described version is newer than ReleaseInfo.Version; an unreachable or
        /// unreadable description means no update.
        /// </summary>
        public static bool NeedUpdate()
        {
            try
            {
                Uri uri = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), ReleaseInfo.Update_URL);
                XmlDocument doc = new XmlDocument();
                using (WebClient client = new WebClient())
                {
                    doc.LoadXml(client.DownloadString(uri));
                }
                Version latest = new Version(doc.SelectSingleNode("/Update/Version").InnerText.Trim());
                UpdateFile = doc.SelectSingleNode("/Update/File").InnerText.Trim();
                UpdateMD5 = doc.SelectSingleNode("/Update/MD5").InnerText.Trim();
                return latest > new Version(ReleaseInfo.Version);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
