/*
 * Handles type="ImageList": it cuts one skin picture into equal pieces and assigns each piece to
 * one or more image properties of the object held by the target property. For example, Sort
 * "Normal;Hover,Focus;Pressed" asks for three pieces, and the second piece goes to both Hover and
 * Focus.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace FaceManager.PropertyLoad
{
    class ImageListPropertySet : ImagePropertySet
    {
        #region IPropertySet 成员

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        public override void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            object value = property.GetValue(control, null);
            if (value == null)
            {
                // An empty property is filled first with an instance built through its type's
                // parameterless constructor, so the pieces have an object to be set on.
                ConstructorInfo constructor = property.PropertyType.GetConstructor(Type.EmptyTypes);
                value = constructor.Invoke(null);
                property.SetValue(control, value, null);
            }

            Image image = GetImageByXml(skinInfo, propertyNode);
            // IsVertical is optional and defaults to false. It is passed to
            // ImageFunc.GetImagesByImage together with the piece count taken from Sort.
            XmlNode isVerticalNode = propertyNode.SelectSingleNode("IsVertical");
            bool isVertical = false;
            if (isVerticalNode != null)
            {
                isVertical = System.Convert.ToBoolean(isVerticalNode.InnerText);
            }
            XmlNode sortNode = propertyNode.SelectSingleNode("Sort");
            string[] sorts = sortNode.InnerText.Split(';');
            Image[] imgs = CommonClassLibrary.ImageFunc.GetImagesByImage(image, sorts.Length, isVertical);
            for (int i = 0; i < imgs.Length; i++)
            {
                // Names within one Sort entry are separated by commas. A name that is not a
                // property of the value's type is skipped.
                string[] propertyNames = sorts[i].Split(',');
                foreach (string p in propertyNames)
                {
                    PropertyInfo pInfo = property.PropertyType.GetProperty(p);
                    if (pInfo != null)
                    {
                        pInfo.SetValue(value, imgs[i], null);
                    }
                }
            }
        }

        #endregion
    }
}
