/*
 * Runs a network fault check when a button is clicked and reports each step in a label and a
 * status picture, in a borderless window shaped from its background bitmap and dragged with the
 * left mouse button. The check runs on the UI thread: fixed sleeps pause it, and explicit Refresh
 * and DoEvents calls repaint the form because the message loop is blocked. It counts capture
 * adapters whose description does not begin with "VM". It then sends a broadcast discovery frame
 * on each of them and waits for an offer reply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ia.Properties;
using PacketDotNet;
using SharpPcap;
using SharpPcap.LibPcap;

namespace ia
{
	public partial class InspectForm : Form
	{
		/// <summary>
		/// Negated cursor position inside the form at the left-button press. MouseMove adds it to
		/// the screen cursor position to get the form's new top-left corner.
		/// </summary>
		private Point mouseOffset;

		/// <summary>
		/// True from a left-button press until its release; only while it is true does mouse
		/// movement drag the form.
		/// </summary>
		private bool isMouseDown;

		private IContainer components;

		private PictureBox pictureBox1;

		private PictureBox pictureBox2;

		private PictureBox pictureBox3;

		private PictureBox pictureBox4;

		private Label label1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The borderless style removes the title bar, so the mouse handlers wired here are the
		/// only way to move the window. Fuchsia as TransparencyKey has the same RGB value that the
		/// Load handler strips with BmpRgn.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InspectForm));
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox4 = new PictureBox();
			this.label1 = new Label();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BackgroundImage = Resources.inspect_x_n;
			this.pictureBox1.Location = new Point(396, 6);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(15, 14);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseLeave += this.pictureBox1_MouseLeave;
			this.pictureBox1.Click += this.pictureBox1_Click;
			this.pictureBox1.MouseEnter += this.pictureBox1_MouseEnter;
			this.pictureBox2.BackgroundImage = Resources.inspect_enable_n;
			this.pictureBox2.Location = new Point(219, 317);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(65, 26);
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.MouseLeave += this.pictureBox2_MouseLeave;
			this.pictureBox2.Click += this.pictureBox2_Click;
			this.pictureBox2.MouseEnter += this.pictureBox2_MouseEnter;
			this.pictureBox3.BackgroundImage = Resources.inspect_close_n;
			this.pictureBox3.Location = new Point(316, 317);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(65, 26);
			this.pictureBox3.TabIndex = 4;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.MouseLeave += this.pictureBox3_MouseLeave;
			this.pictureBox3.Click += this.pictureBox3_Click;
			this.pictureBox3.MouseEnter += this.pictureBox3_MouseEnter;
			this.pictureBox4.BackgroundImage = Resources.inspect_pic_1;
			this.pictureBox4.Location = new Point(16, 70);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(389, 88);
			this.pictureBox4.TabIndex = 5;
			this.pictureBox4.TabStop = false;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(30, 206);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0, 12);
			this.label1.TabIndex = 6;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.inspect;
			base.ClientSize = new Size(420, 350);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.pictureBox4);
			base.Controls.Add(this.pictureBox3);
			base.Controls.Add(this.pictureBox2);
			base.Controls.Add(this.pictureBox1);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "InspectForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "故障检测";
			base.TransparencyKey = Color.Fuchsia;
			base.Load += this.InspectForm_Load;
			base.MouseUp += this.InspectForm_MouseUp;
			base.MouseDown += this.InspectForm_MouseDown;
			base.MouseMove += this.InspectForm_MouseMove;
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public InspectForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds the window shape from the bitmap. Each row is scanned, and every run of pixels
		/// that differ from TransparentColor is added as a rectangle one pixel high. previousOpaque
		/// is 1 while the previous pixel was opaque.
		/// </summary>
		private Region BmpRgn(Bitmap Picture, Color TransparentColor)
		{
			int width = Picture.Width;
			int height = Picture.Height;
			// A new Region covers everything, so it is emptied first; the Unions below then add
			// only opaque runs.
			Region region = new Region();
			region.MakeEmpty();
			Rectangle rectangle = default(Rectangle);
			// Each rectangle covers a single row, so only its X, Y and Width change.
			rectangle.Height = 1;
			int previousOpaque = 0;
			int column = 0;
			for (int row = 0; row < height; row++)
			{
				// Resetting per row keeps a run from carrying over from the end of one row into
				// the next.
				previousOpaque = 0;
				column = 0;
				while (column < width)
				{
					Color pixel = Picture.GetPixel(column, row);
					if (column == width - 1 || pixel.Equals(TransparentColor))
					{
						if (!previousOpaque.Equals(0))
						{
							// The extra 1 includes the last column when a run reaches the right
							// edge; e.g. with width 5 and columns 1 to 4 opaque, X is 1 and at
							// column 4 Width = 4 − 1 + 1 = 4.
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

		/// <summary>
		/// Builds a fresh device list and counts adapters whose description, treated as empty when
		/// null, does not start with "VM"; this uses the same filter as the send loop in Inspect.
		/// </summary>
		private int GetNetCardCount()
		{
			int count = 0;
			foreach (LibPcapLiveDevice device in LibPcapLiveDeviceList.New())
			{
				if (!(device.Description ?? "").StartsWith("VM"))
				{
					byte[] macAddress = new byte[6];
					Native.GetMacAddress(device.Name, macAddress);
					count++;
				}
			}
			return count;
		}

		private void Inspect()
		{
			bool serverAnswered = false;
			label1.Text = "";
			// Lets the cleared label paint before the sleep blocks the UI thread.
			Application.DoEvents();
			this.pictureBox4.Image = Resources.inspect_pic_1;
			this.pictureBox4.Refresh();
			Thread.Sleep(1000);
			label1.Text = "第一步：系统检测通过。\r\n";
			label1.Refresh();
			// With no usable adapter, shows the inactive-card text and picture and returns before
			// any frame is sent.
			if (this.GetNetCardCount() < 1)
			{
				label1.Text = "第一步：系统检测通过。\r\n第二步：网卡未激活。可能是由于网线没有插好或者网卡自身故障，\r\n请检查后重试\r\n";
				label1.Refresh();
				this.pictureBox4.Image = Resources.inspect_pic_2;
				return;
			}
			Thread.Sleep(500);
			this.label1.Text = "第一步：系统检测通过。\r\n第二步：网卡检测通过。\r\n";
			this.label1.Refresh();
			// Every non-"VM" adapter gets its own frame and wait, so with several adapters the
			// total wait can add up to several read timeouts.
			foreach (LibPcapLiveDevice device in LibPcapLiveDeviceList.New())
			{
				if (!(device.Description ?? "").StartsWith("VM"))
				{
					byte[] macAddress = new byte[6];
					Native.GetMacAddress(device.Name, macAddress);
					// Bytes 0–5 are the broadcast address, bytes 6–11 are the adapter's MAC as
					// filled by Native.GetMacAddress, and byte 15 is the discovery initiation
					// code; the other bytes are fixed values.
					byte[] discoveryPacket = new byte[36];
					discoveryPacket[0] = byte.MaxValue;
					discoveryPacket[1] = byte.MaxValue;
					discoveryPacket[2] = byte.MaxValue;
					discoveryPacket[3] = byte.MaxValue;
					discoveryPacket[4] = byte.MaxValue;
					discoveryPacket[5] = byte.MaxValue;
					discoveryPacket[6] = macAddress[0];
					discoveryPacket[7] = macAddress[1];
					discoveryPacket[8] = macAddress[2];
					discoveryPacket[9] = macAddress[3];
					discoveryPacket[10] = macAddress[4];
					discoveryPacket[11] = macAddress[5];
					discoveryPacket[12] = 136;
					discoveryPacket[13] = 99;
					discoveryPacket[14] = 17;
					discoveryPacket[15] = (byte)PppoeCode.ActiveDiscoveryInitiation;
					discoveryPacket[16] = 0;
					discoveryPacket[17] = 0;
					discoveryPacket[18] = 0;
					discoveryPacket[19] = 16;
					discoveryPacket[20] = 1;
					discoveryPacket[21] = 1;
					discoveryPacket[22] = 0;
					discoveryPacket[23] = 0;
					discoveryPacket[24] = 1;
					discoveryPacket[25] = 3;
					discoveryPacket[26] = 0;
					discoveryPacket[27] = 8;
					discoveryPacket[28] = 2;
					discoveryPacket[29] = 0;
					discoveryPacket[30] = 0;
					discoveryPacket[31] = 0;
					discoveryPacket[32] = 2;
					discoveryPacket[33] = 0;
					discoveryPacket[34] = 0;
					discoveryPacket[35] = 0;
					try
					{
						// MaxResponsiveness hands each packet over at once; GetNextPacket stops
						// returning PacketRead when nothing arrives within the 2000 ms read
						// timeout, which ends the wait for this adapter.
						device.Open(DeviceModes.Promiscuous | DeviceModes.MaxResponsiveness, 2000);
						device.SendPacket(discoveryPacket);
						device.Filter = "pppoed";
						PacketCapture rawPacket;
						while (device.GetNextPacket(out rawPacket) == GetPacketStatus.PacketRead)
						{
							// Only a packet whose byte 15 is the discovery offer code counts as an
							// answer. Other packets are skipped and reading continues.
							if (rawPacket.Data[15] == (byte)PppoeCode.ActiveDiscoveryOffer)
							{
								serverAnswered = true;
								this.label1.Text = "第一步：系统检测通过。\r\n第二步：网卡检测通过。\r\n第三步：未发现网络故障。请尝试重新拨号，如仍无法正常拨号，\r\n请联系星河通信宽带客户热线。";
								this.label1.Refresh();
								// The break leaves only the read loop; later adapters are still
								// tried and can set the same text again.
								break;
							}
						}
					}
					catch (PcapException)
					{
					}
				}
			}
			// serverAnswered stays false unless some adapter got an answer, so the failure text appears
			// only after every adapter was tried.
			if (!serverAnswered)
			{
				this.label1.Text = "第一步：系统检测通过。\r\n第二步：网卡检测通过。\r\n第三步：无法连接到接入服务器，网线与网卡未连接或线路问题，请\r\n检查网线是否松动，如仍无法排除故障，请联系星河通信宽带客户热线。";
				this.label1.Refresh();
				this.pictureBox4.Image = Resources.inspect_pic_3;
			}
		}

		private void InspectForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// E.g. a press at (30,10) inside the form with the cursor at screen (500,300)
				// makes the next MouseMove place the form at (470,290).
				this.mouseOffset = new Point(-e.X, -e.Y);
				this.isMouseDown = true;
			}
		}

		private void InspectForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isMouseDown)
			{
				Point mousePosition = Control.MousePosition;
				mousePosition.Offset(this.mouseOffset.X, this.mouseOffset.Y);
				base.Location = mousePosition;
			}
		}

		private void InspectForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox1.Image = Resources.inspect_x_m;
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox1.Image = Resources.inspect_x_n;
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Inspect runs synchronously, so the button stays disabled for the whole check and is
		/// enabled again only after it returns.
		/// </summary>
		private void pictureBox2_Click(object sender, EventArgs e)
		{
			this.pictureBox2.Enabled = false;
			this.Inspect();
			this.pictureBox2.Enabled = true;
		}

		private void pictureBox2_MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox2.Image = Resources.inspect_enable_m;
		}

		private void pictureBox2_MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox2.Image = Resources.inspect_enable_n;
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

		private void InspectForm_Load(object sender, EventArgs e)
		{
			
				// Cuts the window to the non-magenta pixels of the background image, so the
				// transparent corners can't be clicked or hit-tested.
				base.Region = this.BmpRgn(Resources.inspect, Color.FromArgb(255, 0, 255));
		}
	}
}
