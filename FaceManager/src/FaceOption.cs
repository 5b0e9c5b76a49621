/*
 * Applies language-pack and skin XML settings to WinForms forms through reflection. LoadLanguages
 * and LoadSkins must run first to fill the static lists. LoadFaceForFormBase then sets the icon,
 * picks the language and the skin whose names match the user settings, and hands the matching Form
 * node to SetControlProperties. That method sets each listed property and then recurses into the
 * listed child controls. Each form's parsed skin XML is cached in its SkinInfo, under a lock on
 * that dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using CustControls;
using System.Drawing;

namespace FaceManager
{
    /// <summary>
    /// 皮肤管理
    /// </summary>
    public class FaceOption
    {
        #region 字段

        /// <summary>
        /// 语言包
        /// </summary>
        private static List<LanguageInfo> _languages;
        /// <summary>
        /// 可用皮肤列表
        /// </summary>
        private static List<SkinInfo> _skins;

        #endregion

        #region 属性

        /// <summary>
        /// 获取可用语言包
        /// </summary>
        private static List<LanguageInfo> Languages
        {
            get
            {
                return _languages;
            }
        }
        /// <summary>
        /// 获取可用皮肤
        /// </summary>
        private static List<SkinInfo> Skins
        {
            get
            {
                return _skins;
            }
        }

        /// <summary>
        /// Loaded lazily from icon.ico in the skins directory. If the file is absent the field
        /// stays null, the check runs again on every read, and forms get a null Icon.
        /// </summary>
        private static System.Drawing.Icon _icon = null;

        private static System.Drawing.Icon Icon
        {
            get
            {
                if (_icon == null)
                {
                    if (File.Exists(ProjectInfoManager.SysSettingInfo.SkinsDirectory + "\\icon.ico"))
                    {
                        _icon = System.Drawing.Icon.ExtractAssociatedIcon(ProjectInfoManager.SysSettingInfo.SkinsDirectory + "\\icon.ico");
                    }
                }
                return _icon;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 加载语言包
        /// </summary>
        /// <param name="languagePath"></param>
        public static void LoadLanguages(string languagePath)
        {
            // The directory must exist and hold at least one file. A folder with files but no .lan
            // file passes these checks and leaves an empty list.
            if (!Directory.Exists(languagePath))
            {
                throw new Exception("Language directory not fould.");
            }
            string[] files = Directory.GetFiles(languagePath);
            if (files.Length <= 0)
            {
                throw new Exception("Language files are damaged.");
            }
            // Each call replaces the list, so languages from an earlier call are dropped. The
            // Languages getter returns this new list, which is what the loop adds to.
            _languages = new List<LanguageInfo>();
            foreach (string file in files)
            {
                // The extension test is case-insensitive, so "EN.LAN" is loaded as well.
                if (Path.GetExtension(file).ToLower().Equals(".lan"))
                {
                    // A file that fails to parse throws out of this loop, leaving the list holding
                    // only the files read before it.
                    Languages.Add(LanguageInfo.GetLanguageInfoByXmlFile(file));
                }
            }
        }
        /// <summary>
        /// 加载可用皮肤
        /// </summary>
        public static void LoadSkins(string skinsPath)
        {
            if (!Directory.Exists(skinsPath))
            {
                throw new Exception("Skins Not Fould!");
            }
            // Every subdirectory counts as one skin, named after the folder, with no check of its
            // contents. Its caches start empty and fill on first use.
            DirectoryInfo dInfo = new DirectoryInfo(skinsPath);
            DirectoryInfo[] drInfos = dInfo.GetDirectories();
            if (drInfos.Length <= 0)
            {
                throw new Exception("The skins files are damaged.");
            }
            _skins = new List<SkinInfo>();
            for (int i = 0; i < drInfos.Length; i++)
            {
                SkinInfo skinInfo = new SkinInfo();
                skinInfo.Name = drInfos[i].Name;
                skinInfo.Directory = drInfos[i].FullName;
                _skins.Add(skinInfo);
            }
        }
        /// <summary>
        /// 根据语言文件设置语言
        /// </summary>
        private static void SetLanguage(FormBase form)
        {
            // Requires LoadLanguages to have run. The name must equal the user's LanguageName
            // exactly, and with duplicate names the first loaded pack wins.
            LanguageInfo lan = _languages.Find(delegate(LanguageInfo info) { return info.Name == UserSettingInfoManager.UserSettingInfo.SettingInfo.LanguageName; });
            if (lan == null)
            {
                throw new Exception("Language file not fould.");
            }
            // The form's Name is inserted into the XPath, so a form with no Form node in the pack
            // is left untranslated. No SkinInfo is passed on from here.
            XmlNode formNode = lan.XmlDoc.SelectSingleNode("/Language/Form[@name='" + form.Name + "']");
            if (formNode != null)
            {
                SetControlProperties(form, formNode);
            }
        }
        /// <summary>
        /// 加载皮肤
        /// </summary>
        private static void SetSkin(FormBase form)
        {
            // Requires LoadSkins to have run. The match is an exact comparison with the user's
            // SkinName.
            SkinInfo skin = _skins.Find(delegate(SkinInfo info) { return info.Name == UserSettingInfoManager.UserSettingInfo.SettingInfo.SkinName; });
            if (skin == null)
            {
                throw new Exception("Skin file not fould.");
            }
            XmlDocument xDoc;
            // The check-then-add is done under a lock so two forms opening together cannot both
            // add the same key, which Dictionary.Add would reject.
            lock (skin.SkinXmlDocument)
            {
                if (!skin.SkinXmlDocument.ContainsKey(form.Name))
                {
                    try
                    {
                        // A form without a .skin file keeps its designer look. Nothing is cached,
                        // so the file is checked for again on the next load.
                        if (!File.Exists(skin.Directory + "\\" + form.Name + ".skin"))
                        {
                            return;
                        }
                        xDoc = new XmlDocument();
                        xDoc.Load(skin.Directory + "\\" + form.Name + ".skin");
                        skin.SkinXmlDocument.Add(form.Name, xDoc);
                    }
                    catch (Exception ex)
                    {
                        // Parse errors are reported and the form is left unskinned. Nothing is
                        // cached, so the next load tries the file again.
                        MessageBox.Show("Skin configuration error: load xml:\r\n" + ex.Message);
                        return;
                    }
                }
            }
            // The skin file's root element must be Form. The cached document is read after the
            // lock is released.
            SetControlProperties(form, skin.SkinXmlDocument[form.Name].SelectSingleNode("/Form"), skin);
        }
        /// <summary>
        /// 设置控件属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="controlXmlNode"></param>
        /// <param name="skinInfo"></param>
        private static void SetControlProperties(Control control, XmlNode controlXmlNode, SkinInfo skinInfo = null)
        {
            // 配置属性值
            XmlNode propertiesNode = controlXmlNode.SelectSingleNode("Properties");
            XmlNode controlsNode = controlXmlNode.SelectSingleNode("Controls");
            // Properties are applied before Controls, so a Font set here on the parent is what its
            // children copy further down.
            if (propertiesNode != null)
            {
                // BeginInit and SuspendLayout batch every change. The matching EndInit and
                // ResumeLayout run only after all properties are set.
                ISupportInitialize initial = control as ISupportInitialize;
                if (initial != null)
                {
                    initial.BeginInit();
                }
                control.SuspendLayout();
                foreach (XmlNode property in propertiesNode.ChildNodes)
                {
                    try
                    {
                        // Each child element's name must match a public property of the control.
                        // Unknown names are skipped silently.
                        PropertyInfo pInfo = control.GetType().GetProperty(property.Name);
                        if (pInfo != null)
                        {
                            if (property.Attributes["type"] != null)
                            {
                                // The type attribute chooses a handler; for example type="Color"
                                // resolves to ColorPropertySet, which parses the text itself.
                                IPropertySet ips = PropertyFactory.GetPropertySet(property.Attributes["type"].Value);
                                ips.SetProperty(control, pInfo, skinInfo, property);
                            }
                            else
                            {
                                // Without a type, the raw text is converted directly; for example
                                // <Width>120</Width> becomes int 120. This works only for types
                                // Convert.ChangeType can produce from a string.
                                pInfo.SetValue(control, Convert.ChangeType(property.InnerText, pInfo.PropertyType), null);
                            }
                        }
                    }
                    catch
                    {
                        // A failure on one property shows a message naming the control and
                        // property, then the loop moves on to the next property.
                        MessageBox.Show("Skin configuration error:" + control.Name + " " + property.Name);
                    }
                }
                if (initial != null)
                {
                    initial.EndInit();
                }
                control.ResumeLayout();
            }

            // 配置子组件
            if (controlsNode != null)
            {
                foreach (XmlNode childControlInfo in controlsNode.ChildNodes)
                {
                    if (childControlInfo.Attributes != null && childControlInfo.Attributes["name"] != null)
                    {
                        // A child is looked up first as a non-public instance field, which reaches
                        // components the designer holds outside Controls. Only if no field exists
                        // is a direct child searched by name. A field that is not a Control leaves
                        // cc null and the child is skipped.
                        FieldInfo childFieldInfo = control.GetType().GetField(childControlInfo.Attributes["name"].Value, BindingFlags.NonPublic | BindingFlags.Instance);
                        Control cc = null;
                        if (childFieldInfo != null)
                        {
                            cc = childFieldInfo.GetValue(control) as Control;
                        }
                        else
                        {
                            Control[] ccs = control.Controls.Find(childControlInfo.Attributes["name"].Value, false);
                            if (ccs != null && ccs.Length > 0)
                            {
                                cc = ccs[0];
                            }
                        }
                        if (cc != null)
                        {
                            // The child takes its parent's Font before its own settings run, so a
                            // Font property in the child's node still overrides it.
                            cc.Font = control.Font;
                            SetControlProperties(cc, childControlInfo, skinInfo);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 为窗体设置皮肤
        /// </summary>
        /// <param name="form"></param>
        public static void LoadFaceForFormBase(FormBase form)
        {
            // Language runs before skin, so where both set the same property the skin value is the
            // one that remains.
            form.Icon = Icon;
            SetLanguage(form);
            SetSkin(form);
        }
        #endregion

    }
}
