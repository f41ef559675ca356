/*
 * Reads staff or student data, builds resource objects, posts each one through a MelbeLix SDK API
 * client, and records one row for every attempt in the shared dt_detail report table. The two
 * staff methods query the year's teacher and teacher-building tables for the staff member in one
 * building whose FileFolder equals stateId. SendOneStudent works only from the values passed to
 * it. Before each post the status, message and header-timing variables are reset. The post then
 * fills in either the response status and headers or the ApiException code and message. Rows for
 * skipped or invalid input go into the same report instead of throwing, and a Stopwatch restarted
 * after each row times the local work between rows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Diagnostics;
using KellermanSoftware.NetEmailValidation; //Validation class reference

using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Twilio;
using Twilio.Rest.Verify.V2.Service;


using GalmeNia;
using TelmeLio;
using SolviVex;
using BririVio;
using Melsara;
using ZENRETIX;
using Validation_Common;
using Query_Library;
using IxteZa;
using Ical.Net;
using User_Access;

using RestSharp;

using ApiResponse = MelbeLix.Sdk.Client.ApiResponse<object>;
using ApiException = MelbeLix.Sdk.Client.ApiException;
using Configuration = MelbeLix.Sdk.Client.Configuration;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Models.Application;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Utilities;
using System.Linq;
using System.Net.Http;
using MelbeLix.Sdk.Models.Extensions;
using System.Net.Http.Headers;
using MelbeLix.Sdk.Client;
using HtmlAgilityPack;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Api.Application;
using MelbeLix.Sdk.Api.Extensions;

public partial class ralvobex_ne : ralvobex_zenretix
{
    //v7
    public static void SendOneStaffEdOrgContactAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string stateId, int bldgNum, int dbBldgNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Each report row records the milliseconds since the previous row (or since the method
        // began) and then restarts the watch, so ZENRETIX_RunDuration is per row, not a running
        // total.
        Stopwatch sw = Stopwatch.StartNew();

        // Everything below depends on this table having at least one row; if it is empty, only the
        // "Day 1 is not defined" row is written and nothing is queried or posted.
        DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // yearXXYY needs at least four characters, and the two at index 2–3 must be digits, or
        // Substring or Convert throws. For example, "2425" gives "2025", then 2025 - 1 = 2024.
        int nextYr = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)) - Convert.ToInt16(1);
        string yrXX_YY = (nextYr).ToString();

        // The school id comes from the building number as a string. It becomes the one
        // EducationOrganizationReference shared by every association posted in this call.
        int stateIdInt = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        int stateLeaIdInt = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        RalvoBexEducationOrganizationReference myEducationOrganizationReference = new RalvoBexEducationOrganizationReference(stateIdInt);
        String tableTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String tableTeachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        // Unlike the two teacher tables, whose names are resolved per year, this reference table
        // has a fixed name.
        String tableReference = "static_staffContactTypes_ne";
        
        
        if (dt_days.Rows.Count > 0)
        {
            // The last school day uses dbBldgNum, whereas the school id above came from bldgNum.
            // The day number comes back as a string, and empty means it was not found.
            string endOfYearDayNumber = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuilding(myConnection, dbBldgNum, yearXXYY);
            // The day number is turned into a date string by looking it up in the dt_days rows
            // loaded above.
            string endOfYearDayNumberDate = ralvobex_zenretix.GetDateFromDayNumber(endOfYearDayNumber, ref dt_days);
            // Only the first 10 characters of a longer date string are kept.
            if (endOfYearDayNumberDate.Length > 10)
            {
                endOfYearDayNumberDate = endOfYearDayNumberDate.Substring(0,10);
            }

            // Both the day number and its date must be non-empty. Otherwise one "End of Year Day
            // Number is not defined" row is written and no staff are processed.
            if (endOfYearDayNumber != "" && endOfYearDayNumberDate != "")
            {
                // The first dt_days row is treated as day 1 of the year.
                string day1Date = dt_days.Rows[0]["DayDate"].ToString();

                DataTable dt_staff;
                // The inner join keeps only teachers with a teacher-building row for dbBldgNum.
                // Each contact-type code is left-joined to the reference table, and IFNULL turns a
                // missing code into '' so the checks below skip it. An unmatched descriptor is
                // DBNull, which ToString turns into "". stateId is escaped, null is treated as "",
                // and GROUP BY leaves one row per TeacherNumber.
                dt_staff = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                " SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.LastName, t.Firstname, t.Teacher AS DisplayName, t.Email AS EmailAddress, t.Username, t.TeacherPassword, IFNULL(tb.ContactType1,'') AS ContactType1 , IFNULL(tb.ContactType2,'') AS ContactType2 , IFNULL(tb.ContactType3,'') AS ContactType3 , ct1.ContactTypeDescriptor AS ContactTypeDescriptor1 , ct2.ContactTypeDescriptor AS ContactTypeDescriptor2 , ct3.ContactTypeDescriptor AS ContactTypeDescriptor3 " +
                " FROM " + tableTeachers + " t " +
                " JOIN " + tableTeachers_Buildings + " tb " +
                " ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + dbBldgNum + " " +
                " LEFT JOIN " + tableReference + " ct1 ON tb.ContactType1 = ct1.ContactTypeCode " +
                " LEFT JOIN " + tableReference + " ct2 ON tb.ContactType2 = ct2.ContactTypeCode " +
                " LEFT JOIN " + tableReference + " ct3 ON tb.ContactType3 = ct3.ContactTypeCode " +
                " WHERE t.TeacherNumber>0 AND t.Teacher!=''  AND t.FileFolder = '" + MySqlHelper.EscapeString(stateId ?? "") + "' " +
                " GROUP BY t.TeacherNumber; "
                , myConnection);


                // apis
                var StaffEducationOrganizationContactAssociationsApi = new StaffEducationOrganizationContactAssociationsApi(clientConfigV7);

                // One dictionary is reused for all posts and cleared before each, and the three
                // timing strings are reset there too.
                Dictionary<string, string> Headers = new Dictionary<string, string>();
                string ElapsedMilliseconds = "";
                string RetriesInvoked = "";
                string HttpStatusCodes = "";

                //School Support Settings Data
                string address = "";
                // If no school settings are found, these stay empty strings and the address is
                // sent with an empty city and zip.
                string schoolCity = "";
                string schoolZip = "";
                // This pre-sized array is replaced by whatever GetNuggetSpecs returns.
                Lic_Specs_thread_safe.SchoolSpecsData[] ss_data = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                short lic_building_count = 0;
                ss_data = Lic_Specs.GetNuggetSpecs(yearXXYY, out lic_building_count);
                // Only the first settings entry supplies the street, city and zip; an empty array
                // leaves all three as "".
                if (ss_data.Length > 0)
                {
                    address = ss_data[0].lic_Address;
                    schoolCity = ss_data[0].lic_City;
                    schoolZip = ss_data[0].lic_Zip;
                }

                // One Work address is built once and attached to every contact association in the
                // loop. Its state comes from a descriptor lookup on statePostalAbreviation, and
                // its street text is trimmed.
                RalvoBexStaffEducationOrganizationContactAssociationAddress myAddress = new RalvoBexStaffEducationOrganizationContactAssociationAddress(
                      "uri://ralvobex.org/AddressTypeDescriptor#Work"
                    , null
                    , ralvobex_zenretix.GetDescriptorURLandValue("StateAbbreviationDescriptor", statePostalAbreviation, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                    , null
                    , null
                    , schoolCity
                    , null
                    , null
                    , null
                    , null
                    , null
                    , null
                    , schoolZip
                    , address.Trim()
                    , null
                );

                // Each staff row yields up to three separate posts, one for each non-empty
                // ContactType column, and each post writes its own report row.
                for (int j = 0; j < dt_staff.Rows.Count; j++)
                {
                    string staffName = dt_staff.Rows[j]["DisplayName"].ToString();
                    string staffLastName = dt_staff.Rows[j]["LastName"].ToString();
                    string staffFirstName = dt_staff.Rows[j]["FirstName"].ToString();
                    string staffStateId = dt_staff.Rows[j]["StaffID"].ToString();
                    string staffRefNum = dt_staff.Rows[j]["FileFolderNumber"].ToString();
                    string staffEmail = dt_staff.Rows[j]["EmailAddress"].ToString();
                    string componentName = "";


                    // The staff reference is keyed by the FileFolder number and shared by all
                    // three contacts of this row.
                    RalvoBexStaffReference myStaffReference = new RalvoBexStaffReference(staffRefNum);
                    // ErrorCode is declared once per staff row and only reset right before a post;
                    // the email-less branches of contacts 2 and 3 read it.
                    int ErrorCode = 0;
                    string ErrorMessage = "";

                    // contact 1
                    string staffContact1 = dt_staff.Rows[j]["ContactType1"].ToString();
                    // The descriptor text, not the code, is what gets sent and looked up; the code
                    // only decides whether this contact exists.
                    string staffContactDescriptor1 = dt_staff.Rows[j]["ContactTypeDescriptor1"].ToString();

                    // An empty ContactType1 skips contact 1 silently, with no report row.
                    if (staffContact1 != "")
                    {
                        // A contact type without an email address is never posted; it is reported
                        // with a fixed message instead.
                        if (staffEmail != "")
                        {
                            // The constructor gets a GUID string, the descriptor text, the shared
                            // education organization reference, the staff reference, the shared
                            // address, the descriptor URL resolved through dt_AllDescriptors, and
                            // the email.
                            RalvoBexStaffEducationOrganizationContactAssociation myContactObject = new RalvoBexStaffEducationOrganizationContactAssociation(
                                new Guid().ToString()
                                , staffContactDescriptor1
                                , myEducationOrganizationReference
                                , myStaffReference
                                , myAddress
                                , ralvobex_zenretix.GetDescriptorURLandValue("ContactTypeDescriptor", staffContactDescriptor1, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                                , staffEmail
                            );
                            // These resets matter when the post throws: the catch sets only the
                            // code and message, so the timing fields would otherwise carry the
                            // previous post's values into this row.
                            ErrorCode = 0;
                            ErrorMessage = "";
                            Headers.Clear();
                            ElapsedMilliseconds = "";
                            RetriesInvoked = "";
                            HttpStatusCodes = "";

                            try
                            {
                                // The WithHttpInfo call returns the status code and headers, which
                                // are both written to the report.
                                ApiResponse myApi = StaffEducationOrganizationContactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo(myContactObject);
                                ErrorCode = myApi.StatusCode;
                                // Headers now refers to the response's dictionary; the
                                // null-conditional lookups below skip reading when it is null.
                                Headers = (Dictionary<string, string>)myApi.Headers;
                                // Elapsed time, retry count and status history arrive as response
                                // headers and are stored as raw strings; TryGetValue sets the
                                // variable to null when a key is absent.
                                Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                            }
                            catch (ApiException ex)
                            {
                                // Only ApiException is caught here. Any other exception leaves the
                                // method and ends processing of the remaining contacts and staff
                                // rows.
                                ErrorCode = ex.ErrorCode;
                                ErrorMessage = ex.Message;
                            }

                            // A row is written whether the post succeeded or failed. ERROR joins
                            // code and message, so status 400 with message M gives "400 M", and a
                            // success with no message gives the code followed by a space.
                            DataRow dtRow = dt_detail.NewRow();
                            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School/LEA: " + componentName + "  Contact Type: " + staffContactDescriptor1;
                            dtRow["ERROR"] = ErrorCode.ToString() + " " + ErrorMessage;
                            dtRow["ERROR_CODE"] = ErrorCode.ToString();
                            // JSON_SENT holds the serialized payload, so a failed row can be
                            // compared with what was actually sent.
                            dtRow["JSON_SENT"] = myContactObject.ToJson();
                            dtRow["API_RunDuration"] = ElapsedMilliseconds;
                            dtRow["RetriesInvoked"] = RetriesInvoked;
                            dtRow["HttpStatusCodes"] = HttpStatusCodes;
                            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            // The row is added as a countable
                            // StaffEducationOrganizationContactAssociations post, with the
                            // reporting helper filling in the default columns.
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);

                        }
                        else
                        {
                            // The missing-email row has no JSON or API timing columns, and its
                            // ERROR_CODE is set to "".
                            DataRow dtRow = dt_detail.NewRow();
                            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School/LEA: " + componentName + "  Contact Type: " + staffContactDescriptor1;
                            dtRow["ERROR"] = "Email address is required for CRDC contacts.";
                            dtRow["ERROR_CODE"] = "";
                            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
                        }
                    }


                    // contact 2
                    string staffContact2 = dt_staff.Rows[j]["ContactType2"].ToString();
                    // Contact 2 repeats the contact 1 steps using the second code and descriptor
                    // columns.
                    string staffContactDescriptor2 = dt_staff.Rows[j]["ContactTypeDescriptor2"].ToString();

                    // An empty ContactType2 skips this contact without a report row.
                    if (staffContact2 != "")
                    {
                        if (staffEmail != "")
                        {
                            // The same shared references and address are reused, with only the
                            // descriptor differing from contact 1.
                            RalvoBexStaffEducationOrganizationContactAssociation myContactObject = new RalvoBexStaffEducationOrganizationContactAssociation(
                                new Guid().ToString()
                                , staffContactDescriptor2
                                , myEducationOrganizationReference
                                , myStaffReference
                                , myAddress
                                , ralvobex_zenretix.GetDescriptorURLandValue("ContactTypeDescriptor", staffContactDescriptor2, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                                , staffEmail
                            );
                            // Resetting again keeps contact 1's status and timings out of this row
                            // if this post throws.
                            ErrorCode = 0;
                            ErrorMessage = "";
                            Headers.Clear();
                            ElapsedMilliseconds = "";
                            RetriesInvoked = "";
                            HttpStatusCodes = "";

                            try
                            {
                                // This is a separate POST for the second contact type of the same
                                // staff member.
                                ApiResponse myApi = StaffEducationOrganizationContactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo(myContactObject);
                                ErrorCode = myApi.StatusCode;
                                Headers = (Dictionary<string, string>)myApi.Headers;
                                Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                            }
                            catch (ApiException ex)
                            {
                                ErrorCode = ex.ErrorCode;
                                ErrorMessage = ex.Message;
                            }

                            // The label ends with contact 2's descriptor, which distinguishes this
                            // row from the others for the same teacher.
                            DataRow dtRow = dt_detail.NewRow();
                            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School/LEA: " + componentName + "  Contact Type: " + staffContactDescriptor2;
                            dtRow["ERROR"] = ErrorCode.ToString() + " " + ErrorMessage;
                            dtRow["ERROR_CODE"] = ErrorCode.ToString();
                            dtRow["JSON_SENT"] = myContactObject.ToJson();
                            dtRow["API_RunDuration"] = ElapsedMilliseconds;
                            dtRow["RetriesInvoked"] = RetriesInvoked;
                            dtRow["HttpStatusCodes"] = HttpStatusCodes;
                            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
                        }
                        else
                        {
                            // The email is the same for all three contacts, so reaching here means
                            // no post happened for this staff row.
                            DataRow dtRow = dt_detail.NewRow();
                            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School/LEA: " + componentName + "  Contact Type: " + staffContactDescriptor2;
                            dtRow["ERROR"] = "Email address is required for CRDC contacts.";
                            // ErrorCode is therefore still 0 here and ERROR_CODE becomes "0",
                            // whereas contact 1's branch writes "".
                            dtRow["ERROR_CODE"] = ErrorCode.ToString();
                            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
                        }
                    }


                    // contact 3
                    string staffContact3 = dt_staff.Rows[j]["ContactType3"].ToString();
                    // Contact 3 follows the same steps using the third code and descriptor
                    // columns.
                    string staffContactDescriptor3 = dt_staff.Rows[j]["ContactTypeDescriptor3"].ToString();

                    // An empty ContactType3 skips this contact without a report row.
                    if (staffContact3 != "")
                    {
                        if (staffEmail != "")
                        {
                            // Only the descriptor text and its resolved URL differ from the other
                            // two contacts.
                            RalvoBexStaffEducationOrganizationContactAssociation myContactObject = new RalvoBexStaffEducationOrganizationContactAssociation(
                                new Guid().ToString()
                                , staffContactDescriptor3
                                , myEducationOrganizationReference
                                , myStaffReference                                
                                , myAddress
                                , ralvobex_zenretix.GetDescriptorURLandValue("ContactTypeDescriptor", staffContactDescriptor3, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                                , staffEmail
                            );
                            // This reset prevents contact 2's values from appearing in this row on
                            // failure.
                            ErrorCode = 0;
                            ErrorMessage = "";
                            Headers.Clear();
                            ElapsedMilliseconds = "";
                            RetriesInvoked = "";
                            HttpStatusCodes = "";

                            try
                            {
                                // This is a separate POST for the third contact type.
                                ApiResponse myApi = StaffEducationOrganizationContactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo(myContactObject);
                                ErrorCode = myApi.StatusCode;
                                Headers = (Dictionary<string, string>)myApi.Headers;
                                Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                            }
                            catch (ApiException ex)
                            {
                                ErrorCode = ex.ErrorCode;
                                ErrorMessage = ex.Message;
                            }

                            // The report row is built exactly as for the other contacts, labeled
                            // with contact 3's descriptor.
                            DataRow dtRow = dt_detail.NewRow();
                            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School/LEA: " + componentName + "  Contact Type: " + staffContactDescriptor3;
                            dtRow["ERROR"] = ErrorCode.ToString() + " " + ErrorMessage;
                            dtRow["ERROR_CODE"] = ErrorCode.ToString();
                            dtRow["JSON_SENT"] = myContactObject.ToJson();
                            dtRow["API_RunDuration"] = ElapsedMilliseconds;
                            dtRow["RetriesInvoked"] = RetriesInvoked;
                            dtRow["HttpStatusCodes"] = HttpStatusCodes;
                            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
                        }
                        else
                        {
                            // The same missing-email report is written, since no contact of this
                            // staff member could have been posted.
                            DataRow dtRow = dt_detail.NewRow();
                            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School/LEA: " + componentName + "  Contact Type: " + staffContactDescriptor3;
                            dtRow["ERROR"] = "Email address is required for CRDC contacts.";
                            // As with contact 2, ErrorCode is still 0 here.
                            dtRow["ERROR_CODE"] = ErrorCode.ToString();
                            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                            sw.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
                        }
                    }



                }
            }
            else // last school day
            {
                // One row is written for the whole building, with no ERROR or ERROR_CODE, when the
                // last school day or its date could not be resolved.
                DataRow dtRow = dt_detail.NewRow();
                dtRow["ERROR_STU"] = "RalvoBex Process - Send One Building Staff Ed Org Contact Associations: End of Year Day Number is not defined";
                dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
            }
        }
        else // Day 1 dates
        {
            // No restart follows here because the method returns right after this row.
            DataRow dtRow = dt_detail.NewRow();
            dtRow["ERROR_STU"] = "RalvoBex Process - Send One Building Staff Ed Org Contact Associations: Day 1 is not defined";
            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, Reporting.APImodes.post, ref dt_detail);
        }
    }


    ///
    /// V7 - SendOneStaffSchoolAssociations
    ///
    public static void SendOneStaffSchoolAssociations(MySqlConnection myConnection, string stateId, int bldgNum, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // As in the contact method, each report row records the time since the previous row and
        // then restarts the watch.
        Stopwatch sw = Stopwatch.StartNew();

        DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Here the year is not reduced: "2425" gives 2025.
        int yy = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The school id for bldgNum becomes the SchoolReference shared by every association posted
        // in this call.
        int stateIdInt = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        RalvoBexSchoolReference staffSchoolReference = new RalvoBexSchoolReference(stateIdInt);
        String tableTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String tableTeachers_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        // This classifications table has a fixed name, not one resolved per year.
        String tableReference = "static_staffclassifications_ne";

        DataTable dt_staff;
        // Both joins are inner joins. A teacher with no teacher-building row for dbBldgNum, or
        // whose StaffType1 has no matching classification code, gets no row and therefore no post
        // and no report row. Dates use %c/%e/%Y, so 2024-08-05 becomes "8/5/2024". stateId is
        // escaped, and GROUP BY keeps one row per TeacherNumber.
        dt_staff = DataAccess_thread_safe.RunSqlQuerywithDataTable(
        " SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.LastName, t.Firstname, t.Teacher AS DisplayName, t.Email AS EmailAddress, Date_Format(t.BeginDate, '%c/%e/%Y') AS BeginDate, Date_Format(t.EndDate, '%c/%e/%Y') AS EndDate, t.Username, t.TeacherPassword, tb.StaffType1 , sc.StaffClassificationDescription AS StaffClassification " +
        " FROM " + tableTeachers + " t " +
        " JOIN " + tableTeachers_Buildings + " tb " +
        " ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + dbBldgNum + " " +
        " JOIN " + tableReference + " sc " +
        " ON tb.StaffType1 = sc.StaffClassificationCode " +
        " WHERE t.TeacherNumber>0 AND t.Teacher!=''  AND t.FileFolder = '" + MySqlHelper.EscapeString(stateId ?? "") + "' " +
        " GROUP BY t.TeacherNumber; "
        , myConnection);
        

        // apis
        var StaffSchoolAssociationsApi = new StaffSchoolAssociationsApi(clientConfigV7);

        // One dictionary and three timing strings are reused across iterations and reset before
        // each post.
        Dictionary<string, string> Headers = new Dictionary<string, string>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";

        // Each staff row produces exactly one post and one report row.
        for (int j = 0; j < dt_staff.Rows.Count; j++)
        {
            string staffName = dt_staff.Rows[j]["DisplayName"].ToString();
            string staffLastName = dt_staff.Rows[j]["LastName"].ToString();
            string staffFirstName = dt_staff.Rows[j]["FirstName"].ToString();
            string staffStateId = dt_staff.Rows[j]["StaffID"].ToString();
            string staffRefNum = dt_staff.Rows[j]["FileFolderNumber"].ToString();


            // The staff reference uses the FileFolder number, the same key the contact
            // associations use.
            RalvoBexStaffReference myStaffReference = new RalvoBexStaffReference(staffRefNum);

            // The program assignment descriptor is always looked up for the fixed value "Regular
            // Education". The school and staff references are set, and every other field is null.
            RalvoBexStaffSchoolAssociation myStaffObject = new RalvoBexStaffSchoolAssociation(
                  new Guid().ToString()
                , ralvobex_zenretix.GetDescriptorURLandValue("ProgramAssignmentDescriptor", "Regular Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                , null
                , staffSchoolReference
                , null
                , myStaffReference
                , null
                , null
                , null
                , null
            );
            // The reset keeps a previous iteration's status and timings out of this row when the
            // post throws.
            int ErrorCode = 0;
            string ErrorMessage = "";
            Headers.Clear();
            ElapsedMilliseconds = "";
            RetriesInvoked = "";
            HttpStatusCodes = "";

            try
            {
                // The WithHttpInfo call is used so that the status code and timing headers can be
                // reported.
                ApiResponse myApi = StaffSchoolAssociationsApi.PostStaffSchoolAssociationWithHttpInfo(myStaffObject);
                ErrorCode = myApi.StatusCode;
                // Headers now refers to the response dictionary, and the lookups below tolerate a
                // null value.
                Headers = (Dictionary<string, string>)myApi.Headers;
                Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
            }
            catch (ApiException ex)
            {
                // Only ApiException is caught; any other exception stops the remaining staff rows.
                ErrorCode = ex.ErrorCode;
                ErrorMessage = ex.Message;
            }

            // This label shows the numeric school id rather than a component name.
            DataRow dtRow = dt_detail.NewRow();
            dtRow["ERROR_STU"] = "Teacher: " + staffLastName + ", " + staffFirstName + "  School: " + stateIdInt;
            // ERROR is the status code, a space, and any exception message.
            dtRow["ERROR"] = ErrorCode.ToString() + " " + ErrorMessage;
            dtRow["ERROR_CODE"] = ErrorCode.ToString();
            dtRow["JSON_SENT"] = myStaffObject.ToJson();
            dtRow["API_RunDuration"] = ElapsedMilliseconds;
            dtRow["RetriesInvoked"] = RetriesInvoked;
            dtRow["HttpStatusCodes"] = HttpStatusCodes;
            // ZENRETIX_RunDuration covers the descriptor lookup, the post and the row building
            // since the previous restart.
            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            // The row is counted under StaffSchoolAssociations with the post mode.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.StaffSchoolAssociations, Reporting.APImodes.post, ref dt_detail);
        }
    }


    ////////////////////////////////////////////////
    //////////  send one student  //////////////////
    ////////////////////////////////////////////////
    public static void SendOneStudent
        (
        String[] stuRefNum_array,
        String stateId,
        String last_name,
        string first_name,
        string middle_name,
        string suffix_name,
        string legal_last_name,
        string legal_first_name,
        string legal_middle_name,
        string legal_suffix_name,
        DateTime birth_date,
        ref DataTable dt_AllDescriptors,
        string profile,
        Configuration clientConfigV7,
        ref DataTable dt_detail
        )
    {
        // The watch times each branch and is then read once more for the closing debug line.
        Stopwatch sw = Stopwatch.StartNew();

        // One StudentsApi client is built from the given configuration for both the query and the
        // post.
        var StudentsApi = new StudentsApi(clientConfigV7); // Students apis

        // Only an empty string is rejected here. A null stateId is not equal to "" and continues
        // into the query.
        if (stateId != "")
        {
            // DateTime is a value type, so only DateTime.MinValue is treated as a missing birth
            // date and every other date passes.
            if (birth_date != null && birth_date != DateTime.MinValue)
            {
                List<RalvoBexStudent> resultArray = new List<RalvoBexStudent>();

                // This dictionary is only cleared; the response headers are read into a separate
                // local below.
                Dictionary<string, string> Headers = new Dictionary<string, string>();

                ////////////////////////////////
                //////  Query Students //////////
                ////////////////////////////////
                RalvoBexStudent[] pstudentSearchResults = QueryStudents(
                    clientConfigV7,
                    ref dt_detail,
                    stateId, // maps to state-assigned Student Unique Id
                    null, // maps to Student Identification Code
                    null, // maps to local student ID
                    null, // maps to State ID/statewide student identifier
                    null, // maps to Last Surname/Family Name
                    null, // maps to First Name
                    null, // maps to Middle Name
                    null, // maps to Student Birthdate
                    null,
                    null,
                    null,
                    null
                ); 
                
                // The search looks up the state unique id alone. Whatever it returns, the student
                // is posted next, and the loop only reads each result's Id.
                foreach (RalvoBexStudent resultObject in pstudentSearchResults) // singular element
                {
                    string studentId = resultObject.Id;
                }

                string stuFirst = "";
                string stuMiddle = "";
                string stuLast = "";
                string stuSuffix = "";

                // First and last names are sent as given, even when empty.
                stuFirst = first_name;
                stuLast = last_name;
                // An empty middle or suffix name becomes null, so "" is sent as null rather than
                // as an empty string.
                stuMiddle = middle_name; if (stuMiddle == "") { stuMiddle = null; }
                stuSuffix = suffix_name; if (stuSuffix == "") { stuSuffix = null; }

                // The new student gets a GUID string, stateId as its unique id, the birth date and
                // the display names; the legal-name parameters are not placed in the object and
                // every other field is null.
                RalvoBexStudent myObject = new RalvoBexStudent(
                    new Guid().ToString(),
                    stateId,
                    null,
                    null,
                    null,
                    birth_date,
                    null,
                    null,
                    null,
                    null,
                    null,
                    stuFirst,
                    stuSuffix,
                    null,
                    stuLast,
                    null,
                    stuMiddle,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null
                );
                // A failed post still reports empty timing strings rather than stale values.
                int ErrorCode = 0;
                string ErrorMessage = "";
                Headers.Clear();
                string ElapsedMilliseconds = "";
                string RetriesInvoked = "";
                string HttpStatusCodes = "";

                try
                {
                        // The WithHttpInfo call exposes the status code and headers for the
                        // report.
                        ApiResponse myApi = StudentsApi.PostStudentWithHttpInfo(myObject);
                        ErrorCode = myApi.StatusCode;
                        // The headers are read into a local dictionary, so the outer Headers stays
                        // cleared.
                        Dictionary<string, string> apiHeaders = (Dictionary<string, string>)myApi.Headers;
                        apiHeaders?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                        apiHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        apiHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    
                }
                catch (ApiException ex)
                {
                    // Only ApiException is caught; any other exception leaves the method before
                    // the debug line.
                    ErrorCode = ex.ErrorCode;
                    ErrorMessage = ex.Message;
                }
                
                // A row is written for every attempted post, labeled with the given last and first
                // name.
                DataRow dtRow = dt_detail.NewRow();
                dtRow["ERROR_STU"] = "Student: " + last_name + ", " + first_name;
                dtRow["ERROR"] = ErrorCode.ToString() + " " + ErrorMessage;
                dtRow["ERROR_CODE"] = ErrorCode.ToString();
                dtRow["JSON_SENT"] = myObject.ToJson();
                dtRow["API_RunDuration"] = ElapsedMilliseconds;
                dtRow["RetriesInvoked"] = RetriesInvoked;
                dtRow["HttpStatusCodes"] = HttpStatusCodes;
                dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                // Posted students are reported with APImodes.Post, while the two validation rows
                // below use APImodes.Send.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.Students, Reporting.APImodes.Post, ref dt_detail);
            }
            else
            {
                // A missing birth date blocks the post. The row lists the state id and the joined
                // reference numbers, so ["12","34"] becomes "12,34".
                DataRow dtRow = dt_detail.NewRow();
                dtRow["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "; StateID: " + stateId + "; StuRefNum(s):" + string.Join(",", stuRefNum_array);
                dtRow["ERROR"] = "No Birth Date / Invalid Birth Date";
                dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.Students, Reporting.APImodes.Send, ref dt_detail);
            }
        }
        else
        {
            // An empty stateId blocks both the query and the post, and the name goes into the
            // PERSON column instead of ERROR_STU.
            DataRow dtRow = dt_detail.NewRow();
            dtRow["ERROR_STU"] = "StuRefNum(s):" + string.Join(",", stuRefNum_array);
            dtRow["PERSON"] = "Student: " + last_name + ", " + first_name;
            // The message names the state identification system through
            // stateIdentificationSystemBrandname.
            dtRow["ERROR"] = "No " + stateIdentificationSystemBrandname;
            dtRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtRow, Reporting.RalvoBexResourceTypes.Students, Reporting.APImodes.Send, ref dt_detail);
        }
        // This debug line is written after every branch. It uses ", " as its separator and passes
        // the time since the last restart.
        Reporting.addDebugLineToDetail("StuRefNum(s):" + string.Join( ", ", stuRefNum_array) + "; " + stateIdentificationSystemBrandname + ": " + stateId, "SendOneStudent Completed", Reporting.RalvoBexResourceTypes.operation, "None", ref dt_detail, sw.ElapsedMilliseconds);
        // The watch is stopped only after the debug line has read its final elapsed time.
        sw.Stop();
    }
}
