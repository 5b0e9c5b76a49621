/*
 * Holds one language pack: the name read from its root element, the file path, and the whole
 * parsed document. FaceOption searches that document for Form nodes by form name.
 */
using System.Xml;

namespace FaceManager
{
    /// <summary>
    /// 语言包信息
    /// </summary>
    public class LanguageInfo
    {
        /// <summary>
        /// 语言包名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 语言包文件路径
        /// </summary>
        private string _filePath;
        /// <summary>
        /// xml文件对象
        /// </summary>
        private XmlDocument _xmlDoc;

        /// <summary>
        /// 语言包名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 语言包文件路径
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        public XmlDocument XmlDoc
        {
            get { return _xmlDoc; }
            set { _xmlDoc = value; }
        }
        /// <summary>
        /// 获取语言包对象
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal static LanguageInfo GetLanguageInfoByXmlFile(string filePath)
        {
            LanguageInfo info = new LanguageInfo();
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(filePath);
            // The XPath matches the root Language element only if it carries a name attribute;
            // otherwise languageNode is null and the next line throws. The document stays loaded
            // in memory for later lookups.
            XmlNode languageNode = xDoc.SelectSingleNode("/Language[@name]");
            info.Name = languageNode.Attributes["name"].Value;
            info.FilePath = filePath;
            info.XmlDoc = xDoc;
            return info;
        }
    }
}
