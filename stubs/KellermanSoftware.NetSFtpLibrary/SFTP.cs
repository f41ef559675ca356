// Stand-in for KellermanSoftware.NetSFtpLibrary: the SFTP client the integrations use, handing
// the work to SSH.NET (Renci.SshNet). Paths are relative to CurrentDirectory, as on the server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using KellermanSoftware.NetSFtpLibrary.Implementation;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace KellermanSoftware.NetSFtpLibrary
{
    public class SFTP : IDisposable
    {
        private SftpClient client;
        private string currentDirectory;
        private volatile bool isBusy;
        private Exception pendingError;

        /// <summary>Takes the original library's user name and licence key, which SSH.NET does not need.</summary>
        public SFTP(string userName, string licenseKey)
        {
        }

        public string HostAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; } = 22;

        /// <summary>Connection and operation timeout in milliseconds.</summary>
        public int Timeout { get; set; } = 30000;

        /// <summary>Private key file (OpenSSH or PEM) used besides the password.</summary>
        public string SshKeyFile { get; set; }

        /// <summary>Directory made current right after Connect.</summary>
        public string DefaultDirectory { get; set; }

        /// <summary>True while a DownloadStreamAsync transfer runs.</summary>
        public bool IsBusy
        {
            get { return isBusy; }
        }

        public string CurrentDirectory
        {
            get { return client != null && client.IsConnected ? client.WorkingDirectory : currentDirectory; }
            set
            {
                currentDirectory = value;
                if (client != null && client.IsConnected)
                {
                    Run(() => client.ChangeDirectory(value));
                }
            }
        }

        public void Connect()
        {
            var methods = new List<AuthenticationMethod>();
            if (!string.IsNullOrEmpty(SshKeyFile))
            {
                var keyFile = string.IsNullOrEmpty(Password) ? new PrivateKeyFile(SshKeyFile) : new PrivateKeyFile(SshKeyFile, Password);
                methods.Add(new PrivateKeyAuthenticationMethod(UserName, keyFile));
            }
            if (!string.IsNullOrEmpty(Password))
            {
                methods.Add(new PasswordAuthenticationMethod(UserName, Password));
            }
            if (methods.Count == 0)
            {
                methods.Add(new NoneAuthenticationMethod(UserName));
            }

            var connectionInfo = new ConnectionInfo(HostAddress, Port, UserName, methods.ToArray())
            {
                Timeout = TimeSpan.FromMilliseconds(Timeout)
            };
            client?.Dispose();
            client = new SftpClient(connectionInfo)
            {
                OperationTimeout = TimeSpan.FromMilliseconds(Timeout)
            };
            Run(() =>
            {
                client.Connect();
                string start = !string.IsNullOrEmpty(DefaultDirectory) ? DefaultDirectory : currentDirectory;
                if (!string.IsNullOrEmpty(start))
                {
                    client.ChangeDirectory(start);
                }
            });
        }

        public void Disconnect()
        {
            if (client != null && client.IsConnected)
            {
                client.Disconnect();
            }
            ThrowPendingError();
        }

        public void Dispose()
        {
            client?.Dispose();
            client = null;
        }

        public bool DirectoryExists(string path)
        {
            return Run(() => client.Exists(path) && client.GetAttributes(path).IsDirectory);
        }

        public void CreateDirectory(string path)
        {
            Run(() => client.CreateDirectory(path));
        }

        public void UploadFile(string localPath, string remotePath)
        {
            Run(() =>
            {
                using (var local = File.OpenRead(localPath))
                {
                    client.UploadFile(local, remotePath, true);
                }
            });
        }

        public void DeleteFile(string remotePath)
        {
            Run(() => client.DeleteFile(remotePath));
        }

        public void RenameFile(string remotePath, string newRemotePath)
        {
            Run(() => client.RenameFile(remotePath, newRemotePath));
        }

        public void MoveFile(string remotePath, string newRemotePath)
        {
            RenameFile(remotePath, newRemotePath);
        }

        /// <summary>
        /// Starts copying the remote file into the stream and returns; IsBusy stays true until the
        /// copy ends. A failure is thrown by the next call on this object.
        /// </summary>
        public void DownloadStreamAsync(Stream destination, string remotePath)
        {
            ThrowPendingError();
            EnsureConnected();
            isBusy = true;
            try
            {
                client.BeginDownloadFile(remotePath, destination, result =>
                {
                    try
                    {
                        client.EndDownloadFile(result);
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
            catch (Exception ex)
            {
                isBusy = false;
                throw Wrap(ex);
            }
        }

        /// <summary>
        /// Lists the files that match: a directory path lists that directory, anything else is a
        /// file name or a mask with * and ? in the current directory. With recursive, the
        /// subdirectories' files are listed too.
        /// </summary>
        public List<FTPFileInfo> GetDirectoryListing(string filter, bool recursive)
        {
            return Run(() =>
            {
                string directory = ".";
                string mask = "*";
                if (!string.IsNullOrEmpty(filter))
                {
                    if (client.Exists(filter) && client.GetAttributes(filter).IsDirectory)
                    {
                        directory = filter;
                    }
                    else
                    {
                        int slash = filter.LastIndexOf('/');
                        if (slash >= 0)
                        {
                            directory = slash == 0 ? "/" : filter.Substring(0, slash);
                        }
                        mask = filter.Substring(slash + 1);
                    }
                }
                var pattern = new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
                var result = new List<FTPFileInfo>();
                AddListing(directory, pattern, recursive, result);
                return result;
            });
        }

        private void AddListing(string directory, Regex pattern, bool recursive, List<FTPFileInfo> result)
        {
            foreach (ISftpFile file in client.ListDirectory(directory))
            {
                if (file.Name == "." || file.Name == "..")
                {
                    continue;
                }
                if (pattern.IsMatch(file.Name))
                {
                    result.Add(new FTPFileInfo(file.Name, file.Length, file.LastWriteTime, file.IsDirectory));
                }
                if (recursive && file.IsDirectory)
                {
                    AddListing(file.FullName, pattern, true, result);
                }
            }
        }

        /// <summary>Sorts the listing in place by the column, directories first when asked.</summary>
        public void SortDirectoryListing(List<FTPFileInfo> listing, bool directoriesFirst, FtpSortColumn column, bool ascending)
        {
            FTPFileInfo.Sort(listing, directoriesFirst, column, ascending);
        }

        private void EnsureConnected()
        {
            if (client == null || !client.IsConnected)
            {
                throw new SftpException("Not connected to " + HostAddress + ".");
            }
        }

        private void ThrowPendingError()
        {
            var error = pendingError;
            if (error != null)
            {
                pendingError = null;
                throw Wrap(error);
            }
        }

        private void Run(Action action)
        {
            Run(() =>
            {
                action();
                return true;
            });
        }

        private T Run<T>(Func<T> action)
        {
            ThrowPendingError();
            if (client == null)
            {
                throw new SftpException("Not connected to " + HostAddress + ".");
            }
            try
            {
                return action();
            }
            catch (Exception ex) when (!(ex is SftpException))
            {
                throw Wrap(ex);
            }
        }

        private static SftpException Wrap(Exception ex)
        {
            return ex as SftpException ?? new SftpException(ex.Message, ex);
        }
    }
}
