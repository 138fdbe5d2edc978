/*
 * Shared static helpers for reaching devices on the network: string constants for device names,
 * device file names and their XML root elements, ping checks that reduce every outcome to true or
 * false, builders that turn an IP or URL into an HTTP file address, a blocking text download, IPv4
 * extraction, a Yes/No confirmation box and a console path dump. None of the helpers keep state,
 * so they can be called in any order. The ping and download helpers catch exceptions and report
 * failure as false or null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace EvsaRex
{
	public static class CommonFunctions
	{
		// Device names as module.xml and status.xml give them:
		public const string CU100C = "U100-C";
		public const string CQAMBOX = "QAMBOX";
		public const string CU144 = "U144";
		public const string CU148 = "U148";
		public const string CU149 = "U149";
		public const string CU164 = "U164";
		public const string CU168 = "U168";
		public const string CU158 = "U158";
		public const string CU159 = "U159";
		public const string CU159D = "U159-D";
		public const string CU159S = "U159-S";
		public const string CU159B = "U159-B";
		public const string CU159T = "U159-T";
		public const string CU115 = "U115";
		public const string CU116 = "U116";
		public const string CU118 = "U118";
		public const string CU208 = "U208";
		public const string CU124 = "U124";
		public const string CU125 = "U125";
		public const string CU174 = "U174";
		public const string CU194 = "U194";

		// File names on the device:
		public const string module_xml = "module.xml";
		public const string settings_xml = "settings.xml";
		public const string status_xml = "status.xml";
		public const string module_settings_xml = "module_settings.xml";
		public const string module_status_xml = "module_status.xml";
		public const string box_configuration_xml = "box_configuration.xml";

		// Root element names of those files:
		public const string settings = "settings";
		/// <summary>
		/// Apart from module.xml, each file-name constant above has a root constant equal to its
		/// name without the .xml extension.
		/// </summary>
		public const string status = "status";
		public const string module_settings = "module_settings";
		public const string module_status = "module_status";
		public const string box_configuration = "box_configuration";

		/// <summary>
		/// Very easy method to Ping IP with default timeout ping.
		/// </summary>
		/// <param name="ip"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public static bool PingSuccessful(string ip, int timeout)
		{
			// A null address is rejected before any Ping object is created, so nothing needs
			// disposing on that path.
			if (ip == null) { return false; }

			var pingsender = new Ping(); // default timeout is 4 seconds (msec).
			// The timeout is given in seconds. Anything outside 1 to 30 falls back to 2, and the
			// value is then converted to milliseconds, so 5 becomes 5000 and 0 becomes 2000.
			if (timeout < 1 || timeout > 30) { timeout = 2; }
			timeout *= 1000;

			// Any exception from Send, such as a host name that cannot be resolved, turns into
			// false, and the finally block still disposes the Ping.
			try
			{
				var reply = pingsender.Send(ip, timeout);
				if (reply == null) { return false; }
				if (reply.Status == IPStatus.Success) { return true; }
			}
			catch
			{
				return false;
			}
			finally
			{
				pingsender.Dispose();
			}
			// Reached when a reply came back with a status other than Success.
			return false;
		}
		/// <summary>
		/// Uses the same seconds-based timeout rule and outcomes as PingSuccessful, but awaits the
		/// ping instead of blocking the caller.
		/// </summary>
		public static async Task<bool> PingSuccessfulAsync(string ip, int timeout)
		{
			if (ip == null)
			{ return false; }

			var pinger = new Ping();// default timeout is 4 seconds (msec).
			if (timeout < 1 || timeout > 30)
			{ timeout = 2; }
			timeout *= 1000;

			try
			{
				var reply = await pinger.SendPingAsync(ip, timeout);
				if (reply == null)
				{ return false; }
				if (reply.Status == IPStatus.Success)
				{ return true; }
			}
			catch
			{
				return false;
			}
			finally
			{
				pinger.Dispose();
			}
			return false;
		}
		/// <summary>
		/// This overload uses a fixed 5000 ms timeout, and every status other than Success,
		/// including the unreachable and timeout cases listed, yields false.
		/// </summary>
		public static async Task<bool> PingSuccessfulAsync(string ip)
		{
			if (ip == null)
			{ return false; }

			var pinger = new Ping(); // default timeout is 4 seconds (msec).
			int timeout = 5000;
			try
			{
				var reply = await pinger.SendPingAsync(ip, timeout);
				// If the reply were null, reading Status would throw and the catch below would
				// return false.
				switch (reply.Status)
				{
					case IPStatus.Success:
						return true;
					case IPStatus.DestinationNetworkUnreachable:
						return false;
					case IPStatus.DestinationHostUnreachable:
						return false;
					case IPStatus.TimedOut:
						return false;
					case IPStatus.DestinationUnreachable:
						return false;
					default:
						return false;
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				pinger.Dispose();
			}
		}

		

		/// <summary>
		/// Builds the address of a file on a device. Returns null when either argument is null or
		/// empty, or when destination holds neither an IPv4 address nor an http(s) URL.
		/// </summary>
		public static string MakeFilePath(string destination, string filename)
		{
			if (String.IsNullOrEmpty(destination) || String.IsNullOrEmpty(filename)) { return null; }
			
			string ipstr = null;
			string filepath = null;
			string pattern;
			//== ValidIP
			pattern = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
			// The IPv4 check runs first and may match anywhere in the text. A URL whose host is an
			// IP is therefore rewritten to plain http with that IP only, and its scheme, port and
			// path are lost.
			Match match = Regex.Match(destination, pattern);
			if (match.Success)
			{
				// Parsing each octet drops leading zeros, so 010 becomes 10 in the rebuilt
				// address.
				int val1 = Int32.Parse(match.Groups[1].Value);
				int val2 = Int32.Parse(match.Groups[2].Value);
				int val3 = Int32.Parse(match.Groups[3].Value);
				int val4 = Int32.Parse(match.Groups[4].Value);
				ipstr = $"{val1}.{val2}.{val3}.{val4}";
				filepath = "http://" + ipstr + "/" + filename;
			}
			if (ipstr == null)
			{ 
				//== HTTPS://Destination/Path/something
				pattern = @"http[s]*://([^/# ]+)";
				// The host part ends at the first slash, hash or space, so only scheme and host
				// are kept and the file name follows the host directly.
				Match matcher = Regex.Match(destination, pattern);
				if (matcher.Success)
				{
					filepath = matcher.Value + "/" + filename;
				}
				else
				{	return null;	}
			}
			return filepath;
		}

		/// <summary>
		/// Runs synchronously despite its name: it blocks on Result until the body arrives or the
		/// 10-second timeout expires. Any failure, including a non-success status code or a
		/// timeout, returns null.
		/// </summary>
		public static string TestAsync(string urlfilepath)
		{
			try
			{
				using (var httpClient = new HttpClient())
				{
					httpClient.Timeout = new TimeSpan(0, 0, 0, 10); // timeout 10sec
					return httpClient.GetStringAsync(urlfilepath).Result;
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Extension on string that returns the first IPv4 address found in it, rebuilt from the
		/// parsed octets so leading zeros vanish. Returns null for null, empty or no match.
		/// </summary>
		public static string ExtractIP(this string ipstring)
		{
			if (String.IsNullOrEmpty(ipstring))
			{
				return null;
			}
			string pattern;
			//== ValidIP
			pattern = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
			Match match = Regex.Match(ipstring, pattern);
			if (match.Success)
			{
				int val1 = Int32.Parse(match.Groups[1].Value);
				int val2 = Int32.Parse(match.Groups[2].Value);
				int val3 = Int32.Parse(match.Groups[3].Value);
				int val4 = Int32.Parse(match.Groups[4].Value);
				return $"{val1}.{val2}.{val3}.{val4}";
			}
			else
			{
				return null;
			}
		}

		public static bool DialogConfirmed(string caption, string msgtext)
		{
			// A null caption or text falls back to a default that asks whether to overwrite a
			// controller that already exists.
			caption = caption ?? "Add controller U100-C to headend";
			msgtext = msgtext ?? "Controller U100-C already exist.\r\nDo you want to overwrite?";
			DialogResult dialogresult = MessageBox.Show(msgtext, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			return (dialogresult == DialogResult.Yes);
		}

		/// <summary>
		/// Writes the path, whether it is rooted and its full form to the console. GetFullPath
		/// resolves a relative path against the current working directory.
		/// </summary>
		public static void ShowPathInfo(string path)
		{
			Console.WriteLine($"Path: {path}");
			Console.WriteLine($" Rooted: {Path.IsPathRooted(path)}");
			Console.WriteLine($" Full path: {Path.GetFullPath(path)}");
			Console.WriteLine();
		}


	}
}
