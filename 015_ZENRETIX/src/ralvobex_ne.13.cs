/*
 * Sends one school year of staff and student data to the RalvoBex API through the MelbeLix SDK.
 * Each method builds its table names from yearXXYY and reads MySQL rows on the given connection.
 * Staff contact associations are built and posted here. The other record types are walked by
 * building, student or licensed school, and each unit is passed to a per-unit sender. Every method
 * writes its outcomes into the shared dt_detail table, passed by ref, and methods that resolve
 * descriptors share dt_AllDescriptors the same way. Four methods record a per-label timestamp
 * through SetTimeStamp once they have done work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Configuration;
using MySql.Data.MySqlClient;
using BririVio;
using TelmeLio;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models;
using Google.Apis.Classroom.v1.Data;
using MelbeLix.Sdk.Api.Resources;
using Google.Apis.Util;

public partial class ralvobex_ne : ralvobex_zenretix
{
    #region Link to ZENRETIX RalvoBex Message Processing Screen

    #region Send Staff Ed Org Contact Associations

    /// <summary>
    /// Posts one StaffEducationOrganizationContactAssociation for each filled contact-type slot (up
    /// to three) of each qualifying teacher. Every post shares one LEA reference and one work
    /// address. Each attempt or skip is logged as a row in dt_detail. If no post returns without an
    /// ApiException, it adds an explanatory row and returns without stamping. Otherwise it records
    /// the timestamp.
    /// </summary>
    public static void SendAllStaffEdOrgContactAssociations_ForOneLea(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The stopwatch feeds the ZENRETIX_RunDuration column and is restarted after each logged
        // row, so each row measures only its own segment.
        Stopwatch swZENRETIXRunDuration = System.Diagnostics.Stopwatch.StartNew();

        DataTable dt_Days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // Takes the last two characters of yearXXYY, so yearXXYY needs at least four characters or
        // Substring throws. Example: "2425" gives "2025", which is 2025.
        Int16 school_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // One less than school_year. For "2425" this is 2024, the same year the other methods get
        // from "20" plus the first two characters. It is used only for the timestamp at the end.
        Int16 nextyear = Convert.ToInt16(Convert.ToInt16(school_year) - 1);

        // The LEA id goes into the education organization reference and into every log row's
        // ERROR_STU text.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // This single reference is reused by every association posted below.
        MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference objRalvoBexEducationOrganizationReference =
          new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference
          (
            educationOrganizationId: leaId
          );

        // Per-year table names: the teachers table, the teacher-building link table, and a fixed
        // lookup of contact-type codes to descriptor text.
        string staff_contacts_source = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string staff_contacts_source_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string staff_contact_types_source = "static_staffContactTypes_ne";

        // The inner join drops teachers with no building row. GROUP BY TeacherNumber keeps one row
        // per teacher, so each teacher's contact types come from a single building row. Teachers
        // without a number, display name or FileFolder are excluded, because FileFolder becomes
        // the RalvoBex staff key.
        DataTable dt_StaffContacts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            @" SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.LastName, t.Firstname, t.Teacher AS DisplayName, t.Email, " +
            @" tb.ContactType1, tb.ContactType2, tb.ContactType3, " +
            @" ct1.ContactTypeDescriptor AS ContactTypeDescriptor1, ct2.ContactTypeDescriptor AS ContactTypeDescriptor2, ct3.ContactTypeDescriptor AS ContactTypeDescriptor3 " +
            @" FROM " + staff_contacts_source + @" t " +
            @" JOIN " + staff_contacts_source_buildings + @" tb " +
            @" ON t.TeacherNumber = tb.TeacherNumber " +
            @" LEFT JOIN " + staff_contact_types_source + @" ct1 " +
            @" ON tb.ContactType1 = ct1.ContactTypeCode" +
            @" LEFT JOIN " + staff_contact_types_source + @" ct2 " +
            @" ON tb.ContactType2 = ct2.ContactTypeCode" +
            @" LEFT JOIN " + staff_contact_types_source + @" ct3 " +
            @" ON tb.ContactType3 = ct3.ContactTypeCode" +
            @" WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
            @" AND t.FileFolder!='' " +
            @" GROUP BY t.TeacherNumber; ", myConnection);

        // The method continues even when this is true. The loop then does nothing and rows_sent
        // stays 0, so the "no staff designated" row is also added further down.
        if (dt_StaffContacts.Rows.Count == 0)
        {
            IxteZa.Reporting.addSummaryLineToDetail("No Staff/Teachers found for reporting", ref dt_detail, "001");
        }

        // These stay empty strings when no building specs come back, so the Trim call below still
        // has a non-null value in that case.
        string building_address = "";
        string building_city = "";
        string building_zip = "";

        MelbeLix.Sdk.Api.Resources.StaffEducationOrganizationContactAssociationsApi
            objStaffEducationOrganizationContactAssociationsApi =
          new MelbeLix.Sdk.Api.Resources.StaffEducationOrganizationContactAssociationsApi(clientConfigV7);

        // These response-header holders are shared across all posts and are reset before each one.
        // That way a failed call cannot log an earlier call's timing or retry values.
        Dictionary<string, string> apiResponseHeaders = new Dictionary<string, string>();
        string apiResponseHeader_ElapsedMilliseconds = "";
        string apiResponseHeader_RetriesInvoked = "";
        string apiResponseHeader_HttpStatusCodes = "";

        // The allocated array is replaced by whatever GetNuggetSpecs returns. Only element 0 of
        // the result is read.
        Lic_Specs_thread_safe.SchoolSpecsData[] nugget_school_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        Int16 numberOfBuildings = 0;
        nugget_school_specs = Lic_Specs.GetNuggetSpecs(yearXXYY, out numberOfBuildings);

        if (nugget_school_specs.Length > 0)
        {
            // The work address for every association comes from the first building spec, whatever
            // the teacher's own building is.
            building_address = nugget_school_specs[0].lic_Address;
            building_city = nugget_school_specs[0].lic_City;
            building_zip = nugget_school_specs[0].lic_Zip;
        }

        // Built once and attached to every association. The state descriptor is resolved from
        // statePostalAbreviation through the shared descriptor table, with an empty record id.
        RalvoBexStaffEducationOrganizationContactAssociationAddress AddressItem =
            new RalvoBexStaffEducationOrganizationContactAssociationAddress
            (
              "uri://ralvobex.org/AddressTypeDescriptor#Work",
              null,
              ralvobex_zenretix.GetDescriptorURLandValue
              (
                descriptorType: "StateAbbreviationDescriptor",
                descriptorValue: ralvobex_ne.statePostalAbreviation,
                schoolDate: System.DateTime.Now,
                dt_AllDescriptors: ref dt_AllDescriptors,
                dt_detail: ref dt_detail,
                record_id: ""
              ),
              null,
              null,
              building_city,
              null,
              null,
              null,
              null,
              null,
              null,
              building_zip,
              building_address.Trim(),
              null
            );

        // Counts only posts whose call returned without an ApiException. Skipped slots and failed
        // calls do not add to it.
        int rows_sent = 0;

        // Each row is one teacher, because the query groups by TeacherNumber. The three
        // contact-type slots below are checked in order 1, 2, 3, and each can produce its own post
        // and log row.
        for (int i = 0; i < dt_StaffContacts.Rows.Count; i++)
        {
            // DBNull.ToString() yields an empty string, so a NULL column reads as "" throughout
            // these assignments.
            string lastName = dt_StaffContacts.Rows[i]["LastName"].ToString();
            string firstName = dt_StaffContacts.Rows[i]["FirstName"].ToString();

            // The FileFolder value is the staff key in the reference below. The query already
            // excludes empty values.
            string fileFolderNumber = dt_StaffContacts.Rows[i]["FileFolderNumber"].ToString();
            string staffEmail = dt_StaffContacts.Rows[i]["Email"].ToString();

            // The same staff reference is shared by all three slots of this teacher.
            RalvoBexStaffReference objRalvoBexStaffReference =
              new RalvoBexStaffReference(fileFolderNumber);

            // This property containing three contact types is specific to Nebraska's CRDC data.
            int ResponseCode = 0;
            // ResponseCode starts at 0 for each teacher. It changes only when a post in this
            // iteration runs.
            string errorMsg = "";

            // The descriptor comes from a LEFT JOIN, so a code missing from the lookup table gives
            // an empty descriptor while the code itself is non-empty.
            string contactType1 = dt_StaffContacts.Rows[i]["ContactType1"].ToString();
            string contactTypeDesc1 = dt_StaffContacts.Rows[i]["ContactTypeDescriptor1"].ToString();
            // An empty or NULL code means this slot is not assigned, and no post or log row is
            // produced for it.
            if (contactType1 != "")
            {
                // We'll ensure email not empty.
                if (staffEmail != "")
                {
                    // The descriptor text is resolved through GetDescriptorURLandValue against the
                    // shared descriptor table before the object is posted.
                    RalvoBexStaffEducationOrganizationContactAssociation objRalvoBexStaffEducationOrganizationContactAssociation =
                      new RalvoBexStaffEducationOrganizationContactAssociation
                      (
                        default(Guid).ToString(),
                        contactTypeDesc1,
                        objRalvoBexEducationOrganizationReference,
                        objRalvoBexStaffReference,
                        AddressItem,
                        ralvobex_zenretix.GetDescriptorURLandValue
                        (
                            descriptorType: "ContactTypeDescriptor",
                            descriptorValue: contactTypeDesc1,
                            schoolDate: System.DateTime.Now,
                            dt_AllDescriptors: ref dt_AllDescriptors,
                            dt_detail: ref dt_detail,
                            record_id: ""
                        ),
                        staffEmail,
                        null,
                        null,
                        null
                      );

                    // Per-call reset, so the log row below reflects only this attempt.
                    ResponseCode = 0;
                    errorMsg = "";
                    apiResponseHeaders.Clear();
                    apiResponseHeader_ElapsedMilliseconds = "";
                    apiResponseHeader_RetriesInvoked = "";
                    apiResponseHeader_HttpStatusCodes = "";

                    try
                    {
                        // Make request and set timings
                        ApiResponse<object> response = 
                            objStaffEducationOrganizationContactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo
                            (
                                objRalvoBexStaffEducationOrganizationContactAssociation
                            );
                        // On success the HTTP status from the response becomes the logged code.
                        ResponseCode = response.StatusCode;
                        rows_sent++;

                        // The null-conditional calls tolerate a null header dictionary. A key that
                        // is absent leaves its variable null, and that null is what gets logged.
                        apiResponseHeaders = (Dictionary<string, string>)response.Headers;
                        apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out apiResponseHeader_ElapsedMilliseconds);
                        apiResponseHeaders?.TryGetValue("RetriesInvoked", out apiResponseHeader_RetriesInvoked);
                        apiResponseHeaders?.TryGetValue("HttpStatusCodes", out apiResponseHeader_HttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException ex)
                    {
                        // An ApiException does not stop the loop. Its code and message go into the
                        // log row, and rows_sent is not incremented.
                        ResponseCode = ex.ErrorCode;
                        errorMsg = ex.Message;
                    }

                    // ERROR holds the status followed by the message. On success the message is
                    // empty, so a 201 status logs as "201 ".
                    DataRow drNewRalvoBexSendLogRow = dt_detail.NewRow();
                    drNewRalvoBexSendLogRow["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  LEA: " + leaId + "  Contact Type: " + contactTypeDesc1;
                    drNewRalvoBexSendLogRow["ERROR"] = ResponseCode.ToString() + " " + errorMsg;
                    drNewRalvoBexSendLogRow["ERROR_CODE"] = ResponseCode.ToString();
                    // The serialized request is logged for both successful and failed posts.
                    drNewRalvoBexSendLogRow["JSON_SENT"] = objRalvoBexStaffEducationOrganizationContactAssociation.ToJson();
                    drNewRalvoBexSendLogRow["API_RunDuration"] = apiResponseHeader_ElapsedMilliseconds;
                    drNewRalvoBexSendLogRow["RetriesInvoked"] = apiResponseHeader_RetriesInvoked;
                    drNewRalvoBexSendLogRow["HttpStatusCodes"] = apiResponseHeader_HttpStatusCodes;
                    // The stopwatch restarts after each logged row. Each row's ZENRETIX_RunDuration
                    // is therefore the local time since the previous row, which includes the API
                    // call.
                    drNewRalvoBexSendLogRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();
                    swZENRETIXRunDuration.Restart();

                    // Every attempt is reported under the
                    // StaffEducationOrganizationContactAssociation resource type, with the verb
                    // "post" and this method's name as the source.
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drNewRalvoBexSendLogRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
                }
                else
                {
                    // We'll skip the EmailAddress is required for CRDC.
                    DataRow drNewRalvoBexSendLogRow = dt_detail.NewRow();
                    // A teacher with a contact type but no email gets a log row with no JSON or
                    // API fields, and the posting counter is unchanged.
                    drNewRalvoBexSendLogRow["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  LEA: " + leaId + "  Contact Type: " + contactTypeDesc1;
                    drNewRalvoBexSendLogRow["ERROR"] = "Email address is required for CRDC contacts.";
                    // In this first slot ERROR_CODE is an empty string.
                    drNewRalvoBexSendLogRow["ERROR_CODE"] = "";
                    drNewRalvoBexSendLogRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();
                    swZENRETIXRunDuration.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drNewRalvoBexSendLogRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
                }
            }

            // Slot 2 follows the same rules as slot 1: an empty code skips, and an empty email
            // logs instead of posting.
            string contactType2 = dt_StaffContacts.Rows[i]["ContactType2"].ToString();
            string contactTypeDesc2 = dt_StaffContacts.Rows[i]["ContactTypeDescriptor2"].ToString();
            if (contactType2 != "")
            {
                // We'll ensure email not empty (we skip like above contact type = 1).
                if (staffEmail != "")
                {
                    // Same shape as slot 1, differing only in the contact type and descriptor
                    // values.
                    RalvoBexStaffEducationOrganizationContactAssociation objRalvoBexStaffEducationOrganizationContactAssociation =
                       new RalvoBexStaffEducationOrganizationContactAssociation
                       (
                          default(Guid).ToString(),
                          contactTypeDesc2,
                          objRalvoBexEducationOrganizationReference,
                          objRalvoBexStaffReference,
                          AddressItem,
                          ralvobex_zenretix.GetDescriptorURLandValue
                          (
                              descriptorType: "ContactTypeDescriptor",
                              descriptorValue: contactTypeDesc2,
                              schoolDate: System.DateTime.Now,
                              dt_AllDescriptors: ref dt_AllDescriptors,
                              dt_detail: ref dt_detail,
                              record_id: ""
                          ),
                          staffEmail,
                          null,
                          null,
                          null
                       );

                    // Reset again, so slot 2 does not inherit slot 1's status or headers.
                    ResponseCode = 0;
                    errorMsg = "";
                    apiResponseHeaders.Clear();
                    apiResponseHeader_ElapsedMilliseconds = "";
                    apiResponseHeader_RetriesInvoked = "";
                    apiResponseHeader_HttpStatusCodes = "";

                    try
                    {
                        // Make request and set timings
                        ApiResponse<object> response =
                            objStaffEducationOrganizationContactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo
                            (
                                objRalvoBexStaffEducationOrganizationContactAssociation
                            );
                        // A successful slot-2 post adds to the same counter as the other slots.
                        ResponseCode = response.StatusCode;
                        rows_sent++;

                        apiResponseHeaders = (Dictionary<string, string>)response.Headers;
                        apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out apiResponseHeader_ElapsedMilliseconds);
                        apiResponseHeaders?.TryGetValue("RetriesInvoked", out apiResponseHeader_RetriesInvoked);
                        apiResponseHeaders?.TryGetValue("HttpStatusCodes", out apiResponseHeader_HttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException ex)
                    {
                        ResponseCode = ex.ErrorCode;
                        errorMsg = ex.Message;
                    }

                    // The log row is built exactly like slot 1's, labelled with the slot-2
                    // descriptor.
                    DataRow drNewRalvoBexSendLogRow = dt_detail.NewRow();
                    drNewRalvoBexSendLogRow["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  LEA: " + leaId + "  Contact Type: " + contactTypeDesc2;
                    drNewRalvoBexSendLogRow["ERROR"] = ResponseCode.ToString() + " " + errorMsg;
                    drNewRalvoBexSendLogRow["ERROR_CODE"] = ResponseCode.ToString();
                    drNewRalvoBexSendLogRow["JSON_SENT"] = objRalvoBexStaffEducationOrganizationContactAssociation.ToJson();
                    drNewRalvoBexSendLogRow["API_RunDuration"] = apiResponseHeader_ElapsedMilliseconds;
                    drNewRalvoBexSendLogRow["RetriesInvoked"] = apiResponseHeader_RetriesInvoked;
                    drNewRalvoBexSendLogRow["HttpStatusCodes"] = apiResponseHeader_HttpStatusCodes;
                    drNewRalvoBexSendLogRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();
                    swZENRETIXRunDuration.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drNewRalvoBexSendLogRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
                }
                else
                {
                    // We'll skip the EmailAddress is required for CRDC.
                    DataRow drNewRalvoBexSendLogRow = dt_detail.NewRow();
                    drNewRalvoBexSendLogRow["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  LEA: " + leaId + "  Contact Type: " + contactTypeDesc2;
                    drNewRalvoBexSendLogRow["ERROR"] = "Email address is required for CRDC contacts.";
                    // The email is shared by all three slots, so no post has run for this teacher
                    // here. ResponseCode is therefore still 0, and ERROR_CODE becomes "0".
                    drNewRalvoBexSendLogRow["ERROR_CODE"] = ResponseCode.ToString();
                    drNewRalvoBexSendLogRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();
                    swZENRETIXRunDuration.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drNewRalvoBexSendLogRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
                }
            }

            // Slot 3 repeats the slot-1 pattern with the third contact type.
            string contactType3 = dt_StaffContacts.Rows[i]["ContactType3"].ToString();
            string contactTypeDesc3 = dt_StaffContacts.Rows[i]["ContactTypeDescriptor3"].ToString();
            if (contactType3 != "")
            {
                // We'll ensure email not empty (we skip like above contact type = 1).
                if (staffEmail != "")
                {
                    RalvoBexStaffEducationOrganizationContactAssociation objRalvoBexStaffEducationOrganizationContactAssociation =
                       new RalvoBexStaffEducationOrganizationContactAssociation
                       (
                          default(Guid).ToString(),
                          contactTypeDesc3,
                          objRalvoBexEducationOrganizationReference,
                          objRalvoBexStaffReference,
                          AddressItem,
                          ralvobex_zenretix.GetDescriptorURLandValue
                          (
                              descriptorType: "ContactTypeDescriptor",
                              descriptorValue: contactTypeDesc3,
                              schoolDate: System.DateTime.Now,
                              dt_AllDescriptors: ref dt_AllDescriptors,
                              dt_detail: ref dt_detail,
                              record_id: ""
                          ),
                          staffEmail,
                          null,
                          null,
                          null
                       );

                    // Reset before the slot-3 call, for the same reason as the earlier slots.
                    ResponseCode = 0;
                    errorMsg = "";
                    apiResponseHeaders.Clear();
                    apiResponseHeader_ElapsedMilliseconds = "";
                    apiResponseHeader_RetriesInvoked = "";
                    apiResponseHeader_HttpStatusCodes = "";

                    try
                    {
                        // Make request and set timings
                        ApiResponse<object> response =
                            objStaffEducationOrganizationContactAssociationsApi.PostStaffEducationOrganizationContactAssociationWithHttpInfo
                            (
                                objRalvoBexStaffEducationOrganizationContactAssociation
                            );
                        ResponseCode = response.StatusCode;
                        rows_sent++;

                        apiResponseHeaders = (Dictionary<string, string>)response.Headers;
                        apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out apiResponseHeader_ElapsedMilliseconds);
                        apiResponseHeaders?.TryGetValue("RetriesInvoked", out apiResponseHeader_RetriesInvoked);
                        apiResponseHeaders?.TryGetValue("HttpStatusCodes", out apiResponseHeader_HttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException ex)
                    {
                        ResponseCode = ex.ErrorCode;
                        errorMsg = ex.Message;
                    }

                    // The slot-3 log row uses the same columns as the earlier slots.
                    DataRow drNewRalvoBexSendLogRow = dt_detail.NewRow();
                    drNewRalvoBexSendLogRow["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  LEA: " + leaId + "  Contact Type: " + contactTypeDesc3;
                    drNewRalvoBexSendLogRow["ERROR"] = ResponseCode.ToString() + " " + errorMsg;
                    drNewRalvoBexSendLogRow["ERROR_CODE"] = ResponseCode.ToString();
                    drNewRalvoBexSendLogRow["JSON_SENT"] = objRalvoBexStaffEducationOrganizationContactAssociation.ToJson();
                    drNewRalvoBexSendLogRow["API_RunDuration"] = apiResponseHeader_ElapsedMilliseconds;
                    drNewRalvoBexSendLogRow["RetriesInvoked"] = apiResponseHeader_RetriesInvoked;
                    drNewRalvoBexSendLogRow["HttpStatusCodes"] = apiResponseHeader_HttpStatusCodes;
                    drNewRalvoBexSendLogRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();
                    swZENRETIXRunDuration.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drNewRalvoBexSendLogRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
                }
                else
                {
                    // We'll skip the EmailAddress is required for CRDC.
                    DataRow drNewRalvoBexSendLogRow = dt_detail.NewRow();
                    drNewRalvoBexSendLogRow["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  LEA: " + leaId + "  Contact Type: " + contactTypeDesc3;
                    drNewRalvoBexSendLogRow["ERROR"] = "Email address is required for CRDC contacts.";
                    // As in slot 2, ResponseCode is still 0 here, so ERROR_CODE is "0".
                    drNewRalvoBexSendLogRow["ERROR_CODE"] = ResponseCode.ToString();
                    drNewRalvoBexSendLogRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();
                    swZENRETIXRunDuration.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drNewRalvoBexSendLogRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
                }
            }
        }

        // This is reached with 0 when there are no teachers, no filled slots, only teachers
        // without email, or only posts that raised ApiException. In every one of these cases this
        // single row is logged.
        if (rows_sent == 0)
        {
            DataRow drDetailsRow = dt_detail.NewRow();
            drDetailsRow["ERROR"] = "No staff are designated as having a CRDC contact type.  " +
              "You most likely need to designate at least one staff member for this.  To edit a staff member, use Attendance - Staff - Teachers.";
            drDetailsRow["ERROR_CODE"] = "000";
            // The stopwatch is not restarted here, because the method returns right after this
            // row.
            drDetailsRow["ZENRETIX_RunDuration"] = swZENRETIXRunDuration.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetailsRow, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "post", ref dt_detail, "SendAllStaffEdOrgContactAssociations_ForOneLea");
            // Returning here skips the timestamp, so it is recorded only after at least one post
            // came back without an exception.
            return;
        }

        if (rows_sent > 0)
        {
            // Stamps with nextyear. Example: "2425" gives 2024.
            ralvobex_zenretix.SetTimeStamp((int)nextyear, "lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp", myConnection);
        }
    }

    /// <summary>
    /// Forwards every argument unchanged to the per-LEA method above.
    /// </summary>
    public static void SendAllStaffEducationOrganizationContactAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        SendAllStaffEdOrgContactAssociations_ForOneLea(myConnection, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
    }

    #endregion

    #region Send Staff Ed Org Assignment Associations

    /// <summary>
    /// Reads every building row for the year and sends each building's staff assignment
    /// associations in table order. If there are no buildings, nothing is sent and no timestamp is
    /// set.
    /// </summary>
    public static void SendAllStaffEducationOrganizationAssignmentAssociations(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string source_building_tbl_nameYYBB = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // IFNULL makes DbBuildingNumber fall back to BuildingNumber when it is NULL, so the
        // per-building sender always gets two numbers.
        DataTable dtBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable
        (
        "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
        " FROM " + source_building_tbl_nameYYBB + " b;",
        myConnection);

        int numBuildings = dtBuildings.Rows.Count;
        if (numBuildings > 0)
        {
            for (int b = 0; b < numBuildings; b++)
            {
                // Convert.ToInt16 throws OverflowException for values outside -32768..32767, even
                // though the result is stored in an int.
                int dbBuildingNumber = Convert.ToInt16(dtBuildings.Rows[b]["DbBuildingNumber"]);
                int BuildingNumber = Convert.ToInt16(dtBuildings.Rows[b]["BuildingNumber"]);

                // Argument order matters: the display building number comes before the database
                // building number.
                SendOneBuildingStaffEdOrgAssignmentAssociations(myConnection, BuildingNumber, dbBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);
            }

            // The stamp year is "20" plus the first two characters of yearXXYY, so "2425" gives
            // 2024. It is written only after every building call has returned.
            ralvobex_zenretix.SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp", myConnection);
        }
    }

    #endregion

    #region Send Staff School Association

    /// <summary>
    /// Same building loop as the assignment sender, but it also passes the shared descriptor table
    /// by ref to each building call.
    /// </summary>
    public static void SendAllStaffSchoolAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string source_building_tbl_nameYYBB = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // This uses the same IFNULL fallback, so buildings without a DbBuildingNumber use their
        // BuildingNumber.
        DataTable dtBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable
        (
        "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
        " FROM " + source_building_tbl_nameYYBB + " b;",
        myConnection);

        int numBuildings = dtBuildings.Rows.Count;
        if (numBuildings > 0)
        {
            for (int dr = 0; dr < numBuildings; dr++)
            {
                int dbBuildingNumber = Convert.ToInt16(dtBuildings.Rows[dr]["DbBuildingNumber"]);
                int BuildingNumber = Convert.ToInt16(dtBuildings.Rows[dr]["BuildingNumber"]);

                // Each building call receives dt_AllDescriptors and dt_detail by ref, so
                // descriptors resolved for one building are visible to the next.
                SendOneBuildingStaffSchoolAssociations(myConnection, ref dt_AllDescriptors, BuildingNumber, dbBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);
            }

            // The timestamp is written only when at least one building row exists.
            ralvobex_zenretix.SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_staff_school_associations_timestamp", myConnection);
        }
    }

    #endregion

    #region Send Staff Section Association

    /// <summary>
    /// Sends staff section associations building by building, handing each call the same calendar
    /// table.
    /// </summary>
    public static void SendAllStaffSectionAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string source_building_tbl_nameYYBB = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dtBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable
        (
        "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
        " FROM " + source_building_tbl_nameYYBB + " b;",
        myConnection);

        int numBuildings = dtBuildings.Rows.Count;

        // The calendar is loaded once, before the building check, and the same table is shared by
        // every building call.
        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        if (numBuildings > 0)
        {
            for (int b = 0; b < numBuildings; b++)
            {
                int dbBuildingNumber = Convert.ToInt16(dtBuildings.Rows[b]["DbBuildingNumber"]);
                int BuildingNumber = Convert.ToInt16(dtBuildings.Rows[b]["BuildingNumber"]);

                SendOneBuildingStaffSectionAssociations(myConnection, BuildingNumber, dbBuildingNumber, ref dt_AllDescriptors, dt_days, yearXXYY, clientConfigV7, ref dt_detail);
            }

            // Stamps with "20" plus the first two characters of yearXXYY once every building has
            // been processed.
            ralvobex_zenretix.SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_staff_section_associations_timestamp", myConnection);
        }
    }

    #endregion

    #region Send Student Academic Record

    /// <summary>
    /// Selects state-reported students, optionally limited to one grade. Each student whose
    /// building appears in the building table is sent through one of two academic-record senders,
    /// chosen by school year.
    /// </summary>
    public static void SendAllStudentAcademicRecords(MySqlConnection myConnection, string grade_level, string grade_level_cutoff, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {      
        string source_student_tblYYBB = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Example: "2526" gives 2025, which takes the older sender below. "2627" gives 2026, which
        // takes the standard sender.
        Int16 school_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string tableJoinAliasStateID = string.Empty;
        // Returns the select expression for the student's state ID and fills tableJoinAliasStateID
        // with the join text that the query appends after the FROM clause.
        string strGetLocalIDColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref tableJoinAliasStateID);

        // "A" means all grades except 98. Any other value filters on that exact grade, escaped
        // before it is embedded. Example: "09" gives " AND s.Grade = '09' ".
        string gradeString = " AND s.Grade != 98 ";
        if (grade_level != "A")
            gradeString = " AND s.Grade = '" + MySqlHelper.EscapeString(grade_level ?? "") + "' ";

        // Some state's student state ID are different from their standard LocalID property. (E.g., Michigan it's the MichiganStudentKey.)
        DataTable dt_Students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
          @"Select s.StuRefNum , s.IsMember , " +
          "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , " +
          "s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , " +
          strGetLocalIDColumn + "  From " + source_student_tblYYBB + " s " +
          tableJoinAliasStateID +
          @" WHERE s.IsIncludeInStateReporting = 1 " + gradeString +
          " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", myConnection);

        // ok buildings.
        string building_source_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // The building table is read both for the summary lines and to check each student's
        // building below.
        DataTable dt_Buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + building_source_buildings + " b;", myConnection);

        // Every building gets a "Building N" summary line before any student is sent, whether or
        // not it has students.
        int numBuildings = dt_Buildings.Rows.Count;
        if (numBuildings > 0)
        {
            for (int b = 0; b < numBuildings; b++)
            {
                string BuildingNumberString = dt_Buildings.Rows[b]["BuildingNumber"].ToString();

                IxteZa.Reporting.addSummaryLineToDetail("Building " + BuildingNumberString, ref dt_detail, "001");
            }
            dt_Buildings.AcceptChanges();
        }

        // Students are processed in the query's order: building, grade, then name.
        for (Int16 s = 0; s < dt_Students.Rows.Count; s++)
        {
            string strStuRefNum = dt_Students.Rows[s]["StuRefNum"].ToString();
            // The StateId column comes from the state-specific expression chosen above.
            string strStateId = dt_Students.Rows[s]["StateId"].ToString();
            string strDbBuildingNumber = dt_Students.Rows[s]["DbBuildingNumber"].ToString();
            string strBuildingNumber = dt_Students.Rows[s]["BuildingNumber"].ToString();
            
            // Only the database building number is passed on to the senders.
            int int_DbBuildingNumber = Convert.ToInt16(strDbBuildingNumber);
            int int_BuildingNumber = Convert.ToInt16(strBuildingNumber);
            
            // The student's BuildingNumber is matched as a string against the building table.
            string filter_expr = @"BuildingNumber = '" + strBuildingNumber + "'";
            // Students whose building is not in the building table get a "000" summary line and
            // are not sent.
            if (dt_Buildings.Select(filter_expr).Length > 0)
            {
                if (school_year < 2026)
                {   // Use Naviance Extract.
                    // Both senders take the same arguments. Only the school-year test decides
                    // which one is called.
                    SendOneStudentAcademicRecord_v7(myConnection, strStateId, strStuRefNum, grade_level_cutoff, int_DbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                }
                else
                {   // Use authentic RalvoBex Standard.
                    SendOneStudentAcademicRecord(myConnection, strStateId, strStuRefNum, grade_level_cutoff, int_DbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                }
            }
            else
            {
                IxteZa.Reporting.addSummaryLineToDetail("Student's Building with no match: " + filter_expr, ref dt_detail, "000");
            }
        }
    }


    #endregion

    #region Send Student Cohort Association

    /// <summary>
    /// Checks that the year's first and last school-day numbers are defined. It then sends cohort
    /// associations once per licensed building, passing the date of the first school day.
    /// </summary>
    public static void SendAllStudentCohortAssociations(MySqlConnection myConnection, string yearXXYY, string login_user, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // ok building table.
        string building_source_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_Buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + building_source_buildings + " b;", myConnection);

        int numSchools = dt_Buildings.Rows.Count;
        
        // set the First and Last School Day.
        DateTime dt_first_school_day = new DateTime();
        // Load Days.
        DataTable calendarDaysDt = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Admin info is read from the building-0 table for the year, and only its first row is
        // used.
        string sysInfoYYBB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        DataTable dt_yrinfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysInfoYYBB + ";", myConnection);
        Int16 iFirstSchoolDay = 0;
        Int16 iLastSchoolDay = 0;
        // A missing row leaves both day numbers at 0, which is handled the same as undefined days.
        if (dt_yrinfo.Rows.Count > 0)
        {
            iFirstSchoolDay = Convert.ToInt16(dt_yrinfo.Rows[0]["FirstSchoolDayNumber"]);
            iLastSchoolDay = Convert.ToInt16(dt_yrinfo.Rows[0]["LastSchoolDayNumber"]);
        }
        // If either day number is zero, the method logs one countable error row and returns before
        // sending anything.
        if (iFirstSchoolDay == 0 || iLastSchoolDay == 0)
        {
            DataRow newRow = dt_detail.NewRow();
            newRow["ERROR"] = "First and/or Last Day of School Year not defined.  Please use Attendance-Calendar-Days to define these.";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentCohortAssociation, "post", ref dt_detail, "SendAllStudentCohortAssociations");
            return;
        }
        // Finds the calendar date for the first day number. If no calendar row matches,
        // dt_first_school_day keeps the default DateTime value it was created with.
        DataRow[] dr_first_school_day = calendarDaysDt.Select("DayNumber=" + iFirstSchoolDay.ToString());
        if (dr_first_school_day.Length > 0)
            dt_first_school_day = Convert.ToDateTime(dr_first_school_day[0]["DayDate"]);

        // The last day's date is looked up only inside this block, and nothing after it reads that
        // date.
        DataRow[] dr_last_school_day = calendarDaysDt.Select("DayNumber=" + iLastSchoolDay.ToString());
        if (dr_last_school_day.Length > 0)
        {
            DateTime dt_last_school_day = Convert.ToDateTime(dr_last_school_day[0]["DayDate"]);
        }

        Int16 intReturn = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] nugget_school_specs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // intReturn receives the number of valid entries. The loop uses that count, not the array
        // length.
        nugget_school_specs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out intReturn, myConnection);
        for (int i = 0; i < intReturn; i++)
        {
            // Each licensed building number becomes the building argument for its cohort send.
            // Values outside the Int16 range throw OverflowException.
            int licNumber = Convert.ToInt16(nugget_school_specs[i].lic_Number);
            SendOneBuildingStudentCohortAssociations(myConnection, licNumber, dt_first_school_day, yearXXYY, login_user, clientConfigV7, ref dt_detail);
        }
    }

    #endregion

    #region Send Student Parent Association

    /// <summary>
    /// Sends parent associations once per state-reported student, skipping grade 98, with students
    /// ordered by last, first and middle name.
    /// </summary>
    public static void SendAllStudentParentAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // This standard contains relationships between students and their parents/guardians.
        // Relationship type indicates whether it is the primary parent, and whether they are the primary emergency contact.

        string strStudentsYYBB = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string strStateAliasAndJoin = string.Empty;
        // Returns the state ID expression for the state and sets the join text appended after the
        // FROM clause.
        string strStateIDColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref strStateAliasAndJoin);

        // Some state's student state ID are different from their standard LocalID property. (E.g., Michigan it's the MichiganStudentKey.)
        DataTable dt_Students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
          @"SELECT s.StuRefNum , s.IsMember , " +
          "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , " +
          "s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID AS LocalId , " +
          strStateIDColumn + " AS StateId " +
          " From " + strStudentsYYBB + " s " +
          strStateAliasAndJoin +
          @" WHERE s.IsIncludeInStateReporting = 1 " +
          @" AND s.Grade!=98 " +
          " ORDER BY s.LastName, s.FirstName, s.MiddleName;", myConnection);

        // One call per student. The descriptor and detail tables are passed by ref and shared
        // across all calls.
        for (Int16 s = 0; s < dt_Students.Rows.Count; s++)
        {
            string strStuRefNum = dt_Students.Rows[s]["StuRefNum"].ToString();
            string strStateId = dt_Students.Rows[s]["StateId"].ToString();
            SendOneStudentParentAssociations_v6(myConnection, strStuRefNum, strStateId, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
        }
    }

    #endregion

    #endregion

}
