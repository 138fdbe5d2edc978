/*
 * Fetches text or XML from a device over HTTP, or lets the user pick a local XML file, and reports
 * the outcome through two static properties. The public GetXmlAsync builds a URL with
 * CreateFilepath, fetches the body through the private GetFileStringAsync, and parses it in the
 * private GetXmlAsync. It turns any failure into an Error message and a null result. The public
 * GetFileStringAsync rethrows instead. Error and LoadStatus are static and shared by every method
 * here, so each call overwrites what the previous one left; read them right after the call they
 * belong to.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Windows.Forms;

namespace EvsaRex
{
    public static class AFileLoader
    {
        /// <summary>
        /// Last error message. Each public entry and CreateFilepath clear it to null, so a call
        /// that succeeds leaves it null.
        /// </summary>
        private static string _error;
        /// <summary>
        /// Outcome of the most recent load. The XML paths set completed on success; a successful
        /// GetFileStringAsync call leaves the previous value in place.
        /// </summary>
        private static FileLoadStatus _loadstatus;

        public static string Error
        {
            get { return _error; }
        }

        public static FileLoadStatus LoadStatus
        {
            get { return _loadstatus; }
        }

        /// <summary>
        /// Returns the root element, or null with Error holding the reason and LoadStatus set to
        /// failed. A name shorter than three characters, such as "ab", is rejected before any
        /// request. A null filename skips that check because the lifted comparison null &lt; 3 is
        /// false.
        /// </summary>
        public static async Task<XElement> GetXmlAsync(string destination, string filename)
        {
            _error = null;
            if (filename?.Length < 3)
            {
                _error = "Error: invalid filename ('" + filename + "')";
                _loadstatus = FileLoadStatus.failed;
                return null;
            }
            var filepath = CreateFilepath(destination, filename);
            try
            {
                // Every exception from the fetch or the parse ends here, including the wrapped
                // ones thrown below, so callers of this overload never see an exception.
                return await GetXmlAsync(filepath);
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                _loadstatus = FileLoadStatus.failed;
                return null;
            }
        }

        /// <summary>
        /// Sets LoadStatus to failed itself and then throws, with a message meant for Error; the
        /// public overload catches it.
        /// </summary>
        private static async Task<XElement> GetXmlAsync(string filepath)
        {
            string data;
            try
            {
                data = await GetFileStringAsync(filepath);
            }
            catch (Exception ex)
            {
                _loadstatus = FileLoadStatus.failed;
                // Only the message is kept; the inner exception is dropped.
                throw new Exception(ex.Message);
            }
            // Guards against a null body before parsing. An empty string goes on to
            // XDocument.Parse instead, which throws and is handled by the parse catch below.
            if (data == null)
            {
                _loadstatus = FileLoadStatus.failed;
                throw new Exception("Error: Empty file.");
            }
            try
            {
                var doc = XDocument.Parse(data, LoadOptions.None);
                _loadstatus = FileLoadStatus.completed;
                // Only the root element is returned; document-level declarations and comments are
                // not.
                return doc?.Root;
            }
            catch (Exception ex)
            {
                _loadstatus = FileLoadStatus.failed;
                throw new Exception("Error: failed parsing XML.\r\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Unlike the XML overload, this does not check the filename length, and it rethrows
        /// failures instead of returning null, so the caller must catch them. Error is cleared here
        /// but never set.
        /// </summary>
        public static async Task<string> GetFileStringAsync(string destination, string filename)
        {
            _error = null;
            var filepath = CreateFilepath(destination, filename);
            try
            {
                return await GetFileStringAsync(filepath);
            }
            catch (Exception ex)
            {
                _loadstatus = FileLoadStatus.failed;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Issues one GET with a 10-second timeout and turns each kind of failure into an Exception
        /// whose message names the filepath. A new handler and client are created for each call and
        /// disposed together with the client.
        /// </summary>
        private static async Task<string> GetFileStringAsync(string filepath)
        {
            var handler = new HttpClientHandler();
            using (var hc = new HttpClient(handler))
            {
                hc.Timeout = TimeSpan.FromSeconds(10);
                try
                {
                    return await hc.GetStringAsync(filepath);
                }
                catch (HttpRequestException ex)
                {
                    throw new Exception(string.Format("Error: {0} Filepath: '{1}'. {2}", ex.Message, filepath, ex.InnerException));
                }
                catch (TaskCanceledException ex)
                {
                    // HttpClient reports its own timeout as TaskCanceledException, so this branch
                    // covers the 10-second limit set above.
                    throw new Exception("Error: Timeout (filepath: '" + filepath + "').\r\n" + ex.Message, ex.InnerException);
                }
                catch (InvalidOperationException)
                {
                    // HttpClient throws this for a request URI it cannot send, such as the "/name"
                    // form CreateFilepath returns when destination is empty.
                    throw new Exception("Error: Invalid filepath ('" + filepath + "').");
                }
                catch (Exception ex)
                {
                    throw new Exception("Error [filepath: '" + filepath + "'].\r\n" + ex.Message, ex.InnerException);
                }
            }
        }

        private static string CreateFilepath(string destination, string filename)
        {
            _error = null;
            // With either part missing, no pattern matching runs and the two parts are just
            // joined, so an empty destination and "status.xml" give "/status.xml".
            if (string.IsNullOrEmpty(destination) || string.IsNullOrEmpty(filename))
            {
                return destination + "/" + filename;
            }
            var ipPattern = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
            var match = Regex.Match(destination, ipPattern);
            if (match.Success)
            {
                var i0 = int.Parse(match.Groups[1].Value);
                var i1 = int.Parse(match.Groups[2].Value);
                var i2 = int.Parse(match.Groups[3].Value);
                var i3 = int.Parse(match.Groups[4].Value);
                var ipaddr = string.Format("{0}.{1}.{2}.{3}", i0, i1, i2, i3);
                return "http://" + ipaddr + "/" + filename;
            }
            var urlPattern = @"http[s]*://([^# ]+)";
            var urlMatch = Regex.Match(destination, urlPattern);
            if (urlMatch.Success)
            {
                var url = urlMatch.Value;
                if (url.EndsWith("/"))
                {
                    // Drops one trailing slash so the join below does not produce a double slash.
                    url = url.Substring(0, url.LastIndexOf("/"));
                }
                return url + "/" + filename;
            }
            return destination;
        }

        /// <summary>
        /// Shows a file dialog titled after the expected root name and returns the file's root only
        /// when its local name equals rootname; a null rootname accepts any root. Cancel sets
        /// LoadStatus to cancelled, while a wrong root or a load error sets it to failed, and Error
        /// explains each case.
        /// </summary>
        public static XElement LoadXml(string rootname)
        {
            _error = null;
            var title = "Load <" + rootname + ".xml> from TALVIRIO module:";
            // Root names not listed here keep the generic title built above; null gets a title
            // that lists the four accepted files.
            switch (rootname)
            {
                case null:
                    title = "Load settings.xml, status.xml, module_settings.xml or module_status.xml";
                    break;
                case "module_settings":
                case "module_status":
                    title = "Load <" + rootname + ".xml> from U100-C (controller):";
                    break;
                case "settings":
                case "status":
                    title = "Load <" + rootname + ".xml> from U1xx (no controller):";
                    break;
                case "box_configuration":
                    title = "Load <" + rootname + ".xml> from QAMBOX:";
                    break;
            }

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "XML files (*.xml)|*xml";
                openFileDialog.Title = title;
                openFileDialog.DefaultExt = "xml";
                openFileDialog.CheckFileExists = true;
                openFileDialog.RestoreDirectory = true;
                // With rootname null this becomes just ".xml".
                openFileDialog.FileName = rootname + ".xml";
                // Preset names longer than 12 characters get a Home keystroke through SendKeys:
                // "settings.xml" is exactly 12 characters and gets none, "module_status.xml" gets
                // one.
                if(openFileDialog.FileName.Length > 12)
                {
                    SendKeys.Send("{HOME}");
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        var xml = XDocument.Load(openFileDialog.FileName, LoadOptions.None)?.Root;
                        if (rootname == null || rootname == xml.Name.LocalName)
                        {
                            _loadstatus = FileLoadStatus.completed;
                            return xml;
                        }
                        _loadstatus = FileLoadStatus.failed;
                        _error = "Error: Wrong file.";
                        return null;
                    }
                    catch(Exception ex)
                    {
                        _error = string.Format("Error: file not loaded.\r\n{0}{1}", ex.Message, ex.InnerException);
                        _loadstatus = FileLoadStatus.failed;
                        return null;
                    }
                }
                // Reached only when the dialog returns anything other than OK.
                _error = "Cancelled. No " + rootname + ".xml loaded.";
                _loadstatus = FileLoadStatus.cancelled;
                return null;
            }
        }
    }
}
