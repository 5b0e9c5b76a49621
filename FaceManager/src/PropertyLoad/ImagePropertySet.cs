/*
 * Handles type="Image". GetImageByXml loads the picture named in PictureName from the skin folder,
 * cuts out the area given in Rectangle, and optionally applies transparency. Source pictures are
 * cached per SkinInfo, so every property and form on that skin shares one loaded copy.
 * ImageListPropertySet reuses GetImageByXml and overrides SetProperty.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace FaceManager.PropertyLoad
{
    /// <summary>
    /// image属性类型
    /// </summary>
    class ImagePropertySet : IPropertySet
    {
        /// <summary>
        /// 根据属性值节点得到图片
        /// </summary>
        /// <param name="skinInfo"></param>
        /// <param name="propertyNode"></param>
        /// <returns></returns>
        protected static Image GetImageByXml(SkinInfo skinInfo, XmlNode propertyNode)
        {
            Image image;
            // 检查文件名是否存在
            XmlNode pictureNameNode = propertyNode.SelectSingleNode("PictureName");
            // PictureName must be non-empty and name an existing file in the skin directory;
            // otherwise a generic exception is thrown.
            if (pictureNameNode == null || string.IsNullOrEmpty(pictureNameNode.InnerText) || !System.IO.File.Exists(skinInfo.Directory + "\\" + pictureNameNode.InnerText))
            {
                throw new Exception("Skin File Error.");
            }
            Image originImage;
            // The cache key is the PictureName text as written, so "a.png" and "A.png" occupy
            // separate entries even when they refer to one file.
            lock (skinInfo.SkinImages)
            {
                if (!skinInfo.SkinImages.ContainsKey(pictureNameNode.InnerText))
                {
                    originImage = Image.FromFile(System.IO.Path.Combine(skinInfo.Directory, pictureNameNode.InnerText));
                    skinInfo.SkinImages.Add(pictureNameNode.InnerText, originImage);
                }
                // Read under the lock too, as another call may be adding to the cache; a picture
                // cached earlier is reused here, and cached images stay open for the life of the
                // SkinInfo.
                originImage = skinInfo.SkinImages[pictureNameNode.InnerText];
            }

            // 检查图片截取区域
            XmlNode rectNode = propertyNode.SelectSingleNode("Rectangle");
            if (rectNode == null || string.IsNullOrEmpty(rectNode.InnerText))
            {
                throw new Exception("Skin File Error.");
            }
            // Rectangle is "x,y,width,height"; for example "0,0,16,16" passes 0, 0, 16 and 16 to
            // ImageFunc.GetImageByImage. Text after the fourth comma is ignored.
            string[] posArr = rectNode.InnerText.Split(',');
            image = CommonClassLibrary.ImageFunc.GetImageByImage(originImage, System.Convert.ToInt32(posArr[0]), System.Convert.ToInt32(posArr[1]), System.Convert.ToInt32(posArr[2]), System.Convert.ToInt32(posArr[3]));

            // 是否需要保存透明区域
            XmlNode nodeNeedTransparent = propertyNode.SelectSingleNode("NeedTransparent");
            // Only the text "true", in any letter case, turns transparency on; any other value or
            // a missing node leaves the cut image as it is.
            if (nodeNeedTransparent != null && !string.IsNullOrEmpty(nodeNeedTransparent.InnerText) && nodeNeedTransparent.InnerText.ToLower() == "true")
            {
                image = CommonClassLibrary.ImageFunc.SetTransparentForImage(image);
            }
            return image;
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        public virtual void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            // Each call produces a new cut image from the cached source and assigns it to the
            // property.
            property.SetValue(control, GetImageByXml(skinInfo, propertyNode), null);
        }
    }
}
