// Stand-in for KellermanSoftware.NetFtpLibrary: the FTP/FTPS client the integrations use, each
// operation one System.Net.FtpWebRequest. Paths are relative to CurrentDirectory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace KellermanSoftware.NetFtpLibrary
{
    public class FTP : IDisposable
    {
        private bool connected;
        private volatile bool isBusy;
        private Exception pendingError;

        /// <summary>Takes the original library's user name and licence key, which FtpWebRequest does not need.</summary>
        public FTP(string userName, string licenseKey)
        {
        }

        public string HostAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; } = 21;
        public bool EnableSSL { get; set; }

        /// <summary>Timeout of each request in milliseconds.</summary>
        public int Timeout { get; set; } = 30000;

        public string CurrentDirectory { get; set; } = string.Empty;

        /// <summary>True while a DownloadStreamAsync transfer runs.</summary>
        public bool IsBusy
        {
            get { return isBusy; }
        }

        /// <summary>Logs in and reads the start directory, so bad settings fail here.</summary>
        public void Connect()
        {
            connected = false;
            // No FTP session is kept: every operation sends its own FtpWebRequest with KeepAlive
            // off, so Connect only checks the settings with one PWD request and sets the flag that
            // CreateRequest requires for every other method.
            using (Send(string.Empty, WebRequestMethods.Ftp.PrintWorkingDirectory))
            {
            }
            connected = true;
        }

        public void Disconnect()
        {
            connected = false;
            var error = pendingError;
            pendingError = null;
            if (error != null)
            {
                throw error;
            }
        }

        public void Dispose()
        {
            // With no session held, Dispose only clears the flag, and an error left by
            // DownloadStreamAsync is dropped rather than thrown as Disconnect would.
            connected = false;
        }

        public bool DirectoryExists(string path)
        {
            try
            {
                using (Send(path.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory))
                {
                }
                return true;
            }
            catch (WebException ex) when (ex.Response is FtpWebResponse response
                && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
            {
                return false;
            }
        }

        public void CreateDirectory(string path)
        {
            using (Send(path, WebRequestMethods.Ftp.MakeDirectory))
            {
            }
        }

        public void UploadFile(string localPath, string remotePath)
        {
            var request = CreateRequest(remotePath, WebRequestMethods.Ftp.UploadFile);
            using (var local = File.OpenRead(localPath))
            using (var upload = request.GetRequestStream())
            {
                local.CopyTo(upload);
            }
            using (request.GetResponse())
            {
            }
        }

        /// <summary>
        /// Starts copying the remote file into the stream and returns; IsBusy stays true until the
        /// copy ends. A failure is thrown by Disconnect.
        /// </summary>
        public void DownloadStreamAsync(Stream destination, string remotePath)
        {
            var request = CreateRequest(remotePath, WebRequestMethods.Ftp.DownloadFile);
            isBusy = true;
            Task.Run(() =>
            {
                try
                {
                    using (var response = request.GetResponse())
                    using (var download = response.GetResponseStream())
                    {
                        download.CopyTo(destination);
                    }
                }
                catch (Exception ex)
                {
                    pendingError = ex;
                }
                finally
                {
                    isBusy = false;
                }
            });
        }

        /// <summary>
        /// Lists the files in the current directory whose names match the filter, a file name or
        /// a mask with * and ?; with recursive, subdirectories are searched too.
        /// </summary>
        public List<FTPFileInfo> GetDirectoryListing(string filter, bool recursive)
        {
            string mask = string.IsNullOrEmpty(filter) ? "*" : filter;
            var pattern = new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            var result = new List<FTPFileInfo>();
            AddListing(string.Empty, pattern, recursive, result);
            return result;
        }

        private void AddListing(string directory, Regex pattern, bool recursive, List<FTPFileInfo> result)
        {
            var names = new List<string>();
            using (var response = Send(directory == string.Empty ? string.Empty : directory + "/", WebRequestMethods.Ftp.ListDirectory))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string name = line.Trim();
                    int slash = name.LastIndexOf('/');
                    if (slash >= 0)
                    {
                        name = name.Substring(slash + 1);
                    }
                    if (name.Length > 0 && name != "." && name != "..")
                    {
                        names.Add(name);
                    }
                }
            }
            foreach (string name in names)
            {
                string path = directory == string.Empty ? name : directory + "/" + name;
                if (pattern.IsMatch(name))
                {
                    result.Add(new FTPFileInfo(path, ModificationTime(path)));
                }
                if (recursive && DirectoryExists(path))
                {
                    AddListing(path, pattern, true, result);
                }
            }
        }

        // The server's MDTM time, or DateTime.MinValue where it has none (directories).
        private DateTime ModificationTime(string path)
        {
            try
            {
                using (var response = Send(path, WebRequestMethods.Ftp.GetDateTimestamp))
                {
                    return response.LastModified;
                }
            }
            catch (WebException)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>Sorts the listing in place by the column.</summary>
        public void SortDirectoryListing(List<FTPFileInfo> listing, bool directoriesFirst, FtpSortColumn column, bool ascending)
        {
            listing.Sort((a, b) =>
            {
                int order = column == FtpSortColumn.ModificationTime
                    ? a.ModificationTime.CompareTo(b.ModificationTime)
                    : string.Compare(a.FileName, b.FileName, StringComparison.OrdinalIgnoreCase);
                return ascending ? order : -order;
            });
        }

        private FtpWebResponse Send(string path, string method)
        {
            return (FtpWebResponse)CreateRequest(path, method).GetResponse();
        }

        private FtpWebRequest CreateRequest(string path, string method)
        {
            if (!connected && method != WebRequestMethods.Ftp.PrintWorkingDirectory)
            {
                throw new InvalidOperationException("Not connected to " + HostAddress + ".");
            }
            string directory = (CurrentDirectory ?? string.Empty).Trim('/');
            string relative = path.StartsWith("/") ? path.TrimStart('/')
                : (directory.Length > 0 ? directory + "/" : string.Empty) + path;
            var uri = new UriBuilder("ftp", HostAddress, Port, relative).Uri;
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = new NetworkCredential(UserName, Password);
            request.EnableSsl = EnableSSL;
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }
    }

    public enum FtpSortColumn
    {
        FileName,
        ModificationTime
    }

    public class FTPFileInfo
    {
        internal FTPFileInfo(string fileName, DateTime modificationTime)
        {
            FileName = fileName;
            ModificationTime = modificationTime;
        }

        public string FileName { get; private set; }
        internal DateTime ModificationTime { get; private set; }
    }
}
