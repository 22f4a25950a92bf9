/*
 * Measures download speed from the address in MainForm.speedTestUrl. It fills a progress bar and
 * percentage while reading, shows a per-second rate from a timer, and shows the average rate when
 * the download ends. The read loop runs on the UI thread and calls DoEvents after each buffer,
 * which lets timer ticks and repaints run between reads. The loop and the Tick handler share
 * currentDownloadedSize. The window is shaped from its background bitmap and dragged with the left
 * mouse button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ia.Properties;

namespace ia
{
	public partial class TestSpeedForm : Form
	{
		private Point mouseOffset;

		private bool isMouseDown;

		/// <summary>
		/// Total bytes read so far in the current download, written by the read loop and read by
		/// timer1_Tick.
		/// </summary>
		private long currentDownloadedSize;

		/// <summary>
		/// The byte total at the last tick that showed a rate; each download resets it to zero.
		/// </summary>
		private long lastDownloadedSize;

		public TestSpeedForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Unions one-pixel-high rectangles for each horizontal run of pixels that differ from
		/// TransparentColor, row by row, starting from an empty region.
		/// </summary>
		private Region BmpRgn(Bitmap Picture, Color TransparentColor)
		{
			int width = Picture.Width;
			int height = Picture.Height;
			Region region = new Region();
			region.MakeEmpty();
			Rectangle rectangle = default(Rectangle);
			rectangle.Height = 1;
			int previousOpaque = 0;
			int column = 0;
			for (int row = 0; row < height; row++)
			{
				previousOpaque = 0;
				column = 0;
				while (column < width)
				{
					Color pixel = Picture.GetPixel(column, row);
					if (column == width - 1 || pixel.Equals(TransparentColor))
					{
						if (!previousOpaque.Equals(0))
						{
							rectangle.Width = column - rectangle.X + (pixel.Equals(TransparentColor) ? 0 : 1);
							region.Union(rectangle);
						}
					}
					else if (previousOpaque.Equals(0))
					{
						rectangle.X = column;
						rectangle.Y = row;
					}
					previousOpaque = ((!pixel.Equals(TransparentColor)) ? 1 : 0);
					column++;
				}
			}
			return region;
		}

		public void StartTestSpeed(string url)
		{
			labInstantVal.Text = "";
			labAverageVal.Text = "";
			lastDownloadedSize = 0L;
			// Stops any ticking left over from an earlier run before the new request starts.
			timer1.Enabled = false;
			HttpWebResponse response = null;
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				response = (HttpWebResponse)request.GetResponse();
				// ContentLength is -1 when the server sends no length; the bar then stays empty.
				long contentLength = response.ContentLength;
				// ContentLength is -1 for an unknown length; it is clamped to 0 so the bar's
				// Maximum stays valid.
				progressBar1.Maximum = (int)Math.Max(contentLength, 0L);
				Stream stream = response.GetResponseStream();
				long downloadedSize = 0L;
				DateTime startTime = DateTime.Now;
				byte[] buffer = new byte[1024];
				int bytesRead = stream.Read(buffer, 0, buffer.Length);
				// The timer starts only once the first buffer has arrived, so connection time
				// never shows up as a zero-rate tick.
				if (!timer1.Enabled)
				{
					timer1.Enabled = true;
				}
				for (; bytesRead > 0; bytesRead = stream.Read(buffer, 0, buffer.Length))
				{
					downloadedSize += bytesRead;
					// Without this the blocked message loop would fire no timer ticks and repaint
					// nothing until the download ended.
					Application.DoEvents();
					if (contentLength > 0)
					{
						progressBar1.Value = (int)downloadedSize;
						// Integer percentage, e.g. 512000 of 1024000 bytes gives 50.
						labStatus.Text = (downloadedSize * 100L / contentLength).ToString();
						labStatus.Text += "%";
					}
					currentDownloadedSize = downloadedSize;
				}
				stream.Close();
				TimeSpan timeSpan = DateTime.Now - startTime;
				// Bits divided by microseconds gives megabits per second; e.g. 1,000,000 bytes in
				// 2000 ms gives 8,000,000 / 2,000,000 = 4, shown as "4M/S".
				labAverageVal.Text = Math.Round(downloadedSize * 8L / (timeSpan.TotalMilliseconds * 1000.0), 2).ToString();
				labAverageVal.Text += "M/S";
			}
			catch (Exception ex)
			{
				MessageBox.Show("下载数据错误：" + ex.Message);
			}
			finally
			{
				if (response != null)
				{
					response.Close();
				}
			}
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			this.pictureBox1.Enabled = false;
			this.pictureBox1.Image = Resources.speed_test_unact;
			this.pictureBox1.Refresh();
			// The literal string "NULL" marks that no download address is available.
			if (!MainForm.speedTestUrl.Equals("NULL"))
			{
				this.StartTestSpeed(MainForm.speedTestUrl);
			}
			else
			{
				MessageBox.Show("没有可用的下载地址。");
			}
			this.pictureBox1.Enabled = true;
			this.pictureBox1.Image = Resources.speed_test_n;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (this.currentDownloadedSize - this.lastDownloadedSize > 0L)
			{
				// Bytes gained over the 1000 ms interval, in megabits; e.g. 250,000 new bytes
				// gives 2, shown as "2M/S". If no bytes arrived, the previous value stays on
				// screen.
				this.labInstantVal.Text = Math.Round((this.currentDownloadedSize - this.lastDownloadedSize) * 8.0 / 1000000.0, 2).ToString();
				this.labInstantVal.Text += "M/S";
				this.lastDownloadedSize = this.currentDownloadedSize;
			}
		}

		private void pictureBox3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void pictureBox3_MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox3.Image = Resources.inspect_close_m;
		}

		private void pictureBox3_MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox3.Image = Resources.inspect_close_n;
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox1.Image = Resources.speed_test_m;
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox1.Image = Resources.speed_test_n;
		}

		private void TestSpeedForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		private void TestSpeedForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.mouseOffset = new Point(-e.X, -e.Y);
				this.isMouseDown = true;
			}
		}

		private void TestSpeedForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isMouseDown)
			{
				Point mousePosition = Control.MousePosition;
				mousePosition.Offset(this.mouseOffset.X, this.mouseOffset.Y);
				base.Location = mousePosition;
			}
		}

		private void pictureBox2_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void pictureBox2_MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox2.Image = Resources.inspect_x_n;
		}

		private void pictureBox2_MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox2.Image = Resources.inspect_x_m;
		}

		private void TestSpeedForm_Load(object sender, EventArgs e)
		{
			
				// Same shaping as the inspect window, applied to this form's own background bitmap
				// with the magenta key.
				base.Region = this.BmpRgn(Resources.speed, Color.FromArgb(255, 0, 255));
		}
	}
}
