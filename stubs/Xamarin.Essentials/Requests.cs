// Stand-in for Xamarin.Essentials Launcher, Browser, PhoneDialer and Sms: there is no other app
// to hand over to here, so each records what it was asked (Requests) and prints one line.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public enum BrowserLaunchMode
	{
		SystemPreferred = 0,
		External = 1
	}

	public class ReadOnlyFile
	{
		public ReadOnlyFile(string fullPath)
		{
			FullPath = fullPath;
		}

		public string FullPath { get; }
	}

	public class OpenFileRequest
	{
		public string Title { get; set; }

		public ReadOnlyFile File { get; set; }
	}

	public class SmsMessage
	{
		public SmsMessage(string body, string recipient)
		{
			Body = body;
			if (!string.IsNullOrEmpty(recipient))
			{
				Recipients.Add(recipient);
			}
		}

		public string Body { get; set; }

		public List<string> Recipients { get; set; } = new List<string>();
	}

	public static class Launcher
	{
		/// <summary>The full paths of the files asked to be opened.</summary>
		public static List<string> Requests { get; } = new List<string>();

		public static Task OpenAsync(OpenFileRequest request)
		{
			lock (Requests)
			{
				Requests.Add(request.File.FullPath);
			}
			Console.WriteLine($"Launcher: open file {request.File.FullPath}");
			return Task.CompletedTask;
		}
	}

	public static class Browser
	{
		/// <summary>The addresses asked to be opened.</summary>
		public static List<string> Requests { get; } = new List<string>();

		public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
		{
			lock (Requests)
			{
				Requests.Add(uri);
			}
			Console.WriteLine($"Browser: open {uri} ({launchMode})");
			return Task.CompletedTask;
		}
	}

	/// <summary>Thrown where the device lacks a feature; nothing here throws it.</summary>
	public class FeatureNotSupportedException : Exception
	{
	}

	public static class PhoneDialer
	{
		/// <summary>The numbers asked to be dialled.</summary>
		public static List<string> Requests { get; } = new List<string>();

		public static void Open(string number)
		{
			lock (Requests)
			{
				Requests.Add(number);
			}
			Console.WriteLine($"PhoneDialer: call {number}");
		}
	}

	public static class Sms
	{
		/// <summary>The messages asked to be composed.</summary>
		public static List<SmsMessage> Requests { get; } = new List<SmsMessage>();

		public static Task ComposeAsync(SmsMessage message)
		{
			lock (Requests)
			{
				Requests.Add(message);
			}
			Console.WriteLine($"Sms: to {string.Join(", ", message.Recipients)}: {message.Body}");
			return Task.CompletedTask;
		}
	}
}
