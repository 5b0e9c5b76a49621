using System.Windows.Forms;
using System.Reflection;
using System.Xml;

namespace FaceManager
{
    /// <summary>
    /// 为属性设置
    /// </summary>
    internal interface IPropertySet
    {
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="propertyNode"></param>
        void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode);
    }
}
