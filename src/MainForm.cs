/*
 * Dials a PPPoE broadband connection through DotRas with the user name and password typed into the
 * form, and runs the borderless skinned window, hover menus and tray icon around it. PicLogonClick
 * calls Logon, which starts an async dial. Dialer_StateChanged and Dialer_DialCompleted report
 * back on the UI thread, either retrying once and recording the error code, or calling
 * DialerConnected and starting timer1, timer2 and backgroundWorker1. backgroundWorker1 loads
 * server parameters, opens pages, sends the recorded errors and checks for updates. Disconnects go
 * through backgroundWorker2, which invokes Logout back on the UI thread. The isConnected and
 * isConnecting flags, the URL fields filled by GetServerParam, and Settings.Default are shared by
 * these paths.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DotRas;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ia
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Phonebook entry name used to create, dial, find and hang up the connection; every
		/// active-connection lookup compares against it.
		/// </summary>
		private String EntryName = "SELMELIN_PPPOE";
		/// <summary>
		/// Counts automatic redials after a failed dial. While it is 0, a failure is silent and
		/// triggers one redial. From 1 on, the error is shown in a message box.
		/// </summary>
		private int logonRetry = 0;
		/// <summary>
		/// Set by DialerConnected and cleared by Logout; it chooses between dialing and
		/// disconnecting in PicLogonClick and the button images.
		/// </summary>
		private bool isConnected = false;
		/// <summary>
		/// Re-entry guard for Logon. It is cleared on an error state, at the end of every
		/// DialCompleted, and in Logout.
		/// </summary>
		private bool isConnecting = false;
		
		/// <summary>
		/// Holds the negated client coordinates of the left-button press, so adding it to the
		/// screen cursor position gives the form location that keeps that point under the cursor.
		/// </summary>
		private Point mouseOffset; 
		private bool isMouseDown = false;  

		private DateTime connectedTime;
		/// <summary>
		/// Selected left-side button: 1 is set by the pictureBox3 click, 2 by the pictureBox4
		/// click, 3 by PictureBox5MouseClick. The mouse-leave handlers use it to restore the
		/// highlight images.
		/// </summary>
		private int clickedLeftBtn = 1;

		/// <summary>
		/// Comes from application settings; DialerConnectedForParams appends "&amp;u=" to it, so
		/// the stored value already carries a query string.
		/// </summary>
		private String serverParamsUrl = ia.Properties.Settings.Default.ServerParamsUrl;
		private String updateUrl = ia.Properties.Settings.Default.UpdateUrl;
		private String helpFile = "help_cz.chm";
		
		/// <summary>
		/// Public and static so other forms can read it; GetServerParam fills it.
		/// </summary>
		public static String speedTestUrl = "";
		/// <summary>
		/// These URLs start empty and are filled from "KEY::value" lines by GetServerParam; callers
		/// treat both "" and the literal "NULL" as absent.
		/// </summary>
		private String homeUrl = "";
		private String coolSiteUrl = "";
		private String noticeUrl = "";
		private String adUrl = "";
		private String onlineUrl = "";
		private String saveUserDialErrorUrl = "";
		private String portalUrl = "";
		/// <summary>
		/// Base folder for the local ad page and the update executable.
		/// </summary>
		String startupPath = Application.StartupPath;
		
		
		public MainForm()
		{
			// Creates AllUsersPhoneBook and Dialer, which must exist before the phonebook is
			// opened below; Logon and Logout both use the opened phonebook.
			InitializeComponent();
			// load the all users phonebook file.
			AllUsersPhoneBook.Open(false);
		}
		
		/// <summary>
		/// Returns at once if a dial is already running. It hangs up any live connection with our
		/// entry name, creates the entry if it is missing, sets credentials with the encoded user
		/// name and starts an async dial. Results arrive through Dialer_StateChanged and
		/// Dialer_DialCompleted, which the designer routes to the UI thread by making the form the
		/// SynchronizingObject.
		/// </summary>
		private void Logon(bool isCarryingDomain)
		{
			if (this.isConnecting == true || Dialer.IsBusy) return;
			// Set before any RAS call, so a second click during hang-up or entry creation returns
			// early.
			this.isConnecting = true;
			
			// 先关闭活动连接
			foreach (RasConnection connection in RasConnection.GetActiveConnections()) {
				// A live connection of the same entry is hung up first so the new dial does not
				// collide with it.
				if (connection.EntryName.Equals(this.EntryName)) {
					connection.HangUp();
				}
			}
			
			// Check for a quick dial entry, if we need to populate one.
			if (!AllUsersPhoneBook.Entries.Contains(this.EntryName))
			{
				// The entry is bound to the PPPoE device found by the given name and type, and is
				// added to the all-users phonebook that the dialer path below points to.
				RasEntry entry = RasEntry.CreateBroadbandEntry(this.EntryName, RasDevice.GetDeviceByName("(PPPoE)", RasDeviceType.PPPoE), true);
				AllUsersPhoneBook.Entries.Add(entry);
			}
			
			Dialer.EntryName = this.EntryName;
			// Must be the same all-users phonebook the entry was added to, or the dialer cannot
			// find the entry name.
			Dialer.PhoneBookPath = RasPhoneBook.GetPhoneBookPath(RasPhoneBookType.AllUsers);
			
			try {
				// Populate some of the settings of the rasDialer class.
				Dialer.Credentials = new System.Net.NetworkCredential(MakeEncodeUserName(), this.tbPassword.Text);
				// Dial asynchronously so we won't block the main thread.
				Dialer.DialAsync();
			} catch (RasException) {
				// A RasException from the credential setup or DialAsync is reported in a
				// MessageForm instead of a dial result.
				MessageForm message = new MessageForm();
				message.message = "系统错误，请重新运行\r\n宽带上网助手或重新启动\r\n计算机再尝试拨号。";
				message.Show();
			}
		}
		
		// 连接状态提示
		private String FormatConnState(RasConnectionState state)
		{
			// Maps a RAS state to Chinese status text. Authenticated, CallbackComplete and any
			// unlisted state give "", which clears the status label.
			String tip = "";
			switch (state) {
					case RasConnectionState.OpenPort:
						tip = "正在打开端口";
						break;
					case RasConnectionState.PortOpened:
						tip = "端口已经打开";
						break;
					case RasConnectionState.ConnectDevice:
						tip = "正在连接设备";
						break;
					case RasConnectionState.DeviceConnected:
						tip = "设备已经连接";
						break;
					case RasConnectionState.AllDevicesConnected:
						tip = "所有设备已经连接";
						break;
					case RasConnectionState.Authenticate:
						tip = "正在验证用户名、密码";
						break;
					case RasConnectionState.Authenticated:
						break;
					case RasConnectionState.CallbackComplete:
						break;
					case RasConnectionState.Disconnected:
						tip = "已经断开连接";
						break;
					default:
						tip = "";
						break;
			}
			return tip;
		}

		
		void Dialer_StateChanged(object sender, StateChangedEventArgs e)
		{
			// Runs on every state transition, so the label follows the dial step by step.
			labStatus.Text = FormatConnState(e.State);
			
			// A nonzero error code clears the guard early, so Logon can run again before
			// DialCompleted arrives.
			if(e.ErrorCode != 0)
			{
				this.isConnecting = false;
			}
		}

		void Dialer_DialCompleted(object sender, DialCompletedEventArgs e)
		{
			// Checked in order: cancelled, timed out, error, connected. Only the error branch
			// records the code and retries.
			if (e.Cancelled) {
				// the user has cancelled the RAS connection.
				this.labStatus.Text = "用户取消";
			} else if (e.TimedOut) {
				// We have timedout trying to make the connection.
				this.labStatus.Text = "拨号超时";
			} else if (e.Error != null) {
				// Standard Error condition. 
				RasDialException ex = (RasDialException)e.Error;
				// A separate copy, so that 629 can be reported and recorded as 691.
				int errorCode = ex.ErrorCode;
				// Code 629 is treated as an authentication failure and given the same text that
				// FormatErrorCode uses for 691.
				if(ex.ErrorCode == 629)
				{
					errorCode =691;
					String str = "用户名或密码错误。\r\n处理建议：请核对用户名和密码是否输入正确，确认账号未欠费或未到期，或稍后重试，如果确认无上述问题，请联系客服热线";
					// Only from the second attempt on; the first failure stays silent because it
					// leads to the automatic redial below.
					if(logonRetry >= 1)
					{
						MessageBox.Show("错误代码：" + errorCode +"\r\n错误信息：" + str,"错误提示");
					}
				}
				else
				{
					if(logonRetry >= 1)
					{
						// Any other code goes through FormatErrorCode, which falls back to the
						// exception message for codes it does not know.
						MessageBox.Show("错误代码：" + ex.ErrorCode +"\r\n错误信息：" + FormatErrorCode(ex.ErrorCode, ex.Message),"错误提示");
					}
				}
				
				ia.Properties.Settings set = ia.Properties.Settings.Default;
				// Appends the code and a comma: "" becomes "691," and then "691,769,".
				// SendUserDialError sends this list and clears it after a later successful
				// connection.
				set.UserDialError = set.UserDialError + errorCode + ",";
				set.Save();
				
				labStatus.Text = "";
				// One automatic redial. Logon's own guard still applies, so the redial only
				// proceeds if isConnecting was already cleared, for example by an error state in
				// Dialer_StateChanged, and the dialer is not busy.
				if(logonRetry < 1)
				{
					this.Logon(false);
					logonRetry ++;
				}
			} else if (e.Connected) {
				// It all went okay.
				DialerConnected();
				// timer1 ticks every 1 s for the duration label and link check; timer2 ticks every
				// 30 s for the online report.
				this.timer1.Enabled = true;
				this.timer2.Enabled = true;
				// RunWorkerAsync throws on a busy worker, hence the check. The worker runs
				// DialerConnectedForParams off the UI thread.
				if(!this.backgroundWorker1.IsBusy)
				{
					this.backgroundWorker1.RunWorkerAsync();
				}
			}
			// Cleared for every outcome, so the next Logon is allowed.
			isConnecting = false;
		}
		
		/// <summary>
		/// Builds the dial user name: the 32 hex chars of a fresh GUID, then a 4-digit check value,
		/// then "01", then the typed name. Each call uses a new GUID, so each result differs.
		/// Example: GUID starts "abc" (bytes 97+98+99=294) and the name starts "138"
		/// (49+51+56=156), so a=450 and (177*450+5166)%10000=84816%10000=4816, giving
		/// guid+"4816"+"01"+name.
		/// </summary>
		private string MakeEncodeUserName()
		{
			string encodeUserName = "";
			Guid newguid = Guid.NewGuid();
			string guid = newguid.ToString().Replace("-","");//较长的编号
			byte[] guidByte = System.Text.Encoding.Default.GetBytes(guid);

			String userName = this.tbUserName.Text;
			byte[] userNameByte = System.Text.Encoding.Default.GetBytes(userName);

			int a = guidByte[0] + guidByte[1] + guidByte[2] + guidByte[3] + guidByte[4] + guidByte[5];
			// With fewer than three characters, the check uses the first six GUID bytes instead,
			// so the name bytes are never indexed past their end.
			if(userName.Length >= 3){
				a = guidByte[0] + guidByte[1] + guidByte[2] + userNameByte[0] + userNameByte[1] + userNameByte[2];
			}
			
			int ck = (177 * a + 5166) % 10000;
			// ToString("0000") pads the check to four digits, for example 42 becomes "0042", so
			// the name always starts at offset 38.
			encodeUserName =  guid + ck.ToString("0000") + "01" + userName;

			return encodeUserName;
		}
		
		/// <summary>
		/// Reads the recorded code list, then clears and saves it before sending, so the list is
		/// emptied even if the request then throws. An empty list sends nothing. An exception here
		/// ends DialerConnectedForParams and reaches backgroundWorker1's completed handler.
		/// </summary>
		private void SendUserDialError()
		{
			ia.Properties.Settings set = ia.Properties.Settings.Default;
			String userDialError = set.UserDialError;
			set.UserDialError ="";
			set.Save();
			if(userDialError == "")
				return;
			// Produces for example "?u=name&e=691,769,&i=" followed by a freshly encoded name.
			// saveUserDialErrorUrl must already have been loaded by GetServerParam.
			String url = this.saveUserDialErrorUrl + "?u=" + this.tbUserName.Text +"&e=" + userDialError + "&i=" + MakeEncodeUserName();
			
			
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
			HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
			resp.Close();
		}
		
		/// <summary>
		/// Switches the UI to the online state: icons, disconnect button image, account label,
		/// start time, flags and menu enablement. The inputs are locked, and the final minimize
		/// hides the window to the tray.
		/// </summary>
		private void DialerConnected()
		{
			this.labStatus.Text = "拨号成功，已连接移动互联网";
			Icon = ia.Properties.Resources.online;
			notifyIcon1.Icon = ia.Properties.Resources.online;
			this.picLogon.Image = ia.Properties.Resources.botton_down_normal;
			
			labShowUserAccount.Text = tbUserName.Text;
			// Base time for the duration shown by Timer1Tick.
			connectedTime = DateTime.Now;
			isConnected = true;
			isConnecting = false;
			// Speed test and update are enabled only while online; NIC repair is disabled until
			// Logout re-enables it.
			this.网络测速ToolStripMenuItem.Enabled=true;
			this.在线升级ToolStripMenuItem1.Enabled=true;
			this.网卡修复ToolStripMenuItem.Enabled = false;
			this.tbUserName.Enabled = false;
			this.tbPassword.Enabled = false;
			this.Refresh();
			this.ShowInTaskbar = true;
			// Minimizing fires LogonFormSizeChanged, which hides the form and shows the tray icon.
			this.WindowState = FormWindowState.Minimized;
		}
		
		/// <summary>
		/// Runs on backgroundWorker1's thread, so every control access goes through Invoke. If
		/// either helper process fails to start, it logs out and stops. Otherwise it loads the
		/// server parameters, shows the ad, opens the notice and portal pages, sends the recorded
		/// errors and checks for a newer version.
		/// </summary>
		private void DialerConnectedForParams()
		{
			
			Process monProcess = System.Diagnostics.Process.Start("mon.exe");
			Process mmonProcess = System.Diagnostics.Process.Start("mmon.exe");
			if(monProcess == null || mmonProcess == null)
			{
				// Invoke blocks the worker until Logout has finished on the UI thread.
				this.Invoke(new MethodInvoker(delegate { this.Logout(true); }));
				return;
			}
			//open block
			Native.Block();
			
			//获取服务器参数数据
			GetServerParam(serverParamsUrl + "&u=" + this.tbUserName.Text);
			
			//展示广告
			if(adUrl != "" && ! adUrl.Equals("NULL"))
				this.Invoke(new MethodInvoker(delegate { webBrowser1.Navigate(adUrl); }));
			
			//弹出公告
			if(noticeUrl != "" && ! noticeUrl.Equals("NULL"))
			{
				// Runs only when the notice URL is neither "" nor "NULL"; OpenWebPage then accepts
				// only absolute http or https addresses.
				OpenWebPage(noticeUrl);
			}

			//弹出广告
			if(portalUrl != "" && ! portalUrl.Equals("NULL"))
			{
				OpenWebPage(portalUrl);
			}
			// Must follow GetServerParam, because the report URL comes from the server parameters.
			SendUserDialError();
			//检测更新
			if(CheckNewVersion())
			{
				 // Starts the update executable from the startup folder when the server version is
				 // higher.
				 Process.Start(startupPath + "/autoUpdate.exe");
			}
		}
		
		/// <summary>
		/// Opens only absolute http or https URIs in the browser executable named below. Other
		/// schemes and unparsable strings return silently. The normalized address is passed quoted
		/// as a single argument.
		/// </summary>
		private void OpenWebPage(String url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				return;
			if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
				return;
			Process p = new Process();
			p.StartInfo.FileName="iexplore.exe";
			p.StartInfo.Arguments="\"" + uri.AbsoluteUri + "\"";
			p.Start();
		}
		
		/// <summary>
		/// Known RAS codes get advice text; any other code falls back to the exception message
		/// passed in. 651 and 678 share one text.
		/// </summary>
		private string FormatErrorCode(int errorCode, string errorInfo)
		{
			string ret;
			switch (errorCode)
			{
				case 691:
					ret="用户名或密码错误。\r\n处理建议：请核对用户名和密码是否输入正确，确认账号未欠费或未到期，或稍后重试，如果确认无上述问题，请联系客服热线";
					break;
				case 769:
					ret= "无法连接到指定目标。\r\n处理建议：未安装网卡驱动程序或网卡被禁用，请查看网卡是否正常、网线是否插好。建议使用拨号软件自带的网卡检测功能：工具-->网卡修复";
					break;
				case 651:
					ret="远程计算机无响应。\r\n处理建议：网线与网卡未连接或线路有问题，请用户检查网线是否松动，建议使用拨号软件自带的故障检测功能：工具-->故障检测";
					break;
				case 678:
                    ret="远程计算机无响应。\r\n处理建议：网线与网卡未连接或线路有问题，请用户检查网线是否松动，建议使用拨号软件自带的故障检测功能：工具-->故障检测";
                    break;
				case 734:
					ret="PPP连接控制协议中止。\r\n处理建议：请尝试重启计算机或重新安装拨号软件";
					break;
				default:
					ret=errorInfo;
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Disables the button and both timers, then tears the link down. It re-enables the inputs,
		/// hangs up again or removes the phonebook entry, reloads the local ad page and clears both
		/// flags. The parameter only decides whether the tray icon and button image are reset; the
		/// window icon is reset either way.
		/// </summary>
		private void Logout(bool connected)
		{
			this.picLogon.Enabled = false;
			this.timer1.Enabled = false;
			this.timer2.Enabled = false;
			this.labStatus.Text = "正在断开连接，请稍后...";
			// Forces a repaint now, because the RAS calls that follow block the UI thread.
			this.labStatus.Refresh();
			if (!isConnected) {
				// While still dialing, the pending dial is cancelled, and DialCompleted then
				// reports it as cancelled.
				Dialer.DialAsyncCancel();
			} else {
				foreach (RasConnection connection in RasConnection.GetActiveConnections()) {
					if (connection.EntryName.Equals(this.EntryName)) {
						connection.HangUp();
					}
				}
			}
			
			if (connected) {
				Icon = ia.Properties.Resources.offline;
				notifyIcon1.Icon = ia.Properties.Resources.offline;
				this.picLogon.Image = ia.Properties.Resources.botton_link_normal;
			}
			this.网卡修复ToolStripMenuItem.Enabled = true;
			this.tbUserName.Enabled = true;
			this.tbPassword.Enabled = true;
			// Second lookup by name. A still-active connection is hung up; otherwise the entry is
			// removed, so Logon recreates it on the next dial.
			RasConnection rasConnection = RasConnection.GetActiveConnectionByName(this.EntryName, RasPhoneBook.GetPhoneBookPath(RasPhoneBookType.AllUsers));
			if (rasConnection != null) {
				// Disconnect the specified connection.
				rasConnection.HangUp();
			} else {
				// Remove our phonebook entry
				AllUsersPhoneBook.Entries.Remove(this.EntryName);
			}
			
			// Puts the offline ad page back in place of any server ad.
			this.webBrowser1.Navigate("file://" +  startupPath + "/ad_js_cz.html");
			Icon = ia.Properties.Resources.offline;
			isConnected = false;
			isConnecting = false;
			labStatus.Text = "已断开连接";
			labStatus.Refresh();
			this.picLogon.Enabled = true;
		}
		
		/// <summary>
		/// Generates a Region from all the visible parts of a picture
		/// </summary>
		/// <param name="Picture">A Bitmap object</param>
		/// <param name="TransparentColor">The color that is not drawn</param>
		/// <returns>A Region class</returns>
		private Region BmpRgn(Bitmap Picture,
		                     Color TransparentColor)
		{
			// Builds the window shape from a bitmap by scanning each row and adding a
			// one-pixel-high rectangle for each run of non-transparent pixels. Example row "T X X
			// X" (width 4): the run starts at column 1 and ends at the last column with width
			// 3-1+1=3, adding (1,row,3,1). It is called once at load with the skin image.
			int w = Picture.Width;
			int h = Picture.Height;
			Region rgn = new Region();
			// A new Region is infinite, so it is emptied before rectangles are unioned in.
			rgn.MakeEmpty();
			bool IsFirstPixelInMask;
			Rectangle r = new Rectangle();
			r.Height = 1;
			int col = 0;
			int row = 0;
			for (row = 0; row < h; row++)
			{
				IsFirstPixelInMask = true;
				for (col = 0; col < w; col++)
				{
					Color PixelColor;
					PixelColor = Picture.GetPixel(col, row);
					// A run ends at a transparent pixel or at the row's last column. The extra 1
					// includes that last pixel when it is opaque.
					if (PixelColor == TransparentColor || col == (w - 1))
					{
						if (IsFirstPixelInMask == false)
						{
							r.Width = col - r.X + (PixelColor == TransparentColor ? 0 : 1);
							rgn.Union(r);
						}
					}
					else
					{
						if (IsFirstPixelInMask == true)
						{
							r.X = col;
							r.Y = row;
						}
					}
					// True after a transparent pixel, so the next opaque pixel starts a new run;
					// it is reset to true at the start of each row.
					IsFirstPixelInMask = (PixelColor == TransparentColor);
				}
			}
			return rgn;
		}

		/// <summary>
	    /// 将值保存到注册表键
	    /// </summary>
	    /// <param name="name"></param>
	    /// <param name="toValue"></param>
	    private void SaveRegistData(string name, string toValue)
	    {
	        // Writes name=value under SOFTWARE\ia in HKLM, creating the subkey if needed. This
	        // needs write access to HKLM; LogonForm_Load uses it to record the running version.
	        RegistryKey Software = Registry.LocalMachine;
	        RegistryKey software = Software.OpenSubKey("SOFTWARE", true);
	
	        RegistryKey ia = software.CreateSubKey("ia");
	        ia.SetValue(name, toValue);
	    }
	
	
	    /// <summary>
	    /// 从注册表键中获得当前软件的版本
	    /// </summary>
	    /// <returns></returns>
	    private string GetVersionFromRegist()
	    {
	        string version;
	        // Reads the version value that LogonForm_Load wrote. A missing key or value throws
	        // NullReferenceException, and CheckNewVersion does not catch it.
	        RegistryKey Software = Registry.LocalMachine;
	        RegistryKey software = Software.OpenSubKey("SOFTWARE", true);
	
	        RegistryKey ia = software.OpenSubKey("ia", true);
	        version = ia.GetValue("version").ToString();
	
	        return version;
	    }
	    
	    /// <summary>
	    /// 从流中读取数据到字节数组
	    /// </summary>
	    /// <param name="stream"></param>
	    /// <returns></returns>
		private byte[] ReadTotalData(System.IO.Stream stream)
		{
			// A null stream returns null. Otherwise it copies 1024-byte chunks until Read returns
			// 0, so an empty body gives an empty array.
			if (null == stream)
			{
				return null;
			}
			byte[] data = new byte[1024];
			using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
			{
				while (true)
				{
					int length = stream.Read(data, 0, data.Length);
					if (length <= 0)
					{
						return mem.ToArray();
					}
					mem.Write(data, 0, length);
				}
			}
		}       
	    
	    /// <summary>
	    /// 从URL地址中获得版本号信息
	    /// </summary>
	    /// <param name="url"></param>
	    /// <returns></returns>
	    private string GetVersionFromServer(string url)
	    {
	        string version = "";
	        try
	        {
	            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
	            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
	
	            byte[] buffer = this.ReadTotalData(resp.GetResponseStream());
	            resp.Close();
	            if (null == buffer)
	            {
	                return version;
	            }
	
	            string result = System.Text.Encoding.Default.GetString(buffer);
	
	            string[] lines = Regex.Split(result, "\n");
	            
	            //从文件中查找版本号
	            for (int i = 0; i < lines.Length; i++)
	            {
	                if (lines[i].StartsWith("VERSION"))
	                {
	                    lines[i] = lines[i].Trim();
	                    version = lines[i].Substring(lines[i].IndexOf("::") + 2);
	                }
	            }               
	        }
	        catch (Exception e1)
	        {
	            MessageBox.Show("获取版本错误：" + e1.Message);
	        }
	
	        return version;
	    }
	    
	    /// <summary>
	    /// 检测版本更新
	    /// </summary>
	    /// <returns></returns>
	    private bool CheckNewVersion()
	    {
	    	//获取服务器上的最新版本
	        string versionNew = this.GetVersionFromServer(updateUrl);            
	        
	        //获取的注册表中的版本
	        string versionOld = this.GetVersionFromRegist();
	        
	        // An empty server or registry version means "no update", so a failed download never
	        // starts the updater.
	        if( null == versionNew || versionNew == "" || null == versionOld || versionOld == "")
	        {
	        	return false;
	        }
	        
	        versionNew = versionNew.Replace(".", string.Empty);
	        versionOld = versionOld.Replace(".", string.Empty);
	        int versionNewInt = int.Parse(versionNew);
	        int versionOldInt = int.Parse(versionOld);
	        
	        if(versionNewInt <= versionOldInt)
	        	return false;
	       
			return true;
	    	
	    }
		
		void LogonForm_Load(object sender, EventArgs e)
		{
			this.BackgroundImage = ia.Properties.Resources.main_js_cz;
        	// The region makes every 255,0,255 pixel of the skin click-through and invisible,
        	// matching the designer's Fuchsia transparency key.
        	this.Region = BmpRgn(ia.Properties.Resources.main_js_cz, Color.FromArgb(255,0,255)); 
			ia.Properties.Settings set = ia.Properties.Settings.Default;
            
			//记录当前版本
            SaveRegistData("version", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            this.tbPassword.PasswordChar = '*';
            // Saved credentials are restored only when the user chose to remember them.
            if(set.IsSavePassword)
            {
            	this.tbUserName.Text = set.UserName;
            	this.tbPassword.Text = set.Password;
            }
            
            webBrowser1.Navigate("file://" +  startupPath + "/ad_js_cz.html");
        }
		
		
		void LogonForm_Paint(object sender, PaintEventArgs e)
		{
			#region Draws a border around the text boxes
            // Borderless text boxes get a gray frame. Example: bounds (59,175,126,14) shift to
            // (58,174) and inflate to (57,173,128,16).
            Rectangle rec = tbUserName.Bounds;
            rec.X -= 1;
            rec.Y -= 1;
            rec.Inflate(1, 1);
            e.Graphics.DrawRectangle(Pens.Gray, rec);

            rec = tbPassword.Bounds;
            rec.X -= 1;
            rec.Y -= 1;
            rec.Inflate(1, 1);
            e.Graphics.DrawRectangle(Pens.Gray, rec);
            #endregion
		}
		
		
		void LogonForm_MouseDown(object sender, MouseEventArgs e)
		{

			int xOffset;  
	  
			int yOffset;  
			  
			if (e.Button == MouseButtons.Left) 
			{ 
			  
				// Negated client coordinates: a press at (30,10) with the cursor at screen
				// (530,310) moves the form to (500,300), keeping the grab point under the cursor.
				xOffset = -e.X; 
			  
				yOffset = -e.Y; 
				mouseOffset = new Point(xOffset, yOffset); 
				isMouseDown = true; 
			}
		}
		
		
		void LogonForm_MouseMove(object sender, MouseEventArgs e)
		{
			// Dragging replaces the missing title bar and only moves the form between a left press
			// and a left release.
			if (isMouseDown) 
			{ 
			  
				Point mousePos = Control.MousePosition; 
			  
				mousePos.Offset(mouseOffset.X, mouseOffset.Y); 
			  
				Location = mousePos; 
			}
		}
		
		void LogonForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) 
			{ 
				isMouseDown = false;  
			}
		}
		
		void TbUserNameMouseClick(object sender, MouseEventArgs e)
		{
			// Clears the hint text on the first click; any real input is kept.
			if (this.tbUserName.Text == "输入帐号") {
				this.tbUserName.Text = "";
			}
		}
		
		void TbPasswordMouseClick(object sender, MouseEventArgs e)
		{
			if (this.tbPassword.Text == "输入密码") {
				this.tbPassword.Text = "";
			}
			tbPassword.PasswordChar = '*';
		}
		
		void pictureBox4_MouseClick(object sender, MouseEventArgs e)
		{
			// Selects the second left button, opens its fixed page in the browser and updates both
			// images.
			clickedLeftBtn = 2;
			Process p = new Process();
			p.StartInfo.FileName="iexplore.exe";
			p.StartInfo.Arguments= "http://home.provider.example/";
			p.Start();
			this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
			this.pictureBox4.Image = ia.Properties.Resources.mouse_kuz;
		}
		
		void PictureBox2MouseClick(object sender, MouseEventArgs e)
		{
			// The close button uses the saved choice. With none saved it shows OnCloseForm; 1
			// minimizes to the tray, 2 closes, and any other value does nothing.
			ia.Properties.Settings set = ia.Properties.Settings.Default;
			if (!set.CloseActionSaved) {
				new OnCloseForm(this).Show();
			} else if (set.CloseAction == 1) {
				this.ShowInTaskbar = true;
				this.WindowState = FormWindowState.Minimized;
			} else if (set.CloseAction == 2) {
				Close();
			}
		}
		
		void PictureBox1MouseClick(object sender, MouseEventArgs e)
		{
			// Toggles between minimized and normal; minimizing hides the form through
			// LogonFormSizeChanged.
			this.ShowInTaskbar = true;
			if(this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}else
			{
				this.WindowState = FormWindowState.Minimized;
			}
		}
			
		void LogonFormSizeChanged(object sender, EventArgs e)
		{
			// Hides the minimized window and shows the tray icon; NotifyIcon1MouseClick with the
			// left button reverses this.
			if (this.WindowState == FormWindowState.Minimized) {
				this.Hide();
				notifyIcon1.Visible = true;
			}
		}


		void NotifyIcon1MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
				notifyIcon1.Visible = false;
			}
		}
		
		
		void PictureBox1MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox1.Image = ia.Properties.Resources.mouse_reduce;
		}
		
		void PictureBox1MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox1.Image = ia.Properties.Resources.normal_reduce;
		}
		
		void PictureBox2MouseLeave(object sender, EventArgs e)
		{
			this.pictureBox2.Image = ia.Properties.Resources.normal_close;
		}

		void PictureBox2MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox2.Image = ia.Properties.Resources.mouse_close;
		}
		
		/// <summary>
		/// Hover always highlights pictureBox3; the leave handlers then restore the images for the
		/// selected button.
		/// </summary>
		void PictureBox3MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox3.Image = ia.Properties.Resources.mouse_shangw;
			this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
		}
		
		/// <summary>
		/// Restores the images from clickedLeftBtn: 1 highlights pictureBox3, 2 highlights
		/// pictureBox4, 3 neither. PictureBox4MouseLeave and PictureBox5MouseLeave repeat this
		/// logic.
		/// </summary>
		void PictureBox3MouseLeave(object sender, EventArgs e)
		{
			//防止左侧菜单，鼠标滑过变色
			if(clickedLeftBtn == 1 )
			{
				this.pictureBox3.Image = ia.Properties.Resources.mouse_shangw;
				this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
			}
			if(clickedLeftBtn == 2 )
			{
				this.pictureBox4.Image = ia.Properties.Resources.mouse_kuz;
				this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
			}
			if(clickedLeftBtn == 3 )
			{
				this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
				this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
			}
		}
		
		void PictureBox4MouseLeave(object sender, EventArgs e)
		{
			//防止左侧菜单，鼠标滑过变色
			if(clickedLeftBtn == 1 )
			{
				this.pictureBox3.Image = ia.Properties.Resources.mouse_shangw;
				this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
			}
			if(clickedLeftBtn == 2 )
			{
				this.pictureBox4.Image = ia.Properties.Resources.mouse_kuz;
				this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
			}
			if(clickedLeftBtn == 3 )
			{
				this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
				this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
			}
		}
		
		void PictureBox4MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox4.Image = ia.Properties.Resources.mouse_kuz;
			this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
		}
		
		
		void PictureBox5MouseEnter(object sender, EventArgs e)
		{
			this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
			this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
		}
		
		void PictureBox5MouseLeave(object sender, EventArgs e)
		{
			//防止左侧菜单，鼠标滑过变色
			if(clickedLeftBtn == 1 )
			{
				this.pictureBox3.Image = ia.Properties.Resources.mouse_shangw;
				this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
			}
			if(clickedLeftBtn == 2 )
			{
				this.pictureBox4.Image = ia.Properties.Resources.mouse_kuz;
				this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
			}
			if(clickedLeftBtn == 3 )
			{
				this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
				this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
			}
		}
		
		void PictureBox3MouseClick(object sender, MouseEventArgs e)
		{
			//防止左侧菜单，点击后变色
			clickedLeftBtn = 1;
			this.webBrowser2.Visible = false;
			
			this.pictureBox3.Image = ia.Properties.Resources.mouse_shangw;
			this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
		}
		
		void PictureBox5MouseClick(object sender, MouseEventArgs e)
		{
			//防止左侧菜单，点击后变色
			clickedLeftBtn = 3;
			
			// The embedded page appears only while online, enlarged to 200x326, and navigates only
			// when homeUrl is not "NULL".
			if(this.isConnected == true)
			{
				this.webBrowser2.Width = 200;
				this.webBrowser2.Height = 326;
				this.webBrowser2.Visible = true;
				if(! homeUrl.Equals("NULL"))
					webBrowser2.Navigate(homeUrl);
			}
			
			this.pictureBox3.Image = ia.Properties.Resources.normal_shangw;
			this.pictureBox4.Image = ia.Properties.Resources.normal_kuz;
		}
		
		void PicMenuAcctMouseEnter(object sender, EventArgs e)
		{
			//显示更多菜单
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_mouse;
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_normal;
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_normal;
			// Opens the menu in screen coordinates just below the image. Example: a form at
			// (100,50) with the image's Left 9 and Bottom 49 gives (109,99).
			cmAcct.Show(this.Location.X + picMenuAcct.Left ,this.Location.Y + picMenuAcct.Bottom );
		}
		
		void PicMenuToolMouseEnter(object sender, EventArgs e)
		{
			//显示工具菜单
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_mouse;
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_normal;
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_normal;
			cmTool.Show(this.Location.X + picMenuTool.Left ,this.Location.Y + picMenuTool.Bottom );
		}
		
		void PicMenuHelpMouseEnter(object sender, EventArgs e)
		{
			//显示帮助菜单
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_mouse;
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_normal;
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_normal;
			cmHelp.Show(this.Location.X + picMenuHelp.Left ,this.Location.Y + picMenuHelp.Bottom );
		}
		
		void PicMenuAcctMouseLeave(object sender, EventArgs e)
		{
			Point pos = Cursor.Position;
			// The menu closes only if the cursor left upward or sideways, above the image's bottom
			// edge. Moving down into the open menu keeps it open; the menu's own MouseLeave closes
			// it later.
			if(pos.Y < this.Location.Y + picMenuAcct.Bottom)
			{
				cmAcct.Visible = false;
				this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_normal;
			}
		}
		
		void CmAcctMouseLeave(object sender, EventArgs e)
		{
			cmAcct.Visible = false;
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_normal;
		}
		
		void PicMenuToolMouseLeave(object sender, EventArgs e)
		{
			Point pos = Cursor.Position;
			if(pos.Y < this.Location.Y + picMenuTool.Bottom)
			{
				cmTool.Visible = false;
				this.picMenuTool.Image = ia.Properties.Resources.menu_tool_normal;
			}
		}
		
		void PicMenuHelpMouseLeave(object sender, EventArgs e)
		{
			Point pos = Cursor.Position;
			if(pos.Y < this.Location.Y + picMenuHelp.Bottom)
			{
				cmHelp.Visible = false;
				this.picMenuHelp.Image = ia.Properties.Resources.menu_help_normal;
			}
		}
		
		void CmToolMouseLeave(object sender, EventArgs e)
		{
			cmTool.Visible = false;
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_normal;
		}
		
		void CmHelpMouseLeave(object sender, EventArgs e)
		{
			cmHelp.Visible = false;
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_normal;
		}
		
		void PicMenuAcctMouseClick(object sender, MouseEventArgs e)
		{
			//显示更多菜单
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_mouse;
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_normal;
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_normal;
			// Clicking repeats the hover behavior, so the menu reopens after it has been
			// dismissed.
			cmAcct.Show(this.Location.X + picMenuAcct.Left ,this.Location.Y + picMenuAcct.Bottom );
		}
		
		void PicMenuToolMouseClick(object sender, MouseEventArgs e)
		{
			//显示工具菜单
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_mouse;
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_normal;
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_normal;
			cmTool.Show(this.Location.X + picMenuTool.Left ,this.Location.Y + picMenuTool.Bottom );
		}
		
		void PicMenuHelpMouseClick(object sender, MouseEventArgs e)
		{
			//显示帮助菜单
			this.picMenuHelp.Image = ia.Properties.Resources.menu_help_mouse;
			this.picMenuAcct.Image = ia.Properties.Resources.menu_acc_normal;
			this.picMenuTool.Image = ia.Properties.Resources.menu_tool_normal;
			cmHelp.Show(this.Location.X + picMenuHelp.Left ,this.Location.Y + picMenuHelp.Bottom );
		}
		
		void PicLogonMouseLeave(object sender, EventArgs e)
		{
			// The button image follows the connection state: disconnect art while online, connect
			// art otherwise.
			if(this.isConnected == true)
			{
				this.picLogon.Image = ia.Properties.Resources.botton_down_normal;
			}else
			{
				this.picLogon.Image = ia.Properties.Resources.botton_link_normal;
			}
		}
		
		private void SaveUserNamePassword(){
			// Persists the name, password and remember flag to user settings.
			ia.Properties.Settings set = ia.Properties.Settings.Default;
			set.UserName = this.tbUserName.Text;
			set.Password = this.tbPassword.Text;
			set.IsSavePassword = checkBox1.Checked;
			set.Save();
		}
		
		void PicLogonClick(object sender, EventArgs e)
		{
			
			// Credentials are saved before dialing, and only when the remember box is checked.
			if(this.checkBox1.Checked){
				this.SaveUserNamePassword();
			}
			this.picLogon.Enabled = false;
			// Online means disconnect through backgroundWorker2; offline means dial. Logon returns
			// right after starting the async dial, so the button is disabled only during this
			// handler.
			if(this.isConnected)
			{
				if(!this.backgroundWorker2.IsBusy)
				{
					this.backgroundWorker2.RunWorkerAsync();
				}
			}else
			{
				Logon(true);
			}
			this.picLogon.Enabled = true;
		}

		void PicLogonMouseEnter(object sender, EventArgs e)
		{
			if(this.isConnected == true)
			{
				this.picLogon.Image = ia.Properties.Resources.botton_down_mouse;
			}else
			{
				this.picLogon.Image = ia.Properties.Resources.botton_link_mouse;
			}
		}
		
		void 断开连接ToolStripMenuItem1Click(object sender, EventArgs e)
		{
			// Asks first, then runs backgroundWorker2, whose DoWork invokes Logout on the UI
			// thread.
			DialogResult res = MessageBox.Show("是否要断开网络连接？", "断开提示",
		                MessageBoxButtons.YesNo);
			if (res == DialogResult.Yes)
			{
				//启动工作线程（超时的时候就很长了）
				if(!this.backgroundWorker2.IsBusy)
				{
					this.backgroundWorker2.RunWorkerAsync();
				}
			}
		}
		
		void 显示主窗口ToolStripMenuItemClick(object sender, EventArgs e)
		{
			this.Visible = true;
			this.WindowState = FormWindowState.Normal;
			notifyIcon1.Visible = false;
		}
		
		void 退出程序ToolStripMenuItemClick(object sender, EventArgs e)
		{
			// No is the default button; Close fires MainFormFormClosing, which logs out before the
			// form closes.
			DialogResult res = MessageBox.Show("是否要断开网络并退出程序？", "关闭提示",
			                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
			                MessageBoxDefaultButton.Button2);
			if (res == DialogResult.Yes)
				Close();
		}
		
		void 断开连接ToolStripMenuItemClick(object sender, EventArgs e)
		{
			DialogResult res = MessageBox.Show("是否要断开网络连接？", "断开提示",
		                MessageBoxButtons.YesNo);
			if (res == DialogResult.Yes)
			{
				//启动工作线程（超时的时候就很长了）
				if(!this.backgroundWorker2.IsBusy)
				{
					this.backgroundWorker2.RunWorkerAsync();
				}
			}
		}
		
		void 退出程序ToolStripMenuItem1Click(object sender, EventArgs e)
		{
			DialogResult res = MessageBox.Show("是否要断开网络并退出程序？", "关闭提示",
			                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
			                MessageBoxDefaultButton.Button2);
			if (res == DialogResult.Yes)
				Close();
		}
		
		//控制器退出之前，触发的事件
		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			//断开连接
			if(this.isConnected)
			{
				// Logout runs on every close. true also resets the tray icon and button image;
				// both branches cancel or hang up the dial.
				this.Logout(true);

			}else
			{
				this.Logout(false);
			}
		}
		
		//修改密码
		void 修改密码ToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Opens the fixed account page in the browser.
			Process p = new Process();
			p.StartInfo.FileName="iexplore.exe";
			p.StartInfo.Arguments= "http://203.0.113.100:809";
			p.Start();
		}
		
		//时长统计
		void 时长统计ToolStripMenuItemClick(object sender, EventArgs e)
		{
			Process p = new Process();
			p.StartInfo.FileName="iexplore.exe";
			p.StartInfo.Arguments= "http://203.0.113.100:809";
			p.Start();
		}
		
		//网卡修复
		void 网卡修复ToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Disables and then re-enables the interface named in the arguments through netsh. It
			// reuses the same Process object, changes only the arguments and waits for each run,
			// so the UI thread is blocked until both finish.
			Process p = new Process();
			p.StartInfo.FileName="netsh";
			p.StartInfo.Arguments="interface set interface name=\"本地连接\" admin=disabled";
			p.Start();
			p.WaitForExit();
			
			p.StartInfo.Arguments="interface set interface name=\"本地连接\" admin=enabled";
			p.Start();
			p.WaitForExit();
			MessageForm mf = new MessageForm();
			mf.message = "网卡修复完成，请尝试重新\r\n拨号。";
			mf.Show();
		}
		
		//检测上网、外网故障
		void 故障检测ToolStripMenuItemClick(object sender, EventArgs e)
		{
			//弹出拨号故障检测
			InspectForm inspectForm = new InspectForm();
			// Opens InspectForm without blocking the main window.
			inspectForm.Show();
		}
		
		//网络测速

		void 网络测速ToolStripMenuItemClick(object sender, EventArgs e)
		{
			// The menu item is enabled only after a connection, when speedTestUrl may have been
			// filled.
			TestSpeedForm testSpeedForm = new TestSpeedForm();
			testSpeedForm.Show();
		}
		
		void 在线升级ToolStripMenuItem1Click(object sender, EventArgs e)
		{
			// Same check as the tray menu's update item: it starts the updater when the server
			// version is higher, otherwise it says no upgrade is needed.
			if(CheckNewVersion())
			{
				Process.Start(startupPath + "/autoUpdate.exe");
			}else
			{
				MessageForm mf = new MessageForm();
			    mf.message = "您的宽带上网助手已经是\r\n最新版本，不需要升级！";
			    mf.Show();
			}
		}
		
		//帮助按钮打开帮助文档
		void 帮助ToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Opens the help file from the application's base directory with its associated
			// program.
			Process.Start(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + helpFile);
		}
		
		//关于按钮弹出关于窗口
		void 关于ToolStripMenuItemClick(object sender, EventArgs e)
		{
			MessageForm mf = new MessageForm();
			// The version comes from the running assembly, with fixed suffixes appended.
			mf.message = "当前版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString()+"(+)";
			mf.message += "_U";
			mf.Show();
		}
		
		/// <summary>
		/// Downloads the parameter text, splits it on "\n" and fills one field per "KEY::value"
		/// line. Keys are matched as line prefixes, so a later line with the same key overrides an
		/// earlier one. Any failure shows a message box, and the fields keep their previous values.
		/// </summary>
		private void GetServerParam(String url) {
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
	            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
	
	            byte[] buffer = this.ReadTotalData(resp.GetResponseStream());
	            resp.Close();
	            if (null == buffer)
	            {
	                return;
	            }
	            string result = System.Text.Encoding.Default.GetString(buffer);

        		string[] lines = Regex.Split(result, "\n");
                for (int i = 0; i < lines.Length; i++) {
                    if (lines[i].StartsWith("HOME")) {
                        // Trim removes the "\r" of CRLF responses before the value is cut after
                        // the first "::"; "NOTICE::NULL" gives "NULL", which callers skip.
                        lines[i] = lines[i].Trim();
                        homeUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("COOL_SITE")) {
                        lines[i] = lines[i].Trim();
                        coolSiteUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("NOTICE")) {
                        lines[i] = lines[i].Trim();
                        noticeUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("AD")) {
                        lines[i] = lines[i].Trim();
                        adUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("ONLINE")) {
                        lines[i] = lines[i].Trim();
                        onlineUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("SAVE_USER_DIAL_ERROR")) {
                        lines[i] = lines[i].Trim();
                        saveUserDialErrorUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("SPEED_TEST")) {
                        lines[i] = lines[i].Trim();
                        speedTestUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }

                    if (lines[i].StartsWith("PORTAL")) {
                        lines[i] = lines[i].Trim();
                        portalUrl = lines[i].Substring(lines[i].IndexOf("::") + 2);
                    }
                }
            } catch (Exception e1) {
	            MessageBox.Show("获取数据错误：" + e1.Message);
	        }
		}


		void Timer1Tick(object sender, EventArgs e)
		{
			//显示连接时长
			DateTime nowTime = DateTime.Now;
			// Hours use TotalHours, so durations past a day keep counting: 3725 s gives
			// "1小时2分钟5秒".
			TimeSpan ts = nowTime - connectedTime;
			this.labShowTime.Text = (int)ts.TotalHours + "小时" + ts.Minutes + "分钟" + ts.Seconds +"秒";
			this.labShowTime.Refresh();
			
			//检测连接是否还在？
			if(RasConnection.GetActiveConnectionByName(this.EntryName, RasPhoneBook.GetPhoneBookPath(RasPhoneBookType.AllUsers)) == null)
			{
				if(!this.backgroundWorker2.IsBusy)
				{
					this.backgroundWorker2.RunWorkerAsync();
				}
				this.timer1.Enabled = false;
				
				MessageForm mf = new MessageForm();
				mf.message = "连接已断开，请稍后再拨号。";
				mf.Show();
			}
			// A zero result from Native.IsOk is handled the same way as a dropped connection.
			if(Native.IsOk() == 0)
			{
				if(!this.backgroundWorker2.IsBusy)
				{
					this.backgroundWorker2.RunWorkerAsync();
				}
				this.timer1.Enabled = false;
				
				MessageForm mf = new MessageForm();
				mf.message = "连接已断开，请稍后再拨号。";
				mf.Show();
			}
		}
		
		void CheckBox1Click1(object sender, EventArgs e)
		{
			// Persists the remember flag immediately, independent of a later dial.
			ia.Properties.Settings set = ia.Properties.Settings.Default;
			set.IsSavePassword = checkBox1.Checked;
			set.Save();
		}
		
		void PicPasswordClick(object sender, EventArgs e)
		{
			// Opens the same fixed account page as the password menu item.
			Process p = new Process();
			p.StartInfo.FileName="iexplore.exe";
			p.StartInfo.Arguments= "http://203.0.113.100:809";
			p.Start();
		}
		
		void PicPasswordMouseEnter(object sender, EventArgs e)
		{
			// The hand cursor marks the image as clickable.
			this.Cursor =  Cursors.Hand;
		}
		
		void PicPasswordMouseLeave(object sender, EventArgs e)
		{
			this.Cursor =  Cursors.Arrow;
		}
		
		void 在线升级ToolStripMenuItemClick(object sender, EventArgs e)
		{
			//检测更新
			if(CheckNewVersion())
			{
				 Process.Start(startupPath + "/autoUpdate.exe");
			}else
			{
				MessageForm mf = new MessageForm();
			    mf.message = "您的宽带上网助手已经是\r\n最新版本，不需要升级！";
			    mf.Show();
			}
		}
		
		
		
		void BackgroundWorker1DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; exceptions end the method early and go to the completed
			// handler.
			DialerConnectedForParams();
		}
		
		void BackgroundWorker1ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			
		}
		
		void BackgroundWorker1RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

		}
		
		void BackgroundWorker2DoWork(object sender, DoWorkEventArgs e)
		{
			// Logout touches controls and runs on the UI thread through Invoke; the IsBusy checks
			// at each caller keep logouts from overlapping.
			this.Invoke(new MethodInvoker(delegate { this.Logout(true); }));
		}
		
		void BackgroundWorker2RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		void 删除退出记忆ToolStripMenuItemClick(object sender, EventArgs e)
		{
			ia.Properties.Settings set = ia.Properties.Settings.Default;
			// Clearing the saved flag makes the next close-button click show OnCloseForm again.
			set.CloseActionSaved = false;
			set.Save();
		}
		
		//如何修改密码
		void 如何修改密码ToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Opens the topic anchor inside the help file, resolved by relative path.
			Help.ShowHelp(null, helpFile, HelpNavigator.Topic, "宽带上网助手使用帮助.html#41");
		}
		
		//如何统计时长
		void 如何统计时长ToolStripMenuItemClick(object sender, EventArgs e)
		{
			Help.ShowHelp(null, helpFile, HelpNavigator.Topic, "宽带上网助手使用帮助.html#42");
		}
		
		void Timer2Tick(object sender, EventArgs e)
		{
			try{
				// Every 30 s while online it sends a GET with a freshly encoded name. Any
				// exception is ignored, including the one raised while onlineUrl is still empty
				// before the parameters have loaded.
				String url = this.onlineUrl + "?u=" + MakeEncodeUserName();
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
				resp.Close();
			} catch (Exception)
			{
			}
		}
		
		//短信获取密码
		private void getPassword()
		{
			try {
				String phone = (String)this.Invoke(new Func<String>(delegate { return this.tbUserName.Text; }));
				if (phone.IndexOf("@") > -1) {
					phone = phone.Substring(0, phone.IndexOf("@"));
				}
				if (phone.Equals("") || phone.Equals("输入帐号")) {
					MessageBox.Show("请输入手机号码", "系统提示");
					return;
				}
				String url = ia.Properties.Settings.Default.SmsUrl + "?phone=" + Uri.EscapeDataString(phone) + "&server=1&newuser=0";
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				req.Method = "GET";
				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
				Stream stream = resp.GetResponseStream();
				StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("gbk"));
				String result = reader.ReadToEnd();
				reader.Close();
				
				// The last single-quoted text in the reply replaces it, so "alert('sent')" shows
				// "sent"; with no match the whole reply is shown.
				Regex regex = new Regex("'(.+)'", RegexOptions.IgnoreCase);
				MatchCollection matches = regex.Matches(result);
				foreach (Match match in matches) {
					result = match.Groups[1].Value;
				}
				MessageBox.Show(result, "系统提示");
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "系统提示");
			}
		}
		
		void pictureBox5_Click(object sender, EventArgs e)
		{
			// A separate thread keeps the window responsive during the request; new threads are
			// foreground by default, so the process stays alive until it ends.
			Thread thread = new Thread(new ThreadStart(getPassword));
			thread.Start();
		}
		
		void pictureBox5_MouseEnter_1(object sender, EventArgs e)
		{
			this.Cursor =  Cursors.Hand;
		}
		
		void pictureBox5_MouseLeave_1(object sender, EventArgs e)
		{
			this.Cursor =  Cursors.Arrow;
		}
	}
}
