/*
 * Builds the data behind a parent mobile dashboard: a per-building school information table,
 * lookups for uploaded school files, e-mail based password reset and username recovery, and a
 * merged list of dashboard events for one family. LoadBuildingInfo starts each building's row from
 * licence data, then overlays that year's per-building settings table and the IDs of uploaded
 * files found through GetMobileFileUploads and GetMobileFileID. ResetPassword and
 * FamilyUserNameLookup both require exactly one contact record holding the address, then hand
 * their HTML message to SendEmail, which picks the sender address and handles retries.
 * LoadParentDashBoardEvents resolves the family's students once and merges each alert or event
 * source into a single string-typed table.
 */
using Google.Cloud.Translate.V3;
using GalmeNia;
using SolviVex;
using ZENRETIXMobile;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;

namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Returns one row per licensed building (licence number above zero) for the given school
        /// year, with address data from the licence record overridden by any non-empty values in
        /// that year's per-building settings table, plus menu, calendar and file references.
        /// yearAsOfFall is used only to find uploaded files, while current_school_yearXXYY picks
        /// the licence data and the settings table name. The same connection is passed to every
        /// helper, so it must stay open for the whole call.
        /// </summary>
        public static DataTable LoadBuildingInfo(string current_school_yearXXYY, short yearAsOfFall, MySqlConnection myConnection)
        {
            // The schema is built by hand so every row has the same columns even when a building's
            // settings query returns nothing or throws; callers can read any of these columns
            // without checking whether it exists.
            DataTable dt_SchoolInfo = new DataTable();
            DataColumn dc_SchoolInfo;

            // Declare DataColumn and DataRow variables
            dc_SchoolInfo = new DataColumn();
            // Building and client numbers are Int32, the three "Is...URL" flags are Int16 and the
            // rest are strings; values assigned later are converted to these types by the DataRow,
            // so a change here has to match the values written in the loop.
            dc_SchoolInfo.DataType = System.Type.GetType("System.Int32");
            dc_SchoolInfo.ColumnName = "BuildingNum";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.Int32");
            dc_SchoolInfo.ColumnName = "lic_ClientNum";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "SchoolName";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "Address";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "City";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "State";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "Zip";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "Phone";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "Fax";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "WebSite";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.Int32");
            dc_SchoolInfo.ColumnName = "IsPeriodAttendanceHotline";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "PhotoFileID";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "MapFileID";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "BellFileID";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "HandBookFileID";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.Int16");
            dc_SchoolInfo.ColumnName = "IsLunchMenuURL";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "LunchMenu";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.Int16");
            dc_SchoolInfo.ColumnName = "IsBreakfastMenuURL";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "BreakfastMenu";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.Int16");
            dc_SchoolInfo.ColumnName = "IsCalendarURL";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "SchoolCalendar";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkDescription1";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkURL1";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkDescription2";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkURL2";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkDescription3";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkURL3";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkDescription4";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            dc_SchoolInfo = new DataColumn();
            dc_SchoolInfo.DataType = System.Type.GetType("System.String");
            dc_SchoolInfo.ColumnName = "CustomLinkURL4";
            dt_SchoolInfo.Columns.Add(dc_SchoolInfo);

            // Build the schools that this client has licensed.

            int client_num = 0;

            short numCurrentBuildings = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] school = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // school is replaced by the array GetNuggetSpecs returns, and numCurrentBuildings, set
            // through the out parameter, is the only bound the loop below uses on it.
            school = Lic_Specs_thread_safe.GetNuggetSpecs(current_school_yearXXYY, out numCurrentBuildings, myConnection);


            // Each licence entry is either a real building (number above zero) that becomes a row,
            // or a non-building entry whose client number is remembered for the duplicate filter
            // after the loop.
            for (short ndx = 0; ndx < numCurrentBuildings; ndx++)
            {
                // lic_Number is converted with Convert.ToInt32, so a non-numeric value throws
                // here, outside the try block, and ends the whole method.
                int bldg = Convert.ToInt32(school[ndx].lic_Number);
                // When several entries have a number of zero or below, client_num keeps the client
                // number of the last one reached.
                if (bldg > 0)
                {
                    // Add this building's info to the table
                    DataRow drRow = dt_SchoolInfo.NewRow();
                    drRow["BuildingNum"] = bldg;
                    drRow["lic_ClientNum"] = school[ndx].lic_ClientNum;
                    drRow["SchoolName"] = school[ndx].lic_Name;
                    // Address fields start from the licence record and are only replaced below
                    // when the settings table supplies a non-empty value.
                    drRow["Address"] = school[ndx].lic_Address;
                    drRow["City"] = school[ndx].lic_City;
                    drRow["State"] = school[ndx].lic_State;
                    drRow["Zip"] = school[ndx].lic_Zip;
                    // Every remaining column gets an empty string or zero first, so a building
                    // whose settings lookup finds no row or fails still produces a complete row
                    // with no DBNull in these columns.
                    drRow["Phone"] = "";
                    drRow["Fax"] = "";
                    drRow["WebSite"] = "";

                    // Zero here means the hotline flag is off unless the settings table says
                    // otherwise.
                    drRow["IsPeriodAttendanceHotline"] = 0;
                    drRow["PhotoFileID"] = "";
                    drRow["MapFileID"] = "";
                    drRow["BellFileID"] = "";
                    drRow["HandBookFileID"] = "";

                    drRow["IsLunchMenuURL"] = 0;
                    drRow["LunchMenu"] = "";
                    drRow["IsBreakfastMenuURL"] = 0;
                    drRow["BreakfastMenu"] = "";
                    drRow["IsCalendarURL"] = 0;
                    drRow["SchoolCalendar"] = "";

                    drRow["CustomLinkDescription1"] = "";
                    drRow["CustomLinkURL1"] = "";
                    drRow["CustomLinkDescription2"] = "";
                    drRow["CustomLinkURL2"] = "";
                    drRow["CustomLinkDescription3"] = "";
                    drRow["CustomLinkURL3"] = "";
                    drRow["CustomLinkDescription4"] = "";
                    drRow["CustomLinkURL4"] = "";

                    // The settings table name depends on both the school year and the building
                    // number, so each building is read from its own table.
                    string t_building = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_ParentMobileApp", current_school_yearXXYY, bldg);

                    // The column list must match the names read from dt_temp below; renaming a
                    // column in only one place makes the indexer throw, which the catch below
                    // turns into a row with defaults.
                    string sqlCmd = "SELECT"
                    + " IsPeriodAttendanceHotline "
                    + " , SchoolAddress "
                    + " , SchoolCity , SchoolState "
                    + " , SchoolZip , SchoolPhone , SchoolFax , SchoolWebSite "
                    + " , IsLunchMenuURL , LunchMenuURL , IsBreakfastMenuURL , BreakfastMenuURL , IsCalendarURL , CalendarURL "
                    + " , CustomLinkDescription1 , CustomLinkURL1 ,CustomLinkDescription2 , CustomLinkURL2 ,CustomLinkDescription3 , CustomLinkURL3 ,CustomLinkDescription4 , CustomLinkURL4 "
                    + " FROM " + t_building;

                    // Any exception in this block, such as a missing table, a missing column or a
                    // DBNull flag, is swallowed; fields written before the failure keep their new
                    // values, later ones keep the defaults, and the row is still added after the
                    // catch.
                    try
                    {
                        DataTable dt_temp = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
                        // Only the first row of the settings table is used; extra rows are
                        // ignored.
                        if (dt_temp.Rows.Count > 0)
                        {
                            // A DBNull value turns into an empty string through ToString, so both
                            // NULL and empty database values leave the licence value in place.
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolAddress"].ToString()))
                            {
                                drRow["Address"] = dt_temp.Rows[0]["SchoolAddress"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolCity"].ToString()))
                            {
                                drRow["City"] = dt_temp.Rows[0]["SchoolCity"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolState"].ToString()))
                            {
                                drRow["State"] = dt_temp.Rows[0]["SchoolState"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolZip"].ToString()))
                            {
                                drRow["Zip"] = dt_temp.Rows[0]["SchoolZip"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolPhone"].ToString()))
                            {
                                drRow["Phone"] = dt_temp.Rows[0]["SchoolPhone"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolFax"].ToString()))
                            {
                                drRow["Fax"] = dt_temp.Rows[0]["SchoolFax"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["SchoolWebSite"].ToString()))
                            {
                                drRow["WebSite"] = dt_temp.Rows[0]["SchoolWebSite"].ToString();
                            }

                            // Convert.ToInt16 throws on DBNull, which jumps to the catch and
                            // leaves every later field, including the custom links and file IDs,
                            // at its default.
                            drRow["IsPeriodAttendanceHotline"] = Convert.ToInt16(dt_temp.Rows[0]["IsPeriodAttendanceHotline"]);

                            // The four custom link descriptions and URLs are copied independently,
                            // so a description can be set while its URL stays empty, or the
                            // reverse.
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkDescription1"].ToString()))
                            {
                                drRow["CustomLinkDescription1"] = dt_temp.Rows[0]["CustomLinkDescription1"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkURL1"].ToString()))
                            {
                                drRow["CustomLinkURL1"] = dt_temp.Rows[0]["CustomLinkURL1"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkDescription2"].ToString()))
                            {
                                drRow["CustomLinkDescription2"] = dt_temp.Rows[0]["CustomLinkDescription2"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkURL2"].ToString()))
                            {
                                drRow["CustomLinkURL2"] = dt_temp.Rows[0]["CustomLinkURL2"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkDescription3"].ToString()))
                            {
                                drRow["CustomLinkDescription3"] = dt_temp.Rows[0]["CustomLinkDescription3"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkURL3"].ToString()))
                            {
                                drRow["CustomLinkURL3"] = dt_temp.Rows[0]["CustomLinkURL3"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkDescription4"].ToString()))
                            {
                                drRow["CustomLinkDescription4"] = dt_temp.Rows[0]["CustomLinkDescription4"].ToString();
                            }
                            if (!string.IsNullOrEmpty(dt_temp.Rows[0]["CustomLinkURL4"].ToString()))
                            {
                                drRow["CustomLinkURL4"] = dt_temp.Rows[0]["CustomLinkURL4"].ToString();
                            }

                            // Uploaded files are looked up once per building and year, then
                            // searched in memory by upload type for each file column; a failed
                            // lookup gives a table with no columns, which makes every
                            // GetMobileFileID call below return "0".
                            DataTable dtMobileFiles = ParentCommon.GetMobileFileUploads(bldg, yearAsOfFall, myConnection);
                            // File columns get the upload ID as text, or "0" when there is no
                            // matching upload or its FileName is NULL; they stay at "" only when
                            // the settings table returned no row.
                            drRow["PhotoFileID"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.SchoolPhoto, dtMobileFiles);
                            drRow["MapFileID"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.SchoolMap, dtMobileFiles);
                            drRow["BellFileID"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.SchoolBellSchedule, dtMobileFiles);
                            drRow["HandBookFileID"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.StudentHandbook, dtMobileFiles);

                            // The raw flag is stored as well, so a client can tell whether the
                            // matching menu column holds a URL or an upload ID.
                            drRow["IsLunchMenuURL"] = dt_temp.Rows[0]["IsLunchMenuURL"];
                            // Example: IsLunchMenuURL = 1 puts the text of LunchMenuURL in
                            // LunchMenu; IsLunchMenuURL = 0 puts the FileUploadID of the lunch
                            // menu upload there, or "0" when none exists.
                            if (Convert.ToBoolean(dt_temp.Rows[0]["IsLunchMenuURL"]))
                            {
                                drRow["LunchMenu"] = dt_temp.Rows[0]["LunchMenuURL"].ToString();
                            }
                            else
                            {
                                // The breakfast menu and calendar below follow the same rule as
                                // the lunch menu, each with its own flag, URL column and upload
                                // type.
                                drRow["LunchMenu"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.LunchMenu, dtMobileFiles);
                            }

                            drRow["IsBreakfastMenuURL"] = dt_temp.Rows[0]["IsBreakfastMenuURL"];
                            if (Convert.ToBoolean(dt_temp.Rows[0]["IsBreakfastMenuURL"]))
                            {
                                drRow["BreakfastMenu"] = dt_temp.Rows[0]["BreakfastMenuURL"].ToString();
                            }
                            else
                            {
                                drRow["BreakfastMenu"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.BreakfastMenu, dtMobileFiles);
                            }

                            drRow["IsCalendarURL"] = dt_temp.Rows[0]["IsCalendarURL"];
                            if (Convert.ToBoolean(dt_temp.Rows[0]["IsCalendarURL"]))
                            {
                                drRow["SchoolCalendar"] = dt_temp.Rows[0]["CalendarURL"].ToString();
                            }
                            else
                            {
                                drRow["SchoolCalendar"] = ParentCommon.GetMobileFileID((int)ParentCommon.ParentDashBoardUploads.SchoolCalendar, dtMobileFiles);
                            }
                        }
                    }
                    catch
                    {

                    }

                    // Add the row to the end of the table.
                    dt_SchoolInfo.Rows.Add(drRow);
                }
                else
                {
                    client_num = school[ndx].lic_ClientNum;
                }
            }

            // client_num is only set from a licence entry whose number is zero or below, so this
            // filter runs only when such an entry carried this client number.
            if (client_num == 219) // this client has duplicate schools building numbers. Remove the dupes
            {
                // Rows are gathered first and removed afterwards, because removing rows from a
                // DataRowCollection while a foreach walks it throws InvalidOperationException.
                List<DataRow> itemsToRemove = new List<DataRow>();
                foreach (DataRow row in dt_SchoolInfo.Rows)
                {
                    // Rows are matched on their own lic_ClientNum value, not on the building
                    // number, so every building licensed under one of these three client numbers
                    // is dropped.
                    if (Convert.ToInt32(row["lic_ClientNum"]) == 2828 || Convert.ToInt32(row["lic_ClientNum"]) == 2829 || Convert.ToInt32(row["lic_ClientNum"]) == 7027)
                    {
                        itemsToRemove.Add(row);
                    }
                }
                foreach (var item in itemsToRemove)
                {
                    dt_SchoolInfo.Rows.Remove(item);
                }
                // AcceptChanges commits the added and removed rows, so the returned table has no
                // rows in Added or Deleted state after this branch.
                dt_SchoolInfo.AcceptChanges();
            }

            // Without the filter branch the rows keep their Added state from Rows.Add.
            return dt_SchoolInfo;

        }

        /// <summary>
        /// Returns every upload row for one building and fall year with its ID, file name and
        /// upload type; on any query failure it returns a new DataTable with no columns, which
        /// GetMobileFileID treats as having no files.
        /// </summary>
        public static DataTable GetMobileFileUploads(int bldgNum, short yearAsOfFall, MySqlConnection myConnection)
        {
            // Uploads live in one table for all years, so the WHERE clause on building and
            // YearAsOfFall is what separates them.
            string past_school_years = "ParentMobileAppUploadedFiles";
            string sqlCmd = "SELECT"
                            + " FileUploadID"
                            + " , FileName"
                            + " , UploadType"
                            + " FROM " + past_school_years
                            + " WHERE BuildingNumber = " + bldgNum.ToString()
                            + " AND YearAsOfFall = " + yearAsOfFall.ToString()
                            + ";";

            DataTable dt_mobileFiles;

            // Both parameters are numeric types, so only digits and a possible minus sign reach
            // the query text from them.
            try
            {
                dt_mobileFiles = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
            }
            catch
            {
                // An empty table with no schema lets callers continue, but any code that reads a
                // column by name from it will throw rather than see zero rows.
                dt_mobileFiles = new DataTable();
            }
            return dt_mobileFiles;
        }

        /// <summary>
        /// Returns the FileType column, read here as a MIME type, for one upload ID, or an empty
        /// string when the ID is not a whole number or no row matches.
        /// </summary>
        public static string GetMobileFileType(string FileUploadID, MySqlConnection myConnection)
        {
            string past_school_years = "ParentMobileAppUploadedFiles";
            string mime_type = "";

            long fileUploadNum;
            // Parsing as long rejects values such as "12a" or "" before any query runs and limits
            // the text placed in the query to a number.
            if (!long.TryParse(FileUploadID, out fileUploadNum))
            {
                return mime_type;
            }

            // FileContent is selected along with the type, but only FileType is read from the
            // result.
            string sqlCmd = "SELECT"
                            + " FileUploadID"
                            + " , FileName"
                            + " , FileType"
                            + " , FileContent"
                            + " FROM " + past_school_years
                            + " WHERE FileUploadID = " + fileUploadNum.ToString() + ";";

            // This query has no try block, so a database error propagates to the caller instead of
            // returning an empty string.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
            if (dt.Rows.Count > 0)
            {
                // When several rows share the ID, only the first is read.
                mime_type = dt.Rows[0]["FileType"].ToString();
            }
            return mime_type;
        }

        /// <summary>
        /// Picks the first row of dt_mobileFiles whose UploadType equals fileType and returns its
        /// FileUploadID as text; "0" stands for no usable file in every path.
        /// </summary>
        public static string GetMobileFileID(int fileType, DataTable dt_mobileFiles)
        {
            // "0" is the default returned when no row matches, when FileName is NULL, or when the
            // Select fails.
            string fileID = "0";
            try
            {
                // DataTable.Select uses a filter expression; if the table has no UploadType
                // column, as with the empty table from a failed GetMobileFileUploads, it throws
                // and the catch returns "0".
                DataRow[] rows = dt_mobileFiles.Select("UploadType = " + fileType.ToString());
                if (rows.Length > 0)
                {
                    // A row whose FileName is NULL counts as no file even when it has an upload
                    // ID.
                    if (Convert.IsDBNull(rows[0]["FileName"]))
                    {
                        fileID = "0";
                    }
                    else
                    {
                        // With several uploads of the same type, the one returned is the first in
                        // table order, and the upload query sets no ORDER BY.
                        fileID = rows[0]["FileUploadID"].ToString();
                    }
                }
            }
            catch
            {
                // The assignment and return give the same "0" as the default path.
                return fileID = "0";
            }
            return fileID;
        }

        /// <summary>
        /// Decides whether a caller-supplied site host may appear in the reset link: hosts under
        /// the fixed domain suffix, localhost, or the host of the current HTTP request are allowed,
        /// and anything else is not.
        /// </summary>
        static bool IsAllowedResetSite(string siteUrl)
        {
            Uri uri;
            // The scheme is prepended so a bare host such as "district.host" parses as an absolute
            // URI; an input that already has a scheme, or is blank or whitespace, fails here and
            // returns false.
            if (string.IsNullOrWhiteSpace(siteUrl) || !Uri.TryCreate("https://" + siteUrl.Trim(), UriKind.Absolute, out uri))
            {
                return false;
            }

            // Only the host part is checked, so a port or path after it is ignored, e.g. "
            // LocalHost:8080/x " trims, parses and gives host "localhost".
            string host = uri.Host.ToLowerInvariant();
            // The suffix check includes the leading dot, so a host equal to the bare domain itself
            // does not match this branch.
            if (host.EndsWith(".schoolportal.example") || host == "localhost")
            {
                return true;
            }

            // Outside an ASP.NET request HttpContext.Current is null, and then only the two fixed
            // rules above can allow a site.
            HttpContext currentContext = HttpContext.Current;
            return currentContext != null && string.Equals(host, currentContext.Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks up a single family by any of eight e-mail columns, stores a new reset token on
        /// that contact, and mails a link carrying the token to the address given; the result is
        /// "OK" only when SendEmail reports success.
        /// </summary>
        public static MobileCommon.ReturnGenericMessage ResetPassword(string siteUrl, string emailAddress, MySqlConnection myConnection)
        {
            MobileCommon.ReturnGenericMessage retVal = new MobileCommon.ReturnGenericMessage();
            bool emailSent = false;
            // The status starts as the failure value and becomes "OK" only at the end, after a
            // sent e-mail.
            retVal.statusCode = "Faild";
            string table_name = "Contacts";


            // CHECK FOR EXISTING USERNAME
            emailAddress = Common_thread_safe.StringCleaner(emailAddress);
            // The cleaned address is escaped for MySQL string literals before being placed in the
            // query; a null address becomes an empty string here.
            string sqlEmail = MySqlHelper.EscapeString(emailAddress ?? "");
            // Matching is by equality on each of Email through Email8, so the same address stored
            // on two contacts, or twice on one contact's rows, fails the uniqueness check below.
            string sqlCmd = "SELECT FamRefNum FROM " + table_name
                + " WHERE (Email = '" + sqlEmail + "' OR Email2 = '" + sqlEmail + "' OR Email3 = '" + sqlEmail + "' OR Email4 = '" + sqlEmail + "' OR Email5 = '" + sqlEmail + "' OR Email6 = '" + sqlEmail + "' OR Email7 = '" + sqlEmail + "' OR Email8 = '" + sqlEmail + "');";

            DataTable dt_check = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
            // Exactly one matching row is required; zero or several rows, or an empty cleaned
            // address, fall to the "unique user not found" message.
            if (dt_check.Rows.Count == 1 && emailAddress.Length > 0)
            {
                // When the row is unique but the address fails validation, no message is set and
                // the status stays at the failure value.
                if (Common_thread_safe.IsValidEmailAddress(emailAddress))
                {
                    //  Send Password Reset email
                    string famRefNum = dt_check.Rows[0]["FamRefNum"].ToString();
                    // The token is the 8 bytes of DateTime.ToBinary for the local time followed by
                    // 16 random bytes, 24 bytes in all, which Base64 turns into a 32-character
                    // string.
                    byte[] timestamp = BitConverter.GetBytes(DateTime.Now.ToBinary());
                    byte[] key = new byte[16];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        rng.GetBytes(key);
                    }
                    // A new token is written on every request, replacing any earlier one on that
                    // contact.
                    string xlow_password_token = Convert.ToBase64String(timestamp.Concat(key).ToArray());

                    // The token is saved before the e-mail is attempted, so it is stored even when
                    // sending fails.
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + table_name + " SET PasswordResetToken='" + xlow_password_token + "' WHERE FamRefNum='" + famRefNum + "';", myConnection);

                    // When the host is not allowed and a request is in progress, the link host is
                    // replaced by the request's own host; with no request the given siteUrl is
                    // kept as is.
                    if (!IsAllowedResetSite(siteUrl) && HttpContext.Current != null)
                    {
                        siteUrl = HttpContext.Current.Request.Url.Host;
                    }

                    // Base64 can contain "+", "/" and "=", so the token is passed through
                    // EncodeBase64Url before it goes into the query string.
                    string xlow_EncodedUrl = "Https://" + siteUrl + "/Parent/Reset_Password.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(xlow_password_token);
                    string subject = "Your zenretix Password Reset";
                    // The request time in the body uses the server's local clock in a
                    // month-day-year format with a 12-hour time.
                    string bodyBuilder = "<p>We received a request on\u00A0" + DateTime.Now.ToString("MM-dd-yy h:mm tt") + ",\u00A0to reset your zenretix password.<br><br>Your reset password link is:<br><br> <a href='" + xlow_EncodedUrl + "'>" + xlow_EncodedUrl + "</a> <br><p><em>Note: This link expires within 24 hours.</em></p><br> If you did not ask to have your password reset, you can safely delete this email. Your password won't be changed unless you click this link and set a new password.<br><br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. If you have questions please contact your child's school.<br> ";

                    emailSent = SendEmail(subject, bodyBuilder, emailAddress, myConnection);
                    if (emailSent)
                    {
                        retVal.Message = "Your password reset request has been emailed to: " + emailAddress;
                    }
                }
            }
            else
            {
                retVal.Message = "Unable to reset your password. Unique user not found. Please contact your child's school to correct your account.";
            }

            // Both the lookup-failure and send-failure paths leave the failure status; only a
            // successful send reaches "OK".
            if (emailSent)
            {
                retVal.statusCode = "OK";
            }
            return retVal;
        }

        /// <summary>
        /// Uses the same unique e-mail lookup as ResetPassword but, instead of creating a token,
        /// mails the contact's UserName to the address given.
        /// </summary>
        public static MobileCommon.ReturnGenericMessage FamilyUserNameLookup(string emailAddress, MySqlConnection myConnection)
        {
            MobileCommon.ReturnGenericMessage retVal = new MobileCommon.ReturnGenericMessage();
            bool emailSent = false;
            retVal.statusCode = "Faild";
            string table_name = "Contacts";


            // CHECK FOR EXISTING USERNAME
            emailAddress = Common_thread_safe.StringCleaner(emailAddress);
            string sqlEmail = MySqlHelper.EscapeString(emailAddress ?? "");
            // UserName is the value mailed; LastName is selected but not read below.
            string sqlCmd = "SELECT FamRefNum, UserName, LastName FROM " + table_name
                + " WHERE (Email = '" + sqlEmail + "' OR Email2 = '" + sqlEmail + "' OR Email3 = '" + sqlEmail + "' OR Email4 = '" + sqlEmail + "' OR Email5 = '" + sqlEmail + "' OR Email6 = '" + sqlEmail + "' OR Email7 = '" + sqlEmail + "' OR Email8 = '" + sqlEmail + "');";

            DataTable dt_check = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
            // The same rule as in ResetPassword applies: exactly one matching row and a non-empty
            // cleaned address, otherwise the "unique user was not found" message.
            if (dt_check.Rows.Count == 1 && emailAddress.Length > 0)
            {
                if (Common_thread_safe.IsValidEmailAddress(emailAddress))
                {
                    //  Send Username email
                    string famRefNum = dt_check.Rows[0]["FamRefNum"].ToString();
                    // The username is placed into the HTML body as stored, and a NULL value
                    // becomes an empty string through ToString.
                    string contactUsername = dt_check.Rows[0]["UserName"].ToString();

                    string subject = "Your zenretix Online Username";
                    string bodyBuilder = "<p>We received a request on\u00A0" + DateTime.Now.ToString("MM-dd-yy h:mm tt") + ",\u00A0to retrieve your zenretix Username.<br><br>Your UserName is:<br>" + contactUsername + " <br><br> Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. If you have questions please contact your child's school.<br> ";

                    // SendEmail decides success; the message text below is set only when it
                    // returns true.
                    emailSent = SendEmail(subject, bodyBuilder, emailAddress, myConnection);
                    if (emailSent)
                    {
                        retVal.Message = "Your Username request has been emailed to: " + emailAddress;
                    }
                }
            }
            else
            {
                retVal.Message = "Unable to retrieve your username. A unique user was not found. Please contact your child's school to correct your account.";
            }

            // As in ResetPassword, a valid unique match whose send fails leaves both the failure
            // status and no message.
            if (emailSent)
            {
                retVal.statusCode = "OK";
            }
            return retVal;
        }

        /// <summary>
        /// Sends one HTML message to a single recipient and returns true only when no failure path
        /// was taken; the sender is the building-0 admin setting for the current year when it is a
        /// valid address, otherwise a fixed no-reply address tied to one SMTP host.
        /// </summary>
        protected static bool SendEmail(string subject, string body, string contactEmail, MySqlConnection myConnection)
        {
            bool emailSent = false;
            string noreply_email = "";

            string current_school_yearXXYY;
            short yearAsOfFall;
            // The current school year decides which admin settings table and SMTP configuration
            // are used, so the same call can pick a different sender in another year.
            Common_thread_safe.GetCurrentYearVars(out current_school_yearXXYY, out yearAsOfFall, myConnection);
            // Building number 0 selects the admin table that is not tied to a specific building.
            string t_building = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, 0);
            string sqlCmd = "SELECT SendFromEmailAddress FROM " + t_building + ";";

            // The SMTP client is created before the sender lookup; whatever builds it is outside
            // this method, and only its Host is inspected here.
            SmtpClient smtp = Common_thread_safe.New_SmtpClient_AllowZenretixSendFromNoReply_No_Session(current_school_yearXXYY, 0, myConnection, true);

            // The fixed no-reply sender is used only when the host matches this exact upper-case
            // string; with any other host and no valid sender setting, noreply_email stays empty.
            if (smtp.Host == "MAIL.SCHOOLPORTAL.EXAMPLE")
            {
                noreply_email = "noreply@schoolportal.example";
            }

            try
            {
                DataTable dt_temp = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
                // A valid SendFromEmailAddress overrides the fixed address; an invalid or missing
                // value keeps whatever was chosen above.
                if (dt_temp.Rows.Count > 0)
                {
                    if (Common_thread_safe.IsValidEmailAddress(dt_temp.Rows[0]["SendFromEmailAddress"].ToString()))
                    {
                        noreply_email = dt_temp.Rows[0]["SendFromEmailAddress"].ToString();
                    }
                }

                // Create the message:
                MailMessage mail = new MailMessage();
                // An empty sender makes the MailAddress constructor throw, which the outer catch
                // turns into a false result with no send attempt.
                mail.From = new MailAddress(noreply_email);
                mail.ReplyToList.Add(noreply_email);
                mail.To.Add(contactEmail);
                mail.Subject = subject;
                mail.Body = body;
                mail.IsBodyHtml = true;
                mail.Priority = MailPriority.Normal;

                // Success is assumed here and cleared by the failure branches; a retry that
                // succeeds keeps it true.
                emailSent = true;

                try
                {
                    // The message has exactly one recipient, so the recipient-failure loop below
                    // runs for at most one entry.
                    smtp.Send(mail);
                }
                catch (SmtpFailedRecipientsException ex)
                {
                    // Each failed recipient is checked by its SMTP status code to decide between
                    // one retry and giving up.
                    for (int i = 0; i < ex.InnerExceptions.Length; i++)
                    {
                        SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                        // Busy or unavailable mailboxes get one retry after a 3-second pause; if
                        // the retry throws, the exception reaches the outer catch and the result
                        // is false.
                        if (status == SmtpStatusCode.MailboxBusy ||
                            status == SmtpStatusCode.MailboxUnavailable)
                        {
                            System.Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                            System.Threading.Thread.Sleep(3000);
                            // This blocks the calling thread for the pause, so a reset or username
                            // request can take several seconds longer before it returns.
                            smtp.Send(mail);
                        }
                        else
                        {
                            // Any other status is written to the console and marks the send as
                            // failed without retrying.
                            System.Console.WriteLine("Failed to deliver message to {0}",
                                ex.InnerExceptions[i].FailedRecipient);
                            string strMsg = ex.Message;
                            emailSent = false;
                        }
                    }
                }
                catch (Exception efe)
                {
                    // Only an exception whose message contains this exact text is retried, once
                    // after one second; any other exception marks the send as failed.
                    if (efe.Message.Contains("Sender already specified"))
                    {
                        System.Threading.Thread.Sleep(1000);
                        // An exception from this retry is caught by the outer catch and sets the
                        // result to false.
                        smtp.Send(mail);
                    }
                    else
                    {
                        emailSent = false;
                    }
                }
            }
            catch
            {
                // The outer catch covers the settings query, message construction and both
                // retries, so any of them failing returns false instead of throwing.
                emailSent = false;
            }
            return emailSent;
        }

        /// <summary>
        /// Returns all dashboard events for one family in the current school year by merging a
        /// family-level lunch balance alert, shared student events, and per-student attendance,
        /// score, grade and activity events into one string-typed table.
        /// </summary>
        public static DataTable LoadParentDashBoardEvents(Int64 famRefNum, MySqlConnection myConnection)
        {

            // Contacts and StuContactRef are not year-specific, while the Students table name
            // below depends on the current year.
            string tablenameContacts = "Contacts";
            string tablenameStuContactRef = "StuContactRef";

            string mycurrent_year;
            short myyearAsOfFall = 0;
            // The current year and fall year come from the database, so the caller cannot ask for
            // events of another year.
            Common_thread_safe.GetCurrentYearVars(out mycurrent_year, out myyearAsOfFall, myConnection);

            string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mycurrent_year);

            // All 12 columns are strings, including dates and building numbers, because merged
            // rows from the different sources are stored as text in one shared schema.
            DataTable dtEvents = new DataTable();

            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "StuRefNum";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Title";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "StartDate";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EndDate";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Detail";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Location";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ContactPhone";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "TeacherName";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "TeacherEmail";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CourseName";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EventType";
            dtEvents.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BuildingNum";
            dtEvents.Columns.Add(column);

            //Get the students
            string sqlCmd = "SELECT Distinct CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum"
                        + " , s.StudentID , s.DbBuildingNumber , s.Grade , s.IsMember"
                        + " FROM " + tablenameStuContactRef + " sc "
                        + " JOIN " + tablenameContacts + " c ON c.FamRefNum = sc.FamRefNum"
                        + " JOIN " + tablenameStudents + " s ON sc.StuRefNum = s.StuRefNum"
                        + " WHERE s.LastName <> '' AND s.FirstName <> ''"
                        + "  AND sc.RecordType = 1"
                        + "  AND sc.FamRefNum = " + famRefNum.ToString()
                        + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

            // The student query returns distinct students linked to this family with RecordType 1
            // and non-empty first and last names, ordered by last name with apostrophes removed,
            // then first and middle name.
            DataTable dtStudents = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCmd, myConnection);
            // With no matching students the method returns the empty table with its schema, and no
            // alert source is queried.
            if (dtStudents.Rows.Count > 0)
            {
                //Get Parent Lunch Balance alerts
                DataTable dt_temp = ParentCommon.GetParentLunchBalanceAlertEvent(mycurrent_year, famRefNum, myConnection);
                if (dt_temp.Rows.Count > 0)
                {
                    // Merge appends rows because dtEvents has no primary key; with
                    // MissingSchemaAction.Ignore, columns of dt_temp that are not in dtEvents are
                    // dropped and missing ones stay null.
                    dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                }

                // Shared dashboard events are fetched once for the whole student table rather than
                // per student.
                dt_temp = ParentCommon.GetStudentDashboardEvents(dtStudents, myyearAsOfFall, mycurrent_year, true, myConnection);
                if (dt_temp.Rows.Count > 0)
                {
                    dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                }

                // Per-student sources run in the student order from the query, so the row order in
                // dtEvents follows that order before sorting.
                foreach (DataRow row in dtStudents.Rows)
                {
                    Int64 stuRefNum = Convert.ToInt64(row["StuRefNum"]);
                    // Convert.ToInt16 throws OverflowException for a building number above 32767,
                    // and that exception leaves this method.
                    Int16 student_bldg = Convert.ToInt16(row["DbBuildingNumber"]);

                    // Get period attendance alerts
                    dt_temp = ParentCommon.GetParentAttendanceAlertEvent(famRefNum, stuRefNum, Convert.ToInt16(student_bldg), mycurrent_year, myConnection);
                    if (dt_temp.Rows.Count > 0)
                    {
                        dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                    }

                    // Get Missing Assignment Alerts
                    dt_temp = ParentCommon.GetParentMissingScoresAlertEvent(famRefNum, stuRefNum, Convert.ToInt16(student_bldg), mycurrent_year, myConnection);
                    if (dt_temp.Rows.Count > 0)
                    {
                        dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                    }

                    // Get Late Scores Alerts
                    dt_temp = ParentCommon.GetParentLateScoresAlertEvent(famRefNum, stuRefNum, Convert.ToInt16(student_bldg), mycurrent_year, myConnection);
                    if (dt_temp.Rows.Count > 0)
                    {
                        dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                    }

                    // Get Grade Alerts
                    dt_temp = ParentCommon.GetParentGradeAlertEvent(famRefNum, stuRefNum, Convert.ToInt16(student_bldg), mycurrent_year, myConnection);
                    if (dt_temp.Rows.Count > 0)
                    {
                        dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                    }

                    // Activities
                    dt_temp = ParentCommon.GetStudentActivityEvents(stuRefNum, myyearAsOfFall, Convert.ToInt16(student_bldg), mycurrent_year, true, myConnection);
                    if (dt_temp.Rows.Count > 0)
                    {
                        dtEvents.Merge(dt_temp, false, MissingSchemaAction.Ignore);
                    }
                }

                // Only DefaultView is sorted; dtEvents.Rows stays in merge order, so callers must
                // read the view to get the sorted order, and because StartDate is a string column
                // the sort compares text rather than dates.
                dtEvents.DefaultView.Sort = "StartDate desc";
            }

            // The returned table carries the sort on its DefaultView, not in its row order.
            return dtEvents;
        }
    }
}
