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

        /// <summary>
        /// Answers every message dialog shown while it runs with answer ("Yes", "No" or
        /// "Cancel"), and returns the bodies it saw.
        /// </summary>
        public static List<string> AnswerMessages(string answer)
        {
            List<string> bodies = new List<string>();
            Every(delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    ShowMessage message = form as ShowMessage;
                    if (message != null && message.Visible && !message.IsDisposed)
                    {
                        bodies.Add(message.MessageBody.Trim());
                        TestUtil.Field<dradalor.Controls.ImageButton>(message, answer + "_Button").PerformClick();
                        return false;
                    }
                }
                return false;
            });
            return bodies;
        }
    }
}
