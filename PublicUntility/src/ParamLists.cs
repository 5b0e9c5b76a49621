/*
 * Holds the application's shared state together with helper routines: product settings loaded from
 * an XML resource into objProduct, counters, tree-node maps, worker thread references, and
 * utilities for files, sizes, text export, native strings and processes. Every field and method of
 * ParamLists is static, so all forms and threads see one copy and whatever was written last.
 * getProductInfoBy has to run before any code that reads objProduct, such as BuyInfo.getBuyNowUrl.
 * Several file and export helpers swallow exceptions and return quietly, while GetDirectorySize,
 * GetMD5 and getProductInfoBy let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace PublicUntility
{
    public class ParamLists
    {
        /// <summary>
        /// ALL is the first member and has the value 0, so productFormatInfo starts as ALL.
        /// </summary>
        public enum ProductFormat
        {
            ALL, AVCHD, AVI, FLV, MOD, MOV, MP4, MPG, MTS, WMV, YouTube
        }

        /// <summary>
        /// Null until getProductInfoBy runs; each call replaces it with a new object.
        /// </summary>
        public static ProductInfo objProduct;
        public static ProductFormat productFormatInfo;

        public static int IsRegist = 0;
        public static bool IsFree = false;
        public static int RecoveryCount = 0;
        public static int FileCount = 0;
        public static string time_spent;
        public static string Second_Left;
        public static int progressValue = 0;

        public static DataSet dsCopyFile;

        public static TreeNode ParentsNode;

        /// <summary>
        /// Win32 ExtractIcon returns an icon handle, or zero when the file has no icon at that
        /// index; the handle belongs to the caller, who frees it with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);

        /// <summary>
        /// 剩余时间格式化
        /// </summary>
        /// <param name="theSecond"></param>
        /// <returns></returns>
        public static string returnFullTimes(int theSecond)
        {
            // Splits a count of seconds into hours, minutes and seconds, padding each value below
            // 10 with a zero: 3725 gives 1, 2 and 5, so "01:02:05"; hours have no cap, so 360000
            // gives "100:00:00".
            int hour = 0;
            int minute = 0;
            int second = 0;
            hour = (int)Math.Floor((double)theSecond / (60 * 60));
            if (hour > 0)
            {
                minute = (int)Math.Floor((double)(theSecond - hour * 60 * 60) / 60);
                // When minute is 0, subtracting minute * 60 changes nothing, so both branches give
                // the same remainder.
                if (minute > 0)
                {
                    second = theSecond - hour * 60 * 60 - minute * 60;
                }
                else
                {
                    second = theSecond - hour * 60 * 60;
                }

            }
            else
            {
                minute = (int)Math.Floor((double)theSecond / 60);
                if (minute > 0)
                {
                    second = theSecond - minute * 60;
                }
                else
                {
                    second = theSecond;
                }

            }

            string realHour = hour < 10 ? "0" + hour : hour.ToString();
            string realMinute = minute < 10 ? "0" + minute : minute.ToString();
            string realSecond = second < 10 ? "0" + second : second.ToString();
            return realHour + ":" + realMinute + ":" + realSecond;
        }

        /// <summary>
        /// 文件创建日期和修改计日创建
        /// </summary>
        /// <param name="theSecond"></param>
        /// <returns></returns>
        public static string returnFullYearMonthDay(string theSecond)
        {
            try
            {
                double theDay;
                // Reads the text as seconds since the start of 1970 and converts it to days, so
                // "86400" gives 1 and "129600" gives 1.5; text that isn't a number makes
                // double.Parse throw, and the catch returns the current time instead.
                double interDay = double.Parse(theSecond);
                theDay = (interDay) / (60 * 60 * 24);
                DateTime dtStart = new DateTime(1970, 1, 1);
                // Zero and negative counts are replaced by one day, so they all give the day after
                // the epoch start.
                dtStart = dtStart.AddDays(theDay > 0 ? theDay : 1);
                // A date more than 20 years before now is moved 31 years later, so the result
                // depends on the clock when this runs; ToString uses the current culture's format.
                if (dtStart.AddYears(20) < DateTime.Now)
                {
                    dtStart = dtStart.AddYears(31);
                    return dtStart.ToString();
                }
                return dtStart.ToString();
            }
            catch (Exception ex)
            {
                return DateTime.Now.ToString();
            }

        }


        /// <summary>
        /// Adds the Length of every file under path, recursing into each subfolder; nothing is
        /// caught, so a missing or unreadable folder anywhere ends the call with its exception.
        /// </summary>
        public static long GetDirectorySize(string path)
        {
            long FileSize = 0;//先将大小设为0
            DirectoryInfo folder = new DirectoryInfo(path);
            //递归取得目录大小
            //先取得文件的大小
            foreach (FileInfo file in folder.GetFiles())
            {
                FileSize += file.Length;
            }
            //取得子目录的大小
            foreach (DirectoryInfo subFolder in folder.GetDirectories())
            {
                FileSize += GetDirectorySize(subFolder.FullName);
            }
            return FileSize;
        }

        /// <summary>
        /// 根据进程名称结束程序目录下的进程
        /// </summary>
        /// <param name="proName">proceess名</param>
        public static void DelProcessByName(string proName)
        {
            try
            {
                // GetProcessesByName takes the name without ".exe"; the loop then keeps only
                // processes started from this application's folder.
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(proName);
                if (ps != null)
                {
                    // A process is killed only when its main module path equals the startup folder
                    // + "\" + proName + ".exe" by case-sensitive string equality; any exception,
                    // such as one from reading MainModule, is swallowed, and the remaining
                    // processes are not checked.
                    foreach (System.Diagnostics.Process p in ps)
                    {
                        //比较进程的路径
                        if (p.MainModule.FileName == Application.StartupPath + "\\" + proName + ".exe")
                        {
                            //杀掉进程
                            p.Kill();
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hashes the file's bytes with MD5 and returns BitConverter's form, 16 bytes as uppercase
        /// hex pairs joined by hyphens, 47 characters in all; an open or read failure is not caught
        /// and reaches the caller once the stream is closed.
        /// </summary>
        public static string GetMD5(string fileName)
        {
            string md5 = string.Empty;

            FileStream fs = null;

            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                MD5 md5Object = MD5.Create();

                byte[] result = md5Object.ComputeHash(fs);

                md5 = BitConverter.ToString(result);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }

            return md5;
        }


        /// <summary>
        /// 删除temp中的文件
        /// </summary>
        /// <param name="dir">temp路径</param>
        public static void DeleteFolder(string dir)
        {
            // Deletes every file under dir, recursing into subfolders, but leaves the folders
            // themselves, dir included; the first exception silently stops the walk.
            try
            {
                foreach (string d in Directory.GetFileSystemEntries(dir))
                {
                    if (File.Exists(d))
                    {
                        FileInfo fi = new FileInfo(d);
                        // Attributes.ToString lists the set flags by name, such as "ReadOnly,
                        // Archive"; resetting them to Normal first lets File.Delete remove a
                        // read-only file instead of throwing.
                        if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        {
                            fi.Attributes = FileAttributes.Normal;
                        }
                        File.Delete(d);//直接删除其中的文件
                    }
                    else
                    {
                        DeleteFolder(d);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// The type argument only selects this overload and is passed down unchanged; unlike the
        /// other overload, each folder is removed after its contents, ending with dir itself.
        /// </summary>
        public static void DeleteFolder(string dir, int type)
        {
            try
            {
                foreach (string d in Directory.GetFileSystemEntries(dir))
                {
                    if (File.Exists(d))
                    {
                        FileInfo fi = new FileInfo(d);
                        if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        {
                            fi.Attributes = FileAttributes.Normal;
                        }
                        File.Delete(d);//直接删除其中的文件
                    }
                    else
                    {
                        DeleteFolder(d, type);
                    }
                }
                // Directory.Delete without the recursive flag needs an empty folder, which the
                // loop above has just produced; if some entry could not be removed, this throws
                // and the catch leaves the folder in place.
                Directory.Delete(dir);
            }
            catch
            {
            }
        }


        /// <summary>
        /// 文件copy
        /// </summary>
        /// <param name="varFromDirectory"></param>
        /// <param name="varToDirectory"></param>
        public static void CopyFiles(string varFromDirectory, string varToDirectory)
        {
            try
            {
                // The destination is created before the source is checked, so a missing source
                // still leaves an empty destination folder.
                Directory.CreateDirectory(varToDirectory);

                if (!Directory.Exists(varFromDirectory)) return;

                string[] directories = Directory.GetDirectories(varFromDirectory);

                if (directories.Length > 0)
                {
                    foreach (string d in directories)
                    {
                        // The substring keeps its leading backslash, so "C:\a\sub" copied to
                        // "D:\b" lands in "D:\b\sub"; paths must use backslashes, and subfolders
                        // are copied before the files of each folder.
                        CopyFiles(d, varToDirectory + d.Substring(d.LastIndexOf("\\")));
                    }
                }
                string[] files = Directory.GetFiles(varFromDirectory);
                if (files.Length > 0)
                {
                    foreach (string s in files)
                    {
                        // A file already in the target is overwritten, so it does not end the copy.
                        File.Copy(s, varToDirectory + s.Substring(s.LastIndexOf("\\")), true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 检查字符串是否是UTF8编码
        /// </summary>
        /// <param name="srcString">待检查的字符串</param>
        /// <returns>是则返回true,不是则返回false</returns>
        public static bool CheckEncode(string srcString)
        {
            //判断原始字符长度和在UTF8编码下的字符长度，如果不相等，说明已经进行了UTF8编码
            int unicodeLength = srcString.Length;
            // True when the UTF-8 byte count exceeds the character count, which happens for any
            // character above U+007F: "abc" gives 3 and 3, so false, while "é" gives 1 and 2, so
            // true; a null string throws.
            int UTF8Length = Encoding.UTF8.GetBytes(srcString).Length;
            bool isUTF8 = false;
            if (unicodeLength < UTF8Length)
                isUTF8 = true;
            return isUTF8;
        }

        public static string GetDisksizeString(long fileSize)
        {
            if (fileSize < 0)
                throw new ArgumentOutOfRangeException("fileSize");
            // 1.073741824e9 equals 1024 cubed; Math.Round(x * 100) / 100 keeps two decimals and
            // Convert.ToString drops trailing zeros, so 1536 bytes gives "1.5 KB" and 1048576
            // gives "1 MB", with the current culture's decimal separator.
            if (fileSize >= Math.Pow(1024.0, 3.0)) //var GB
                return Convert.ToString(Math.Round((fileSize / 1.073741824e9) * 100) / 100) + " GB";
            else if (fileSize >= Math.Pow(1024.0, 2.0)) //var MB
                return Convert.ToString(Math.Round((fileSize / 1048576.0) * 100) / 100) + " MB";
            else if (fileSize >= 1024) //var KB
                return Convert.ToString(Math.Round((fileSize / 1024.0) * 100) / 100) + " KB";
            else
                return fileSize + " bytes";
        }

        public static double GetFileSize(long fileSize)
        {
            if (fileSize < 0)
                throw new ArgumentOutOfRangeException("fileSize");

            // Returns megabytes as a double, so 1572864 gives 1.5.
            return fileSize / 1048576.0;
        }

        public static string GetFileSizeString(long fileSize)
        {
            if (fileSize < 0)
                throw new ArgumentOutOfRangeException("fileSize");
            // Always shows two decimals, so 1536 bytes gives "1.50 KB" where GetDisksizeString
            // gives "1.5 KB"; below 1024 the whole count is shown, as in "500 bytes".
            if (fileSize >= Math.Pow(1024.0, 3.0)) //var GB
                return String.Format("{0:########0.00} GB", ((double)fileSize) / 1.073741824e9);
            else if (fileSize >= Math.Pow(1024.0, 2.0)) //var MB
                return String.Format("{0:####0.00} MB", ((double)fileSize) / 1048576.0);
            else if (fileSize >= 1024) //var KB
                return String.Format("{0:####0.00} KB", ((double)fileSize) / 1024.0);
            else
                return String.Format("{0} bytes", fileSize);
        }

        public static string GetStringByIntPtr(IntPtr ptr)
        {
            if (ptr != IntPtr.Zero)
            {
                Byte[] byteName = PtrToByteArray(ptr);
                // Returns "" for a zero pointer; otherwise the bytes up to the first zero byte are
                // decoded as UTF-8.
                return Encoding.UTF8.GetString(byteName);
            }
            else
                return "";
        }

        /// <summary>
        /// Walks native memory one byte at a time until a zero byte, which is not included; ptr
        /// must point to zero-terminated memory that stays valid during the walk, and the project
        /// must allow unsafe code.
        /// </summary>
        static unsafe Byte[] PtrToByteArray(IntPtr ptr)
        {
            List<Byte> bytes = new List<Byte>();
            byte* offset = (byte*)(void*)ptr;
            for (; *offset != 0; ++offset)
                bytes.Add(*offset);
            return bytes.ToArray();
        }


        /// <summary>
        /// Appends one vCard 3.0 block per row to FilePath with Encoding.Default, creating the file
        /// if needed; each row needs the columns LastName, FirstName, NickName, Organization,
        /// Department, WorkEmail, HomeEmail, Mobile, Home, Work, Note, HomePage, BirthDay and
        /// Group.
        /// </summary>
        public static void DataTableToVCF(DataTable dt, string FilePath)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    builder.Append("BEGIN:VCARD" + Environment.NewLine);
                    builder.Append("VERSION:3.0" + Environment.NewLine);
                    // A DBNull cell's ToString is empty, so a row with no LastName writes "N:;"
                    // followed by the first name and ";;;".
                    builder.Append("N:" + dt.Rows[i]["LastName"].ToString() + ";" + dt.Rows[i]["FirstName"].ToString() + ";;;" + Environment.NewLine);
                    builder.Append("FN:" + dt.Rows[i]["FirstName"].ToString() + " " + dt.Rows[i]["LastName"].ToString() + Environment.NewLine);
                    builder.Append("NickName:" + dt.Rows[i]["NickName"].ToString() + Environment.NewLine);
                    builder.Append("ORG:" + dt.Rows[i]["Organization"].ToString() + ";" + dt.Rows[i]["Department"].ToString() + Environment.NewLine);
                    builder.Append("WORKEMAIL;type=INTERNET;type=WORK;type=pref:" + dt.Rows[i]["WorkEmail"].ToString() + Environment.NewLine);
                    builder.Append("HOMEEMAIL;type=INTERNET;type=HOME;type=pref:" + dt.Rows[i]["HomeEmail"].ToString() + Environment.NewLine);
                    builder.Append("TEL;type=CELL;type=VOICE;type=pref:" + dt.Rows[i]["Mobile"].ToString() + Environment.NewLine);
                    builder.Append("TEL;type=HOME;type=VOICE:" + dt.Rows[i]["Home"].ToString() + Environment.NewLine);
                    builder.Append("TEL;type=WORK;type=VOICE:" + dt.Rows[i]["Work"].ToString() + Environment.NewLine);
                    builder.Append("NOTE:" + dt.Rows[i]["Note"].ToString() + Environment.NewLine);
                    builder.Append("item1.URL;type=pref:" + dt.Rows[i]["HomePage"].ToString() + Environment.NewLine);
                    builder.Append("item1.X-ABLabel:_$!<HomePage>!$_" + Environment.NewLine);
                    builder.Append("BDAY:" + dt.Rows[i]["BirthDay"].ToString() + Environment.NewLine);
                    builder.Append("CATEGORIES:" + dt.Rows[i]["Group"].ToString() + Environment.NewLine);
                    builder.Append("END:VCARD" + Environment.NewLine);
                }
                // All the text is built before this single append, so a missing column throws
                // before anything is written and the catch leaves the file unchanged.
                File.AppendAllText(FilePath, builder.ToString(), Encoding.Default);
            }
            catch
            {
            }
        }

        public static void DataTableToTextByNotes(DataTable dt, string FilePath)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                // One line per row from Title, Text, Author, CreateDate and ModifyDate; as above,
                // the text is appended only after every row has been read.
                foreach (DataRow r in dt.Rows)
                {
                    builder.Append("Title:" + r["Title"] + " Text:" + r["Text"] + " Author:" + r["Author"] +
                        " Create Date" + r["CreateDate"] + " Last Update Date" + r["ModifyDate"] + Environment.NewLine);
                }
                File.AppendAllText(FilePath, builder.ToString(), Encoding.Default);
            }
            catch
            {
            }

        }

        public static void DataTableToTextByMessage(DataTable dt, string FilePath)
        {
            try
            {
                StringBuilder builder = new StringBuilder();

                foreach (DataRow r in dt.Rows)
                {
                    // Address is printed under the label Phone, Flag under Type and Text under
                    // Content.
                    builder.Append("First Name:" + r["FirstName"] + " Last Name:" + r["LastName"] + " Phone:" + r["Address"] +
                        " Date" + r["Date"] + " Type" + r["Flag"] + " Content" + r["Text"] + Environment.NewLine);
                }
                File.AppendAllText(FilePath, builder.ToString(), Encoding.Default);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a FilterFileType_Enum number to its group label; numbers outside 0 to 6 give "".
        /// </summary>
        public static string GetFileGroupByFileType(int fileType)
        {
            switch (fileType)
            {
                case (int)FilterFileType_Enum.FILTERFILETYPE_OTHER:
                    return "Other Item";
                case (int)FilterFileType_Enum.FILTERFILETYPE_EMAIL:
                    return "Email";
                case (int)FilterFileType_Enum.FILTERFILETYPE_VIDEO:
                    return "Video";
                case (int)FilterFileType_Enum.FILTERFILETYPE_IMAGE:
                    return "Image";
                case (int)FilterFileType_Enum.FILTERFILETYPE_AUDIO:
                    return "Audio";
                case (int)FilterFileType_Enum.FILTERFILETYPE_DOCUMENT:
                    return "Document";
                case (int)FilterFileType_Enum.FILTERFILETYPE_ARICHIVE:
                    return "Arichive";
                default:
                    return "";
            }
        }


        /// <summary>
        /// 从resources的文件中读取产品信息
        /// </summary>
        public static void getProductInfoBy(System.Resources.ResourceManager rm, string ResouceName)
        {
            // The resource object is converted with ToString and parsed as XML, so it must hold
            // the XML text itself; an unknown name makes GetObject return null and this line
            // throw.
            string appGroupString = rm.GetObject(ResouceName).ToString();
            System.Xml.XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the text are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(appGroupString);
            // If brileDex is missing, the next line throws before objProduct changes; if only
            // productInfo is missing, objProduct is replaced by an empty object and then the loop
            // throws.
            XmlNode rootNode = doc.SelectSingleNode("brileDex");
            System.Xml.XmlNode node = rootNode.SelectSingleNode("productInfo");
            objProduct = new ProductInfo();
            // The loop casts each child node to XmlElement, so a comment or text node inside
            // productInfo throws InvalidCastException; names not listed below are ignored, a
            // repeated name keeps its last value, and fields with no element stay null.
            foreach (System.Xml.XmlElement ele in node)
            {
                if (ele.Name == "Version_Type")
                {
                    objProduct.Version_Type = ele.InnerText.ToString();
                }
                else if (ele.Name == "Company_Name")
                {
                    objProduct.Company_Name = ele.InnerText.ToString();
                }
                else if (ele.Name == "Product_Name")
                {
                    objProduct.Product_Name = ele.InnerText.ToString();
                }

                else if (ele.Name == "Vendor_ID")
                {
                    objProduct.Vendor_ID = ele.InnerText.ToString();
                }
                else if (ele.Name == "Product_ID")
                {
                    objProduct.Product_ID = ele.InnerText.ToString();
                }
                else if (ele.Name == "Product_Type")
                {
                    objProduct.Product_Type = ele.InnerText.ToString();
                }
                else if (ele.Name == "Registry_Name")
                {
                    objProduct.Registry_Name = ele.InnerText.ToString();
                }
                else if (ele.Name == "Product_Page")
                {
                    objProduct.Product_Page = ele.InnerText.ToString();
                }
                else if (ele.Name == "Company_Page")
                {
                    objProduct.Company_Page = ele.InnerText.ToString();
                }
                else if (ele.Name == "Help_URL")
                {
                    objProduct.Help_URL = ele.InnerText.ToString();
                }
                else if (ele.Name == "Upgrade_URL")
                {
                    objProduct.Upgrade_URL = ele.InnerText.ToString();
                }
                else if (ele.Name == "Release_URL")
                {
                    objProduct.Release_URL = ele.InnerText.ToString();
                }
                else if (ele.Name == "Support_URL")
                {
                    objProduct.Support_URL = ele.InnerText.ToString();
                }
                else if (ele.Name == "Trial_Name")
                {
                    objProduct.Trial_Name = ele.InnerText.ToString();
                }
                else if (ele.Name == "Std_Name")
                {
                    objProduct.Std_Name = ele.InnerText.ToString();
                }
                else if (ele.Name == "RegistCompanyMD5")
                {
                    objProduct.RegistCompanyMD5 = ele.InnerText.ToString();
                }
                else if (ele.Name == "RegistProductNameMD5")
                {
                    objProduct.RegistProductNameMD5 = ele.InnerText.ToString();
                }
                else if (ele.Name == "LinkID")
                {
                    // The LinkID element goes into Link_URL, which BuyInfo.getBuyNowUrl puts in
                    // front of its time stamp.
                    objProduct.Link_URL = ele.InnerText.ToString();
                }
                else if (ele.Name == "IsRegnow")
                {
                    // bool.Parse accepts "true" or "false" in any case, ignoring surrounding
                    // spaces; other text throws FormatException and leaves the elements after it
                    // unread.
                    objProduct.isRenow = bool.Parse(ele.InnerText.ToString());
                }
            }
        }

        /// <summary>
        /// getProductInfoBy sets no value for Product_Version, Product_FormatInfo,
        /// Free_Product_Page, Free_Help_URL, Free_Release_URL or Free_Name.
        /// </summary>
        public class ProductInfo
        {
            public string Version_Type;
            public string Company_Name;
            public string Product_Name;
            public string Product_Version;
            public string Product_FormatInfo;

            public string Vendor_ID;
            public string Product_ID;
            public string Product_Type;
            public string Registry_Name;
            public string Company_Page;
            public string Product_Page;
            public string Help_URL;

            public string Upgrade_URL;
            /// <summary>
            /// 购买链接前缀
            /// </summary>
            public string Link_URL;
            public string Release_URL;
            public string Support_URL;
            public string Free_Product_Page;
            public string Free_Help_URL;
            public string Free_Release_URL;
            public string Trial_Name;
            public string Std_Name;
            public string Free_Name;
            //公司名称，全小写后md5加密
            public string RegistCompanyMD5;
            //产品名称，全小写后md5加密
            public string RegistProductNameMD5;
            /// <summary>
            /// 是否添加下载记录或者购买统计
            /// </summary>
            public bool isRenow;

            /// <summary>
            /// Set by field initializers when the object is built; getProductInfoBy does not change
            /// them.
            /// </summary>
            public string LocalVersion = "1.0.5";
            public string CreateTime = "12/12/2013";
        }

        /// <summary>
        /// 截取字符串长度
        /// </summary>
        /// <param name="src"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string TrimString(string src, int length)
        {
            // length counts UTF-16 bytes, two per ordinary character: "abcdefgh" with length 10
            // has 16 bytes, so the first 10 bytes, "abcde", are kept and "..." is added, while
            // text of at most length / 2 characters comes back unchanged.
            char[] charAry = src.ToCharArray();
            byte[] byteAry = Encoding.Unicode.GetBytes(charAry);
            string retValue;
            if (Encoding.Unicode.GetByteCount(src) <= length)
            {
                retValue = Encoding.Unicode.GetString(byteAry);
            }
            else
            {
                retValue = Encoding.Unicode.GetString(byteAry, 0, length) + "...";
            }
            return retValue;
        }

        /// <summary>
        /// 处理windows文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string dealWithPath(string path)
        {
            // Decodes a few HTML entities in this order and turns <br/> into a newline, which the
            // next line removes.
            path = path.Replace("&amp;", "&");
            path = path.Replace("&#39;", "'");
            path = path.Replace("&gt;", ">");
            path = path.Replace("&lt;", "<");
            path = path.Replace("&nbsp;", " ");
            path = path.Replace("&quot;", "\"");
            path = path.Replace("<br/>", "\n");

            path = path.Replace("\n", "");
            // Every character in this list is dropped, commas included; all other characters are
            // kept.
            char[] strInvalid = new char[] { '\\', ':', '?', '/', '|', '*', '<', '>', '"', ',','\n' };
            string fileName = string.Empty;
            int intIndex = 0;
            int index = 0;
            do
            {
                // Each pass copies the run between the last removed character and the next one, so
                // "a:b?c" gives "a", "b" and "c", which makes "abc"; index == intIndex means two
                // removed characters in a row, so nothing is copied, and an empty path returns "".
                index = path.IndexOfAny(strInvalid, intIndex);
                if (index == -1)
                {
                    index = path.Length;
                }
                if (index != intIndex)
                {
                    fileName = fileName + path.Substring(intIndex, index - intIndex);
                }
                intIndex = index + 1;
            } while (index < path.Length);
            // A single Replace pass, so three spaces become two and four also become two.
            fileName = fileName.Replace("  ", " ");
            return fileName;
        }

        /// <summary>
        /// 返回dos命令行执行以后的提示信息
        /// </summary>
        /// <param name="path">执行程序所在的相对路径</param>
        /// <param name="dosCommand">dos命令</param>
        /// <param name="milliseconds">执行程序等待的秒数</param>
        /// <returns></returns>
        public static string Execute(string path,string dosCommand, int milliseconds)
        {
            // Runs dosCommand through cmd.exe /C with path as the working folder and returns its
            // standard output; standard error is not captured, and a null or empty command, a
            // start failure or a timeout all give "".
            string output = ""; //输出字符串
            if (dosCommand != null && dosCommand != "")
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();//创建进程对象
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;//设置运行的窗口样式，隐藏、最大、最小
                startInfo.FileName = "cmd.exe";//设置应用程序名
                startInfo.Arguments = "/C " + dosCommand;//设置执行参数
                startInfo.UseShellExecute = false;//关闭Shell的使用
                startInfo.RedirectStandardInput = false;//重定向标准输入
                startInfo.RedirectStandardOutput = true;//重定向标准输出
                startInfo.CreateNoWindow = true;//设置不显示窗口
                startInfo.WorkingDirectory = path;//设置工作路径
                process.StartInfo = startInfo;//向Process传递参数
                try
                {
                    if (process.Start())//开始进程
                    {
                        // The output is read while the process runs, so a process that fills the
                        // pipe buffer is not blocked; after a timeout what it wrote is not waited for.
                        System.Threading.Tasks.Task<string> reading = process.StandardOutput.ReadToEndAsync();
                        // The value is in milliseconds, as WaitForExit takes it, and 0 waits with
                        // no limit.
                        if (milliseconds == 0)
                            process.WaitForExit();//这里无限等待进程结束
                        else
                            process.WaitForExit(milliseconds); //等待进程结束
                        // After a timeout the process is still running; Close below only releases
                        // this object's resources and does not end it.
                        if (process.HasExited)
                            output = reading.Result;//读取进程的输出
                    }
                }
                catch
                {
                }
                finally
                {
                    if (process != null)
                        process.Close();
                }
            }
            return output;
        }

        public static string KeyPath = "Software\\calvano\\Dr.Sospito\\reg";
        public static string KeyName_Regname = "regname";
        public static string KeyName_License = "License";
        public static string ProjectFilePath = "";
        public static bool isSearchAllFileType = true;
        public static string ExportFileName = "";
        public static string RecoveryPath = "";
        public static bool isSaveScan = false;
        public static TreeNode currSelectNode = null;
        public static bool checkSearchFileIsFinished = false;
        public static Dictionary<int, string> ExtensionType = new Dictionary<int, string>();
        public static int ExtensionCount = 0;
        public static double totalSize = 0;
        /// <summary>
        /// Dictionary&lt;&gt; does not support concurrent writes, so threads that update the shared
        /// maps below need their own coordination.
        /// </summary>
        public static Thread threadUse = null;
        public static Thread threadCreateTreeNode2 = null;
        public static Dictionary<int, Recovery_FileItemInfo> DicFileItem = new Dictionary<int, Recovery_FileItemInfo>();
        /// <summary>
        /// TreeNode keys compare by reference, so only the same node object finds its entry.
        /// </summary>
        public static Dictionary<TreeNode, string> DicModifyNodeText = new Dictionary<TreeNode, string>();
        public static Dictionary<int, TreeNode> DicModifyNodeTextIndex = new Dictionary<int, TreeNode>();
        public static Dictionary<int, string> DicCheckFilterFileExtension = new Dictionary<int, string>();
        public static Dictionary<int, TreeNode> DicCheckFilterNode = new Dictionary<int, TreeNode>();
        public static Dictionary<TreeNode, int> DicSameTreeNodeCount = new Dictionary<TreeNode, int>();
        public static int NodeCount = 2000;
    }
}
