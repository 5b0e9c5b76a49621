/*
 * Describes one skin folder: its name, its full path, and two caches filled lazily by FaceOption
 * and ImagePropertySet. Per-form XML is keyed by form name, and source pictures are keyed by
 * picture file name. Both caches are used as lock objects.
 */
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace FaceManager
{
    /// <summary>
    /// 皮肤信息
    /// </summary>
    public class SkinInfo
    {
        public SkinInfo()
        {
            // The dictionaries are created here, so callers can lock on them and look entries up
            // without null checks.
            SkinXmlDocument = new Dictionary<string, XmlDocument>();
            SkinImages = new Dictionary<string, Image>();
        }
        /// <summary>
        /// 皮肤名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 皮肤目录
        /// </summary>
        private string _directory;
        /// <summary>
        /// 皮肤名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 皮肤路径
        /// </summary>
        public string Directory
        {
            set { _directory = value; }
            get { return _directory; }
        }
        /// <summary>
        /// Filled one form at a time in FaceOption.SetSkin. A form whose .skin file is missing or
        /// fails to parse gets no entry.
        /// </summary>
        public Dictionary<string, XmlDocument> SkinXmlDocument { get; set; }
        public Dictionary<string, Image> SkinImages { get; set; }
    }
}
