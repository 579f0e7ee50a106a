/*
 * Stores one set of 155 readings under the logged-in ID, made unique by a random offset, and
 * expects exactly one matching row. It then puts SQL text in the last reading and expects a
 * FormatException, so readings are parsed as numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using ColorMeasure_APP_x86;
using ColorMeasure_APP_x86.Properties;
using Xunit;

public class RealColorDBFuncTests
{
	[Fact]
	public void RdataTempInsertStoresTheReadingsWithTheLoggedInId()
	{
		using (new Ui())
		{
			Settings.Default.IDTEXT = "tester";
			double seed = new Random().NextDouble();
			string[] rdata = new[] { "sample" }.Concat(Enumerable.Range(1, 155).Select(i => (i + seed).ToString("R", CultureInfo.InvariantCulture))).ToArray();
			RealColorDBFunc.RdataTempInsert(rdata);
			Assert.Equal(1, Ui.StoredRows(rdata, "tester"));
			rdata[155] = "1); drop table DPI_AUTO_REALCOLOR_RDATA_TEMP_TBL; --";
			Assert.Throws<FormatException>(() => RealColorDBFunc.RdataTempInsert(rdata));
		}
	}
}
