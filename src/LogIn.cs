/*
 * Runs the login dialog: Enter or the button looks up the typed ID under the EngID and KorID
 * formulas of MERAK_SERVICE, and, if either finds it, the ID and password under EngPW and KorPW. A
 * matching English pair wins over a Korean one. On a match, the user row is copied into Module1
 * statics, the choices are saved to user Settings and the form closes. Load fills both combos from
 * index-aligned code lists and restores the saved picks.
 */
using ColorMeasure_APP_x86.MERAK_WebMethod;
using ColorMeasure_APP_x86.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ColorMeasure_APP_x86
{
	public class LogIn : Form
	{
		private OleDbConnection Conn = new OleDbConnection();

		private OleDbCommand Cmd1;

		private OleDbCommand Cmd2;

		private OleDbCommand Cmd3;

		private OleDbCommand Cmd4;

		private OleDbCommand Cmd5;

		private OleDbCommand Cmd6;

		private OleDbCommand CmdTemp;

		private OleDbDataAdapter adt1 = new OleDbDataAdapter();

		private OleDbDataAdapter adt2 = new OleDbDataAdapter();

		private OleDbDataAdapter adt3 = new OleDbDataAdapter();

		private OleDbDataAdapter adt4 = new OleDbDataAdapter();

		private OleDbDataAdapter adtTemp = new OleDbDataAdapter();

		private DataSet Ds1 = new DataSet();

		private DataSet Ds2 = new DataSet();

		private DataSet Ds3 = new DataSet();

		private DataSet Ds4 = new DataSet();

		private DataSet DsTemp = new DataSet();

		private string SQL1 = "";

		private string SQL2 = "";

		private string SQL3 = "";

		private string SQL4 = "";

		private string SQLTemp = "";

		/// <summary>
		/// Failed-attempt count for this form instance; btnLogin_Click resets it when the file
		/// version changes and closes the form once it reaches 2.
		/// </summary>
		private int iCount;

		private IContainer components = null;

		private MERAK_SERVICE merak;

		internal ComboBox cbLanguage;

		internal Button btnLogin;

		internal TextBox txtPassword;

		internal TextBox txtID;

		private Label lblVer;

		/// <summary>
		/// Language codes index-aligned with cbLanguage items, so index 0 maps to "K" and 1 to "E";
		/// both lists must be filled in the same order.
		/// </summary>
		private System.Collections.Generic.List<string> _comboValue = new System.Collections.Generic.List<string>();

		private CheckBox chkAutoWebLogin;

		/// <summary>
		/// Browser codes index-aligned with cbBrowser items; the code, not the display text, is
		/// saved to Settings.BrowserTy.
		/// </summary>
		private System.Collections.Generic.List<string> _comboBrowser = new System.Collections.Generic.List<string>();

		private ComboBox cbBrowser;

		private Label label1;

		public LogIn()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Enter ('\r') in either text box runs the same path as clicking Login.
		/// </summary>
		private void txtID_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btnLogin_Click(sender, e);
			}
		}

		private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btnLogin_Click(sender, e);
			}
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			// A new file version stores itself in Settings and zeroes the failure count, so the
			// reset happens once per version.
			string fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
			if (fileVersion != Settings.Default.ColorVer)
			{
				this.iCount = 0;
				Settings.Default.ColorVer = fileVersion;
				Settings.Default.Save();
			}
			// The attempt after two failures shows an exit message and closes instead of querying.
			if (this.iCount == 2)
			{
				MessageBox.Show(" Exit ", " Information ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.Close();
			}
			else
			{
				this.Cursor = Cursors.WaitCursor;
				this.merak = new MERAK_SERVICE();
				// Both ID lookups run before any password check; each returned DataSet names its
				// table after the formula, and the checks below read it by that name.
				this.Ds1 = this.merak.getLoginFormula("EngID", "EngID", this.txtID.Text, "");
				this.Ds2 = this.merak.getLoginFormula("KorID", "KorID", this.txtID.Text, "");
				// No row in either table means an unknown ID: both fields are cleared and one
				// failure is counted.
				if (this.Ds1.Tables["EngID"].Rows.Count == 0 & this.Ds2.Tables["KorID"].Rows.Count == 0)
				{
					MessageBox.Show(" The ID could not find ", " Information ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.txtID.Text = "";
					this.txtPassword.Text = "";
					this.iCount++;
					this.txtID.Focus();
					this.Cursor = Cursors.Default;
				}
				else
				{
					this.Ds3 = this.merak.getLoginFormula("EngPW", "EngPW", this.txtID.Text, this.txtPassword.Text);
					this.Ds4 = this.merak.getLoginFormula("KorPW", "KorPW", this.txtID.Text, this.txtPassword.Text);
					// Both the EngID row and the EngPW result must be non-empty, so a user found
					// in both tables logs in here.
					if (this.Ds1.Tables["EngID"].Rows.Count > 0 & this.Ds3.Tables["EngPW"].Rows.Count > 0)
					{
						if (this.Ds1.Tables["EngID"].Rows[0]["USERID"].ToString() != "")
						{
							Module1.wk_UserID = this.Ds1.Tables["EngID"].Rows[0]["USERID"].ToString();
							Module1.wk_UserName = this.Ds1.Tables["EngID"].Rows[0]["nameText"].ToString();
							if (this.Ds1.Tables["EngID"].Rows[0]["PaintTy"].ToString().Length > 0)
							{
								// Quotes a comma-space list, e.g. "A, B" becomes "A','B", then
								// "'A','B'" after wrapping.
								Module1.wk_PaintType = "'" + this.Ds1.Tables["EngID"].Rows[0]["PaintTy"].ToString().Replace(", ", "','") + "'";
							}
						}
						// The password is encrypted with DPAPI for the current Windows user and
						// stored as Base64.
						Settings.Default.PASSTEXT = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(this.txtPassword.Text), null, DataProtectionScope.CurrentUser));
						Settings.Default.NAMETEXT = Module1.wk_UserName;
						if (this.chkAutoWebLogin.Checked)
						{
							Settings.Default.AutoWebLogin = "Y";
						}
						else
						{
							Settings.Default.AutoWebLogin = "N";
						}
						// Indexing the code lists by SelectedIndex relies on the DropDownList
						// combos having a selection, which LogIn_Load sets.
						Module1.LanguageType = this._comboValue[this.cbLanguage.SelectedIndex];
						Settings.Default.LanguageTy = Module1.LanguageType;
						Settings.Default.BrowserTy = this._comboBrowser[this.cbBrowser.SelectedIndex];
						Settings.Default.Save();
						if (this._comboValue[this.cbLanguage.SelectedIndex] == "K")
						{
							MessageBox.Show("등록 되었습니다.");
						}
						this.Close();
					}
					else
					{
						if (this.Ds2.Tables["KorID"].Rows.Count > 0 & this.Ds4.Tables["KorPW"].Rows.Count > 0)
						{
							if (this.Ds2.Tables["KorID"].Rows[0]["USERID"].ToString() != "")
							{
								Module1.wk_UserID = this.Ds2.Tables["KorID"].Rows[0]["USERID"].ToString();
								Module1.wk_UserName = this.Ds2.Tables["KorID"].Rows[0]["nameText"].ToString();
								if (this.Ds2.Tables["KorID"].Rows[0]["PaintTy"].ToString().Length > 0)
								{
									Module1.wk_PaintType = "'" + this.Ds2.Tables["KorID"].Rows[0]["PaintTy"].ToString().Replace(", ", "','") + "'";
								}
							}
							else
							{
								// With an empty KorID USERID, user fields fall back to the EngID
								// row, copying PaintTy unquoted.
								if (this.Ds1.Tables["EngID"].Rows.Count > 0 && this.Ds1.Tables["EngID"].Rows[0]["USERID"].ToString() != "")
								{
									Module1.wk_UserID = this.Ds1.Tables["EngID"].Rows[0]["USERID"].ToString();
									Module1.wk_UserName = this.Ds1.Tables["EngID"].Rows[0]["nameText"].ToString();
									Module1.wk_PaintType = this.Ds1.Tables["EngID"].Rows[0]["PaintTy"].ToString();
								}
							}
							Settings.Default.PASSTEXT = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(this.txtPassword.Text), null, DataProtectionScope.CurrentUser));
							Settings.Default.NAMETEXT = Module1.wk_UserName;
							if (this.chkAutoWebLogin.Checked)
							{
								Settings.Default.AutoWebLogin = "Y";
							}
							else
							{
								Settings.Default.AutoWebLogin = "N";
							}
							Module1.LanguageType = this._comboValue[this.cbLanguage.SelectedIndex];
							Settings.Default.LanguageTy = Module1.LanguageType;
							Settings.Default.BrowserTy = this._comboBrowser[this.cbBrowser.SelectedIndex];
							Settings.Default.Save();
							if (this._comboValue[this.cbLanguage.SelectedIndex] == "K")
							{
								MessageBox.Show("등록 되었습니다");
							}
							this.Close();
						}
						else
						{
							// The ID exists but no pair matched: only the password is cleared and
							// one failure counted.
							MessageBox.Show(" The password was wrong ", " Information ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.txtPassword.Text = "";
							this.iCount++;
							this.txtPassword.Focus();
						}
					}
					// Runs after both success and password failure, removing every "EU" substring,
					// e.g. "'EU1','B'" becomes "'1','B'".
					if (Module1.wk_PaintType != null)
					{
						Module1.wk_PaintType = Module1.wk_PaintType.Replace("EU", "");
					}
					this.Conn.Close();
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Setting SelectedIndex 0 gives each combo a default that stays when no saved code
		/// matches.
		/// </summary>
		private void LogIn_Load(object sender, EventArgs e)
		{
			this.cbLanguage.Items.Clear();
			this._comboValue.Clear();
			this.cbLanguage.Items.Add("한글(Korean)");
			this._comboValue.Add("K");
			this.cbLanguage.Items.Add("영문(English)");
			this._comboValue.Add("E");
			this.cbLanguage.SelectedIndex = 0;
			this.lblVer.Text = "Ver : " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			if (Settings.Default.AutoWebLogin == "Y")
			{
				this.chkAutoWebLogin.Checked = true;
			}
			if (!string.IsNullOrEmpty(Settings.Default.LanguageTy))
			{
				int num = 0;
				while (true)
				{
					if (num > this.cbLanguage.Items.Count - 1)
					{
						break;
					}
					if (Settings.Default.LanguageTy == this._comboValue[num])
					{
						this.cbLanguage.SelectedIndex = num;
					}
					if (num > this.cbLanguage.Items.Count - 1)
					{
						break;
					}
					num++;
				}
			}
			this.cbBrowser.Items.Clear();
			this._comboBrowser.Clear();
			this.cbBrowser.Items.Add("Chrome");
			this._comboBrowser.Add("chrome");
			this.cbBrowser.Items.Add("Internet Explorer");
			this._comboBrowser.Add("iexplore");
			this.cbBrowser.SelectedIndex = 0;
			if (!string.IsNullOrEmpty(Settings.Default.BrowserTy))
			{
				int num = 0;
				while (true)
				{
					if (num > this.cbBrowser.Items.Count - 1)
					{
						break;
					}
					if (Settings.Default.BrowserTy == this._comboBrowser[num])
					{
						this.cbBrowser.SelectedIndex = num;
					}
					if (num > this.cbBrowser.Items.Count - 1)
					{
						break;
					}
					num++;
				}
			}
		}

		/// <summary>
		/// Saves the ID box on every close, successful or not.
		/// </summary>
		private void LogIn_FormClosing(object sender, FormClosingEventArgs e)
		{
			Settings.Default.IDTEXT = this.txtID.Text;
			Settings.Default.Save();
		}

		private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._comboValue[this.cbLanguage.SelectedIndex] == "K")
			{
				this.chkAutoWebLogin.Text = "웹 사이트 자동 로그인";
			}
			else
			{
				this.chkAutoWebLogin.Text = "Auto Web Login.";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both combos are DropDownList, so only listed items can be selected; the password box
		/// masks input with '*'.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LogIn));
			this.cbLanguage = new ComboBox();
			this.btnLogin = new Button();
			this.txtPassword = new TextBox();
			this.txtID = new TextBox();
			this.lblVer = new Label();
			this.chkAutoWebLogin = new CheckBox();
			this.cbBrowser = new ComboBox();
			this.label1 = new Label();
			base.SuspendLayout();
			this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbLanguage.FormattingEnabled = true;
			this.cbLanguage.Location = new Point(227, 122);
			this.cbLanguage.Name = "cbLanguage";
			this.cbLanguage.Size = new Size(169, 20);
			this.cbLanguage.TabIndex = 19;
			this.cbLanguage.SelectedIndexChanged += new EventHandler(cbLanguage_SelectedIndexChanged);
			this.btnLogin.BackgroundImage = Resources.login_btn;
			this.btnLogin.BackgroundImageLayout = ImageLayout.Center;
			this.btnLogin.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnLogin.Location = new Point(399, 68);
			this.btnLogin.Margin = new Padding(3, 4, 3, 4);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new Size(150, 51);
			this.btnLogin.TabIndex = 18;
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += new EventHandler(btnLogin_Click);
			this.txtPassword.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtPassword.Location = new Point(227, 97);
			this.txtPassword.Margin = new Padding(3, 4, 3, 4);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(169, 22);
			this.txtPassword.TabIndex = 17;
			this.txtPassword.KeyPress += new KeyPressEventHandler(txtPassword_KeyPress);
			this.txtID.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtID.Location = new Point(227, 68);
			this.txtID.Margin = new Padding(3, 4, 3, 4);
			this.txtID.Name = "txtID";
			this.txtID.Size = new Size(169, 22);
			this.txtID.TabIndex = 16;
			this.txtID.KeyPress += new KeyPressEventHandler(txtID_KeyPress);
			this.lblVer.AutoSize = true;
			this.lblVer.Location = new Point(406, 125);
			this.lblVer.Name = "lblVer";
			this.lblVer.Size = new Size(0, 12);
			this.lblVer.TabIndex = 20;
			this.chkAutoWebLogin.AutoSize = true;
			this.chkAutoWebLogin.Location = new Point(26, 102);
			this.chkAutoWebLogin.Name = "chkAutoWebLogin";
			this.chkAutoWebLogin.Size = new Size(76, 16);
			this.chkAutoWebLogin.TabIndex = 21;
			this.chkAutoWebLogin.Text = "웹 사이트";
			this.chkAutoWebLogin.UseVisualStyleBackColor = true;
			this.cbBrowser.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbBrowser.FormattingEnabled = true;
			this.cbBrowser.Location = new Point(79, 122);
			this.cbBrowser.Name = "cbBrowser";
			this.cbBrowser.Size = new Size(121, 20);
			this.cbBrowser.TabIndex = 22;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(24, 125);
			this.label1.Name = "label1";
			this.label1.Size = new Size(52, 12);
			this.label1.TabIndex = 23;
			this.label1.Text = "Browser";
			base.AutoScaleDimensions = new SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.BackgroundImage = Resources.Login;
			base.ClientSize = new Size(565, 149);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.cbBrowser);
			base.Controls.Add(this.chkAutoWebLogin);
			base.Controls.Add(this.lblVer);
			base.Controls.Add(this.cbLanguage);
			base.Controls.Add(this.btnLogin);
			base.Controls.Add(this.txtPassword);
			base.Controls.Add(this.txtID);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "LogIn";
			this.Text = "LogIn.";
			base.Load += new EventHandler(LogIn_Load);
			base.FormClosing += new FormClosingEventHandler(LogIn_FormClosing);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
