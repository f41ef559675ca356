/*
 * Exposes three HTTP GET web methods that write raw image bytes straight into the response rather
 * than returning a serialized result. User and group avatars come back from
 * Community_Message_Center_Utilities as Base64 text and are decoded before writing. The logo is
 * read as a byte array from the first row of the settings table, and an SVG file on disk is used
 * when no logo is stored. Every path ends the same way: clear the response, set a content type,
 * write the bytes, flush, and complete the request. GetImage_mimeType chooses the content type
 * from the bytes' leading signature.
 */
using TelmeLio;
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Script.Services;

namespace Community_Message_Center
{
    /// <summary>
    /// Serves user, group and logo images
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetUserAvatar : System.Web.Services.WebService
    {
        /// <summary>
        /// Writes the avatar image of a user to the response
        /// </summary>
        /// <param name="UserID">ID of the user</param>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetUserAvatarImage(string UserID)
        {
            byte[] imagebytes;
            // A non-numeric UserID makes Convert.ToInt32 throw before any lookup, and a null one
            // becomes 0.
            string avatarstr = Community_Message_Center_Utilities.GetUserAvatar(Convert.ToInt32(UserID));
            // An empty string gives zero bytes, which GetImage_mimeType labels
            // application/octet-stream, so the caller gets an empty body rather than an error.
            if (avatarstr.Length > 0)
            {
                imagebytes = Convert.FromBase64String(avatarstr);
            }
            else
            {
                imagebytes = new byte[0];
            }
            // Clear discards anything already buffered so only the image bytes are sent, and
            // CompleteRequest makes ASP.NET skip the remaining pipeline events after this handler.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = GetImage_mimeType(imagebytes);
            HttpContext.Current.Response.OutputStream.Write(imagebytes, 0, imagebytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Writes the avatar image of a group to the response
        /// </summary>
        /// <param name="ID">ID of the group</param>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGroupAvatarImage(string ID)
        {
            byte[] imagebytes;
            // Same flow as the user avatar, but keyed by group ID.
            string avatarstr = Community_Message_Center_Utilities.GetGroupAvatar(Convert.ToInt32(ID));
            if (avatarstr.Length > 0)
            {
                imagebytes = Convert.FromBase64String(avatarstr);
            }
            else
            {
                imagebytes = new byte[0];
            }
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = GetImage_mimeType(imagebytes);
            HttpContext.Current.Response.OutputStream.Write(imagebytes, 0, imagebytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Server function for GetLogo that sets image type and location
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetLogo()
        {

            string MessageSettingsTable = "Community_Message_Center_Admin_Settings";
            // Only row 0 is read, so an empty settings table makes Rows[0] throw; a DBNull column
            // value becomes null through the as cast.
            byte[] imagebytes = DataAccess.RunSqlQuerywithDataTable("SELECT BuildingLogo AS Logo FROM " + MessageSettingsTable).Rows[0]["Logo"] as byte[];
            // This runs before the null check, which works because GetImage_mimeType returns
            // application/octet-stream for null; the fallback branch then overwrites the value.
            string mimeType = GetImage_mimeType(imagebytes);

            // Fallback to placeholder if no logo is set
            if (imagebytes == null || imagebytes.Length == 0)
            {
                mimeType = "image/svg+xml";
                string defaultPath = Server.MapPath(@"ZENRETIX_Styles\material_ui\add_a_photo.svg");
                // If the placeholder file is missing, the body is empty but is still labelled
                // image/svg+xml.
                imagebytes = System.IO.File.Exists(defaultPath) ? System.IO.File.ReadAllBytes(defaultPath) : new byte[0];
            }

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = mimeType;
            HttpContext.Current.Response.OutputStream.Write(imagebytes, 0, imagebytes.Length);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Determines the MIME type of an image from its leading bytes
        /// </summary>
        /// <param name="imagebytes">Image data</param>
        public static string GetImage_mimeType(byte[] imagebytes)
        {
            // Checks run in a fixed order and the first match wins, and each one tests Length
            // first so a short array is never indexed past its end.
            if (imagebytes == null || imagebytes.Length == 0)
            {
                return "application/octet-stream";
            }

            // JPEG: FF D8 FF
            if (imagebytes.Length >= 3 && imagebytes[0] == 0xFF && imagebytes[1] == 0xD8 && imagebytes[2] == 0xFF)
            {
                return "image/jpeg";
            }

            // PNG: 89 50 4E 47 0D 0A 1A 0A
            if (imagebytes.Length >= 8 && imagebytes[0] == 0x89 && imagebytes[1] == 0x50 && imagebytes[2] == 0x4E && imagebytes[3] == 0x47
                && imagebytes[4] == 0x0D && imagebytes[5] == 0x0A && imagebytes[6] == 0x1A && imagebytes[7] == 0x0A)
            {
                return "image/png";
            }

            // GIF: "GIF87a" or "GIF89a"
            if (imagebytes.Length >= 6 && imagebytes[0] == (byte)'G' && imagebytes[1] == (byte)'I' && imagebytes[2] == (byte)'F' && imagebytes[3] == (byte)'8')
            {
                if (imagebytes[4] == (byte)'7' || imagebytes[4] == (byte)'9')
                {
                    if (imagebytes[5] == (byte)'a')
                    {
                        return "image/gif";
                    }
                }
            }

            // WEBP: "RIFF" .... "WEBP"
            if (imagebytes.Length >= 12 && imagebytes[0] == (byte)'R' && imagebytes[1] == (byte)'I' && imagebytes[2] == (byte)'F' && imagebytes[3] == (byte)'F'
                && imagebytes[8] == (byte)'W' && imagebytes[9] == (byte)'E' && imagebytes[10] == (byte)'B' && imagebytes[11] == (byte)'P')
            {
                return "image/webp";
            }

            // BMP: "BM"
            if (imagebytes.Length >= 2 && imagebytes[0] == (byte)'B' && imagebytes[1] == (byte)'M')
            {
                return "image/bmp";
            }

            // ICO: 00 00 01 00
            if (imagebytes.Length >= 4 && imagebytes[0] == 0x00 && imagebytes[1] == 0x00 && imagebytes[2] == 0x01 && imagebytes[3] == 0x00)
            {
                return "image/x-icon";
            }

            // SVG: look for an svg tag near the start
            try
            {
                // At most the first 512 bytes are decoded; for example, a 300-byte array decodes
                // all 300 bytes and a 10 KB array decodes 512.
                string head = System.Text.Encoding.UTF8.GetString(imagebytes, 0, Math.Min(512, imagebytes.Length));
                if (head.IndexOf("<svg", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return "image/svg+xml";
                }
            }
            catch
            {
                // Not text
            }

            // Anything unmatched, including text that has no <svg tag in its first 512 bytes, gets
            // the generic binary type.
            return "application/octet-stream";
        }
    }
}
