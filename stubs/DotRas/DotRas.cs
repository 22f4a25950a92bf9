// Stand-in for the DotRas library (Windows RAS) and the ISP's PPPoE access server; no registry serves DotRas.
// A dial checks the account against the file named by DOTRAS_ACCOUNTS (lines user:password). An active
// connection is a file named after its entry in the folder DotRas under the temp folder: HangUp deletes it,
// and deleting it from outside drops the line.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;

namespace DotRas
{
	public enum RasPhoneBookType { User, AllUsers }

	public enum RasDeviceType { Modem, Isdn, X25, Vpn, Pad, Generic, Serial, FrameRelay, Atm, Sonet, SW56, Irda, Parallel, PPPoE }

	public enum RasConnectionState { OpenPort, PortOpened, ConnectDevice, DeviceConnected, AllDevicesConnected, Authenticate, Authenticated, CallbackComplete, Connected, Disconnected }

	public class RasDevice
	{
		/// <summary>
		/// Any name and type give a new device here, while DotRas looks the name up among the
		/// installed RAS devices and gives null when none matches.
		/// </summary>
		public static RasDevice GetDeviceByName(string name, RasDeviceType deviceType)
		{
			return new RasDevice();
		}
	}

	public class RasEntry
	{
		public string Name { get; private set; }

		public static RasEntry CreateBroadbandEntry(string name, RasDevice device, bool useRemoteDefaultGateway)
		{
			return new RasEntry { Name = name };
		}
	}

	public class RasEntryCollection
	{
		private readonly List<RasEntry> entries = new List<RasEntry>();

		public bool Contains(string name)
		{
			return entries.Exists(entry => entry.Name == name);
		}

		public void Add(RasEntry entry)
		{
			entries.Add(entry);
		}

		public bool Remove(string name)
		{
			return entries.RemoveAll(entry => entry.Name == name) > 0;
		}
	}

	public class RasPhoneBook : Component
	{
		public RasPhoneBook(IContainer container)
		{
			container.Add(this);
			Entries = new RasEntryCollection();
		}

		public RasEntryCollection Entries { get; private set; }

		/// <summary>
		/// Loads nothing, so Entries starts empty on every new phone book, while DotRas reads the
		/// entries from the phone-book file.
		/// </summary>
		public void Open(bool openUserPhoneBook)
		{
		}

		public static string GetPhoneBookPath(RasPhoneBookType phoneBookType)
		{
			Environment.SpecialFolder folder = phoneBookType == RasPhoneBookType.AllUsers ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData;
			return Path.Combine(Environment.GetFolderPath(folder), "rasphone.pbk");
		}
	}

	public class RasEapOptions
	{
		public RasEapOptions(bool nonInteractive, bool logOn, bool preview)
		{
		}
	}

	public class RasDialOptions
	{
		public RasDialOptions(bool usePrefixSuffix, bool pausedStates, bool setModemSpeaker, bool setSoftwareCompression, bool disableConnectedUI, bool disableReconnectUI, bool disableReconnect, bool noUser, bool router, bool customDial, bool useCustomScripting)
		{
		}
	}

	public class RasException : Exception
	{
		public RasException(int errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}

		public int ErrorCode { get; private set; }
	}

	public class RasDialException : RasException
	{
		public RasDialException(int errorCode, string message) : base(errorCode, message)
		{
		}
	}

	public class StateChangedEventArgs : EventArgs
	{
		public StateChangedEventArgs(RasConnectionState state, int errorCode)
		{
			State = state;
			ErrorCode = errorCode;
		}

		public RasConnectionState State { get; private set; }

		public int ErrorCode { get; private set; }
	}

	public class DialCompletedEventArgs : AsyncCompletedEventArgs
	{
		public DialCompletedEventArgs(Exception error, bool cancelled, bool connected) : base(error, cancelled, null)
		{
			Connected = connected;
		}

		/// <summary>
		/// Never set here, so it stays false; DotRas sets it when a dial times out.
		/// </summary>
		public bool TimedOut { get; private set; }

		public bool Connected { get; private set; }
	}

	public class RasConnection
	{
		internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "DotRas");

		public string EntryName { get; private set; }

