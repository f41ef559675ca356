using System.Collections.Generic;

namespace MelbeLix.Sdk.Client
{
    /// <summary>
    /// API Response: status code, headers and the deserialized body of one call.
    /// </summary>
    public class ApiResponse<T>
    {
        public int StatusCode { get; private set; }

        public Dictionary<string, string> Headers { get; private set; }

        public T Data { get; private set; }

        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            this.StatusCode = statusCode;
            this.Headers = headers == null ? null : headers as Dictionary<string, string> ?? new Dictionary<string, string>(headers);
            this.Data = data;
        }
    }
}
