using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using FaceManager;
using ProjectInfoManager;
using PublicUntility;
using UserSettingInfoManager;

namespace DataRecovery.Tests
{
    /// <summary>
    /// Loads the program's settings as Program.Main does, and answers the program's message
    /// dialogs and its forms while a modal loop runs.
    /// </summary>
    internal static class ProgramUtil
    {
        public static void LoadSettings()
        {
            ReleaseInfo.LoadReleaseInfo();
            SysSettingInfo.LoadSysSetInfo();
            UserSettingInfo.LoadUserSettingInfo(SysSettingInfo.LanguageDirectory + "\\en_us.lan");
            FaceOption.LoadLanguages(SysSettingInfo.LanguageDirectory);
            FaceOption.LoadSkins(SysSettingInfo.SkinsDirectory);
            ParamLists.getProductInfoBy(brileDex.client.DataRecovery.Properties.Resources.ResourceManager, "DefineReleaseInfo");
        }

        /// <summary>
        /// Runs action on each tick of a UI timer until it returns true or the time runs out.
        /// </summary>
        public static Timer Every(Func<bool> action)
        {
            Timer timer = new Timer { Interval = 50 };
            DateTime end = DateTime.Now.AddSeconds(60);
            timer.Tick += delegate
            {
                if (DateTime.Now > end || action())
                {
                    timer.Dispose();
                }
            };
            timer.Start();
            return timer;
        }

        private static Timer answerer;

        /// <summary>
        /// Answers every message dialog shown from now on, until the next call, with answer ("Yes", "No" or
        /// "Cancel"), and returns the bodies it saw.
        /// </summary>
        public static List<string> AnswerMessages(string answer)
        {
            List<string> bodies = new List<string>();
            List<ShowMessage> answered = new List<ShowMessage>();
            if (answerer != null)
            {
                answerer.Dispose();
            }
            answerer = Every(delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    ShowMessage message = form as ShowMessage;
                    if (message != null && message.Visible && !message.IsDisposed && !answered.Contains(message))
                    {
                        answered.Add(message);
                        bodies.Add(message.MessageBody.Trim());
                        dradalor.Controls.ImageButton button = TestUtil.Field<dradalor.Controls.ImageButton>(message, answer + "_Button");
                        message.BeginInvoke((MethodInvoker)button.PerformClick);
                        return false;
                    }
                }
                return false;
            });
            return bodies;
        }

        /// <summary>
        /// Answers the next file dialog with path, as a user types it and presses Open or Save.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            Every(delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "DialogForm" && form.Visible)
                    {
                        List<Control> controls = new List<Control>();
                        Collect(form, controls);
                        controls.Find(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        ((Button)controls.Find(c => c is Button && (c.Text.Contains("Open") || c.Text.Contains("Save")))).PerformClick();
                        return true;
                    }
                }
                return false;
            });
        }

        private static void Collect(Control parent, List<Control> controls)
        {
            foreach (Control child in parent.Controls)
            {
                controls.Add(child);
                Collect(child, controls);
            }
        }
    }
}
