/*
 * Downloads a text file from a device over HTTP and can parse it as XML. The public GetXmlAsync
 * builds the address with CreateFilepath. The private overload then fetches the text through the
 * private GetFileStringAsync and parses it, keeping the text, document, root, status and error in
 * fields. These fields describe only the latest call, and overlapping calls would overwrite each
 * other.
 */
using System;
using System.Xml.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.RegularExpressions;


namespace Rebuild
{
	public class FileLoader2
	{
		private string _errorMessage;
		private LoadStatus2 _loadStatus;
		public string ErrorMessage { get { return _errorMessage; } }
		public LoadStatus2 LoadStatus { get { return _loadStatus; } }

		private XDocument _xDoc;
		public XDocument XDoc { get { return _xDoc; } }
		private XElement _root = null;
		public XElement Root { get { return _root; } }
		private string _fileString = null;
		public string FileString { get { return _fileString; } }
	

		public async Task<XElement> GetXmlAsync(string destination, string filename)
		{
			_errorMessage = null;
			// Names shorter than three characters are rejected, but a null filename passes,
			// because the lifted comparison null < 3 is false.
			if (filename?.Length < 3)
			{
				_errorMessage = "Error: invalid filename ('" + filename + "')";
				_loadStatus = LoadStatus2.Failed;

				return null;
			}

			string filepath = CreateFilepath(destination, filename);
			try
			{
				// Loading and parsing errors end here as a null return, and the caller reads
				// ErrorMessage and LoadStatus to learn why.
				_root = await GetXmlAsync(filepath);
				return _root;
			}
			catch (Exception exc)
			{
				_errorMessage = exc.Message;
				_loadStatus = LoadStatus2.Failed;

				return null;
			}
		}
		private async Task<XElement> GetXmlAsync(string filepath)
		{
			try
			{ _fileString = await GetFileStringAsync(filepath); }
			catch(Exception exc)
			{
				_loadStatus = LoadStatus2.Failed;
				throw new Exception(exc.Message);
			}
			if (_fileString == null)
			{
				_loadStatus = LoadStatus2.Failed;
				throw new Exception($"Error: Empty file.");
			}
			try
			{
				_xDoc = XDocument.Parse(_fileString, LoadOptions.None);
				_loadStatus = LoadStatus2.Loaded;
				return _xDoc?.Root;
			}
			catch (Exception exc)
			{
				_loadStatus = LoadStatus2.Failed;
				throw new Exception($"Error: failed parsing XML.\r\n{exc.Message}", exc);
			}
		}

		// HTTP FileDownloader
		public async Task<string> GetFileStringAsync(string destination, string filename)
		{
			// Unlike GetXmlAsync, this method rethrows failures and leaves ErrorMessage null.
			// LoadStatus becomes Failed on error but is not changed on success.
			_errorMessage = null;
			string filepath = CreateFilepath(destination, filename);
			try
			{ _fileString = await GetFileStringAsync(filepath); return _fileString; }
			catch(Exception exc)
			{
				_loadStatus = LoadStatus2.Failed;
				throw new Exception(exc.Message);
			}
		}
		private async Task<string> GetFileStringAsync(string filepath)
		{
			var handler = new HttpClientHandler();

			using (var hc = new HttpClient(handler))
			{
				// Each call uses a new client with a 10-second limit. Exceeding it surfaces as a
				// TaskCanceledException, which is reported below as a timeout.
				hc.Timeout = TimeSpan.FromSeconds(10);
				try
				{ 
					return await hc.GetStringAsync(filepath);
				}
				catch (HttpRequestException exc)
				{	
					throw new Exception($"Error: {exc.Message} Filepath: '{filepath}'. {exc.InnerException}");
				}
				catch (TaskCanceledException exc)
				{
					throw new Exception($"Error: Timeout (filepath: '{filepath}').\r\n{exc.Message}", exc.InnerException);
				}
				catch (InvalidOperationException)
				{
					throw new Exception($"Error: Invalid filepath ('{filepath}').");
				}
				catch (Exception exc)
				{
					throw new Exception($"Error [filepath: '{filepath}'].\r\n{exc.Message}", exc.InnerException);
				}
			}
		}


		private string CreateFilepath(string destination, string filename)
		{
			_errorMessage = null;

			// With a missing part the two are simply joined, so an empty filename gives the
			// destination followed by a slash.
			if (String.IsNullOrEmpty(destination) || String.IsNullOrEmpty(filename))
			{	return destination + "/" + filename; 	}
			
			string pattern;
			//== ValidIP
			pattern = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
			// As in MakeFilePath, an IPv4 address anywhere in destination wins and yields plain
			// http with that address only.
			Match match = Regex.Match(destination, pattern);
			if (match.Success)
			{
				int val1 = Int32.Parse(match.Groups[1].Value);
				int val2 = Int32.Parse(match.Groups[2].Value);
				int val3 = Int32.Parse(match.Groups[3].Value);
				int val4 = Int32.Parse(match.Groups[4].Value);
				string ip = $"{val1}.{val2}.{val3}.{val4}";
				return "http://" + ip + "/" + filename;
			}
			// or
			//== HTTPS://Destination/Path/something
			pattern = @"http[s]*://([^# ]+)";
			// Unlike MakeFilePath, this pattern keeps the path and stops only at a hash or space.
			// One trailing slash is removed so that joining with the file name leaves a single
			// slash.
			Match matcher = Regex.Match(destination, pattern);
			if (matcher.Success)
			{
				string url = matcher.Value;
				if (url.EndsWith(@"/"))
				{
					url = url.Substring(0, url.LastIndexOf(@"/"));
				}
				return url + "/" + filename;
			}
			// When neither form matches, the destination is returned as it is, without the file
			// name.
			return destination;
		}
	}



}
