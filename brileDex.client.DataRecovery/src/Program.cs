/*
 * Runs the data recovery client's startup. It loads release, system, user, language and skin
 * settings, then stops if another copy is running or a native system check returns nonzero. Next
 * it reads a registration name and license code from the current user's registry and passes them,
 * with product values, to a native registration check. Finally it sets ParamLists.IsRegist and
 * opens either the main form or the registration form.
 */
using ProjectInfoManager;
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using FaceManager;
using PublicUntility.RegistInfo;
using PublicUntility;
using UserSettingInfoManager;

namespace brileDex.client.DataRecovery
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			ReleaseInfo.LoadReleaseInfo();
			SysSettingInfo.LoadSysSetInfo();
			UserSettingInfo.LoadUserSettingInfo(SysSettingInfo.LanguageDirectory + "\\en_us.lan");
			FaceOption.LoadLanguages(SysSettingInfo.LanguageDirectory);
			FaceOption.LoadSkins(SysSettingInfo.SkinsDirectory);
			if (Program.IsRunning())
			{
				MsgBox.Show("Information", "\r\n\r\n\r\n\r\nData Recovery is running!", 8);
				return;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			int brokenCode = NativeMethods.checkSystemBroken();
			if (brokenCode != 0)
			{
				string errorInfo = string.Empty;
				// getErrorInfo is passed an empty string, and its return value becomes the message
				// shown.
				errorInfo = NativeMethods.getErrorInfo(brokenCode, errorInfo, 0);
				MsgBox.Show("Information", errorInfo, 1);
				return;
			}
			ResourceManager resourceManager = Properties.Resources.ResourceManager;
			ParamLists.getProductInfoBy(resourceManager, "DefineReleaseInfo");
			RegistryKeys registryKeys = new RegistryKeys("CURRENT_USER");
			string defaultRegName = string.Empty;
			string defaultLicense = string.Empty;
			string regName = registryKeys.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, defaultRegName);
			string licenseCode = registryKeys.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, defaultLicense);
			RegistrationInfo registrationInfo = default(RegistrationInfo);
			registrationInfo.companyName = ParamLists.objProduct.RegistCompanyMD5;
			registrationInfo.productName = ParamLists.objProduct.RegistProductNameMD5;
			registrationInfo.userName = regName;
			registrationInfo.md5LicenseCode = licenseCode;
			int regResult = NativeMethods.checkRegCode(ref registrationInfo);
			// Only result 10053 ends startup here. Any other nonzero result goes on to the branch
			// below.
			if (regResult == 10053)
			{
				string regErrorInfo = string.Empty;
				regErrorInfo = NativeMethods.getErrorInfo(regResult, regErrorInfo, 0);
				MsgBox.Show("Information", regErrorInfo, 1);
				return;
			}
			// When the product is free, regResult is ignored and the main form opens with IsRegist
			// set to 0.
			if (!ParamLists.IsFree)
			{
				if (regResult == 0)
				{
					ParamLists.IsRegist = 0;
					Application.Run(new MainForm());
					return;
				}
				ParamLists.IsRegist = 1;
				Application.Run(new Regist());
				return;
			}
			else
			{
				ParamLists.IsRegist = 0;
				Application.Run(new MainForm());
			}
		}

		/// <summary>
		/// Returns true when any other process has this process's name. The current process is
		/// skipped by Id, so a single running copy gives false.
		/// </summary>
		private static bool IsRunning()
		{
			Process currentProcess = Process.GetCurrentProcess();
			foreach (Process process in Process.GetProcessesByName(currentProcess.ProcessName))
			{
				if (process.Id != currentProcess.Id)
				{
					return true;
				}
			}
			return false;
		}
	}
}
