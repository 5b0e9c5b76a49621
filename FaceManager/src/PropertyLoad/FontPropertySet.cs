/*
 * Handles type="Font" by rebuilding the control's font from child elements: FontFamily, Size, and
 * boolean FontStyle flags. Parts not named keep the control's current values, so a node holding
 * only Size changes just the size.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.Drawing;

namespace FaceManager.PropertyLoad
{
    class FontPropertySet : IPropertySet
    {
        #region IPropertySet 成员

        public void SetProperty(Control control, System.Reflection.PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            FontFamily family= control.Font.FontFamily;
            float size= control.Font.Size;
            FontStyle style= control.Font.Style;
            foreach (XmlNode fontNode in propertyNode.ChildNodes)
            {
                switch (fontNode.Name)
                {
                    case "FontFamily":
                        family= new FontFamily(fontNode.InnerText.Trim());
                        break;
                    case "Size":
                        size= System.Convert.ToSingle(fontNode.InnerText.Trim());
                        break;
                    // Any other child must be a FontStyle member name. For example, from Regular,
                    // <Bold>true</Bold> sets Bold and <Italic>false</Italic> clears Italic,
                    // leaving Bold.
                    default:
                        bool value=System.Convert.ToBoolean(fontNode.InnerText.Trim());
                        FontStyle fs = (FontStyle)Enum.Parse(typeof(FontStyle), fontNode.Name.Trim());
                        if (value)
                        {
                            style = style | fs;
                        }
                        else
                        {
                            style = style & (~fs);
                        }
                        break;
                }
            }
            // A new Font is assigned each time; the control's existing Font object is not
            // modified.
            property.SetValue(control, new Font(family, size, style), null);
        }

        #endregion
    }
}
