/*
 * Drives the main window through Ui, which answers modal windows on a timer. One test closes the
 * log-in window unanswered and expects the main window disposed. The other logs in and stores
 * measure.csv, then checks that each of its rows appears once more in the temp table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ColorMeasure_APP_x86;
using Xunit;

public class ColorMeasure94_x86Tests
{
	[Fact]
	public void StartShowsTheLogInFirstAndEndsWhenNobodyLogsIn()
	{
		List<string> shown = new List<string>();
		using (new Ui(form => { shown.Add(form.Name); form.Close(); }))
		{
			ColorMeasure94_x86 main = new ColorMeasure94_x86();
			main.Show();
			Assert.Equal(new[] { "LogIn" }, shown);
			Assert.True(main.IsDisposed);
		}
	}

	[Fact]
	public void AfterLogInAMeasurementFileIsStored()
	{
		string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "measure.csv");
		string[][] measurements = File.ReadAllLines(file).Select(line => line.Split(',')).ToArray();
		using (Ui ui = new Ui(form =>
		{
			LogIn logIn = (LogIn)form;
			logIn.txtID.Text = "tester";
			logIn.txtPassword.Text = "test1234";
			logIn.cbLanguage.SelectedIndex = 1;
			logIn.btnLogin.PerformClick();
		}))
		using (ColorMeasure94_x86 main = new ColorMeasure94_x86())
		{
			main.Show();
			Assert.True(main.Visible);
			// Counts are taken before storing, so rows left on the same day by earlier runs don't
			// upset the check.
			int[] before = measurements.Select(rdata => Ui.StoredRows(rdata, "tester")).ToArray();
			main.StoreMeasureFile(file);
			Assert.Equal(new[] { " 2 measurements were stored " }, ui.Messages);
			Assert.Equal(before.Select(count => count + 1), measurements.Select(rdata => Ui.StoredRows(rdata, "tester")));
		}
	}
}
