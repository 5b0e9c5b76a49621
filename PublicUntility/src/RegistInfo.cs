using System.Runtime.InteropServices;
using System.Text;

namespace PublicUntility.RegistInfo
{
    /// <summary>
    /// What the licence checker is given: company and product (MD5), user name and the MD5 of the
    /// licence code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RegistrationInfo
    {
        public string companyName;
        public string productName;
        public string userName;
        public string md5LicenseCode;
    }

    /// <summary>
    /// The licence checker: 0 is a valid registration, 10053 stops the program.
    /// </summary>
    public class NativeMethods
    {
        [DllImport("RegistInfo.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int checkSystemBroken();

        [DllImport("RegistInfo.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int checkRegCode(ref RegistrationInfo info);

        [DllImport("RegistInfo.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "getErrorInfo")]
        private static extern int getErrorText(int code, StringBuilder text, int size);

        /// <summary>
        /// The checker's text for code.
        /// </summary>
        public static string getErrorInfo(int code, string text, int n)
        {
            StringBuilder buffer = new StringBuilder(256);
            getErrorText(code, buffer, buffer.Capacity);
            return text + buffer.ToString();
        }
    }
}
