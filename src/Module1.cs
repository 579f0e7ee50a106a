/*
 * Holds app-wide state in public statics: the user ID, name and paint types that LogIn fills, the
 * language code, and connection strings.
 */
using System.Runtime.CompilerServices;

namespace ColorMeasure_APP_x86 {
	internal static class Module1 {
		public static string L_SITE = "E";

		public static string LanguageType = "K";

		public static string wk_FormulaCode;

		/// <summary>
		/// LogIn stores a quoted, comma-separated list here, e.g. 'A','B'.
		/// </summary>
		public static string wk_PaintType;

		public static string wk_PaintTy;

		public static string wk_PearlMixCd;

		public static string wk_ColorShade;

		public static string wk_Gubun;

		public static string wk_MixCode;

		public static string wk_FormulaCodeInitial;

		public static string[] wk_Formula;

		public static string DbCheck;

		public static string wk_UserFormulaCode;

		public static string wk_UserPaintTy;

		public static string wk_UserGubun;

		public static string wk_ColorType;

		public static string wk_UserColorGubunMixCode;

		public static string wk_UserID;
		public static string wk_AUTH;

		public static string wk_UserName;

		public static string connMERAK = "";

		/// <summary>
		/// Static initializers run in text order, so these copy connMERAK's value at type load;
		/// assigning connMERAK later leaves them unchanged.
		/// </summary>
		public static string connStr = Module1.connMERAK;

		public static string connStrUser = Module1.connMERAK;

		public static string connStrMember = Module1.connMERAK;

		public static string connStrCCM = Module1.connMERAK;

		public static string connStr_Mdb = "Provider=Microsoft.ACE.OLEDB.12.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Data Source=.\\data\\new_auto.mdb";

		public static string Xrite = "";
	}
}
