using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ColorMeasure_APP_x86.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		[ApplicationScopedSetting]
		[SpecialSetting(SpecialSetting.WebServiceUrl)]
		[DebuggerNonUserCode]
		[DefaultSettingValue("http://webservice.formula-host.example/MERAK_SERVICE.asmx")]
		public string ColorMeasure_APP_x86_MERAK_WebMethod_MERAK_SERVICE
		{
			get
			{
				return (string)this["ColorMeasure_APP_x86_MERAK_WebMethod_MERAK_SERVICE"];
			}
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("http://www.convert-host.example:8080/MERAK_SERVICE.asmx")]
		[DebuggerNonUserCode]
		public string COLOR_Q_localhost_Convert
		{
			get
			{
				return (string)this["COLOR_Q_localhost_Convert"];
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string IDTEXT
		{
			get
			{
				return (string)this["IDTEXT"];
			}
			set
			{
				this["IDTEXT"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string PASSTEXT
		{
			get
			{
				return (string)this["PASSTEXT"];
			}
			set
			{
				this["PASSTEXT"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string LanguageTy
		{
			get
			{
				return (string)this["LanguageTy"];
			}
			set
			{
				this["LanguageTy"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string ColorVer
		{
			get
			{
				return (string)this["ColorVer"];
			}
			set
			{
				this["ColorVer"] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string NAMETEXT
		{
			get
			{
				return (string)this["NAMETEXT"];
			}
			set
			{
				this["NAMETEXT"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		public string AutoWebLogin
		{
			get
			{
				return (string)this["AutoWebLogin"];
			}
			set
			{
				this["AutoWebLogin"] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		public string BrowserTy
		{
			get
			{
				return (string)this["BrowserTy"];
			}
			set
			{
				this["BrowserTy"] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		public string unlockCode
		{
			get
			{
				return (string)this["unlockCode"];
			}
			set
			{
				this["unlockCode"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		public string NR_Device
		{
			get
			{
				return (string)this["NR_Device"];
			}
			set
			{
				this["NR_Device"] = value;
			}
		}
	}
}
