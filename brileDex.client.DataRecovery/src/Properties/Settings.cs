using System.CodeDom.Compiler;

namespace brileDex.client.DataRecovery.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		public Settings()
		{
		}

		public static global::brileDex.client.DataRecovery.Properties.Settings Default
		{
			get
			{
				return global::brileDex.client.DataRecovery.Properties.Settings.defaultInstance;
			}
		}

		private static global::brileDex.client.DataRecovery.Properties.Settings defaultInstance = (global::brileDex.client.DataRecovery.Properties.Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::brileDex.client.DataRecovery.Properties.Settings());
	}
}
