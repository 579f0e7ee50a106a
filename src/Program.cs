/*
 * Starts the Windows Forms loop on an STA thread with visual styles, running ColorMeasure94_x86.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ColorMeasure_APP_x86
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ColorMeasure94_x86());
		}
	}
}
