using System;

namespace MelbeLix.Sdk.Client
{
    /// <summary>
    /// API Exception: an error status from the server, or a request that could not be made.
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>HTTP status code of the failed call (0 when no response came back).</summary>
        public int ErrorCode { get; set; }

        /// <summary>Body of the error response, as the server sent it.</summary>
        public dynamic ErrorContent { get; private set; }

        public ApiException() {}

        public ApiException(int errorCode, string message) : base(message)
        {
            this.ErrorCode = errorCode;
        }

        public ApiException(int errorCode, string message, dynamic errorContent = null) : base(message)
        {
            this.ErrorCode = errorCode;
            this.ErrorContent = errorContent;
        }
    }
}
