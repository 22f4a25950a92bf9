using System;
using System.Windows.Forms;

namespace ia
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.AllUsersPhoneBook = new DotRas.RasPhoneBook(this.components);
			this.Dialer = new DotRas.RasDialer(this.components);
			this.labStatus = new System.Windows.Forms.Label();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.webBrowser2 = new System.Windows.Forms.WebBrowser();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmInTask = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.断开连接ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.显示主窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.在线升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.退出程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.labUserAccount = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labShowUserAccount = new System.Windows.Forms.Label();
			this.labShowTime = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.picMenuAcct = new System.Windows.Forms.PictureBox();
			this.picMenuTool = new System.Windows.Forms.PictureBox();
			this.picMenuHelp = new System.Windows.Forms.PictureBox();
			this.cmTool = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.时长统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.网卡修复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.故障检测ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.网络测速ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.在线升级ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.如何修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.如何统计时长ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAcct = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.断开连接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.退出程序ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.删除退出记忆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.picLogon = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.picPassword = new System.Windows.Forms.PictureBox();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.cmInTask.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picMenuAcct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMenuTool)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMenuHelp)).BeginInit();
			this.cmTool.SuspendLayout();
			this.cmHelp.SuspendLayout();
			this.cmAcct.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// tbUserName
			// 
			this.tbUserName.BackColor = System.Drawing.SystemColors.Window;
			this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbUserName.ForeColor = System.Drawing.Color.Gray;
			this.tbUserName.Location = new System.Drawing.Point(59, 175);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new System.Drawing.Size(126, 14);
			this.tbUserName.TabIndex = 2;
			this.tbUserName.Text = "输入帐号";
			this.tbUserName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TbUserNameMouseClick);
			// 
			// tbPassword
			// 
			this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPassword.ForeColor = System.Drawing.Color.Gray;
			this.tbPassword.Location = new System.Drawing.Point(59, 205);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new System.Drawing.Size(126, 14);
			this.tbPassword.TabIndex = 4;
			this.tbPassword.Text = "输入密码";
			this.tbPassword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TbPasswordMouseClick);
			// 
			// Dialer
			// 
			this.Dialer.Credentials = null;
			this.Dialer.EapData = null;
			this.Dialer.EapOptions = new DotRas.RasEapOptions(false, false, false);
			this.Dialer.HangUpPollingInterval = 0;
			this.Dialer.Options = new DotRas.RasDialOptions(false, false, false, false, false, false, false, false, false, false, false);
			this.Dialer.SynchronizingObject = this;
			this.Dialer.DialCompleted += new System.EventHandler<DotRas.DialCompletedEventArgs>(this.Dialer_DialCompleted);
			this.Dialer.StateChanged += new System.EventHandler<DotRas.StateChangedEventArgs>(this.Dialer_StateChanged);
			// 
			// labStatus
			// 
			this.labStatus.AutoSize = true;
			this.labStatus.BackColor = System.Drawing.Color.Transparent;
			this.labStatus.Location = new System.Drawing.Point(59, 259);
			this.labStatus.Name = "labStatus";
			this.labStatus.Size = new System.Drawing.Size(0, 12);
			this.labStatus.TabIndex = 5;
			// 
			// webBrowser1
			// 
			this.webBrowser1.Location = new System.Drawing.Point(7, 473);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScrollBarsEnabled = false;
			this.webBrowser1.Size = new System.Drawing.Size(238, 48);
			this.webBrowser1.TabIndex = 7;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ia.Properties.Resources.normal_reduce;
			this.pictureBox1.Location = new System.Drawing.Point(204, 6);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(15, 14);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseLeave += new System.EventHandler(this.PictureBox1MouseLeave);
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox1MouseClick);
			this.pictureBox1.MouseEnter += new System.EventHandler(this.PictureBox1MouseEnter);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::ia.Properties.Resources.normal_close;
			this.pictureBox2.Location = new System.Drawing.Point(228, 6);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(15, 14);
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.MouseLeave += new System.EventHandler(this.PictureBox2MouseLeave);
			this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox2MouseClick);
			this.pictureBox2.MouseEnter += new System.EventHandler(this.PictureBox2MouseEnter);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::ia.Properties.Resources.mouse_shangw;
			this.pictureBox3.Location = new System.Drawing.Point(4, 124);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(29, 43);
			this.pictureBox3.TabIndex = 10;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.MouseLeave += new System.EventHandler(this.PictureBox3MouseLeave);
			this.pictureBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox3MouseClick);
			this.pictureBox3.MouseEnter += new System.EventHandler(this.PictureBox3MouseEnter);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::ia.Properties.Resources.normal_kuz;
			this.pictureBox4.Location = new System.Drawing.Point(4, 167);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(29, 43);
			this.pictureBox4.TabIndex = 11;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.MouseLeave += new System.EventHandler(this.PictureBox4MouseLeave);
			this.pictureBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseClick);
			this.pictureBox4.MouseEnter += new System.EventHandler(this.PictureBox4MouseEnter);
			// 
			// webBrowser2
			// 
			this.webBrowser2.Location = new System.Drawing.Point(43, 122);
			this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser2.Name = "webBrowser2";
			this.webBrowser2.ScrollBarsEnabled = false;
			this.webBrowser2.Size = new System.Drawing.Size(32, 30);
			this.webBrowser2.TabIndex = 13;
			this.webBrowser2.Visible = false;
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.cmInTask;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "宽带上网助手";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon1MouseClick);
			// 
			// cmInTask
			// 
			this.cmInTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.断开连接ToolStripMenuItem1,
									this.显示主窗口ToolStripMenuItem,
									this.在线升级ToolStripMenuItem,
									this.退出程序ToolStripMenuItem});
			this.cmInTask.Name = "cmInTask";
			this.cmInTask.Size = new System.Drawing.Size(135, 92);
			// 
			// 断开连接ToolStripMenuItem1
			// 
			this.断开连接ToolStripMenuItem1.Name = "断开连接ToolStripMenuItem1";
			this.断开连接ToolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
			this.断开连接ToolStripMenuItem1.Text = "断开连接";
			this.断开连接ToolStripMenuItem1.Click += new System.EventHandler(this.断开连接ToolStripMenuItem1Click);
			// 
			// 显示主窗口ToolStripMenuItem
			// 
			this.显示主窗口ToolStripMenuItem.Name = "显示主窗口ToolStripMenuItem";
			this.显示主窗口ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.显示主窗口ToolStripMenuItem.Text = "显示主窗口";
			this.显示主窗口ToolStripMenuItem.Click += new System.EventHandler(this.显示主窗口ToolStripMenuItemClick);
			// 
			// 在线升级ToolStripMenuItem
			// 
			this.在线升级ToolStripMenuItem.Name = "在线升级ToolStripMenuItem";
			this.在线升级ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.在线升级ToolStripMenuItem.Text = "在线升级";
			this.在线升级ToolStripMenuItem.Click += new System.EventHandler(this.在线升级ToolStripMenuItemClick);
			// 
			// 退出程序ToolStripMenuItem
			// 
			this.退出程序ToolStripMenuItem.Name = "退出程序ToolStripMenuItem";
			this.退出程序ToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.退出程序ToolStripMenuItem.Text = "退出程序";
			this.退出程序ToolStripMenuItem.Click += new System.EventHandler(this.退出程序ToolStripMenuItemClick);
			// 
			// labUserAccount
			// 
			this.labUserAccount.AutoSize = true;
			this.labUserAccount.BackColor = System.Drawing.Color.Transparent;
			this.labUserAccount.Location = new System.Drawing.Point(67, 63);
			this.labUserAccount.Name = "labUserAccount";
			this.labUserAccount.Size = new System.Drawing.Size(65, 12);
			this.labUserAccount.TabIndex = 14;
			this.labUserAccount.Text = "用户帐号：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(67, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "本次在线：";
			// 
			// labShowUserAccount
			// 
			this.labShowUserAccount.AutoSize = true;
			this.labShowUserAccount.BackColor = System.Drawing.Color.Transparent;
			this.labShowUserAccount.Location = new System.Drawing.Point(127, 63);
			this.labShowUserAccount.Name = "labShowUserAccount";
			this.labShowUserAccount.Size = new System.Drawing.Size(0, 12);
			this.labShowUserAccount.TabIndex = 16;
			// 
			// labShowTime
			// 
			this.labShowTime.AutoSize = true;
			this.labShowTime.BackColor = System.Drawing.Color.Transparent;
			this.labShowTime.Location = new System.Drawing.Point(127, 87);
			this.labShowTime.Name = "labShowTime";
			this.labShowTime.Size = new System.Drawing.Size(0, 12);
			this.labShowTime.TabIndex = 17;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.BackColor = System.Drawing.Color.Transparent;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(59, 233);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(72, 16);
			this.checkBox1.TabIndex = 18;
			this.checkBox1.Text = "记住密码";
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.Click += new System.EventHandler(this.CheckBox1Click1);
			// 
			// picMenuAcct
			// 
			this.picMenuAcct.BackgroundImage = global::ia.Properties.Resources.menu_acc_normal;
			this.picMenuAcct.Location = new System.Drawing.Point(9, 27);
			this.picMenuAcct.Name = "picMenuAcct";
			this.picMenuAcct.Size = new System.Drawing.Size(58, 22);
			this.picMenuAcct.TabIndex = 19;
			this.picMenuAcct.TabStop = false;
			this.picMenuAcct.MouseLeave += new System.EventHandler(this.PicMenuAcctMouseLeave);
			this.picMenuAcct.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PicMenuAcctMouseClick);
			this.picMenuAcct.MouseEnter += new System.EventHandler(this.PicMenuAcctMouseEnter);
			// 
			// picMenuTool
			// 
			this.picMenuTool.BackgroundImage = global::ia.Properties.Resources.menu_tool_normal;
			this.picMenuTool.Location = new System.Drawing.Point(68, 27);
			this.picMenuTool.Name = "picMenuTool";
			this.picMenuTool.Size = new System.Drawing.Size(58, 22);
			this.picMenuTool.TabIndex = 20;
			this.picMenuTool.TabStop = false;
			this.picMenuTool.MouseLeave += new System.EventHandler(this.PicMenuToolMouseLeave);
			this.picMenuTool.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PicMenuToolMouseClick);
			this.picMenuTool.MouseEnter += new System.EventHandler(this.PicMenuToolMouseEnter);
			// 
			// picMenuHelp
			// 
			this.picMenuHelp.BackgroundImage = global::ia.Properties.Resources.menu_help_normal;
			this.picMenuHelp.Location = new System.Drawing.Point(127, 27);
			this.picMenuHelp.Name = "picMenuHelp";
			this.picMenuHelp.Size = new System.Drawing.Size(58, 22);
			this.picMenuHelp.TabIndex = 21;
			this.picMenuHelp.TabStop = false;
			this.picMenuHelp.MouseLeave += new System.EventHandler(this.PicMenuHelpMouseLeave);
			this.picMenuHelp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PicMenuHelpMouseClick);
			this.picMenuHelp.MouseEnter += new System.EventHandler(this.PicMenuHelpMouseEnter);
			// 
			// cmTool
			// 
			this.cmTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.修改密码ToolStripMenuItem,
									this.时长统计ToolStripMenuItem,
									this.toolStripMenuItem1,
									this.网卡修复ToolStripMenuItem,
									this.故障检测ToolStripMenuItem,
									this.toolStripMenuItem2,
									this.网络测速ToolStripMenuItem,
									this.在线升级ToolStripMenuItem1});
			this.cmTool.Name = "cmTool";
			this.cmTool.Size = new System.Drawing.Size(123, 148);
			this.cmTool.MouseLeave += new System.EventHandler(this.CmToolMouseLeave);
			// 
			// 修改密码ToolStripMenuItem
			// 
			this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
			this.修改密码ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.修改密码ToolStripMenuItem.Text = "修改密码";
			this.修改密码ToolStripMenuItem.Click += new System.EventHandler(this.修改密码ToolStripMenuItemClick);
			// 
			// 时长统计ToolStripMenuItem
			// 
			this.时长统计ToolStripMenuItem.Name = "时长统计ToolStripMenuItem";
			this.时长统计ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.时长统计ToolStripMenuItem.Text = "时长统计";
			this.时长统计ToolStripMenuItem.Click += new System.EventHandler(this.时长统计ToolStripMenuItemClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(119, 6);
			// 
			// 网卡修复ToolStripMenuItem
			// 
			this.网卡修复ToolStripMenuItem.Name = "网卡修复ToolStripMenuItem";
			this.网卡修复ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.网卡修复ToolStripMenuItem.Text = "网卡修复";
			this.网卡修复ToolStripMenuItem.Click += new System.EventHandler(this.网卡修复ToolStripMenuItemClick);
			// 
			// 故障检测ToolStripMenuItem
			// 
			this.故障检测ToolStripMenuItem.Name = "故障检测ToolStripMenuItem";
			this.故障检测ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.故障检测ToolStripMenuItem.Text = "故障检测";
			this.故障检测ToolStripMenuItem.Click += new System.EventHandler(this.故障检测ToolStripMenuItemClick);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(119, 6);
			// 
			// 网络测速ToolStripMenuItem
			// 
			this.网络测速ToolStripMenuItem.Enabled = false;
			this.网络测速ToolStripMenuItem.Name = "网络测速ToolStripMenuItem";
			this.网络测速ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.网络测速ToolStripMenuItem.Text = "网络测速";
			this.网络测速ToolStripMenuItem.Click += new System.EventHandler(this.网络测速ToolStripMenuItemClick);
			// 
			// 在线升级ToolStripMenuItem1
			// 
			this.在线升级ToolStripMenuItem1.Enabled = false;
			this.在线升级ToolStripMenuItem1.Name = "在线升级ToolStripMenuItem1";
			this.在线升级ToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
			this.在线升级ToolStripMenuItem1.Text = "在线升级";
			this.在线升级ToolStripMenuItem1.Click += new System.EventHandler(this.在线升级ToolStripMenuItem1Click);
			// 
			// cmHelp
			// 
			this.cmHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.如何修改密码ToolStripMenuItem,
									this.如何统计时长ToolStripMenuItem,
									this.帮助ToolStripMenuItem,
									this.关于ToolStripMenuItem});
			this.cmHelp.Name = "cmHelp";
			this.cmHelp.Size = new System.Drawing.Size(147, 92);
			this.cmHelp.MouseLeave += new System.EventHandler(this.CmHelpMouseLeave);
			// 
			// 如何修改密码ToolStripMenuItem
			// 
			this.如何修改密码ToolStripMenuItem.Name = "如何修改密码ToolStripMenuItem";
			this.如何修改密码ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.如何修改密码ToolStripMenuItem.Text = "如何修改密码";
			this.如何修改密码ToolStripMenuItem.Click += new System.EventHandler(this.如何修改密码ToolStripMenuItemClick);
			// 
			// 如何统计时长ToolStripMenuItem
			// 
			this.如何统计时长ToolStripMenuItem.Name = "如何统计时长ToolStripMenuItem";
			this.如何统计时长ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.如何统计时长ToolStripMenuItem.Text = "如何统计时长";
			this.如何统计时长ToolStripMenuItem.Click += new System.EventHandler(this.如何统计时长ToolStripMenuItemClick);
			// 
			// 帮助ToolStripMenuItem
			// 
			this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
			this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.帮助ToolStripMenuItem.Text = "帮助";
			this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItemClick);
			// 
			// 关于ToolStripMenuItem
			// 
			this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
			this.关于ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.关于ToolStripMenuItem.Text = "关于";
			this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItemClick);
			// 
			// cmAcct
			// 
			this.cmAcct.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.断开连接ToolStripMenuItem,
									this.删除退出记忆ToolStripMenuItem,
									this.退出程序ToolStripMenuItem1});
			this.cmAcct.Name = "cmAcct";
			this.cmAcct.Size = new System.Drawing.Size(147, 70);
			this.cmAcct.MouseLeave += new System.EventHandler(this.CmAcctMouseLeave);
			// 
			// 断开连接ToolStripMenuItem
			// 
			this.断开连接ToolStripMenuItem.Name = "断开连接ToolStripMenuItem";
			this.断开连接ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.断开连接ToolStripMenuItem.Text = "断开连接";
			this.断开连接ToolStripMenuItem.Click += new System.EventHandler(this.断开连接ToolStripMenuItemClick);
			// 
			// 退出程序ToolStripMenuItem1
			// 
			this.退出程序ToolStripMenuItem1.Name = "退出程序ToolStripMenuItem1";
			this.退出程序ToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
			this.退出程序ToolStripMenuItem1.Text = "退出程序";
			this.退出程序ToolStripMenuItem1.Click += new System.EventHandler(this.退出程序ToolStripMenuItem1Click);
			// 
			// 删除退出记忆ToolStripMenuItem
			// 
			this.删除退出记忆ToolStripMenuItem.Name = "删除退出记忆ToolStripMenuItem";
			this.删除退出记忆ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.删除退出记忆ToolStripMenuItem.Text = "删除退出记忆";
			this.删除退出记忆ToolStripMenuItem.Click += new System.EventHandler(this.删除退出记忆ToolStripMenuItemClick);
			// 
			// picLogon
			// 
			this.picLogon.BackgroundImage = global::ia.Properties.Resources.botton_link_normal;
			this.picLogon.Location = new System.Drawing.Point(85, 287);
			this.picLogon.Name = "picLogon";
			this.picLogon.Size = new System.Drawing.Size(95, 22);
			this.picLogon.TabIndex = 22;
			this.picLogon.TabStop = false;
			this.picLogon.MouseLeave += new System.EventHandler(this.PicLogonMouseLeave);
			this.picLogon.Click += new System.EventHandler(this.PicLogonClick);
			this.picLogon.MouseEnter += new System.EventHandler(this.PicLogonMouseEnter);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// picPassword
			// 
			this.picPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picPassword.BackgroundImage")));
			this.picPassword.Location = new System.Drawing.Point(84, 397);
			this.picPassword.Name = "picPassword";
			this.picPassword.Size = new System.Drawing.Size(88, 14);
			this.picPassword.TabIndex = 23;
			this.picPassword.TabStop = false;
			this.picPassword.MouseLeave += new System.EventHandler(this.PicPasswordMouseLeave);
			this.picPassword.Click += new System.EventHandler(this.PicPasswordClick);
			this.picPassword.MouseEnter += new System.EventHandler(this.PicPasswordMouseEnter);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1RunWorkerCompleted);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker1ProgressChanged);
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker2DoWork);
			this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker2RunWorkerCompleted);
			// 
			// timer2
			// 
			this.timer2.Interval = 30000;
			this.timer2.Tick += new System.EventHandler(this.Timer2Tick);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(192, 203);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(53, 17);
			this.pictureBox5.TabIndex = 24;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.MouseLeave += new System.EventHandler(this.pictureBox5_MouseLeave_1);
			this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
			this.pictureBox5.MouseEnter += new System.EventHandler(this.pictureBox5_MouseEnter_1);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(252, 534);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.labShowTime);
			this.Controls.Add(this.picMenuHelp);
			this.Controls.Add(this.picMenuTool);
			this.Controls.Add(this.picMenuAcct);
			this.Controls.Add(this.labShowUserAccount);
			this.Controls.Add(this.labUserAccount);
			this.Controls.Add(this.webBrowser2);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.labStatus);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbUserName);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.picLogon);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.picPassword);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "宽带上网助手";
			this.TransparencyKey = System.Drawing.Color.Fuchsia;
			this.Load += new System.EventHandler(this.LogonForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LogonForm_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.LogonForm_Paint);
			this.SizeChanged += new System.EventHandler(this.LogonFormSizeChanged);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LogonForm_MouseDown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LogonForm_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.cmInTask.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picMenuAcct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMenuTool)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMenuHelp)).EndInit();
			this.cmTool.ResumeLayout(false);
			this.cmHelp.ResumeLayout(false);
			this.cmAcct.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picLogon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.TextBox tbPassword;
		private DotRas.RasPhoneBook AllUsersPhoneBook;
		private DotRas.RasDialer Dialer;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.WebBrowser webBrowser2;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip cmInTask;
		private System.Windows.Forms.ToolStripMenuItem 显示主窗口ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 在线升级ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 退出程序ToolStripMenuItem;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labUserAccount;
		private System.Windows.Forms.Label labShowTime;
		private System.Windows.Forms.Label labShowUserAccount;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.PictureBox picMenuHelp;
		private System.Windows.Forms.PictureBox picMenuTool;
		private System.Windows.Forms.PictureBox picMenuAcct;
		private System.Windows.Forms.ContextMenuStrip cmTool;
		private System.Windows.Forms.ToolStripMenuItem 修改密码ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 时长统计ToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmHelp;
		private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmAcct;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem 网卡修复ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 故障检测ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 网络测速ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 在线升级ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 断开连接ToolStripMenuItem;
		private System.Windows.Forms.PictureBox picLogon;
		private System.Windows.Forms.ToolStripMenuItem 退出程序ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 删除退出记忆ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 断开连接ToolStripMenuItem1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.PictureBox picPassword;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.ComponentModel.BackgroundWorker backgroundWorker2;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolStripMenuItem 如何修改密码ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 如何统计时长ToolStripMenuItem;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.PictureBox pictureBox5;
	}
}
