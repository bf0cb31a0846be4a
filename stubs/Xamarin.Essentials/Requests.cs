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

		public string Body { get; }

		public List<string> Recipients { get; } = new List<string>();
	}

	internal static class Request
	{
		/// <summary>
		/// Adds the request to the stand-in's Requests and prints one line about it.
		/// </summary>
		public static Task Record<T>(List<T> requests, T request, string line)
		{
			lock (requests)
			{
				requests.Add(request);
			}
			Console.WriteLine(line);
			return Task.CompletedTask;
		}
	}

	public static class Launcher
	{
		/// <summary>The full paths of the files asked to be opened.</summary>
		public static List<string> Requests { get; } = new List<string>();

		public static Task OpenAsync(OpenFileRequest request) =>
			Request.Record(Requests, request.File.FullPath, $"Launcher: open file {request.File.FullPath}");
	}

	public static class Browser
	{
		/// <summary>The addresses asked to be opened.</summary>
		public static List<string> Requests { get; } = new List<string>();

		public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) =>
			Request.Record(Requests, uri, $"Browser: open {uri} ({launchMode})");
	}

	/// <summary>Thrown where the device lacks a feature; nothing here throws it.</summary>
	public class FeatureNotSupportedException : Exception
	{
	}

	public static class PhoneDialer
	{
		/// <summary>The numbers asked to be dialled.</summary>
		public static List<string> Requests { get; } = new List<string>();

		public static void Open(string number) =>
			Request.Record(Requests, number, $"PhoneDialer: call {number}");
	}

	public static class Sms
	{
		/// <summary>The messages asked to be composed.</summary>
		public static List<SmsMessage> Requests { get; } = new List<SmsMessage>();

		public static Task ComposeAsync(SmsMessage message) =>
			Request.Record(Requests, message, $"Sms: to {string.Join(", ", message.Recipients)}: {message.Body}");
	}
}
