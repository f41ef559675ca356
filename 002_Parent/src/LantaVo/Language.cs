using System;
using System.Web;

namespace LantaVo
{
    /// <summary>
    /// Keeps the parent's language choice in the "Default_Parent_Language_Cookie" cookie and
    /// mirrors it into Session["DefaultLanguage"], which GetDefaultLanguage reads.
    /// </summary>
    public class Language
    {
        public const string English = "en";
        public const string Spanish = "es";

        public static string GetDefaultLanguage()
        {
            // Reads only the session; when the key is empty it stores English, so every later call
            // in the session returns "en" unless SetLanguageCookie or GetDefaultLanguageValue
            // changes it.
            if (HttpContext.Current.Session["DefaultLanguage"] == null)
            {
                HttpContext.Current.Session["DefaultLanguage"] = English;
            }

            return HttpContext.Current.Session["DefaultLanguage"].ToString();

        }

        /// <summary>
        /// Method to get the value of the cookie and update the session
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultLanguageValue()
        {
            // The cookie takes priority over anything already in the session, so a choice saved in
            // an earlier visit wins over the session default.
            if (HttpContext.Current.Request.Cookies["Default_Parent_Language_Cookie"] != null)
            {
                HttpContext.Current.Session["DefaultLanguage"] = HttpContext.Current.Request.Cookies["Default_Parent_Language_Cookie"].Value;
            }
            else
            {
                // With no cookie, one is written holding English so the next request finds it and
                // takes the branch above.
                HttpCookie cookie = new HttpCookie("Default_Parent_Language_Cookie");
                cookie.Value = English;//default to English
                // One year from now on the server clock; each SetCookie call starts the year over.
                cookie.Expires = DateTime.Now.AddYears(1);
                HttpContext.Current.Response.SetCookie(cookie);

                HttpContext.Current.Session["DefaultLanguage"] = English;

            }
            return HttpContext.Current.Session["DefaultLanguage"].ToString();
        }

        /// <summary>
        /// Method to set the language cookie and update the session.
        /// </summary>
        public static void SetLanguageCookie(string languageValue)
        {
            HttpCookie cookie = new HttpCookie("Default_Parent_Language_Cookie");
            cookie.Value = languageValue;
            cookie.Expires = DateTime.Now.AddYears(1);
            HttpContext.Current.Response.SetCookie(cookie);

            // The session gets the same value as the cookie, so pages later in this request see
            // the new language without waiting for the browser to send the cookie back.
            HttpContext.Current.Session["DefaultLanguage"] = cookie.Value;
        }

        /// <summary>
        /// Always return true to allow translation of text
        /// </summary>
        /// <returns></returns>
        public static bool IsOfferLanguageClient()
        {
            return true;
        }


    }
}
