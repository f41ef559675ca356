/*
 * Loads image blobs from settings and catalog tables and returns them as Base64 strings, resizing
 * some through a graphics helper. Almost every method catches every exception and returns an empty
 * string, so a missing row, a NULL column and a query error all look the same to the caller. Most
 * catalog lookups share GetPhotoDataAsBase64OrNothing, which takes the first column of the first
 * row. GetProductImage instead falls back to a placeholder image that is read from disk once and
 * cached in a static field under a lock.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web.Hosting;

using MySql.Data.MySqlClient;

namespace ZENRETIX.Utilities
{
    public class Specific_Logo_Utilities
    {
        /// <summary>
        /// Guards the one-time load of the placeholder image.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Shared by all callers; null until the first product photo lookup that finds no usable
        /// data.
        /// </summary>
        private static byte[] _missingProductImageBytes;

        /// <summary>
        /// The enrollment logo is preferred over building 0's logo. The UNION selects both, and
        /// after one row is dropped, the row left at index 0 is used.
        /// </summary>
        public static string GetEnrollmentLogo(string yearXXYY, out bool is_logo_uploaded)
        {
            is_logo_uploaded = false;

            string msg_admintablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            string msg_enrollmentsetingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings", yearXXYY);

            string sql = "SELECT EnrollmentLogo AS LogoToUse FROM " + msg_enrollmentsetingsTableName + " UNION SELECT BuildingLogo AS LogoToUse FROM " + msg_admintablename + ";";

            try
            {
                DataTable dt_logos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

                // A non-NULL first row keeps its place and the second is removed. Otherwise a
                // non-NULL second row moves to index 0 once the first is deleted and AcceptChanges
                // commits the removal. When both are NULL, the cast below throws and the catch
                // returns an empty string.
                if (!Convert.IsDBNull(dt_logos.Rows[0]["LogoToUse"]))
                {
                    dt_logos.Rows[1].Delete();
                    dt_logos.AcceptChanges();
                }
                else if (!Convert.IsDBNull(dt_logos.Rows[1]["LogoToUse"]))
                {
                    dt_logos.Rows[0].Delete();
                    dt_logos.AcceptChanges();
                }

                // The logo is resized to 128 by 128, and is_logo_uploaded is set only when
                // resizing yields bytes.
                var image_file_bytes = GalvoNor.Graphics_Utilities.ResizeUploadedImages((byte[])dt_logos.Rows[0]["LogoToUse"], 128, 128);

                if (image_file_bytes != null && image_file_bytes.Length != 0)
                {
                    is_logo_uploaded = true;
                    return Convert.ToBase64String(image_file_bytes);
                }
            }
            catch { }

            return String.Empty;
        }

        public static string GetDistrictOrBuildingLogo(string yearXXYY, string building_num, out bool is_logo_uploaded)
        {
            is_logo_uploaded = false;

            // Convert.ToInt32 runs before the try, so a non-numeric building number throws to the
            // caller instead of returning an empty string.
            int build_num = Convert.ToInt32(building_num);
            string msg_admintablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, build_num);
            string sql = "SELECT BuildingLogo FROM " + msg_admintablename + ";";

            try
            {
                DataTable dt_logos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

                if (dt_logos.Rows.Count > 0)
                {
                    // A NULL logo makes the byte[] cast throw, which the catch turns into an empty
                    // string.
                    var image_file_bytes = GalvoNor.Graphics_Utilities.ResizeUploadedImages((byte[])dt_logos.Rows[0]["BuildingLogo"], 128, 128);

                    if (image_file_bytes != null && image_file_bytes.Length != 0)
                    {
                        is_logo_uploaded = true;
                        return Convert.ToBase64String(image_file_bytes);
                    }
                }
            }
            catch { }

            return String.Empty;
        }

        public static string GetGeneralStoreLogo()
        {
            string sql = "SELECT Logo AS LogoToUse FROM generalstore_settings;";

            try
            {
                DataTable dt_logos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
                // Returned without resizing; no row or a NULL logo throws and is caught.
                var image_file_bytes = (byte[])dt_logos.Rows[0]["LogoToUse"];
                if (image_file_bytes != null && image_file_bytes.Length != 0)
                    return Convert.ToBase64String(image_file_bytes);

                return String.Empty;
            }
            catch { }

            return String.Empty;
        }

        public static string GetGeneralStoreLogoVersion()
        {
            // The version is the MD5 of the stored bytes, or NULL when the logo is empty or NULL.
            // Any change to the logo therefore changes the returned string, and no logo gives an
            // empty one.
            string sql = "SELECT IF(LENGTH(Logo) > 0, MD5(Logo), NULL) AS LogoVersion FROM generalstore_settings;";
            try
            {
                DataTable dt_logos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
                if (dt_logos.Rows.Count > 0 && !Convert.IsDBNull(dt_logos.Rows[0]["LogoVersion"]))
                {
                    return dt_logos.Rows[0]["LogoVersion"].ToString();
                }
            }
            catch { }

            return string.Empty;
        }

        public static string GetGeneralStoreSizeGuide(string ItemID)
        {
            // ItemID is quoted and escaped as text rather than converted to a number like the
            // other IDs.
            return GetPhotoDataAsBase64OrNothing(
                "SELECT SizeGuideData FROM generalstore_inventory_items WHERE ItemID='" + MySqlHelper.EscapeString(ItemID ?? "") + "';");
        }

        public static string GetGeneralStoreSchoolImage()
        {
            string sql = "SELECT SchoolImage FROM generalstore_settings;";

            try
            {
                DataTable dt_logos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

                if (dt_logos.Rows.Count > 0)
                {
                    // Resized to 640 by 640, larger than the logos.
                    var image_file_bytes = GalvoNor.Graphics_Utilities.ResizeUploadedImages((byte[])dt_logos.Rows[0]["SchoolImage"], 640, 640);

                    if (image_file_bytes != null && image_file_bytes.Length != 0)
                    {
                        return Convert.ToBase64String(image_file_bytes);
                    }
                }
            }
            catch { }

            return String.Empty;
        }

        public static string GetGeneralStoreHomePageImage()
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT HomePageImage FROM generalstore_settings;");
        }

        public static string GetGeneralStoreAboutUsImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT AboutUsImage FROM generalstore_aboutus WHERE AboutUsID=" + NumericSqlValue(id) + ";");
        }
        public static string GetGeneralStoreItemImage(string id)
        {
            // Ordering by SortOrder makes the first photo, which the helper returns, the one with
            // the lowest sort order.
            return GetPhotoDataAsBase64OrNothing(
                "SELECT PhotoData FROM generalstore_item_photos WHERE ItemID=" + NumericSqlValue(id) + " ORDER BY SortOrder ASC;");
        }
        
        public static string GetGeneralStoreCommunityEducationImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT CommunityEducationImage FROM generalstore_community_education WHERE CommunityEducationID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreEventImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT EventImage FROM generalstore_event WHERE EventID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreFundraiserImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT FundraiserImage FROM generalstore_fundraiser WHERE FundraiserID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreFundraiserProductImage(string id)
        {
            // The query runs outside any try, so database errors reach the caller; only the image
            // read below is guarded.
            var data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProductImage AS PhotoData, FundraiserID FROM generalstore_fundraiser_products WHERE ProductID=" + NumericSqlValue(id) + ";");
            if (data.Rows.Count > 0)
            {
                var fundraiserId = data.Rows[0]["FundraiserID"].ToString();
                try
                {
                    var image_file_bytes = (byte[])data.Rows[0]["PhotoData"];
                    if (image_file_bytes != null && image_file_bytes.Length != 0)
                    {
                        return Convert.ToBase64String(image_file_bytes);
                    }
                }
                catch { }

                // A NULL or empty product image falls back to the parent fundraiser's image,
                // looked up by its FundraiserID.
                return GetGeneralStoreFundraiserImage(fundraiserId);
            }

            return string.Empty;
        }

        public static string GetGeneralStoreCategoryImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT CategoryImage FROM generalstore_categories WHERE CategoryID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralCollectionImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT CollectionImage FROM generalstore_item_collections WHERE CollectionID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreApparelCategoryDisplayImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT ApparelDisplayCategoryImage FROM generalstore_apparel_display WHERE ApparelDisplayCategoryID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreAccessoriesCategoryDisplayImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT AccessoriesDisplayCategoryImage FROM generalstore_accessories_display WHERE AccessoriesDisplayCategoryID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreCommunityEducationCategoryDisplayImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT CommunityEducationDisplayCategoryImage FROM generalstore_community_education_display WHERE CommunityEducationDisplayCategoryID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreEventCategoryDisplayImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT EventsDisplayCategoryImage FROM generalstore_events_display WHERE EventsDisplayCategoryID=" + NumericSqlValue(id) + ";");
        }

        public static string GetGeneralStoreFundraiserCategoryDisplayImage(string id)
        {
            return GetPhotoDataAsBase64OrNothing(
                "SELECT FundraisingDisplayCategoryImage FROM generalstore_fundraising_display WHERE FundraisingDisplayCategoryID=" + NumericSqlValue(id) + ";");
        }

        /// <summary>
        /// The image column must come first in the select list. The as cast turns DBNull or a
        /// non-binary value into null. That null, an empty blob, no rows or any exception all yield
        /// an empty string.
        /// </summary>
        public static string GetPhotoDataAsBase64OrNothing(string sqlSelect)
        {
            try
            {
                DataTable dt_logos = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlSelect);

                if (dt_logos.Rows.Count > 0)
                {
                    var image_file_bytes = dt_logos.Rows[0][0] as byte[];

                    if (image_file_bytes != null && image_file_bytes.Length != 0)
                    {
                        return Convert.ToBase64String(image_file_bytes);
                    }
                }
            }
            catch { }

            return String.Empty;
        }

        /// <summary>
        /// Looks up one photo by PhotoID. Unlike the other getters, it returns the placeholder
        /// image rather than an empty string when nothing usable is found.
        /// </summary>
        public static string GetProductImage(string photoID)
        {
            try
            {
                var data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PhotoData FROM generalstore_item_photos WHERE PhotoID=" + NumericSqlValue(photoID) + ";");
                if (data.Rows.Count > 0)
                {
                    var image_file_bytes = data.Rows[0]["PhotoData"] as byte[];
                    if (image_file_bytes != null && image_file_bytes.Length != 0)
                    {
                        return Convert.ToBase64String(image_file_bytes);
                    }
                }
            }
            catch { }

            // This call is outside the try, so a failure to read the placeholder file reaches the
            // caller.
            return Convert.ToBase64String(GetMissingProductImageBytes());
        }

        static byte[] GetMissingProductImageBytes()
        {
            // The outer check skips the lock once the bytes are loaded. The inner check stops a
            // second thread that waited on the lock from reading the file again.
            if (_missingProductImageBytes == null)
            {
                lock (_lock)
                {
                    if (_missingProductImageBytes == null)
                    {
                        _missingProductImageBytes = File.ReadAllBytes(HostingEnvironment.MapPath("~/refresh_images/missing_product.jpg"));
                    }
                }
            }
            return _missingProductImageBytes;
        }

        /// <summary>
        /// Same integer-or-NULL conversion used for every numeric ID in this class.
        /// </summary>
        private static string NumericSqlValue(string value)
        {
            long parsed;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                return parsed.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }
        
    }
}
