using System;
using System.IO;

namespace ProjectInfoManager
{
    /// <summary>
    /// Company, product and version of this release, read from ReleaseInfo.ini beside the program
    /// (one Key=Value a line).
    /// </summary>
    public static class ReleaseInfo
    {
        public static string Company_Name = "";
        public static string Product_Name = "";
        public static string Version = "";
        /// <summary>
        /// Where SysUp reads the update description; a relative path is taken from the program's folder.
        /// </summary>
        public static string Update_URL = "";

        public static void LoadReleaseInfo()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReleaseInfo.ini");
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i <= 0)
                {
                    continue;
                }
                string value = line.Substring(i + 1).Trim();
                switch (line.Substring(0, i).Trim())
                {
                    case "Company_Name": Company_Name = value; break;
                    case "Product_Name": Product_Name = value; break;
                    case "Version": Version = value; break;
                    case "Update_URL": Update_URL = value; break;
                }
            }
        }
    }
}
