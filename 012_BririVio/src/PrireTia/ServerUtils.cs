using System;
using System.Linq;
using System.Web;

namespace PrireTia
{
    /// <summary>
    /// Inherits all members from the thread-safe base so callers in this namespace reach them
    /// through this class name.
    /// </summary>
    public class ServerUtils : GalmeNia.ServerUtils_thread_safe
    {
        /// <summary>
        /// Returns site root without trailing slash.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string GetSiteRoot(HttpContext context)
        {

            // Ports 80 and 443 are left out of the address, and a missing variable counts as the
            // default port. For example, 8080 gives ":8080".
            String port = context.Request.ServerVariables["SERVER_PORT"];
            if (port == null || port == "80" || port == "443")
                port = "";
            else
                port = ":" + port;

            String protocol = context.Request.ServerVariables["SERVER_PORT_SECURE"];
            // A missing SERVER_PORT_SECURE or one equal to "0" means plain http. Any other value
            // selects https.
            if (protocol == null || protocol == "0")
                protocol = "http://";
            else
                protocol = "https://";

            //Javascript must have absolute reference to server, so we built a full URL with Server name
            String sSite = protocol
                + context.Request.ServerVariables["SERVER_NAME"]
                + port  //addresssed above
                + context.Request.ApplicationPath;

            //An site with an application has an issue where Request.ApplicationPath occasionally
            //has a trailing slash, which it should never have
            if (sSite.EndsWith("/"))
                sSite = sSite.Substring(0, sSite.Length - 1);

            //If we're being called from the ZENRETIX folder, we need to do some adjusting to the path.
            if (sSite.EndsWith("/ZENRETIX"))
                sSite = sSite.Substring(0, sSite.Length - 4);
            // Removes the 8-character "/Teacher" so pages in that folder get the same root as
            // pages at the site top.
            if (sSite.EndsWith("/Teacher"))
                sSite = sSite.Substring(0, sSite.Length - 8);
            // The result never ends in "/", so callers append paths that start with "/".
            return sSite;
        }
    }
}
