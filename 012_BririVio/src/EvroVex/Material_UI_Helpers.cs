/*
 * Static helpers for an ASP.NET Web Forms page. Four methods queue a one-time client script that
 * opens an alert, a dialog or a RadWindow once the page has loaded. The others are separate
 * utilities: building the site root address, fetching app notifications over REST and caching them
 * in session, turning base64 images into data URIs, choosing a text-color variable from
 * brightness, formatting phone numbers and drawing random five-digit PINs. The notification loader
 * keeps its cache in two session keys that only it reads and writes. GetTextColorForBase64Image
 * uses the two private helpers to decode the image and reduce it to one average color.
 */
using System;
using System.Data;

using System.Text.RegularExpressions;

using System.Web;
using System.IO;

using System.Collections.Generic;

namespace EvroVex
{
  public class Material_UI_Helpers
  {
    public static void OpenAlertWindow(System.Web.UI.Page page, String theHeader, String theMessage)
    {
      // The handler removes itself on its first run, so the alert shows once even though
      // Sys.Application raises load again after each partial postback. Both texts are
      // JavaScript-string-encoded because they sit inside single-quoted literals.
      String tMethod = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(theHeader) + "', '" + HttpUtility.JavaScriptStringEncode(theMessage) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

      // Every helper registers under the same page type and the key "key", so the ScriptManager
      // registers that pair only once per request.
      System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "key", tMethod, true);
    }

