/*
 * Tests the program's startup and registration flow, the purchase URL, menu links, the About box
 * and the update check. ProgramUtil helpers load the settings and answer message boxes, and
 * reflection reaches Main and private form fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using Microsoft.Win32;
using NUnit.Framework;
using ProjectInfoManager;
using PublicUntility;

namespace DataRecovery.Tests
{
    [TestFixture]
    public class ProgramTests
    {
        [Test]
        public void StartOpensRegistAndOrderLaterOpensTheUnregisteredMainForm()
        {
            string title = null;
            bool registerShown = false, purchaseShown = false;
            // The delegate clicks Order Later while only the registration form is visible. Once
            // MainForm is visible, it records the title and the visibility of the Register and
            // Purchase buttons, closes both forms and returns true; until then it returns false.
            ProgramUtil.Every(delegate
            {
                Regist regist = Application.OpenForms["Regist"] as Regist;
                MainForm main = Application.OpenForms["MainForm"] as MainForm;
                if (main == null && regist != null && regist.Visible)
                {
                    TestUtil.Field<dradalor.Controls.ImageButton>(regist, "OrderLater_Button").PerformClick();
                }
                if (main != null && main.Visible)
                {
                    title = main.Title_Label.Text;
                    registerShown = TestUtil.Field<Control>(main, "Register_Button").Visible;
                    purchaseShown = TestUtil.Field<Control>(main, "Purchase_Button").Visible;
                    typeof(MainForm).GetField("isClickBox", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
                    main.Close();
                    regist.Close();
                    return true;
                }
                return false;
            });
            // Main is not public, so it is invoked by reflection with an empty argument array.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });

            Assert.AreEqual("brileDex  Data Recovery - Unregistered", title);
            Assert.IsTrue(registerShown && purchaseShown);
            // Choosing Order Later leaves the program unregistered, with IsRegist at 1.
            Assert.AreEqual(1, ParamLists.IsRegist);
        }

        [Test]
        public void RegisterRefusesEmptyFieldsAndAnInvalidCode()
        {
            ProgramUtil.LoadSettings();
            ParamLists.IsRegist = 1;
            List<string> messages = ProgramUtil.AnswerMessages("Yes");
            using (Regist regist = new Regist())
            {
                regist.Show();
                dradalor.Controls.ImageButton register = TestUtil.Field<dradalor.Controls.ImageButton>(regist, "Register_Button");
                // Three clicks cover three cases: no email, an email with no code, and an invalid
                // code. Each gives one message in that order.
                register.PerformClick();
                TestUtil.Field<TextBox>(regist, "LicenseEmail_TextBox").Text = "user@example.org";
                register.PerformClick();
                TestUtil.Field<TextBox>(regist, "LicenseCode_TextBox").Text = "ABCD-1234";
                register.PerformClick();
            }
            CollectionAssert.AreEqual(new[] { "Enter your License Email.", "Enter your License code.", "Register failure!" }, messages);
            Assert.AreEqual(1, ParamLists.IsRegist);
            // A failed registration must store no license value in the registry.
            Assert.AreEqual("", new RegistryKeys("CURRENT_USER").GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, ""));
        }

        [Test]
        public void PurchaseUrlIsBuiltFromTheProductAndTheInstallName()
        {
            ProgramUtil.LoadSettings();
            string setting = "Software\\brileDex\\DataRecovery\\setting";
            // Passing false means a missing key raises no error. The first two URLs are built with
            // no install name present.
            Registry.CurrentUser.DeleteSubKeyTree(setting, false);
            StringAssert.StartsWith("https://www.regnow.com/checkout/cart/new/10000-20000?linkid=", BuyInfo.getBuyNowUrl(true));
            StringAssert.StartsWith("https://usd.swreg.org/cgi-bin/s.cgi?s=10000&p=10000-20000&q=1&v=0&d=0&t=", BuyInfo.getBuyNowUrl(false));

            // Once an install name is stored, the regnow URL gains an affiliate parameter ahead of
            // linkid. The key is deleted again afterwards.
            new RegistryKeys("CURRENT_USER").SetRegVal(setting, "InstallName", "\"C:\\Downloads\\Setup-123.exe\" /S");
            StringAssert.StartsWith("https://www.regnow.com/checkout/cart/new/10000-20000?affiliate=23&linkid=", BuyInfo.getBuyNowUrl(true));
            Registry.CurrentUser.DeleteSubKeyTree(setting, false);
        }

        [Test]
        public void MenuLinksOpenInTheBrowserAndAboutShowsTheVersion()
        {
            ProgramUtil.LoadSettings();
            string log = Path.Combine(TestUtil.NewFolder(), "stubs.log");
            Environment.SetEnvironmentVariable("DATARECOVERY_STUB_LOG", log);
            // The stubs folder is put first on PATH so the browser the menu launches resolves to a
            // stub that logs its command line to DATARECOVERY_STUB_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (MainForm main = new MainForm())
            {
                TestUtil.Call(main, "Help_MenuItem_Click", null, EventArgs.Empty);
                // The launches finish outside the test, so each wait lasts until the log shows the
                // expected number of lines.
                ScanUtil.WaitFor(() => File.Exists(log));
                TestUtil.Call(main, "Homepage_MenuItem_Click", null, EventArgs.Empty);
                ScanUtil.WaitFor(() => File.ReadAllLines(log).Length == 2);
            }
            CollectionAssert.AreEqual(new[] { "Iexplore.exe https://www.brileDex.example/help.html", "Iexplore.exe https://www.brileDex.example/data-recovery.html" }, File.ReadAllLines(log));
            using (About about = new About())
            {
                Assert.AreEqual("Version 1.0.5", TestUtil.Field<Control>(about, "Verson_Label").Text);
                Assert.AreEqual("Build 12/12/2013", TestUtil.Field<Control>(about, "BuildDate_Label").Text);
            }
        }

        [Test]
        public void UpdateCheckComparesTheDescribedVersion()
        {
            ProgramUtil.LoadSettings();
            string file = Path.Combine(TestUtil.NewFolder(), "Update.xml");
            // Update_URL points at a local file. Version 1.0.6 is newer than the 1.0.5 the About
            // box reports, so an update is needed and File and MD5 are exposed.
            ReleaseInfo.Update_URL = file;
            File.WriteAllText(file, "<Update><Version>1.0.6</Version><File>Setup.exe</File><MD5>AA-BB</MD5></Update>");
            Assert.IsTrue(SysUp.NeedUpdate());
            Assert.AreEqual("Setup.exe", SysUp.UpdateFile);
            Assert.AreEqual("AA-BB", SysUp.UpdateMD5);
            // An equal version and a missing file both report that no update is needed.
            File.WriteAllText(file, "<Update><Version>1.0.5</Version><File>Setup.exe</File><MD5>AA-BB</MD5></Update>");
            Assert.IsFalse(SysUp.NeedUpdate());
            File.Delete(file);
            Assert.IsFalse(SysUp.NeedUpdate());
            // Release info is reloaded after Update_URL was overwritten above.
            ReleaseInfo.LoadReleaseInfo();
        }
    }
}
