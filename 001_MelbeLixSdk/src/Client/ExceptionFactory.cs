using System;
using RestSharp;

namespace MelbeLix.Sdk.Client
{
    /// <summary>
    /// Turns a response into the exception to throw for it, or null when the call succeeded.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IRestResponse response);
}
