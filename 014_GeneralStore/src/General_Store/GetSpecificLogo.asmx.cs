/*
 * Serves stored images over HTTP GET. Each web method gets a base64 image string from
 * Specific_Logo_Utilities. SendImageResponseFromRequest decodes it, may resize it using the width,
 * height and mode query parameters, picks a content type from the leading bytes, writes the raw
 * bytes straight to the response and ends the request. The three logo endpoints fall back to
 * downloading a remote default logo, resized to 600 by 600, when the stored string is empty; the
 * other endpoints then write nothing. GetStoreLogo is a separate IHttpHandler that serves the
 * store logo at logo-sized defaults, answers 404 when the logo is missing, and sets cache headers
 * based on a version parameter.
 */
using System;
using System.Web;
using System.Web.Services;

using ZENRETIX;
using ZENRETIX.Utilities;
using ZENRETIX_API;
using Newtonsoft.Json.Linq;
using GalvoNor;
using System.Drawing.Imaging;
using System.Net;
using IxlaRex;

namespace General_Store
{
	/// <summary>
	/// Every endpoint returns void and writes the image into HttpContext.Current.Response itself,
	/// so callers receive image bytes rather than a SOAP or JSON body; ScriptMethod with UseHttpGet
	/// lets plain GET requests reach each method.
	/// </summary>
	[WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetSpecificLogo : System.Web.Services.WebService
    {
        // ── Shared helpers (used by handler classes below) ─────────────────────

        public static string GetImage_mimeType(byte[] b)
        {
            // The type is found only from the leading signature bytes, tested in this order; each
            // test checks the length first, so short arrays never index out of range. Null, empty
            // or unrecognized input gets the generic binary type.
            if (b == null || b.Length == 0) return "application/octet-stream";
            if (b.Length >= 3 && b[0] == 0xFF && b[1] == 0xD8 && b[2] == 0xFF) return "image/jpeg";
            if (b.Length >= 8 && b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47 &&
                b[4] == 0x0D && b[5] == 0x0A && b[6] == 0x1A && b[7] == 0x0A) return "image/png";
            if (b.Length >= 6 && b[0] == 0x47 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x38 &&
                (b[4] == 0x37 || b[4] == 0x39) && b[5] == 0x61) return "image/gif";
            // This test needs at least 12 bytes because it compares offsets 0 to 3 and 8 to 11 and
            // skips the four bytes in between.
            if (b.Length >= 12 && b[0] == 0x52 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x46 &&
                b[8] == 0x57 && b[9] == 0x45 && b[10] == 0x42 && b[11] == 0x50) return "image/webp";
            if (b.Length >= 2 && b[0] == 0x42 && b[1] == 0x4D) return "image/bmp";
            if (b.Length >= 4 && b[0] == 0x00 && b[1] == 0x00 && b[2] == 0x01 && b[3] == 0x00) return "image/x-icon";
            return "application/octet-stream";
        }

        /// <summary>
        /// Returns whether an image was sent, so callers can choose a fallback; an empty string
        /// sends nothing and returns false. Text that is not valid base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        private static bool SendImageResponseFromRequest(string base64ImageString)
        {
            if (base64ImageString.Length > 0)
            {
                byte[] imageBytes = Convert.FromBase64String(base64ImageString);

                // A missing or non-numeric width or height parses to 0, which the branches below
                // treat as not given.
                int width = int.TryParse(HttpContext.Current.Request.QueryString["width"],  out int w) ? w : 0;
                int height = int.TryParse(HttpContext.Current.Request.QueryString["height"], out int h) ? h : 0;

                // mode=cover is matched case-insensitively and fills any missing dimension from
                // the thumbnail size before the cover-crop; e.g. ?mode=cover&width=300 crops to
                // width 300 and the thumbnail height.
                if (string.Equals(HttpContext.Current.Request.QueryString["mode"], "cover", StringComparison.OrdinalIgnoreCase))
                {
                    if (width  <= 0) width  = ProductImageSizes.Thumb.Width;
                    if (height <= 0) height = ProductImageSizes.Thumb.Height;
                    imageBytes = GalvoNor.Graphics_Utilities.ResizeCoverCropImages(imageBytes, width, height);
                }
                else if (width > 0 && height > 0)
                {
                    // Outside cover mode, resizing happens only when both dimensions are positive;
                    // otherwise the stored bytes pass through unchanged. The dimensions are
                    // narrowed to short for this call.
                    imageBytes = GalvoNor.Graphics_Utilities.ResizeUploadedImages(imageBytes, (short)width, (short)height);
                }

                HttpContext.Current.Response.Clear();
                // The MIME type is sniffed after any resize, so it describes the bytes actually
                // sent, not the stored ones.
                HttpContext.Current.Response.ContentType = GetImage_mimeType(imageBytes);
                HttpContext.Current.Response.OutputStream.Write(imageBytes, 0, imageBytes.Length);
                HttpContext.Current.Response.Flush();
                // CompleteRequest skips the remaining pipeline events and goes straight to
                // EndRequest, so nothing else is written after the image bytes.
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            return base64ImageString.Length > 0;
        }

        // ── Existing WebMethod endpoints ─────────────────────────────────

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetEnrollmentLogoImage(String yearXXYY)
        {
            // ServicePointManager.SecurityProtocol is process-wide, so setting TLS 1.2 here also
            // applies to every later outbound connection in the app domain, not only the fallback
            // download below.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            bool logoFlag;
            // The fallback runs only when the stored enrollment logo string is empty.
            if (!SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetEnrollmentLogo(yearXXYY, out logoFlag)))
            {
                using (WebClient wc = new WebClient())
                {
                    // The default logo is downloaded again on every fallback request, resized to a
                    // fixed 600 by 600 and written the same way SendImageResponseFromRequest
                    // writes; the width, height and mode query parameters are ignored on this
                    // path.
                    byte[] zenretixLogo = wc.DownloadData("https://logos.example/logo.png");
                    zenretixLogo = Graphics_Utilities.ResizeUploadedImages(zenretixLogo, 600, 600);
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = GetImage_mimeType(zenretixLogo);
                    HttpContext.Current.Response.OutputStream.Write(zenretixLogo, 0, zenretixLogo.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetDistrictAndBuildingImage(String yearXXYY, String building_num)
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            bool logoFlag;
            // Same fallback as GetEnrollmentLogoImage, but the stored logo is looked up by year
            // and building number.
            if (!SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetDistrictOrBuildingLogo(yearXXYY, building_num, out logoFlag)))
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] zenretixLogo = wc.DownloadData("https://logos.example/logo.png");
                    zenretixLogo = Graphics_Utilities.ResizeUploadedImages(zenretixLogo, 600, 600);
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = GetImage_mimeType(zenretixLogo);
                    HttpContext.Current.Response.OutputStream.Write(zenretixLogo, 0, zenretixLogo.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreLogoImage()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Same fallback again; the store logo lookup takes no parameters.
            if (!SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreLogo()))
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] zenretixLogo = wc.DownloadData("https://logos.example/logo.png");
                    zenretixLogo = Graphics_Utilities.ResizeUploadedImages(zenretixLogo, 600, 600);
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ContentType = GetImage_mimeType(zenretixLogo);
                    HttpContext.Current.Response.OutputStream.Write(zenretixLogo, 0, zenretixLogo.Length);
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreSchoolImage()
        {
            // No fallback: when the stored string is empty, this method writes nothing.
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreSchoolImage());
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreHomePageImage()
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreHomePageImage());
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreAboutUsImage(String id)
        {
            // id is passed through unchanged; any lookup rules or checks belong to the utility
            // method.
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreAboutUsImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreItemImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreItemImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreCommunityEducationImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreCommunityEducationImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreEventImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreEventImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreFundraiserImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreFundraiserImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreFundraiserProductImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreFundraiserProductImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreCategoryImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreCategoryImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralCollectionImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralCollectionImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreApparelCategoryDisplayImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreApparelCategoryDisplayImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreAccessoriesCategoryDisplayImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreAccessoriesCategoryDisplayImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreCommunityEducationCategoryDisplayImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreCommunityEducationCategoryDisplayImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreEventCategoryDisplayImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreEventCategoryDisplayImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreFundraiserCategoryDisplayImage(String id)
        {
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreFundraiserCategoryDisplayImage(id));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetProductImage(String photoID)
        {
            // The parameter is named photoID, not id, so the query string must use that name.
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetProductImage(photoID));
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public void GetProductSizeGuideImage(String ItemID)
        {
            // The size guide is looked up by the item's id.
            SendImageResponseFromRequest(ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreSizeGuide(ItemID));
        }
	}

    /// <summary>Serves the general store logo.</summary>
    public class GetStoreLogo : IHttpHandler
    {
        /// <summary>
        /// Unlike the web-service path, this handler always resizes, to the logo size by default,
        /// and answers 404 on an empty logo instead of writing nothing.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            string logo = ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreLogo();
            if (logo.Length == 0) { context.Response.StatusCode = 404; return; }

            // Only positive parsed values are used; e.g. width=0 or width=abc falls back to the
            // logo width.
            int width  = int.TryParse(context.Request.QueryString["width"],  out int w) && w > 0 ? w : IxlaRex.ProductImageSizes.Logo.Width;
            int height = int.TryParse(context.Request.QueryString["height"], out int h) && h > 0 ? h : IxlaRex.ProductImageSizes.Logo.Height;

            byte[] img = GalvoNor.Graphics_Utilities.ResizeUploadedImages(Convert.FromBase64String(logo), width, height);

            context.Response.Clear();
            // Public 1-year browser cache when the cache-busting version token is present,
            // so repeated page loads within a year don't re-fetch the logo.
            if (!string.IsNullOrEmpty(context.Request.QueryString["v"]))
            {
                context.Response.Cache.SetCacheability(HttpCacheability.Public);
                context.Response.Cache.SetMaxAge(TimeSpan.FromDays(365));
            }
            else
            {
                // Without the version token, NoCache makes browsers revalidate, so a changed logo
                // appears on the next load.
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            }
            context.Response.ContentType = GetSpecificLogo.GetImage_mimeType(img);
            context.Response.BinaryWrite(img);
        }
        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable => false;
    }
}