    public static void OpenDialogWindow(System.Web.UI.Page page, String iconClass, String theHeader, String theMessage, String width, String height)
    {
      // Width and height are encoded as strings, so the client-side OpenDialogWindow receives them
      // as text, not numbers.
      String tMethod = "function f(){OpenDialogWindow('" + HttpUtility.JavaScriptStringEncode(iconClass) + "', '" + HttpUtility.JavaScriptStringEncode(theHeader) + "', '" + HttpUtility.JavaScriptStringEncode(theMessage) + "', '" + HttpUtility.JavaScriptStringEncode(width) + "', '" + HttpUtility.JavaScriptStringEncode(height) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

      System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "key", tMethod, true);
    }

    [Obsolete]
    public static void OpenAlertWindow(System.Web.UI.Page page, String theMessage)
    {
      // Behaves like the header overload, passing an empty header literal.
      String tMethod = "function f(){OpenAlertWindow('', '" + HttpUtility.JavaScriptStringEncode(theMessage) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

      System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "key", tMethod, true);
    }

    public static void OpenRadWindowByID(System.Web.UI.Page page, String clientID)
    {
      // Encoded once and reused in all three double-quoted literals, so quotes or backslashes in
      // the ID stay inside the strings.
      String encodedClientID = HttpUtility.JavaScriptStringEncode(clientID);
      // The window is shown before it is centered, and then the client-side
      // OverrideRadWindowDefaults is called with the same ID.
      String tMethod = "function f(){$find(\"" + encodedClientID + "\").show(); $find(\"" + encodedClientID + "\").center();  OverrideRadWindowDefaults(\"" + encodedClientID + "\"); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

      System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "key", tMethod, true);
    }

    public static void OpenRadWindowByMethod(System.Web.UI.Page page, String theMethod)
    {
      // theMethod goes in as raw script with no encoding and is followed only by a space, so the
      // caller must pass complete statements ending in a semicolon.
      String tMethod = "function f(){" + theMethod + " Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

      System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "key", tMethod, true);
    }


    public static String GetSiteRoot(HttpContext context)
    {
      String port = context.Request.ServerVariables["SERVER_PORT"];
      // Ports 80 and 443 are left out whichever protocol is chosen, and a missing variable is
      // treated the same way.
      if (port == null || port == "80" || port == "443")
        port = "";
      else
        port = ":" + port;

      String protocol = context.Request.ServerVariables["SERVER_PORT_SECURE"];
      // Any value other than "0", and not missing, counts as secure.
      if (protocol == null || protocol == "0")
        protocol = "http://";
      else
        protocol = "https://";

      String sOut = protocol + context.Request.ServerVariables["SERVER_NAME"] + port + context.Request.ApplicationPath;

      // Only one trailing slash is removed, which covers the root application path "/".
      if (sOut.EndsWith("/")) sOut = sOut.Substring(0, sOut.Length - 1);

      return sOut;
    }

    /// <summary>
    /// Returns the session's notification table if it was fetched less than 60 minutes ago.
    /// Otherwise it calls the notification web service with the three parameters, stores the result
    /// and the time in session, and returns the result. Any exception returns an empty table and
    /// leaves the session cache untouched, so the next call tries again.
    /// </summary>
    public static DataTable LoadAppNotifications(String appID, String state, String clientNum)
    {
      DateTime last_called = DateTime.Now;

      // The date is stored with DateTime.Now.ToString() and parsed back here under the same
      // current culture. When no date is stored, last_called stays at now, so a cached table
      // without a date counts as fresh.
      if (!String.IsNullOrEmpty(HttpContext.Current.Session["notification_check_date"] as String))
      {
        last_called = DateTime.Parse(HttpContext.Current.Session["notification_check_date"].ToString());
      }

      DataTable notification_data = new DataTable();

      if (HttpContext.Current.Session["notifications"] != null)
      {
        // 60 minute interval
        if ((DateTime.Now - last_called).TotalMinutes < 60)
        {
          notification_data = (DataTable)HttpContext.Current.Session["notifications"];
          return notification_data;
        }
      }

      try
      {
        // This sets the protocol on the process-wide ServicePointManager, not only for this
        // request.
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

        String rootURL = "https://notifications.example/Web_Services/Notifications.asmx/LoadNotifications";

        // AppID parameter
        RestSharp.Parameter myAppIDParam = new RestSharp.Parameter("AppID", appID, RestSharp.ParameterType.GetOrPost, true);
        RestSharp.Parameter myStateParam = new RestSharp.Parameter("State", state, RestSharp.ParameterType.GetOrPost, true);
        RestSharp.Parameter myClientNumParam = new RestSharp.Parameter("ClientNumber", clientNum, RestSharp.ParameterType.GetOrPost, true);
        List<RestSharp.Parameter> lstParameters = new List<RestSharp.Parameter>();
        lstParameters.Add(myAppIDParam);
        lstParameters.Add(myStateParam);
        lstParameters.Add(myClientNumParam);

        notification_data = RESTAPI_Common.RestAPIRequestJson(rootURL, lstParameters);

        // The timestamp is written only after the request has succeeded, together with the table.
        HttpContext.Current.Session["notification_check_date"] = DateTime.Now.ToString();

        HttpContext.Current.Session["notifications"] = notification_data;
      }
      catch
      {
        return new DataTable();
      }

      return notification_data;
    }

    public static String Base64StringImageString(String imageBase64)
    {
      String imageType = "image/png";

      // The first five base64 characters are upper-cased and matched against known prefixes. An
      // unmatched prefix keeps the image/png default, and an input shorter than five characters
      // makes Substring throw.
      switch (imageBase64.Substring(0, 5).ToUpper())
      {
        case "IVBOR":
          imageType = "image/png";
          break;
        case "/9J/4":
          imageType = "image/jpg";
          break;
        case "AAABA":
          imageType = "image/ico";
          break;
        case "PHN2Z":
          imageType = "image/svg+xml";
          break;
      }

      // The input must be raw base64, which is also the form GetTextColorForBase64Image decodes,
      // so the returned data URI cannot be passed back there.
      String theResult = "data:" + imageType + ";base64," + imageBase64;

      return theResult;
    }

    /// <summary>
    /// Strips every non-digit, then formats by digit count: 7 digits as ###-####, 10 as (###)
    /// ###-####, and more than 10 as the ten-digit form plus the extra digits after a space. Other
    /// lengths come back as bare digits, and null or empty input returns an empty string. Example:
    /// 555123456789 gives (555) 123-4567 89.
    /// </summary>
    public static String FormatPhoneNumber(String value)
    {
      if (string.IsNullOrEmpty(value))
        return string.Empty;
      
      // only allow integer     
      value = new Regex(@"\D").Replace(value, string.Empty);

      //display a returned phone number based on its length;    
      if (value.Length == 7)
        return Convert.ToInt64(value).ToString("###-####");

      if (value.Length == 10)
        return Convert.ToInt64(value).ToString("(###) ###-####");

      if (value.Length > 10)
      {
        // remove leading 1 if any and do above
        value = value.TrimStart('1');
        // TrimStart removes every leading 1, not just one, and the mask for the extra digits is
        // sized from the trimmed length. For example, 15551234567 trims to ten digits, so the mask
        // gets no extra placeholders.
        return Convert.ToInt64(value).ToString("(###) ###-#### " + new string('#', value.Length - 10));
      }

      return value;
    }

    /// <summary>
    /// Expects six hex digits, optionally after a #. Fewer digits make Substring throw, and non-hex
    /// characters make int.Parse throw. Channels are weighted 0.299, 0.587 and 0.114 and scaled to
    /// 0..1. Above 0.58 it returns the dark-text CSS custom property name, otherwise the white one.
    /// Example: 808080 gives 128/255 ≈ 0.502, so white; FFFFFF gives 1.0, so dark.
    /// </summary>
    public static String GetTextColorBasedOnBackground(String hexColor)
    {
      // Remove the hash if it exists
      if (hexColor.StartsWith("#"))
      {
        hexColor = hexColor.Substring(1);
      }

      // Parse the hex color to its RGB components
      int r = int.Parse(hexColor.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
      int g = int.Parse(hexColor.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
      int b = int.Parse(hexColor.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

      // Calculate the brightness using the formula
      double brightness = (0.299 * r + 0.587 * g + 0.114 * b) / 255;

      // Return black for light backgrounds or white for dark backgrounds
      return brightness > 0.58 ? "--zenretix-sys-light-on-surface" : "--zenretix_White";
    }

    /// <summary>
    /// Applies the same brightness weights and 0.58 threshold to the image's average color. The
    /// input must be raw base64 without a data: prefix, otherwise Convert.FromBase64String throws
    /// FormatException.
    /// </summary>
    public static String GetTextColorForBase64Image(String base64Image)
    {
      // Decode the Base64 image string
      using (System.Drawing.Bitmap bitmap = Base64ToBitmap(base64Image))
      {
        if (bitmap == null)
        {
          throw new ArgumentException("Invalid base64 image string.");
        }

        // Get the average color of the image
        System.Drawing.Color averageColor = GetAverageColor(bitmap);

        // Calculate the brightness of the average color
        double brightness = (0.299 * averageColor.R +
                                 0.587 * averageColor.G +
                                 0.114 * averageColor.B) / 255;

        // Return black text if the image is bright, otherwise white
        return brightness > 0.58 ? "--zenretix-sys-light-on-surface" : "--zenretix_White";
      }
    }

    // Helper method to convert base64 string to Bitmap
    private static System.Drawing.Bitmap Base64ToBitmap(String base64String)
    {
      // Convert base64 string to byte[]
      byte[] bytes = Convert.FromBase64String(base64String);

      // Convert byte[] to Bitmap
      using (MemoryStream ms = new MemoryStream(bytes))
      {
        return new System.Drawing.Bitmap(ms);
      }
    }

    // Helper method to get the average color of a Bitmap
    private static System.Drawing.Color GetAverageColor(System.Drawing.Bitmap bitmap)
    {
      // Reduce the bitmap to a smaller version for faster processing
      using (System.Drawing.Bitmap resizedBitmap = new System.Drawing.Bitmap(bitmap, new System.Drawing.Size(10, 10)))
      {
        long redSum = 0, greenSum = 0, blueSum = 0;
        int pixelCount = 0;

        // Iterate over all pixels to sum the color values
        for (int y = 0; y < resizedBitmap.Height; y++)
        {
          for (int x = 0; x < resizedBitmap.Width; x++)
          {
            // Only R, G and B are summed; alpha is ignored, so transparent pixels count by their
            // stored color.
            System.Drawing.Color pixelColor = resizedBitmap.GetPixel(x, y);
            redSum += pixelColor.R;
            greenSum += pixelColor.G;
            blueSum += pixelColor.B;
            pixelCount++;
          }
        }

        // Calculate the average color
        int averageRed = (int)(redSum / pixelCount);
        int averageGreen = (int)(greenSum / pixelCount);
        int averageBlue = (int)(blueSum / pixelCount);

        return System.Drawing.Color.FromArgb(averageRed, averageGreen, averageBlue);
      }
    }


    /// <summary>
    /// Reads four bytes from the cryptographic generator as a uint (0 to 4294967295) and takes it
    /// modulo 99999, giving 0 to 99998. D5 pads with zeros, so 42 becomes 00042.
    /// </summary>
    public static String GenerateRandomPin()
    {
      using (System.Security.Cryptography.RandomNumberGenerator generator = System.Security.Cryptography.RandomNumberGenerator.Create())
      {
        byte[] randomBytes = new byte[4];
        generator.GetBytes(randomBytes);
        uint randomValue = BitConverter.ToUInt32(randomBytes, 0);
        return (randomValue % 99999).ToString("D5"); // Generates a 5-digit PIN as a string, with leading zeros if necessary
      }
    }
  }
}
