/*
 * Stores one set of readings per call. RdataTempInsert turns 155 numeric strings into an INSERT
 * for DPI_AUTO_REALCOLOR_RDATA_TEMP_TBL and adds the saved login ID, this PC's MAC address and the
 * local time. It then sends the statement through MERAK_SERVICE's queryExceRow.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ColorMeasure_APP_x86.MERAK_WebMethod;
using ColorMeasure_APP_x86.Properties;

namespace ColorMeasure_APP_x86
{
	internal class RealColorDBFunc
	{
		private static OleDbConnection conn = new OleDbConnection(Module1.connStrCCM);

		private static MERAK_SERVICE merak;

		public static void RdataTempInsert(string[] rdata)
		{
			string text = "insert into DPI_AUTO_REALCOLOR_RDATA_TEMP_TBL(";
			// The column list has 31 groups of five, r0 to r4 for each suffix 40 to 70, so 155
			// values, matching the loop.
			text = text + " r0_40, r1_40, r2_40, r3_40, r4_40, " + " r0_41, r1_41, r2_41, r3_41, r4_41, " + " r0_42, r1_42, r2_42, r3_42, r4_42, " + " r0_43, r1_43, r2_43, r3_43, r4_43, " + " r0_44, r1_44, r2_44, r3_44, r4_44, " + " r0_45, r1_45, r2_45, r3_45, r4_45, " + " r0_46, r1_46, r2_46, r3_46, r4_46, " + " r0_47, r1_47, r2_47, r3_47, r4_47, " + " r0_48, r1_48, r2_48, r3_48, r4_48, " + " r0_49, r1_49, r2_49, r3_49, r4_49, " + " r0_50, r1_50, r2_50, r3_50, r4_50, " + " r0_51, r1_51, r2_51, r3_51, r4_51, " + " r0_52, r1_52, r2_52, r3_52, r4_52, " + " r0_53, r1_53, r2_53, r3_53, r4_53, " + " r0_54, r1_54, r2_54, r3_54, r4_54, " + " r0_55, r1_55, r2_55, r3_55, r4_55, " + " r0_56, r1_56, r2_56, r3_56, r4_56, " + " r0_57, r1_57, r2_57, r3_57, r4_57, " + " r0_58, r1_58, r2_58, r3_58, r4_58, " + " r0_59, r1_59, r2_59, r3_59, r4_59, " + " r0_60, r1_60, r2_60, r3_60, r4_60, " + " r0_61, r1_61, r2_61, r3_61, r4_61, " + " r0_62, r1_62, r2_62, r3_62, r4_62, " + " r0_63, r1_63, r2_63, r3_63, r4_63, " + " r0_64, r1_64, r2_64, r3_64, r4_64, " + " r0_65, r1_65, r2_65, r3_65, r4_65, " + " r0_66, r1_66, r2_66, r3_66, r4_66, " + " r0_67, r1_67, r2_67, r3_67, r4_67, " + " r0_68, r1_68, r2_68, r3_68, r4_68, " + " r0_69, r1_69, r2_69, r3_69, r4_69, " + " r0_70, r1_70, r2_70, r3_70, r4_70, " + " userid, r_mac, workdate ) " + " values (";
			// Reads rdata[1] to rdata[155], skipping index 0, so the array needs at least 156
			// entries; non-numeric text throws FormatException before anything is sent.
			for (int i = 1; i <= 155; i++)
			{
				double reading = double.Parse(rdata[i], NumberStyles.Float, CultureInfo.InvariantCulture);
				text = text + reading.ToString("R", CultureInfo.InvariantCulture) + ",";
			}
			// Single quotes in the ID are doubled for the SQL literal.
			text = text + " '" + Settings.Default.IDTEXT.Replace("'", "''") + "', '" + RealColorDBFunc.getMacAddress() + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";
			RealColorDBFunc.merak = new MERAK_SERVICE();
			RealColorDBFunc.merak.queryExceRow(text);
		}

		public static string getMacAddress()
		{
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			// Skips loopback and tunnel adapters, puts Up adapters first (true sorts above false)
			// and returns the first non-empty hex address, or "" if none.
			return allNetworkInterfaces.Where(networkInterface => networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel).OrderByDescending(networkInterface => networkInterface.OperationalStatus == OperationalStatus.Up).Select(networkInterface => networkInterface.GetPhysicalAddress().ToString()).FirstOrDefault(address => address != "") ?? "";
		}
	}
}
