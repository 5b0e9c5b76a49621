/*
 * Tests FaceOption and UserSettingInfo. The first test builds a language folder and a skin folder
 * on disk, loads them and selects them through UserSettingInfo. It then applies them to
 * SkinnedForm and checks the text, colour, font and images that result. The second test checks
 * that reading a missing or unrelated file resets both setting names to their defaults.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustControls;
using FaceManager;
using NUnit.Framework;
using UserSettingInfoManager;

namespace DataRecovery.Tests
{
    /// <summary>
    /// The form and its controls get Names because the language and skin files address them by
    /// those names. pic_main comes from FormBase, and the children are added to it.
    /// </summary>
    public class SkinnedForm : FormBase
    {
        private Label Title_Label = new Label();
        private dradalor.Controls.ImageButton Home_Button = new dradalor.Controls.ImageButton();

        public SkinnedForm()
        {
            Name = "SkinnedForm";
            Title_Label.Name = "Title_Label";
            Home_Button.Name = "Home_Button";
            pic_main.Controls.Add(Title_Label);
            pic_main.Controls.Add(Home_Button);
        }

        public Label Title { get { return Title_Label; } }
        public dradalor.Controls.ImageButton Home { get { return Home_Button; } }
        public PictureBox Main { get { return pic_main; } }
    }

    [TestFixture]
    public class FaceManagerTests
    {
        [Test]
        public void LanguageAndSkinAreAppliedToTheForm()
        {
            string root = TestUtil.NewFolder();
            string lan = Directory.CreateDirectory(Path.Combine(root, "Language")).FullName;
            string skin = Directory.CreateDirectory(Path.Combine(root, "Skins", "Blue")).FullName;
            File.WriteAllText(Path.Combine(lan, "fr_fr.lan"), "<Language name='fr_fr'><Form name='SkinnedForm'><Controls><Control name='Title_Label'><Properties><Text>Bonjour</Text></Properties></Control></Controls></Form></Language>");
            // A file without the .lan extension sits beside the language file, and loading must
            // still succeed.
            File.WriteAllText(Path.Combine(lan, "readme.txt"), "not a language");
            // The 8x2 bitmap has red at (0,0) and blue at (4,0). The pic_main rectangle 0,0,4,2
            // keeps only the left half, so the expected image is 4x2 with red at its origin.
            using (Bitmap picture = new Bitmap(8, 2))
            {
                picture.SetPixel(0, 0, Color.Red);
                picture.SetPixel(4, 0, Color.Blue);
                picture.Save(Path.Combine(skin, "face.png"));
            }
            // The button's strip of 8x2 is split by its Sort list. The assertions expect a 4-wide
            // blue piece shared by HoverImage and DownImage, the two names joined by a comma,
            // while the semicolon separates NormalImage.
            File.WriteAllText(Path.Combine(skin, "SkinnedForm.skin"),
                "<Form><Properties><BackColor type='Color'>#FF8000</BackColor></Properties><Controls>" +
                "<Control name='Title_Label'><Properties><Font type='Font'><Size>14</Size><Bold>true</Bold></Font></Properties></Control>" +
                "<Control name='pic_main'><Properties><Image type='Image'><PictureName>face.png</PictureName><Rectangle>0,0,4,2</Rectangle></Image></Properties></Control>" +
                "<Control name='Home_Button'><Properties><BackControlImage type='ImageList'><PictureName>face.png</PictureName><Rectangle>0,0,8,2</Rectangle><Sort>NormalImage;HoverImage,DownImage</Sort></BackControlImage></Properties></Control>" +
                "</Controls></Form>");

            FaceOption.LoadLanguages(lan);
            FaceOption.LoadSkins(Path.Combine(root, "Skins"));
            UserSettingInfo.SettingInfo.LanguageName = "fr_fr";
            UserSettingInfo.SettingInfo.SkinName = "Blue";
            using (SkinnedForm form = new SkinnedForm())
            {
                FaceOption.LoadFaceForFormBase(form);

                Assert.AreEqual("Bonjour", form.Title.Text);
                // #FF8000 is red 255, green 128, blue 0. The comparison uses ToArgb so that only
                // the colour values are compared.
                Assert.AreEqual(Color.FromArgb(255, 128, 0).ToArgb(), form.BackColor.ToArgb());
                Assert.AreEqual(14f, form.Title.Font.Size);
                Assert.IsTrue(form.Title.Font.Bold);
                Assert.AreEqual(new Size(4, 2), form.Main.Image.Size);
                Assert.AreEqual(Color.Red.ToArgb(), ((Bitmap)form.Main.Image).GetPixel(0, 0).ToArgb());
                Assert.AreEqual(Color.Blue.ToArgb(), ((Bitmap)form.Home.BackControlImage.HoverImage).GetPixel(0, 0).ToArgb());
                Assert.AreSame(form.Home.BackControlImage.HoverImage, form.Home.BackControlImage.DownImage);
            }

            // An unknown language name must make LoadFaceForFormBase throw exactly Exception,
            // because Assert.Throws rejects derived types.
            UserSettingInfo.SettingInfo.LanguageName = "xx_xx";
            using (SkinnedForm form = new SkinnedForm())
            {
                Assert.Throws<Exception>(() => FaceOption.LoadFaceForFormBase(form));
            }
        }

        [Test]
        public void UserSettingsFallBackToDefaultsOnAMissingOrForeignFile()
        {
            string dir = TestUtil.NewFolder();
            string lan = Path.Combine(dir, "en_us.lan");
            File.WriteAllText(lan, "<Language name='en_us'/>");
            // Both a file that is a language file and a path that does not exist must reset the
            // settings.
            foreach (string file in new[] { lan, Path.Combine(dir, "missing.xml") })
            {
                // Non-default names are set before each load so the reset to the defaults is
                // visible.
                UserSettingInfo.SettingInfo.SkinName = "Other";
                UserSettingInfo.SettingInfo.LanguageName = "other";
                UserSettingInfo.LoadUserSettingInfo(file);
                Assert.AreEqual("Default", UserSettingInfo.SettingInfo.SkinName);
                Assert.AreEqual("en_us", UserSettingInfo.SettingInfo.LanguageName);
            }
        }
    }
}
