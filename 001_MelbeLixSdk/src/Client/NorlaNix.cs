namespace RalvoBex.NorlaNix.Client
{
    // The RalvoBex.NorlaNix API interfaces name the client types through this namespace: the same
    // types as MelbeLix.Sdk.Client.

    public interface IApiAccessor : MelbeLix.Sdk.Client.IApiAccessor
    {
    }

    public class ApiResponse<T> : MelbeLix.Sdk.Client.ApiResponse<T>
    {
        public ApiResponse(int statusCode, System.Collections.Generic.IDictionary<string, string> headers, T data)
            : base(statusCode, headers, data)
        {
        }
    }
}
