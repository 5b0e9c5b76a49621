/*
 * Reads and edits single values in XML files on disk, either the text of a node or one of its
 * attributes, and binds three exports of a native profile library. Read, Insert, Update and Delete
 * each load the whole file into a fresh XmlDocument and act on the first node matched by an XPath
 * expression. The three editors then save the document back to the same path. No state is kept
 * between calls. Every exception is swallowed: Read then returns an empty string, and an editor
 * that fails before saving leaves the file unchanged.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    public class XmlHelper
    {
        #region XmlProfile
        [DllImport("ttsProfileDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "praseDVDMenuXmlFile", SetLastError = true)]
        public static extern int praseXMLFile(string xml, IntPtr profile);

        [DllImport("ttsProfileDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "_praseXMLFolder@8", SetLastError = true)]
        public static extern int praseXMLFolder(string xmlFolder, IntPtr gprofile);


        [DllImport("ttsProfileDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int praseDVDXMLFolder(string xmlFolder, IntPtr groupDVDInfo);
        #endregion

        #region XML

        /// <summary> 
        /// 读取指定节点指定属性的值 
        /// </summary> 
        /// <param name="path">XML文档绝对路径</param> 
        /// <param name="node">節點，如"configuration/appSettings/add"</param> 
        /// <param name="attribute">屬性名</param> 
        public static string Read(string path, string node, string attribute)
        {
            string value = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing the resolver stops Load from fetching any external DTD or entity the
                // file refers to; every Load in this class is preceded by the same step.
                doc.XmlResolver = null;
                doc.Load(path);
                // Only the first node matching the XPath is used. When nothing matches, xn is
                // null, the next dereference throws, and the catch leaves value as the empty
                // string.
                XmlNode xn = doc.SelectSingleNode(node);
                // An empty attribute name selects the node's text. For example, Read(p, "a/b", "")
                // on <a><b x="1">hi</b></a> gives "hi", and Read(p, "a/b", "x") gives "1". A
                // missing attribute or a null name ends in the catch and yields "".
                if (attribute.Equals(""))
                {
                    value = xn.InnerText;
                }
                else
                {
                    value = xn.Attributes[attribute].Value;
                }
            }
            catch
            {
            }
            return value;
        }

        /// <summary> 
        /// 插入,如果attribute为空,則不設置屬性,只設置值
        /// </summary> 
        /// <param name="path">XML文档绝对路径</param> 
        /// <param name="node">節點，如"configuration/appSettings"</param> 
        /// <param name="element">元素標題</param> 
        /// <param name="attribute">屬性名</param> 
        /// <param name="value">值</param> 
        public static void Insert(string path, string node, string element, string attribute, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                // With an empty element name the call edits xn itself. If element and attribute
                // are both empty, nothing changes, but the file is still rewritten.
                if (element.Equals(""))
                {
                    //插入屬性
                    if (!attribute.Equals(""))
                    {
                        XmlElement son = (XmlElement)xn;
                        son.SetAttribute(attribute, value);
                    }
                }
                else
                {
                    //插入元素
                    XmlElement xe = doc.CreateElement(element);
                    if (attribute.Equals(""))
                    {
                        xe.InnerText = value;
                    }
                    else
                    {
                        xe.SetAttribute(attribute, value);
                    }
                    // The new child goes after any existing children, so repeated calls add
                    // duplicates rather than replacing one.
                    xn.AppendChild(xe);
                }
                doc.Save(path);
            }
            catch
            {
            }
        }

        /// <summary> 
        /// 修改指定節點的指定屬性值
        /// </summary> 
        /// <param name="path">XML文档绝对路径</param> 
        /// <param name="node">節點，如"elements/add"</param> 
        /// <param name="attribute">屬性名</param> 
        /// <param name="value">值</param> 
        public static void Update(string path, string node, string attribute, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                // The cast throws when the match is not an element, such as a text or attribute
                // node, and that skips the save. A null match passes the cast and instead fails
                // when it is used on the next step.
                XmlElement xe = (XmlElement)xn;
                if (attribute.Equals(""))
                {
                    xe.InnerText = value;
                }
                else
                {
                    xe.SetAttribute(attribute, value);
                }
                doc.Save(path);
            }
            catch
            {
            }
        }

        /// <summary> 
        /// 刪除指定節點
        /// </summary> 
        /// <param name="path">XML文档绝对路径</param> 
        /// <param name="node">節點，如"elements/add"</param> 
        /// <param name="attribute">屬性名</param> 
        public static void Delete(string path, string node, string attribute)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                // The cast runs before the branch, so even removing the whole node requires the
                // match to be an element.
                XmlElement xe = (XmlElement)xn;
                if (attribute.Equals(""))
                {
                    xn.ParentNode.RemoveChild(xn);
                }
                else
                {
                    xe.RemoveAttribute(attribute);
                }
                doc.Save(path);
            }
            catch
            {

            }
        }

        #endregion XML
    }
}
