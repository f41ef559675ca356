/*
 * Serves stored images over HTTP GET as raw bytes rather than as SOAP results. Each public method
 * asks Specific_Logo_Utilities for a base64 string and passes it to SendImageResponseFromRequest.
 * That method decodes the string, sniffs the MIME type from the leading bytes with
 * GetImage_mimeType, optionally resizes the image to the width and height query values, and writes
 * it to the current response. An empty string means no image: the three logo methods then download
 * a fixed default image, resize it to 600 by 600 and write that, while the other methods send
 * nothing. All output goes through HttpContext.Current, so these methods only work inside a live
 * request.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using ZENRETIX.Utilities;
using GalvoNor;
using System.Net;

namespace ZENRETIX
{
    /// <summary>
    /// Summary description for GetSpecificLogo
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetSpecificLogo : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the enrollment logo for a yearXXYY value, falling back to the downloaded default
        /// image when the lookup yields an empty string.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetEnrollmentLogoImage(string yearXXYY)
        {
            // ServicePointManager.SecurityProtocol is process-wide static state, so this
            // assignment affects every later outbound connection in the application, not only the
            // WebClient download below.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            bool isFavicon;

            // SendImageResponseFromRequest returns false only for an empty string, and in that
            // case nothing has been written yet, so the fallback can still set the headers and
            // body.
            if (!SendImageResponseFromRequest(Specific_Logo_Utilities.GetEnrollmentLogo(yearXXYY, out isFavicon)))
            {
                byte[] ima;
                using (WebClient client = new WebClient())
                {
                    ima = client.DownloadData("https://defaultlogo.example/logo.png");
                }
                // The fallback ignores any width and height query values and always asks for 600
                // by 600.
                ima = Graphics_Utilities.ResizeUploadedImages(ima, 600, 600);
                // Clear discards any output already buffered for this response, so the body holds
                // only the image bytes.
                HttpContext.Current.Response.Clear();
                // The content type is sniffed from the downloaded bytes rather than taken from the
                // download's response headers.
                HttpContext.Current.Response.ContentType = GetImage_mimeType(ima);
                HttpContext.Current.Response.OutputStream.Write(ima, 0, ima.Length);
                // Flush pushes the buffered headers and bytes to the client before the request is
                // ended.
                HttpContext.Current.Response.Flush();
                // CompleteRequest skips the remaining pipeline events once the image has been
                // sent.
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Same flow as GetEnrollmentLogoImage, but the logo is looked up by year and building
        /// number.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetDistrictAndBuildingImage(string yearXXYY, string building_num)
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            bool isFavicon;

            if (!SendImageResponseFromRequest(Specific_Logo_Utilities.GetDistrictOrBuildingLogo(yearXXYY, building_num, out isFavicon)))
            {
                byte[] ima;
                using (WebClient client = new WebClient())
                {
                    ima = client.DownloadData("https://defaultlogo.example/logo.png");
                }
                ima = Graphics_Utilities.ResizeUploadedImages(ima, 600, 600);
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = GetImage_mimeType(ima);
                HttpContext.Current.Response.OutputStream.Write(ima, 0, ima.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Same fallback flow as the two methods above, with a lookup that takes no arguments.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreLogoImage()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            if (!SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreLogo()))
            {
                byte[] ima;
                using (WebClient client = new WebClient())
                {
                    ima = client.DownloadData("https://defaultlogo.example/logo.png");
                }
                ima = Graphics_Utilities.ResizeUploadedImages(ima, 600, 600);
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = GetImage_mimeType(ima);
                HttpContext.Current.Response.OutputStream.Write(ima, 0, ima.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }
        /// <summary>
        /// From here on, an empty lookup result writes nothing, and the method returns without a
        /// fallback image.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreSchoolImage()
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreSchoolImage());
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreHomePageImage()
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreHomePageImage());
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreAboutUsImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreAboutUsImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreItemImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreItemImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreCommunityEducationImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreCommunityEducationImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreEventImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreEventImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreFundraiserImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreFundraiserImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreFundraiserProductImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreFundraiserProductImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreCategoryImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreCategoryImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralCollectionImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralCollectionImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreApparelCategoryDisplayImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreApparelCategoryDisplayImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreAccessoriesCategoryDisplayImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreAccessoriesCategoryDisplayImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreCommunityEducationCategoryDisplayImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreCommunityEducationCategoryDisplayImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreEventCategoryDisplayImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreEventCategoryDisplayImage(id));
        }
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetGeneralStoreFundraiserCategoryDisplayImage(string id)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreFundraiserCategoryDisplayImage(id));
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetProductImage(string photoID)
        {
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetProductImage(photoID));
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public void GetProductSizeGuideImage(string ItemID)
        {
            // The size guide is looked up by item id, whereas GetProductImage looks up by photo
            // id.
            SendImageResponseFromRequest(Specific_Logo_Utilities.GetGeneralStoreSizeGuide(ItemID));
        }

        /// <summary>
        /// Returns true after writing the decoded image to the response and false when given an
        /// empty string; the logo methods rely on false meaning nothing was written. Invalid base64
        /// makes Convert.FromBase64String throw FormatException, which is not caught here.
        /// </summary>
        private static bool SendImageResponseFromRequest(string base64ImageString)
        {
            // If there WAS an image, output it.
            if (base64ImageString.Length > 0)
            {
                // Convert the image string to a byte array for output
                byte[] image = System.Convert.FromBase64String(base64ImageString);
                string contentType = GetImage_mimeType(image);
                // SVG is text, so it bypasses the resize and is sent exactly as decoded.
                if (contentType != "image/svg+xml")
                {
                    // A missing or non-numeric width parameter parses to 0, which disables
                    // resizing below.
                    int width = int.TryParse(HttpContext.Current.Request.QueryString["width"], out int parsedWidth) ? parsedWidth : 0;
                    int height = int.TryParse(HttpContext.Current.Request.QueryString["height"], out int parsedHeight) ? parsedHeight : 0;
                    // After the image is obtained, check to see if it needs to be resized before output
                    if (width > 0 && height > 0)
                    {
                        // Resizing needs both dimensions to be positive. For example,
                        // ?width=200&height=150 resizes to 200 by 150, while ?width=200 alone
                        // leaves height at 0 and sends the original bytes. The values are cast to
                        // short for the helper.
                        image = Graphics_Utilities.ResizeUploadedImages(image, (short)width, (short)height);
                    }
                }

                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.OutputStream.Write(image, 0, image.Length);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Identifies the format from the signature bytes at the start of the data. Binary formats
        /// are tested in a fixed order, and only then is the data checked for SVG markup. Anything
        /// unmatched, including null or empty input, yields application/octet-stream. The method is
        /// public static and is also used by the fallback paths above.
        /// </summary>
        public static string GetImage_mimeType(byte[] b)
        {
            if (b == null || b.Length == 0) return "application/octet-stream";

            // JPEG: FF D8 FF
            if (b.Length >= 3 && b[0] == 0xFF && b[1] == 0xD8 && b[2] == 0xFF)
                return "image/jpeg";

            // PNG: 89 50 4E 47 0D 0A 1A 0A
            if (b.Length >= 8 &&
                b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47 &&
                b[4] == 0x0D && b[5] == 0x0A && b[6] == 0x1A && b[7] == 0x0A)
                return "image/png";

            // GIF: GIF87a / GIF89a
            if (b.Length >= 6 &&
                b[0] == 0x47 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x38 &&
                (b[4] == 0x39 || b[4] == 0x37) && b[5] == 0x61)
                return "image/gif";

            // WebP: RIFF....WEBP
            if (b.Length >= 12 &&
                b[0] == 0x52 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x46 &&
                b[8] == 0x57 && b[9] == 0x45 && b[10] == 0x42 && b[11] == 0x50)
                return "image/webp";

            // BMP
            if (b.Length >= 2 && b[0] == 0x42 && b[1] == 0x4D)
                return "image/bmp";

            // ICO
            if (b.Length >= 4 && b[0] == 0x00 && b[1] == 0x00 && b[2] == 0x01 && b[3] == 0x00)
                return "image/x-icon";

            // SVG (text-based)
            try
            {
                // Only the first 512 bytes are decoded, or fewer for shorter data: a 300-byte file
                // is decoded whole, but an SVG whose tag appears later is not detected. Any
                // exception from decoding is swallowed, and the method falls through to the
                // octet-stream result.
                string head = System.Text.Encoding.UTF8.GetString(b, 0, System.Math.Min(512, b.Length));
                // The match is case-insensitive and may occur anywhere in that prefix, so an XML
                // declaration or comments before the tag do not prevent detection.
                if (head.IndexOf("<svg", System.StringComparison.OrdinalIgnoreCase) >= 0)
                    return "image/svg+xml";
            }
            catch { }

            // Fallback
            return "application/octet-stream";
        }


    }
}