		public void HangUp()
		{
			File.Delete(Path.Combine(Folder, EntryName));
		}

		public static ReadOnlyCollection<RasConnection> GetActiveConnections()
		{
			List<RasConnection> connections = new List<RasConnection>();
			if (Directory.Exists(Folder)) {
				foreach (string file in Directory.GetFiles(Folder)) {
					connections.Add(new RasConnection { EntryName = Path.GetFileName(file) });
				}
			}
			return connections.AsReadOnly();
		}

		public static RasConnection GetActiveConnectionByName(string entryName, string phoneBookPath)
		{
			foreach (RasConnection connection in GetActiveConnections()) {
				if (connection.EntryName == entryName) {
					return connection;
				}
			}
			return null;
		}
	}

	public class RasDialer : Component
	{
		private volatile bool cancelled;

		public RasDialer(IContainer container)
		{
			container.Add(this);
		}

		public NetworkCredential Credentials { get; set; }

		public byte[] EapData { get; set; }

		public RasEapOptions EapOptions { get; set; }

		public int HangUpPollingInterval { get; set; }

		public RasDialOptions Options { get; set; }

		public ISynchronizeInvoke SynchronizingObject { get; set; }

		public string EntryName { get; set; }

		public string PhoneBookPath { get; set; }

		public bool IsBusy { get; private set; }

		public event EventHandler<StateChangedEventArgs> StateChanged;

		public event EventHandler<DialCompletedEventArgs> DialCompleted;

		public void DialAsync()
		{
			IsBusy = true;
			cancelled = false;
			NetworkCredential credentials = Credentials;
			string entryName = EntryName;
			new Thread(() => Dial(credentials, entryName)) { IsBackground = true }.Start();
		}

		public void DialAsyncCancel()
		{
			cancelled = true;
		}

		private void Dial(NetworkCredential credentials, string entryName)
		{
			RasConnectionState[] states = { RasConnectionState.OpenPort, RasConnectionState.PortOpened, RasConnectionState.ConnectDevice, RasConnectionState.DeviceConnected, RasConnectionState.AllDevicesConnected, RasConnectionState.Authenticate };
			foreach (RasConnectionState state in states) {
				// Cancellation is checked only between the simulated states, each about 200 ms
				// apart, so a cancel is seen up to one step late.
				if (cancelled) {
					Complete(new DialCompletedEventArgs(null, true, false));
					return;
				}
				Raise(StateChanged, new StateChangedEventArgs(state, 0));
				Thread.Sleep(200);
			}
			if (!Accepts(credentials)) {
				// A rejected account is reported with the Windows RAS error 691, both in the state
				// change and in the completion's RasDialException.
				Raise(StateChanged, new StateChangedEventArgs(RasConnectionState.Authenticate, 691));
				Complete(new DialCompletedEventArgs(new RasDialException(691, "The user name or password is not valid."), false, false));
				return;
			}
			Directory.CreateDirectory(RasConnection.Folder);
			File.WriteAllText(Path.Combine(RasConnection.Folder, entryName), credentials.UserName);
			Raise(StateChanged, new StateChangedEventArgs(RasConnectionState.Connected, 0));
			Complete(new DialCompletedEventArgs(null, false, true));
		}

		// The account is the dialled user name less the 38 characters put before it.
		private static bool Accepts(NetworkCredential credentials)
		{
			string accounts = Environment.GetEnvironmentVariable("DOTRAS_ACCOUNTS");
			if (!File.Exists(accounts) || credentials.UserName.Length < 38) {
				return false;
			}
			string account = credentials.UserName.Substring(38) + ":" + credentials.Password;
			foreach (string line in File.ReadAllLines(accounts)) {
				if (line.Trim() == account) {
					return true;
				}
			}
			return false;
		}

		private void Complete(DialCompletedEventArgs e)
		{
			IsBusy = false;
			Raise(DialCompleted, e);
		}

		private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
		{
			if (handler == null) {
				return;
			}
			if (SynchronizingObject != null && SynchronizingObject.InvokeRequired) {
				SynchronizingObject.Invoke(handler, new object[] { this, e });
			} else {
				handler(this, e);
			}
		}
	}
}
