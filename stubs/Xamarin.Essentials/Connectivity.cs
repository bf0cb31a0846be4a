// Stand-in for Xamarin.Essentials Connectivity: the network state of this machine.
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
	public enum NetworkAccess
	{
		None = 1,
		ConstrainedInternet = 3,
		Internet = 4
	}

	public class ConnectivityChangedEventArgs : EventArgs
	{
		public ConnectivityChangedEventArgs(NetworkAccess access)
		{
			NetworkAccess = access;
		}

		public NetworkAccess NetworkAccess { get; }
	}

	public static class Connectivity
	{
		static event EventHandler<ConnectivityChangedEventArgs> _connectivityChanged;
		static NetworkAccess _lastAccess;

		/// <summary>
		/// Internet when any network interface other than loopback is up, else None.
		/// </summary>
		public static NetworkAccess NetworkAccess
		{
			get
			{
				var up = NetworkInterface.GetAllNetworkInterfaces()
					.Any(i => i.OperationalStatus == OperationalStatus.Up && i.NetworkInterfaceType != NetworkInterfaceType.Loopback);
				return up ? NetworkAccess.Internet : NetworkAccess.None;
			}
		}

		/// <summary>
		/// Raised when the machine's network access changes; watches the machine while anyone listens.
		/// </summary>
		public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
		{
			add
			{
				if (_connectivityChanged == null)
				{
					_lastAccess = NetworkAccess;
					NetworkChange.NetworkAddressChanged += OnNetworkChanged;
					NetworkChange.NetworkAvailabilityChanged += OnNetworkChanged;
				}
				_connectivityChanged += value;
			}
			remove
			{
				_connectivityChanged -= value;
				if (_connectivityChanged == null)
				{
					NetworkChange.NetworkAddressChanged -= OnNetworkChanged;
					NetworkChange.NetworkAvailabilityChanged -= OnNetworkChanged;
				}
			}
		}

		static void OnNetworkChanged(object sender, EventArgs e)
		{
			var access = NetworkAccess;
			if (access != _lastAccess)
			{
				_lastAccess = access;
				_connectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access));
			}
		}
	}
}
