using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SharpPcap.LibPcap;
using Xunit;

namespace ia.Tests
{
	public class ToolFormTests
	{
		static T Open<T>(MainForm form, string handler) where T : Form
		{
			Ui.Call(form, handler, form, EventArgs.Empty);
			T tool = Ui.Open<T>().Single();
			Ui.Until(() => tool.Visible);
			return tool;
		}

		[Fact]
		public void SpeedTestDownloadsTheServersAddressOrSaysThereIsNone()
		{
			Ui.Reset();
			Ui.Run(() => {
				MainForm form = Ui.Dial("13800000000", "123456");
				TestSpeedForm speed = Open<TestSpeedForm>(form, "网络测速ToolStripMenuItemClick");
				Ui.Call(speed, "pictureBox1_Click", speed, EventArgs.Empty);
				// The download runs inside the click handler, so the labels are final when the
				// call returns.
				Assert.Equal("100%", Ui.Get<Label>(speed, "labStatus").Text);
				Assert.Matches("^[0-9.]+M/S$", Ui.Get<Label>(speed, "labAverageVal").Text);
				// A response without a length is still measured.
				MainForm.speedTestUrl = Ui.Server + "/speed.bin?unsized";
				Ui.Call(speed, "pictureBox1_Click", speed, EventArgs.Empty);
				Assert.Matches("^[0-9.]+M/S$", Ui.Get<Label>(speed, "labAverageVal").Text);
				// NULL means no download address; the box it raises must be the only one seen in
				// this test.
				MainForm.speedTestUrl = "NULL";
				Ui.Call(speed, "pictureBox1_Click", speed, EventArgs.Empty);
			});
			Assert.Contains("/speed.bin", Ui.Read(Ui.ServerLog));
			Assert.Equal(new[] { "没有可用的下载地址。" }, Ui.Boxes);
		}

		// Runs only inside the namespace that tests/run.sh makes, where ia-ac holds the access concentrator.
		[Fact]
		public void FaultCheckFindsTheAccessServerOnlyWhileItRuns()
		{
			string netns = Environment.GetEnvironmentVariable("PPPOE_NETNS");
			Assert.False(string.IsNullOrEmpty(netns), "run through tests/run.sh, inside its network namespace");
			Ui.Reset();
			string found = null, missing = null;
			Color picture = Color.Empty, third = Color.Empty;
			Ui.Run(() => {
				MainForm form = Ui.Shown();
				InspectForm inspect = Open<InspectForm>(form, "故障检测ToolStripMenuItemClick");
				Label label = Ui.Get<Label>(inspect, "label1");
				// -F keeps pppoe-server in the foreground so Kill stops it; the one-second sleep
				// gives it time to start before the check.
				Process server = Process.Start("ip", "netns exec " + netns + " pppoe-server -I " + Environment.GetEnvironmentVariable("PPPOE_IFACE") + " -F");
				Thread.Sleep(1000);
				try {
					Ui.Call(inspect, "pictureBox2_Click", inspect, EventArgs.Empty);
					found = label.Text;
				} finally {
					server.Kill();
					server.WaitForExit();
				}
				Ui.Call(inspect, "pictureBox2_Click", inspect, EventArgs.Empty);
				missing = label.Text;
				// One pixel is compared with the inspect_pic_3 resource to confirm that the
				// failure picture is shown once the server is gone.
				picture = ((Bitmap)Ui.Get<PictureBox>(inspect, "pictureBox4").Image).GetPixel(0, 0);
				third = ((Bitmap)typeof(MainForm).Assembly.GetType("ia.Properties.Resources").GetProperty("inspect_pic_3", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).GetPixel(0, 0);
			});
			Assert.Contains("第三步：未发现网络故障", found);
			Assert.Contains("第三步：无法连接到接入服务器", missing);
			Assert.Equal(third, picture);
		}

		[Fact]
		public void NetCardCountSkipsOnlyVmAdapters()
		{
			int count = 0;
			Ui.Run(() => {
				InspectForm inspect = new InspectForm();
				count = (int)Ui.Call(inspect, "GetNetCardCount");
			});
			// Only descriptions starting with VM are skipped; a device with no description still
			// counts.
			Assert.Equal(LibPcapLiveDeviceList.New().Count(d => !(d.Description ?? "").StartsWith("VM")), count);
			Assert.True(count >= 2);
		}
	}
}
