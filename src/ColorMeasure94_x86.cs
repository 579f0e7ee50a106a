/*
 * A window that runs the LogIn dialog modally on load and closes itself if Module1.wk_UserID is
 * still empty afterwards. Once someone is logged in, its button opens a file picker, and
 * StoreMeasureFile sends each non-blank line of the chosen file, split on commas, to
 * RealColorDBFunc.RdataTempInsert, then reports the count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ColorMeasure_APP_x86
{
	public class ColorMeasure94_x86 : Form
	{
		private IContainer components = null;

		internal Button btnOpenFile;

		public ColorMeasure94_x86()
		{
			this.InitializeComponent();
		}

		private void ColorMeasure94_x86_Load(object sender, EventArgs e)
		{
			using (LogIn logIn = new LogIn())
			{
				logIn.ShowDialog();
			}
			if (string.IsNullOrEmpty(Module1.wk_UserID))
			{
				this.Close();
			}
		}

		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				if (openFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.StoreMeasureFile(openFileDialog.FileName);
				}
			}
		}

		internal void StoreMeasureFile(string fileName)
		{
			int count = 0;
			foreach (string line in File.ReadAllLines(fileName))
			{
				// Whitespace-only lines are skipped and not counted, so a three-line file with one
				// blank line reports 2.
				if (line.Trim() != "")
				{
					RealColorDBFunc.RdataTempInsert(line.Split(','));
					count++;
				}
			}
			MessageBox.Show(" " + count + " measurements were stored ", " Information ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnOpenFile = new Button();
			base.SuspendLayout();
			this.btnOpenFile.Location = new Point(12, 12);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new Size(200, 40);
			this.btnOpenFile.TabIndex = 0;
			this.btnOpenFile.Text = "Open measurement file";
			this.btnOpenFile.UseVisualStyleBackColor = true;
			this.btnOpenFile.Click += new EventHandler(btnOpenFile_Click);
			base.AutoScaleDimensions = new SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(224, 64);
			base.Controls.Add(this.btnOpenFile);
			base.Name = "ColorMeasure94_x86";
			this.Text = "ColorMeasure";
			base.Load += new EventHandler(ColorMeasure94_x86_Load);
			base.ResumeLayout(false);
		}
	}
}
