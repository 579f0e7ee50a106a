/*
 * Tests the LogIn dialog against the service: the language relabelling, English and Korean log-ins
 * that fill Module1's wk_ fields and the saved settings, failed tries, and Enter as a submit key.
 * Open shows a dialog with its boxes filled in. Type sends characters to a control's window
 * procedure as WM_CHAR messages, so the key handling runs as if they were typed.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ColorMeasure_APP_x86;
using ColorMeasure_APP_x86.Properties;
using Xunit;

public class LogInTests
{
	private static LogIn Open(string id, string password, int language)
	{
		LogIn logIn = new LogIn();
		logIn.Show();
		logIn.txtID.Text = id;
		logIn.txtPassword.Text = password;
		logIn.cbLanguage.SelectedIndex = language;
		return logIn;
	}

	private static void Type(Control box, string keys)
	{
		foreach (char key in keys)
		{
			// Each char goes as wParam, so "\r" arrives as Enter.
			Message message = Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)key, IntPtr.Zero);
			box.WindowTarget.OnMessage(ref message);
		}
	}

	[Fact]
	public void ChoosingALanguageRelabelsTheCheckBox()
	{
		using (LogIn logIn = Open("", "", 0))
		{
			Assert.Equal("웹 사이트 자동 로그인", logIn.Controls["chkAutoWebLogin"].Text);
			logIn.cbLanguage.SelectedIndex = 1;
			Assert.Equal("Auto Web Login.", logIn.Controls["chkAutoWebLogin"].Text);
		}
	}

	[Fact]
	public void EnglishUserLogsInAndTheSettingsComeBack()
	{
		using (Ui ui = new Ui())
		{
			LogIn logIn = Open("tester", "test1234", 1);
			((ComboBox)logIn.Controls["cbBrowser"]).SelectedIndex = 1;
			logIn.btnLogin.PerformClick();
			Assert.True(logIn.IsDisposed);
			Assert.Empty(ui.Messages);
			Assert.Equal(new[] { "tester", "Test User", "'1','2'" }, new[] { Module1.wk_UserID, Module1.wk_UserName, Module1.wk_PaintType });
			// Reload rereads the stored settings, so the asserts below check what was saved rather
			// than the values in memory.
			Settings.Default.Reload();
			Assert.Equal("tester", Settings.Default.IDTEXT);
			// The saved password is read back through DPAPI for the current user, so the setting
			// holds protected bytes in Base64.
			Assert.Equal("test1234", Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Settings.Default.PASSTEXT), null, DataProtectionScope.CurrentUser)));
			using (LogIn again = new LogIn())
			{
				again.Show();
				Assert.Equal(1, again.cbLanguage.SelectedIndex);
				Assert.Equal(1, ((ComboBox)again.Controls["cbBrowser"]).SelectedIndex);
			}
		}
	}

	[Fact]
	public void KoreanUserLogsInWhateverIsTypedAsBrowser()
	{
		using (Ui ui = new Ui())
		{
			LogIn logIn = Open("hong", "hong1234", 0);
			Type(logIn.Controls["cbBrowser"], "Firefox");
			logIn.btnLogin.PerformClick();
			Assert.True(logIn.IsDisposed);
			Assert.Equal(new[] { "등록 되었습니다" }, ui.Messages);
			Assert.Equal(new[] { "hong", "홍길동", "'3'" }, new[] { Module1.wk_UserID, Module1.wk_UserName, Module1.wk_PaintType });
		}
	}

	[Fact]
	public void WrongIdThenWrongPasswordThenTooManyTries()
	{
		using (Ui ui = new Ui())
		{
			LogIn logIn = Open("nobody", "test1234", 1);
			logIn.btnLogin.PerformClick();
			// An unknown ID empties both boxes, while a wrong password below empties only the
			// password box.
			Assert.Equal("", logIn.txtID.Text + logIn.txtPassword.Text);
			logIn.txtID.Text = "tester";
			logIn.txtPassword.Text = "wrong";
			logIn.btnLogin.PerformClick();
			Assert.Equal("tester", logIn.txtID.Text);
			Assert.Equal("", logIn.txtPassword.Text);
			logIn.txtPassword.Text = "test1234";
			logIn.btnLogin.PerformClick();
			// The third click gives Exit and no log-in even though the password is now right, so
			// after two failed tries the dialog gives up.
			Assert.Equal(new[] { " The ID could not find ", " The password was wrong ", " Exit " }, ui.Messages);
			Assert.True(logIn.IsDisposed);
			Assert.Null(Module1.wk_UserID);
		}
	}

	[Fact]
	public void EnterInEitherBoxLogsIn()
	{
		using (Ui ui = new Ui())
		{
			LogIn logIn = Open("nobody", "", 1);
			Type(logIn.txtID, "\r");
			Assert.Equal(new[] { " The ID could not find " }, ui.Messages);
			logIn.txtID.Text = "tester";
			logIn.txtPassword.Text = "test1234";
			Type(logIn.txtPassword, "\r");
			Assert.Equal("tester", Module1.wk_UserID);
			Assert.True(logIn.IsDisposed);
		}
	}
}
