// Stand-in for KellermanSoftware.NetSFtpLibrary: the error an SFTP operation throws.
using System;

namespace KellermanSoftware.NetSFtpLibrary.Implementation
{
    public class SftpException : Exception
    {
        public SftpException(string message) : base(message)
        {
        }

        public SftpException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
