using System.Windows.Forms;
using System.Reflection;
using System.Xml;

namespace FaceManager.PropertyLoad
{
    /// <summary>
    /// List类型
    /// </summary>
    class ListPropertySet : IPropertySet
    {
        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        /// <param name="skinInfo"></param>
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            
        }
    }
}
