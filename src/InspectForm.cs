using System;
using System.Collections.ObjectModel;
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
		private Point mouseOffset;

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
		/// that differ from TransparentColor is added as a rectangle one pixel high. num is 1 while
		/// the previous pixel was opaque.
		/// </summary>
		private Region BmpRgn(Bitmap Picture, Color TransparentColor)
		{
			int width = Picture.Width;
			int height = Picture.Height;
			Region region = new Region();
			region.MakeEmpty();
			Rectangle rectangle = default(Rectangle);
			rectangle.Height = 1;
			int num = 0;
			int num2 = 0;
			for (int i = 0; i < height; i++)
			{
				num = 0;
				num2 = 0;
				while (num2 < width)
				{
					Color pixel = Picture.GetPixel(num2, i);
					// The last column always closes an open run, so a run that reaches the right
					// edge is still added.
					if (num2 == width - 1 || pixel.Equals(TransparentColor))
					{
						if (!num.Equals(0))
						{
							rectangle.Width = num2 - rectangle.X + (pixel.Equals(TransparentColor) ? 0 : 1);
							region.Union(rectangle);
						}
					}
					else if (num.Equals(0))
					{
						rectangle.X = num2;
						rectangle.Y = i;
					}
					num = ((!pixel.Equals(TransparentColor)) ? 1 : 0);
					num2++;
				}
			}
			return region;
		}

		/// <summary>
		/// Counts capture devices whose description does not start with "VM". Inspect skips the
		/// same devices, so the two tests must stay alike.
		/// </summary>
		private int GetNetCardCount()
		{
			int num = 0;
			foreach (LibPcapLiveDevice item in (ReadOnlyCollection<LibPcapLiveDevice>)LibPcapLiveDeviceList.New())
			{
				LibPcapLiveDevice current = item;
				if (!(current.Description ?? "").StartsWith("VM"))
				{
					byte[] array = new byte[6];
					Native.GetMacAddress(current.Name, array);
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Runs on the UI thread, so each step calls Refresh before sleeping or blocking. Without
		/// it the label would repaint only at the end.
		/// </summary>
		private void Inspect()
		{
			bool flag = false;
			label1.Text = "";
			Application.DoEvents();
			this.pictureBox4.Image = Resources.inspect_pic_1;
			this.pictureBox4.Refresh();
			Thread.Sleep(1000);
			label1.Text = "第一步：系统检测通过。\r\n";
			label1.Refresh();
			// With no usable adapter the check stops here and shows the second failure picture.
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
			foreach (LibPcapLiveDevice current in (ReadOnlyCollection<LibPcapLiveDevice>)LibPcapLiveDeviceList.New())
			{
				if (!(current.Description ?? "").StartsWith("VM"))
				{
					byte[] array = new byte[6];
					Native.GetMacAddress(current.Name, array);
					byte[] array2 = new byte[36];
					// Bytes 0 to 5 are all 0xFF, and bytes 6 to 11 carry this adapter's address.
					// The remaining bytes are fixed.
					array2[0] = byte.MaxValue;
					array2[1] = byte.MaxValue;
					array2[2] = byte.MaxValue;
					array2[3] = byte.MaxValue;
					array2[4] = byte.MaxValue;
					array2[5] = byte.MaxValue;
					array2[6] = array[0];
					array2[7] = array[1];
					array2[8] = array[2];
					array2[9] = array[3];
					array2[10] = array[4];
					array2[11] = array[5];
					array2[12] = 136;
					array2[13] = 99;
					array2[14] = 17;
					array2[15] = 9;
					array2[16] = 0;
					array2[17] = 0;
					array2[18] = 0;
					array2[19] = 16;
					array2[20] = 1;
					array2[21] = 1;
					array2[22] = 0;
					array2[23] = 0;
					array2[24] = 1;
					array2[25] = 3;
					array2[26] = 0;
					array2[27] = 8;
					array2[28] = 2;
					array2[29] = 0;
					array2[30] = 0;
					array2[31] = 0;
					array2[32] = 2;
					array2[33] = 0;
					array2[34] = 0;
					array2[35] = 0;
					// A PcapException on one adapter is swallowed, so the remaining adapters are
					// still probed.
					try
					{
						// MaxResponsiveness hands each packet over at once; GetNextPacket stops
						// returning PacketRead when nothing arrives within the 2000 ms read
						// timeout, which ends the wait for this adapter.
						current.Open(DeviceModes.Promiscuous | DeviceModes.MaxResponsiveness, 2000);
						current.SendPacket(array2);
						// The filter is set after sending, and only packets matching "pppoed" are
						// read back.
						current.Filter = "pppoed";
						PacketCapture rawPacket;
						while (current.GetNextPacket(out rawPacket) == GetPacketStatus.PacketRead)
						{
							// Only a packet whose byte 15 equals 7 counts as an answer. Other
							// packets are skipped and reading continues.
							if (rawPacket.Data[15] == 7)
							{
								flag = true;
								string text = "";
								text = "第三步：未发现网络故障。请尝试重新拨号，如仍无法正常拨号，\r\n请联系星河通信宽带客户热线。";
								this.label1.Text = "第一步：系统检测通过。\r\n第二步：网卡检测通过。\r\n" + text;
								this.label1.Refresh();
								break;
							}
						}
					}
					catch (PcapException)
					{
					}
				}
			}
			// flag stays false unless some adapter got an answer, so the failure text appears only
			// after every adapter was tried.
			if (!flag)
			{
				string text2 = "";
				text2 = "查网线是否松动，如仍无法排除故障，请联系星河通信宽带客户热线。";
				this.label1.Text = "第一步：系统检测通过。\r\n第二步：网卡检测通过。\r\n第三步：无法连接到接入服务器，网线与网卡未连接或线路问题，请\r\n检" + text2;
				this.label1.Refresh();
				this.pictureBox4.Image = Resources.inspect_pic_3;
			}
		}

		private void InspectForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Stores the negated click point inside the form. While dragging, this is added to
				// the screen cursor position, so the same spot stays under the cursor.
				int x = -e.X;
				int nY = -e.Y;
				this.mouseOffset = new Point(x, nY);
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

		private void pictureBox2_Click(object sender, EventArgs e)
		{
			// Disabled while Inspect runs, so a click handled during its DoEvents cannot start a
			// second check.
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
			
				// Fuchsia here matches TransparencyKey, so the window is clipped to the opaque
				// part of its background image.
				base.Region = this.BmpRgn(Resources.inspect, Color.FromArgb(255, 0, 255));
		}
	}
}
