// Stand-in for Microsoft.Owin.Security and Microsoft.Owin.Security.Cookies: the default sign-in
// type and cookie authentication, whose middleware sends an unauthenticated request (401) to
// LoginPath with the requested address as ReturnUrl.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.Security.Cookies;

namespace Microsoft.Owin.Security.Cookies
{
    public static class CookieAuthenticationDefaults
    {
        public const string AuthenticationType = "Cookies";
    }

    public class CookieAuthenticationOptions
    {
        public string AuthenticationType { get; set; } = CookieAuthenticationDefaults.AuthenticationType;

        public PathString LoginPath { get; set; }
    }
}

namespace Owin
{
    using Microsoft.Owin.Extensions;

    public static class AppBuilderSecurityExtensions
    {
        private const string DefaultSignInAsAuthenticationTypeKey = "Microsoft.Owin.Security.Constants.DefaultSignInAsAuthenticationType";

        public static void SetDefaultSignInAsAuthenticationType(this IAppBuilder app, string authenticationType)
        {
            if (string.IsNullOrEmpty(authenticationType))
            {
                throw new ArgumentNullException(nameof(authenticationType));
            }
            app.Properties[DefaultSignInAsAuthenticationTypeKey] = authenticationType;
        }
    }

    public static class CookieAuthenticationExtensions
    {
        public static IAppBuilder UseCookieAuthentication(this IAppBuilder app, CookieAuthenticationOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }
            // Unlike Katana's cookie middleware, this one never issues, reads or validates an
            // authentication cookie, so no identity is ever set on the request; it only turns a
            // 401 set by later middleware into a 302 to LoginPath.
            Func<Func<IDictionary<string, object>, Task>, Func<IDictionary<string, object>, Task>> middleware =
                next => async environment =>
                {
                    await next(environment);
                    if (options.LoginPath.HasValue && environment.TryGetValue("owin.ResponseStatusCode", out object status)
                        && status is int code && code == 401
                        && environment.TryGetValue("owin.ResponseHeaders", out object headers) && headers is IDictionary<string, string[]> responseHeaders)
                    {
                        string basePath = environment.TryGetValue("owin.RequestPathBase", out object pathBase) ? pathBase as string : string.Empty;
                        string path = environment.TryGetValue("owin.RequestPath", out object requestPath) ? requestPath as string : string.Empty;
                        string query = environment.TryGetValue("owin.RequestQueryString", out object queryString) ? queryString as string : string.Empty;
                        string returnUrl = basePath + path + (string.IsNullOrEmpty(query) ? string.Empty : "?" + query);
                        environment["owin.ResponseStatusCode"] = 302;
                        responseHeaders["Location"] = new[] { basePath + options.LoginPath.Value + "?ReturnUrl=" + Uri.EscapeDataString(returnUrl) };
                    }
                };
            app.Use(middleware);
            return app.UseStageMarker(PipelineStage.Authenticate);
        }
    }
}
