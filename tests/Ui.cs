using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ColorMeasure_APP_x86;
using ColorMeasure_APP_x86.MERAK_WebMethod;
using ColorMeasure_APP_x86.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test with nobody logged in and the client pointed at the MERAK_SERVICE stand-in, and answers the
// windows that the code under test opens modally: each message box is closed and its text kept (Mono's message
// box keeps it in msgbox_text); any other window is handed to answer.
internal sealed class Ui : IDisposable
{
	internal readonly List<string> Messages = new List<string>();

	private readonly Timer timer = new Timer { Interval = 50 };

	internal Ui(Action<Form> answer = null)
	{
		Settings.Default["ColorMeasure_APP_x86_MERAK_WebMethod_MERAK_SERVICE"] = "http://127.0.0.1:8090/MERAK_SERVICE.asmx";
		Module1.wk_UserID = Module1.wk_UserName = Module1.wk_PaintType = null;
		this.timer.Tick += (sender, e) =>
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
			{
				if (form.GetType().Name == "MessageBoxForm")
				{
					this.Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					form.Close();
				}
				else
				{
					answer?.Invoke(form);
				}
			}
		};
		this.timer.Start();
	}

	// The rows of DPI_AUTO_REALCOLOR_RDATA_TEMP_TBL that hold these readings, this user ID, this machine's MAC and
	// today's date, counted through the service by an update that changes nothing.
	internal static int StoredRows(string[] rdata, string userId)
	{
		string sql = "update DPI_AUTO_REALCOLOR_RDATA_TEMP_TBL set userid = userid where userid = '" + userId + "' and r_mac = '" + RealColorDBFunc.getMacAddress() + "' and workdate like '" + DateTime.Now.ToString("yyyy-MM-dd") + "%'";
		for (int i = 1; i <= 155; i++)
		{
			sql += " and r" + (i - 1) % 5 + "_" + (40 + (i - 1) / 5) + " = " + rdata[i];
		}
		return new MERAK_SERVICE().queryExceRow(sql);
	}

	public void Dispose()
	{
		this.timer.Dispose();
	}
}
