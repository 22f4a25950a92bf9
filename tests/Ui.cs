using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ia.Tests
{
	// Drives the program's forms on a UI thread of their own, answering message boxes as Answer says.
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly List<string> Boxes = new List<string>();
		/// <summary>
		/// The result given to each answered box; Reset sets it back to Yes.
		/// </summary>
		public static DialogResult Answer = DialogResult.Yes;
		/// <summary>
		/// Boxes already recorded, so a box still visible on the next tick is not logged or
		/// answered twice.
		/// </summary>
		static readonly HashSet<Form> answered = new HashSet<Form>();

		public static readonly string Server = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("ISP_PORT");
		public static readonly string ServerLog = Environment.GetEnvironmentVariable("ISP_LOG");
		public static readonly string StubsLog = Environment.GetEnvironmentVariable("STUBS_LOG");

		// Mono's WinForms posts to the first thread that used it, so every test runs on this one.
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			Exception error = null;
			ManualResetEvent done = new ManualResetEvent(false);
			work.Add(() => {
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) => AnswerBoxes();
				timer.Start();
				// Failures are kept instead of thrown here, so the forms are still disposed and
				// the waiting caller is released.
				try { body(); } catch (Exception ex) { error = ex; }
				timer.Dispose();
				// Disposing every open form leaves the next test with none.
				foreach (Form form in Open<Form>()) form.Dispose();
				done.Set();
			});
			done.WaitOne();
			// Reflection calls wrap failures in TargetInvocationException, so the inner exception
			// is rethrown with its original stack trace.
			if (error != null) ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
		}

		static void AnswerBoxes()
		{
			foreach (Form box in Open<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !answered.Contains(f))) {
				answered.Add(box);
				// msgbox_text is a private field read from Mono's MessageBoxForm.
				lock (Boxes) Boxes.Add((string)box.GetType().GetField("msgbox_text", All).GetValue(box));
				// Setting DialogResult through BeginInvoke lets the box close from its own modal
				// loop after this tick returns.
				box.BeginInvoke((MethodInvoker)(() => box.DialogResult = Answer));
			}
		}

		public static List<T> Open<T>() where T : Form
		{
			return Application.OpenForms.Cast<Form>().OfType<T>().ToList();
		}

		public static void Until(Func<bool> done, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done()) {
				// The timeout message lists open form titles and boxes seen, to show what was
				// still pending.
				if (DateTime.Now > end) throw new TimeoutException("condition not met; open: " + string.Join(", ", Open<Form>().Select(f => f.Text)) + "; boxes: " + string.Join(" | ", Boxes));
				// DoEvents keeps the forms and timers running while waiting, including the one
				// that answers boxes.
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		public static bool BoxSaid(string text)
		{
			lock (Boxes) return Boxes.Any(b => b.Contains(text));
		}

		public static string Read(string log)
		{
			return File.Exists(log) ? File.ReadAllText(log) : "";
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, All).Invoke(target, args);
		}

		public static T Get<T>(object target, string field)
		{
			// Reads fields only, not properties; a name that matches no field makes GetField give
			// null, so this throws NullReferenceException.
			return (T)target.GetType().GetField(field, All).GetValue(target);
		}

		public static ApplicationSettingsBase Settings
		{
			get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ia.Properties.Settings").GetProperty("Default", All).GetValue(null); }
		}

		// Settings as on a first start, the server addresses on the stand-in, no line up and no box seen.
		public static void Reset()
		{
			ApplicationSettingsBase set = Settings;
			set["UserName"] = "";
			set["Password"] = "";
			set["IsSavePassword"] = false;
			set["UserDialError"] = "";
			set["CloseAction"] = 0;
			set["CloseActionSaved"] = false;
			// Only the first-start values are saved; the server addresses set below stay in memory
			// for this run.
			set.Save();
			set["ServerParamsUrl"] = Server + "/ics/index.php?controller=Client&action=Params";
			set["UpdateUrl"] = Server + "/ics/index.php?controller=Client&action=update";
			set["SmsUrl"] = Server + "/sms";
			string connections = Path.Combine(Path.GetTempPath(), "DotRas");
			if (Directory.Exists(connections)) Directory.Delete(connections, true);
			File.WriteAllText(ServerLog, "");
			File.WriteAllText(StubsLog, "");
			lock (Boxes) Boxes.Clear();
			Answer = DialogResult.Yes;
			MainForm.speedTestUrl = "";
		}

		// A shown main window, as the program opens it from the folder of ia.exe.
		public static MainForm Shown()
		{
			MainForm form = new MainForm();
			// startupPath is set by hand because the form is not started through Main;
			// BaseDirectory is the folder the tests run from.
			typeof(MainForm).GetField("startupPath", All).SetValue(form, AppDomain.CurrentDomain.BaseDirectory);
			form.Show();
			Until(() => form.IsHandleCreated);
			return form;
		}

		// Types the account and password and clicks picLogon; waits until the dial has ended.
		public static MainForm Dial(string user, string password, bool connected = true)
		{
			MainForm form = Shown();
			Get<TextBox>(form, "tbUserName").Text = user;
			Get<TextBox>(form, "tbPassword").Text = password;
			Call(form, "PicLogonClick", form, EventArgs.Empty);
			if (connected) {
				Until(() => Get<bool>(form, "isConnected"));
				// Also waits for backgroundWorker1, so the work after connecting is finished
				// before the caller checks it.
				Until(() => !Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker1").IsBusy);
			}
			return form;
		}
	}
}
