using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ia.Tests
{
	public class MainFormTests
	{
		const string User = "13800000000";
		const string Password = "123456";
		static readonly string Line = Path.Combine(Path.GetTempPath(), "DotRas", "SELMELIN_PPPOE");

		static string Status(MainForm form)
		{
			return Ui.Get<Label>(form, "labStatus").Text;
		}

		static string[] StubLines()
		{
			// Splitting on '\n' leaves a trailing empty string when the log ends with a newline,
			// which the adapter-repair test expects as its last element.
			return Ui.Read(Ui.StubsLog).Split('\n');
		}

		[Fact]
		public void StartOpensMainWindowAndFillsSavedAccount()
		{
			Ui.Reset();
			Ui.Settings["UserName"] = User;
			Ui.Settings["Password"] = Password;
			Ui.Settings["IsSavePassword"] = true;
			Ui.Settings.Save();
			string user = null, password = null;
			bool shaped = false;
			Ui.Run(() => {
				// Main blocks in Application.Run on this thread, so the checks run from a WinForms
				// timer on the same loop: it polls every 200 ms until the main form is visible,
				// reads it, then closes it so Main returns.
				Timer look = new Timer { Interval = 200 };
				look.Tick += (s, e) => {
					MainForm form = Ui.Open<MainForm>().FirstOrDefault();
					if (form == null || !form.Visible) return;
					look.Stop();
					user = Ui.Get<TextBox>(form, "tbUserName").Text;
					password = Ui.Get<TextBox>(form, "tbPassword").Text;
					// The window counts as shaped when it has both a clipping region and a
					// background image.
					shaped = form.Region != null && form.BackgroundImage != null;
					form.Close();
				};
				look.Start();
				// Main is private in an internal class, so it is reached by reflection; Ui.Run
				// unwraps the TargetInvocationException if it throws.
				typeof(MainForm).Assembly.GetType("ia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
			});
			Assert.Equal(User, user);
			Assert.Equal(Password, password);
			Assert.True(shaped);
			// Starting must also record the assembly version under SOFTWARE\ia in the
			// local-machine registry.
			Assert.Equal(typeof(MainForm).Assembly.GetName().Version.ToString(), Registry.LocalMachine.OpenSubKey("SOFTWARE\\ia").GetValue("version"));
		}

		[Fact]
		public void DialConnectsThenFetchesParamsOpensPagesAndSendsSavedErrors()
		{
			Ui.Reset();
			// A saved error list from an earlier failed dial; after connecting it must be sent to
			// the server and then cleared, as the last assertion checks.
			Ui.Settings["UserDialError"] = "691,";
			Ui.Run(() => {
				MainForm form = Ui.Dial(User, Password);
				Assert.Equal("拨号成功，已连接移动互联网", Status(form));
				Assert.Equal(User, Ui.Get<Label>(form, "labShowUserAccount").Text);
				Assert.True(Ui.Get<ToolStripMenuItem>(form, "网络测速ToolStripMenuItem").Enabled);
				Assert.False(Ui.Get<TextBox>(form, "tbUserName").Enabled);
				Assert.True(Ui.Get<NotifyIcon>(form, "notifyIcon1").Visible);
				Assert.Equal(Ui.Server + "/ad.html", Ui.Get<string>(form, "adUrl"));
				Assert.Equal(Ui.Server + "/speed.bin", MainForm.speedTestUrl);
			});
			string server = Ui.Read(Ui.ServerLog);
			Assert.Contains("action=Params&u=" + User, server);
			// The saved list is sent as stored, trailing comma included; the value after i= is not
			// checked.
			Assert.Contains("/dial_error?u=" + User + "&e=691,&i=", server);
			Assert.Contains("action=update", server);
			string[] stubs = StubLines();
			// Started programs are logged as name, space, arguments, so a trailing space means the
			// program got no arguments.
			Assert.Contains("mon.exe ", stubs);
			Assert.Contains("mmon.exe ", stubs);
			Assert.Contains("iexplore.exe " + Ui.Server + "/notice.html", stubs);
			Assert.Contains("iexplore.exe " + Ui.Server + "/portal.html", stubs);
			Assert.Equal("", Ui.Settings["UserDialError"]);
		}

		[Fact]
		public void WrongPasswordRetriesOnceThenShows691AndKeepsTheCodes()
		{
			Ui.Reset();
			Ui.Run(() => {
				// Passing false makes Dial return right after the click instead of waiting for
				// isConnected, since this dial must fail.
				MainForm form = Ui.Dial(User, "wrong", false);
				Ui.Until(() => Ui.BoxSaid("错误代码：691"));
				Assert.False(Ui.Get<bool>(form, "isConnected"));
			});
			// Two failures are kept below but only one box appears, so the first 691 is retried
			// without telling the user.
			Assert.Single(Ui.Boxes);
			Assert.Contains("用户名或密码错误", Ui.Boxes[0]);
			// Each failed attempt appends its code and a comma.
			Assert.Equal("691,691,", Ui.Settings["UserDialError"]);
		}

		[Fact]
		public void RememberedPasswordIsSavedForTheNextStart()
		{
			Ui.Reset();
			Ui.Run(() => Ui.Dial(User, Password));
			// Reload reads back what was persisted, so this checks storage, not values still held
			// in memory.
			Ui.Settings.Reload();
			Assert.Equal(User, Ui.Settings["UserName"]);
			Assert.Equal(Password, Ui.Settings["Password"]);
			Assert.Equal(true, Ui.Settings["IsSavePassword"]);
		}

		[Fact]
		public void DroppedLineLogsOutAndTellsTheUser()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Dial(User, Password);
				// Waiting until the time label shows elapsed time ensures the connection is being
				// watched before the line is cut.
				Ui.Until(() => Ui.Get<Label>(form, "labShowTime").Text.StartsWith("0小时0分钟"));
				File.Delete(Line);
				Ui.Until(() => Ui.Open<MessageForm>().Any(m => m.message == "连接已断开，请稍后再拨号。"));
				Ui.Until(() => Status(form) == "已断开连接");
			});
		}

		[Fact]
		public void LostNetworkLogsOutAndTellsTheUser()
		{
			string adapter = Environment.GetEnvironmentVariable("CLIENT_IFACE");
			// Switching a real adapter off only happens inside the namespace made by tests/run.sh,
			// which names the adapter in CLIENT_IFACE.
			Assert.False(string.IsNullOrEmpty(adapter), "run through tests/run.sh, inside its network namespace");
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Dial(User, Password);
				System.Diagnostics.Process.Start("ip", "link set " + adapter + " down").WaitForExit();
				try {
					Ui.Until(() => Ui.Open<MessageForm>().Any(m => m.message == "连接已断开，请稍后再拨号。"));
					Ui.Until(() => Status(form) == "已断开连接");
				} finally {
					// The adapter is brought back even if the waits time out, so later tests can
					// still dial.
					System.Diagnostics.Process.Start("ip", "link set " + adapter + " up").WaitForExit();
				}
			});
			// Losing the network must also hang up, which removes the connection file.
			Assert.False(File.Exists(Line));
		}

		[Fact]
		public void HeartbeatSendsTheEncodedUser()
		{
			Ui.Reset();
			Ui.Run(() => {
				Ui.Dial(User, Password);
				// The heartbeat URL carries 32 hex characters, four digits, 01 and then the plain
				// user; the wait is 40 seconds instead of the default 20 because the heartbeat is
				// periodic.
				Ui.Until(() => Regex.IsMatch(Ui.Read(Ui.ServerLog), "/online\\?u=[0-9a-f]{32}[0-9]{4}01" + User), 40);
			});
		}

		[Fact]
		public void LogonButtonWhileConnectedDisconnects()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Dial(User, Password);
				// As under a debugger on Windows, a control touched off its own thread throws.
				Control.CheckForIllegalCrossThreadCalls = true;
				try {
					Ui.Call(form, "PicLogonClick", form, EventArgs.Empty);
					Ui.Until(() => Status(form) == "已断开连接");
				} finally {
					// Restored because every test shares this thread and the later ones expect
					// cross-thread checks off.
					Control.CheckForIllegalCrossThreadCalls = false;
				}
				Assert.True(Ui.Get<TextBox>(form, "tbUserName").Enabled);
				Assert.False(Ui.Get<bool>(form, "isConnected"));
				// The connection timer must be stopped after logout.
				Assert.False(Ui.Get<System.Windows.Forms.Timer>(form, "timer2").Enabled);
			});
			Assert.False(File.Exists(Line));
		}

		[Fact]
		public void CloseButtonAsksAndRemembersTheTrayChoice()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				Ui.Call(form, "PictureBox2MouseClick", form, null);
				OnCloseForm prompt = Ui.Open<OnCloseForm>().Single();
				Ui.Until(() => prompt.Visible);
				// radioButton1 picks hiding to the tray and checkBox1 asks to remember it; these
				// are saved as CloseAction 1 and CloseActionSaved true.
				Ui.Get<RadioButton>(prompt, "radioButton1").Checked = true;
				Ui.Get<CheckBox>(prompt, "checkBox1").Checked = true;
				Ui.Call(prompt, "pictureBox1_Click", prompt, EventArgs.Empty);
				Ui.Until(() => !form.Visible);
				Assert.True(Ui.Get<NotifyIcon>(form, "notifyIcon1").Visible);
			});
			Ui.Settings.Reload();
			Assert.Equal(1, Ui.Settings["CloseAction"]);
			Assert.Equal(true, Ui.Settings["CloseActionSaved"]);
		}

		[Fact]
		public void SavedExitChoiceAndExitMenuCloseAndLogOut()
		{
			Ui.Reset();
			// A remembered exit choice makes the close button exit at once with no prompt, hanging
			// up the line first.
			Ui.Settings["CloseAction"] = 2;
			Ui.Settings["CloseActionSaved"] = true;
			Ui.Run(() => {
				MainForm form = Ui.Dial(User, Password);
				Ui.Call(form, "PictureBox2MouseClick", form, null);
				Assert.True(form.IsDisposed);
				Assert.False(File.Exists(Line));
				Assert.Empty(Ui.Open<OnCloseForm>());
				form = Ui.Shown();
				// The exit menu item asks for confirmation in a message box, which Ui answers Yes,
				// and the form is disposed before PerformClick returns.
				Ui.Get<ContextMenuStrip>(form, "cmAcct").Items.Cast<ToolStripItem>().Single(i => i.Text == "退出程序").PerformClick();
				Assert.True(form.IsDisposed);
			});
			Assert.Contains("是否要断开网络并退出程序？", Ui.Boxes);
		}

		[Fact]
		public void ForgetItemInAccountMenuBringsThePromptBack()
		{
			Ui.Reset();
			Ui.Settings["CloseAction"] = 1;
			Ui.Settings["CloseActionSaved"] = true;
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				// This item clears only CloseActionSaved, so the next close shows the prompt again
				// and the window stays visible.
				Ui.Get<ContextMenuStrip>(form, "cmAcct").Items.Cast<ToolStripItem>().Single(i => i.Text == "删除退出记忆").PerformClick();
				Assert.Equal(false, Ui.Settings["CloseActionSaved"]);
				Ui.Call(form, "PictureBox2MouseClick", form, null);
				Assert.Single(Ui.Open<OnCloseForm>());
				Assert.True(form.Visible);
			});
		}

		[Fact]
		public void ClickingAccountBoxClearsOnlyThePlaceholder()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				TextBox box = Ui.Get<TextBox>(form, "tbUserName");
				// The placeholder is the box's initial text; a click clears the placeholder but
				// never a typed account.
				Assert.Equal("输入帐号", box.Text);
				Ui.Call(form, "TbUserNameMouseClick", box, null);
				Assert.Equal("", box.Text);
				box.Text = User;
				Ui.Call(form, "TbUserNameMouseClick", box, null);
				Assert.Equal(User, box.Text);
			});
		}

		[Fact]
		public void MinimiseHidesToTrayAndTrayClickRestores()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				NotifyIcon tray = Ui.Get<NotifyIcon>(form, "notifyIcon1");
				// Minimising hides the window and shows the tray icon instead.
				Ui.Call(form, "PictureBox1MouseClick", form, null);
				Ui.Until(() => !form.Visible && tray.Visible);
				Ui.Call(form, "NotifyIcon1MouseClick", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				// Shown again under the program's own message loop; a test's DoEvents loop leaves it hidden under Mono.
				Ui.Until(() => form.WindowState == FormWindowState.Normal && !tray.Visible);
			});
		}

		[Fact]
		public void SelfServicePagesOpenInTheBrowser()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				Ui.Call(form, "修改密码ToolStripMenuItemClick", form, EventArgs.Empty);
				Ui.Call(form, "时长统计ToolStripMenuItemClick", form, EventArgs.Empty);
				Ui.Call(form, "PicPasswordClick", form, EventArgs.Empty);
				Ui.Call(form, "pictureBox4_MouseClick", form, null);
				// The four handlers each open one page, giving four browser launches in the log.
				Ui.Until(() => StubLines().Count(l => l.StartsWith("iexplore.exe ")) == 4);
			});
			// Three of the four pages share the self-service address; the fourth is the provider's
			// home page.
			Assert.Equal(3, StubLines().Count(l => l == "iexplore.exe http://203.0.113.100:809"));
			Assert.Contains("iexplore.exe http://home.provider.example/", StubLines());
		}

		[Fact]
		public void AdapterRepairDisablesThenEnablesAndTellsTheUser()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				Ui.Call(form, "网卡修复ToolStripMenuItemClick", form, EventArgs.Empty);
				Assert.Contains(Ui.Open<MessageForm>(), m => m.message.StartsWith("网卡修复完成"));
			});
			// The exact order is disable and then enable the named adapter; the empty last element
			// comes from the log's final newline.
			Assert.Equal(new[] { "netsh interface set interface name=本地连接 admin=disabled", "netsh interface set interface name=本地连接 admin=enabled", "" }, StubLines());
		}

		[Fact]
		public void UpgradeStartsUpdaterOnlyForNewerVersion()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				Ui.Call(form, "SaveRegistData", "version", "0.9.0.0");
				Ui.Call(form, "在线升级ToolStripMenuItem1Click", form, EventArgs.Empty);
				Ui.Until(() => StubLines().Contains("autoUpdate.exe "));
				Assert.Empty(Ui.Open<MessageForm>());
				Ui.Call(form, "SaveRegistData", "version", "1.0.0.0");
				Ui.Call(form, "在线升级ToolStripMenuItemClick", form, EventArgs.Empty);
				Assert.Contains(Ui.Open<MessageForm>(), m => m.message.Contains("已经是"));
			});
			Assert.Single(StubLines(), "autoUpdate.exe ");
		}

		[Fact]
		public void HelpOpensTheHelpFileBesideTheProgram()
		{
			Ui.Reset();
			Ui.Run(() => {
				// The program's ApplicationBase ends with '/'; the test host's does not.
				AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetMethod("getSetup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(AppDomain.CurrentDomain, null);
				setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
				Ui.Call(Ui.Shown(), "帮助ToolStripMenuItemClick", null, EventArgs.Empty);
				Ui.Until(() => StubLines().Contains("help_cz.chm "));
			});
		}

		[Fact]
		public void AboutShowsTheVersion()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				Ui.Call(form, "关于ToolStripMenuItemClick", form, EventArgs.Empty);
				MessageForm about = Ui.Open<MessageForm>().Single();
				Ui.Until(() => about.Visible);
				// The label joins a fixed prefix, the assembly version and a fixed suffix.
				Assert.Equal("当前版本：" + typeof(MainForm).Assembly.GetName().Version + "(+)_U", about.Controls.OfType<Label>().Single().Text);
			});
		}

		[Fact]
		public void SmsLinkShowsTheServersQuotedTextOrAsksForTheNumber()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				Ui.Call(form, "pictureBox5_Click", form, EventArgs.Empty);
				// While the account box still holds its placeholder, the link first asks for a
				// phone number.
				Ui.Until(() => Ui.BoxSaid("请输入手机号码"));
				Ui.Get<TextBox>(form, "tbUserName").Text = User;
				Ui.Call(form, "pictureBox5_Click", form, EventArgs.Empty);
				Ui.Until(() => Ui.BoxSaid("验证码已发送到手机" + User + "，请查收短信"));
			});
			// The request carries the typed number and the flags server=1 and newuser=0.
			Assert.Contains("/sms?phone=" + User + "&server=1&newuser=0", Ui.Read(Ui.ServerLog));
		}
	}
}
