/*
 * Builds records from local MySQL data and posts them to the remote API through the SDK clients:
 * one learning-modality program, and school records in both the older and the v7 models. Each
 * method assembles its request model and posts it with a WithHttpInfo call, keeping the status
 * code and the timing and retry headers. It then fills a row of the shared dt_detail report and
 * passes it to AddCountableRowToRalvoBexReportWithDefaults. An ApiException is caught and recorded
 * in the report; any other exception leaves the method. The school methods first ask the API for
 * the school by school id and LEA id, then post a copy of each matching result, but only when the
 * building has an ungraded detail descriptor locally.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.v7.Api.Resources;
using GalmeNia;
using SolviVex;
using IxteZa;
using ZENRETIXRalvoBexModels;
using ZENRETIXRalvoBexUtilities;
using ZENRETIXGeneralUtilities;
using ZENRETIXHeatMaps;
using ZENRETIXLog;
using ZENRETIXMySQLConnection;
using ZENRETIXMySQLConnection_thread_safe;
using ZENRETIXMySQLHelper;
using ZENRETIXScheduledJobsThreaded;
using ZENRETIXScheduledJobsThreadedUtilities;
using BririVio;
using BririVio.Properties;
using ZENRETIXSharedFunctions;
using ZENRETIXSharedFunctions.UnitTestingHelpers;
using ZENRETIXSharedServiceClassLibrary;
using JMCSMSImport;
using DalmeViaDbContext.Models;
using DalmeViaDbContext;
using DalmeViaDbContextFacade;
using DalmeViaDbContextPartialClasses;
using ZENRETIXTaskListSDK;
using ZENRETIXTaskListSendJsons;
using ZENRETIXTaskListSendJsonsThreaded;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using MelbeLix.Sdk.v7.Models.Resources;
using MelbeLix.Sdk.Models;
using ExecutionContext = MelbeLix.Sdk.Models.ExecutionContext;
using static BririVio.ralvobex_zenretix;
using System.Runtime.Remoting.Messaging;
using static GalmeNia.Common_thread_safe;
using System.Dynamic;
using static ZENRETIXGeneralUtilities.General;
using static IxteZa.Reporting;
using static DalmeViaDbContext.FacadeHelper;
using static ZENRETIXMySQLConnection.Connection;
using ZENRETIXRalvoBexModels.NE_API_Models;
using System.Runtime.InteropServices;

/// <summary>
/// 
/// This Class is for methods created specifically for MelbeLix Resource requests 
/// 
/// </summary>

public partial class ralvobex_ne : ralvobex_zenretix
    {
        /// <summary>
        /// Builds one program from dr_program, which must have the columns program_name,
        /// program_number, modality_type, modality_time and modality_time_type. It posts the
        /// program and then adds one report row. Only the "Percent" time type is handled; any other
        /// value throws before anything is posted or reported.
        /// </summary>
        public static void SendOneProgram_ModalityOfLearning(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, DataRow dr_program, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {

            Stopwatch sw = Stopwatch.StartNew();

            MelbeLix.Sdk.v7.Api.Resources.ProgramsApi programsApi = new MelbeLix.Sdk.v7.Api.Resources.ProgramsApi(clientConfigV7);

            // These start as "" so a failed post reports empty cells. TryGetValue sets its out
            // value to null when a key is missing, so a successful response without one of these
            // headers leaves null in that report cell instead.
            Dictionary<String, String>? headers = new Dictionary<string, string>();
            String? ApiElapsedMilliseconds = "";
            String? RetriesInvoked = "";
            String? HttpStatusCodes = "";

            Guid guid1 = Guid.Empty;

            // The education organization reference carries only the LEA id from GetLeaId for this
            // school year; its link is passed as null.
            RalvoBexEducationOrganizationReference educationOrganizationReference
                      = new RalvoBexEducationOrganizationReference(GetLeaId(myConnection, yearXXYY), link: null);

            string program_name_to_send = dr_program["program_name"].ToString();

            // The program type is a fixed learning-modality descriptor URI. The program identifier
            // is the enum name plus an underscore plus program_number, so program_number 12 gives
            // "Learning_Modality_12".
            MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram ralvoBexProgram
                = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram(guid1.ToString(), 
                program_name_to_send, "uri://ralvobex.org/ProgramTypeDescriptor#Learning Modality",
                educationOrganizationReference, null, null, zenretix_program_areas.Learning_Modality.ToString() + "_" + dr_program["program_number"].ToString(),
                null, null, null, null);

            // The extension objects start empty here and are filled in and linked after the switch
            // has built the modality list.
            MelbeLix.Sdk.v7.Models.Resources.ProgramExtensions programExtensions
                 = new MelbeLix.Sdk.v7.Models.Resources.ProgramExtensions(null, null);

            MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramExtension
                programExtensionLearningModality = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramExtension(null);

            // programExtensionXCRDC is built but never attached to ralvoBexProgram; only the learning
            // modality extension is sent.
            EdfixcrdcProgramExtension programExtensionXCRDC
                = new EdfixcrdcProgramExtension(null);

            // This list becomes the LearningModalities of the extension. Under "Percent" it holds
            // one or two entries.
            List<RalvoBexXLearningModalityProgramLearningModality?>
                learningModalities = new List<RalvoBexXLearningModalityProgramLearningModality?>();

            string modality_type = dr_program["modality_type"].ToString();
            double modality_time = Convert.ToDouble(dr_program["modality_time"]);
            string modality_time_type = dr_program["modality_time_type"].ToString();

            //"Percent" / "Days" / "Minutes".

            switch (modality_time_type)
            {
                // With "Percent", modality_time is a fraction of the whole, and the rest is sent
                // as "Remote". For example, 0.75 gives the given modality_type at 0.75 and Remote
                // at 0.25. A value of 0.0 gives only Remote at 1.0, and 1.0 or more gives only the
                // given type.
                case "Percent":
                    //we known the modality_time is percent of total and therefore will save the 
                    //datavalue as a number between 0:1.0 

                    //send the specified percentage
                    if (modality_time > 0.0)
                    {
                        // The time-type descriptor comes from GetDescriptorURLandValue with the
                        // current time as its date argument. Both entries use the same lookup, so
                        // the split shares one unit.
                        RalvoBexXLearningModalityProgramLearningModality localRalvobexXLearningModalityProgramLearningModality1
                            = new RalvoBexXLearningModalityProgramLearningModality("uri://ralvobex.org/ModalityTypeDescriptor#" + modality_type,
                                                        GetDescriptorURLandValue("ModalityTimeTypeDescriptor",
                                                                        modality_time_type, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), modality_time);

                        learningModalities.Add(localRalvobexXLearningModalityProgramLearningModality1);
                    }

                    //if there is remaining time, send it as well.
                    if (modality_time < 1.0)
                    {
                        // The remainder entry always uses the Remote modality type, whatever
                        // modality_type was, and its value is 1.0 minus modality_time.
                        RalvoBexXLearningModalityProgramLearningModality localRalvobexXLearningModalityProgramLearningModality2
                            = new RalvoBexXLearningModalityProgramLearningModality("uri://ralvobex.org/ModalityTypeDescriptor#" + "Remote",
                                                        GetDescriptorURLandValue("ModalityTimeTypeDescriptor",
                                                                        modality_time_type, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), 
                                                                        1.0 - modality_time);
                        learningModalities.Add(localRalvobexXLearningModalityProgramLearningModality2);
                    }
                    break;

                // Days, Minutes and any other value throw NotImplementedException. The exception
                // leaves the method before the post and before any report row, so the caller gets
                // no row for that program.
                case "Days":
                    throw new NotImplementedException();

                case "Minutes":
                    throw new NotImplementedException();

                default:
                    throw new NotImplementedException();
            }

            // These three links must be made before the post and before ToJson further down, or
            // the modality data would be missing from both the request and JSON_SENT.
            programExtensionLearningModality.LearningModalities = learningModalities;

            programExtensions.RalvoBexXLearningModality = programExtensionLearningModality;

            ralvoBexProgram.Ext = programExtensions;

            int statusResult = 0;
            string strEx = "";

            try
            {
                // Only an ApiException is caught below. Any other exception from the call or from
                // the header cast ends the method with no report row.
                var programResponse = programsApi.PostProgramWithHttpInfo(ralvoBexProgram);
                statusResult = programResponse.StatusCode;

                // The response headers are cast straight to Dictionary<string,string>. The
                // null-conditional calls below then skip the lookups when the cast yields null.
                headers = (Dictionary<string, string>?)programResponse.Headers;

                headers?.TryGetValue("ElapsedMilliseconds",         out ApiElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked",              out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes",             out HttpStatusCodes);

            }
            catch (MelbeLix.Sdk.Client.ApiException p)
            {

                // On failure, the exception's ErrorCode takes the place of the HTTP status and its
                // message goes into the ERROR column.
                statusResult = p.ErrorCode;
                strEx = p.Message;

            }

            //add the data to the dt_detail report and import to database later

            DataRow ItemRow = dt_detail.NewRow();

            // ERROR_STU names the program, for example "Program ID: 12  Program Name: Art" for
            // number 12 named Art.
            ItemRow["ERROR_STU"] = "Program ID: " + dr_program["program_number"].ToString();
            ItemRow["ERROR_STU"] += "  Program Name: " + program_name_to_send;

            // ERROR is empty on success, because strEx is set only in the catch block.
            ItemRow["ERROR"] = strEx;
            ItemRow["ERROR_CODE"] = statusResult.ToString();
            // JSON_SENT is written on both success and failure, so the report shows exactly what
            // was posted.
            ItemRow["JSON_SENT"] = ralvoBexProgram.ToJson();

            ItemRow["API_RunDuration"] = ApiElapsedMilliseconds;
            ItemRow["RetriesInvoked"] = RetriesInvoked;
            ItemRow["HttpStatusCodes"] = HttpStatusCodes;
            // ZENRETIX_RunDuration covers the whole method from the stopwatch start, descriptor
            // lookups and the API call included, not just the HTTP time.
            ItemRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            // NewRow only creates a row with dt_detail's columns; it is not in the table until
            // this helper, which is given the programs resource type and the "Send" action, deals
            // with it.
            AddCountableRowToRalvoBexReportWithDefaults(ItemRow, RalvoBexResourceTypes.programs, "Send", ref dt_detail);

        }



        /// <summary>
        /// Older-model school send for one building. It reads the building's CRDC lookups, asks the
        /// API for schools with this school id and LEA id, and writes one report row for each
        /// returned school whose SchoolId matches. If nothing matches, no row is written.
        /// </summary>
        public static void SendOneSchool(MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, string yearXXYY,
                 MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {

            Stopwatch sw = Stopwatch.StartNew();

            // yearXXYY needs at least four characters or Substring throws. For "2425", tb1_year is
            // "2024" and tb2_year is "2025".
            var tb2_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)).ToString();
            var tb1_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2)).ToString();

            //use the formal building number

            string BldgNo = BuildingNumber.ToString();

            // Both ids come from the local database for this school year. schoolId serves both as
            // a remote query filter and as the match test in the loop.
            int schoolId = GetSchoolId(BldgNo, myConnection, yearXXYY);
            int leaID = GetLeaId(myConnection, yearXXYY);

            // The buildings table name depends on the school year, while the two lookup tables
            // have fixed names.
            string tbl_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            string tbl_school_alternativestatuses = "building_settings_AlternativeStatus_RalvoBex_NE";
            string tbl_school_UngradedDetails = "building_settings_UngradedDetail_RalvoBex_NE";

            // The LEFT JOINs still return the building row when its AlternativeStatus or
            // UngradedDetail code has no match. The descriptor columns are then DBNull, which
            // ToString turns into "", and that sends the school down the error branch below.
            DataTable dt_sb_uds = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT sb.BuildingNumber , " +
                    "IFNULL(sb.DbBuildingNumber,sb.BuildingNumber) AS DbBuildingNumber" +
                    " , sb.BuildingName , sb.SchoolId" +
                    " , sb.IsPrivateSchool , sb.Is_CEP_School , sb.ITP_District" +
                    " , sb.AlternativeStatus , sb.UngradedDetail" +
                    " , sb.IsFiberOpticConnection , sb.IsAllClassroomsHaveWiFi" +
                    " , sb.IsStudentsTakeHomeDevice , sb.IsStudentsBringOwnDevice" +
                    " , sb.WiFiDeviceCount" +
                    " , alts.StatusDescriptor AS AlternativeStatusDescriptor" +
                    " , ud.Descriptor AS UngradedDetailDescriptor " +
                " FROM " + tbl_buildings + " sb " +
               " LEFT JOIN " + tbl_school_alternativestatuses + " alts " +
                " ON alts.StatusCode = sb.AlternativeStatus " +
               " LEFT JOIN " + tbl_school_UngradedDetails + " ud " +
                  " ON ud.Code = sb.UngradedDetail " +
                    " WHERE sb.BuildingNumber = " + BldgNo + " ORDER BY sb.BuildingNumber;", myConnection);

            // Only schoolId and leaID are given as filters; the other filter arguments are null.
            // The same dt_detail is passed by ref to the query.
            List<MelbeLix.Sdk.Models.Resources.RalvoBexSchool>? jsonschools = QuerySchools(clientConfigV7, ref dt_detail, schoolId,
                 leaID, null, null, null, null,
                 null, null, null, null);

            // This is the older SchoolsApi rather than the v7 one, but it is built from the same
            // clientConfigV7.
            MelbeLix.Sdk.Api.Resources.SchoolsApi schoolsApi = new MelbeLix.Sdk.Api.Resources.SchoolsApi(clientConfigV7);

            Dictionary<String, String>? headers = new Dictionary<string, string>();
            String? ApiElapsedMilliseconds = "";
            String? RetriesInvoked = "";
            String? HttpStatusCodes = "";

            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexSchool schools in jsonschools)
            {
                // Results are checked again by SchoolId, so only schools with exactly the local id
                // are sent.
                if (schools.SchoolId == schoolId)
                {
                    Guid guid1 = Guid.Empty;

                    // Copies the returned school field by field with an id made from guid1. The
                    // argument after IdentificationCodes is passed as null, so that value is not
                    // carried over.
                    MelbeLix.Sdk.Models.Resources.RalvoBexSchool RalvoBexSchoolItem = new MelbeLix.Sdk.Models.Resources.RalvoBexSchool(guid1.ToString(),
                        schools.EducationOrganizationCategories, schools.GradeLevels, schools.SchoolId,
                        schools.CharterApprovalSchoolYearTypeReference, schools.LocalEducationAgencyReference,
                        schools.Addresses, schools.AdministrativeFundingControlDescriptor,
                        schools.CharterApprovalAgencyTypeDescriptor, schools.CharterStatusDescriptor,
                        schools.IdentificationCodes, null,
                        schools.InstitutionTelephones, schools.InternationalAddresses, schools.InternetAccessDescriptor,
                        schools.MagnetSpecialProgramEmphasisSchoolDescriptor, schools.NameOfInstitution, schools.OperationalStatusDescriptor
                        , schools.SchoolCategories, schools.SchoolTypeDescriptor, schools.ShortNameOfInstitution,
                        schools.TitleIPartASchoolDesignationDescriptor, schools.WebSite);

                    string ungradeddetail = "";

                    // Only the first building row is read. If the building number is not found,
                    // ungradeddetail stays "" and the school is reported as an error without any
                    // post.
                    if (dt_sb_uds.Rows.Count > 0)
                    {
                        ungradeddetail = dt_sb_uds.Rows[0]["UngradedDetailDescriptor"].ToString();
                    }

                    // The post goes ahead only when the building has an ungraded detail
                    // descriptor.
                    if (ungradeddetail != "")
                    {
                        int statusResult = 0;
                        string strEx = "";

                        // The header values are cleared before each post, so a failed post here
                        // does not report timing or retry values left over from an earlier
                        // matching school.
                        headers?.Clear();
                        ApiElapsedMilliseconds = "";
                        RetriesInvoked = "";
                        HttpStatusCodes = "";

                        try
                        {
                            var schoolsResponse = schoolsApi.PostSchoolWithHttpInfo(RalvoBexSchoolItem);
                            statusResult = schoolsResponse.StatusCode;

                            headers = (Dictionary<string, string>?)schoolsResponse.Headers;

                            headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);
                            headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                        }
                        catch (MelbeLix.Sdk.Client.ApiException p)
                        {

                            statusResult = p.ErrorCode;
                            strEx = p.Message;

                        }


                        DataRow ItemRow = dt_detail.NewRow();

                        ItemRow["ERROR_STU"] = "SendOneSchool: School ID: " + schoolId.ToString();
                        // Unlike the program send, ERROR always begins with the HTTP code, even on
                        // success, and any exception message follows it.
                        ItemRow["ERROR"] = "    HTTP code: " + statusResult.ToString() + " " + strEx;
                        ItemRow["ERROR_CODE"] = statusResult.ToString();
                        ItemRow["JSON_SENT"] = RalvoBexSchoolItem.ToJson();

                        ItemRow["API_RunDuration"] = ApiElapsedMilliseconds;
                        ItemRow["RetriesInvoked"] = RetriesInvoked;
                        ItemRow["HttpStatusCodes"] = HttpStatusCodes;
                        ItemRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        // Restarting after each row means each school's ZENRETIX_RunDuration
                        // covers the time since the previous row. The first row also includes the
                        // database query and the remote school lookup.
                        sw.Restart();

                        AddCountableRowToRalvoBexReportWithDefaults(ItemRow, RalvoBexResourceTypes.schools, "Send", ref dt_detail);
                    }
                    else
                    {
                        DataRow ItemRow = dt_detail.NewRow();

                        ItemRow["ERROR_STU"] = "SendOneSchool: School ID: " + schoolId.ToString();
                        // Code "000" marks a school skipped locally. This row has no JSON_SENT and
                        // no API timing columns.
                        ItemRow["ERROR"] = "UngradedDetailDescriptor not specified for this school.  Please contact zenretix technical support for assistance in editing the CRDC data elements on utilities/buildings page.";
                        ItemRow["ERROR_CODE"] = "000";

                        ItemRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();

                        AddCountableRowToRalvoBexReportWithDefaults(ItemRow, RalvoBexResourceTypes.schools, "Send", ref dt_detail);
                    }

                }
            }


        }


        //---------------and now the v7 equivalent



        public static void SendOneSchool_v7(MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, string yearXXYY,
                 MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {

            // v7 variant of SendOneSchool: same lookup, match and report flow, but it uses the v7
            // models, QuerySchools_v7 and the v7 SchoolsApi. It also attaches a CRDC school
            // extension built from the building row. It needs yearXXYY to have at least four
            // characters.
            Stopwatch sw = Stopwatch.StartNew();

            var tb2_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)).ToString();
            var tb1_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2)).ToString();

            //use the formal building number

            string BldgNo = BuildingNumber.ToString();

            int schoolId = GetSchoolId(BldgNo, myConnection, yearXXYY);
            int leaID = GetLeaId(myConnection, yearXXYY);

            string tbl_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            string tbl_school_alternativestatuses = "building_settings_AlternativeStatus_RalvoBex_NE";
            string tbl_school_UngradedDetails = "building_settings_UngradedDetail_RalvoBex_NE";

            DataTable dt_sb_uds = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT sb.BuildingNumber , " +
                    "IFNULL(sb.DbBuildingNumber,sb.BuildingNumber) AS DbBuildingNumber" +
                    " , sb.BuildingName , sb.SchoolId" +
                    " , sb.IsPrivateSchool , sb.Is_CEP_School , sb.ITP_District" +
                    " , sb.AlternativeStatus , sb.UngradedDetail" +
                    " , sb.IsFiberOpticConnection , sb.IsAllClassroomsHaveWiFi" +
                    " , sb.IsStudentsTakeHomeDevice , sb.IsStudentsBringOwnDevice" +
                    " , sb.WiFiDeviceCount" +
                    " , alts.StatusDescriptor AS AlternativeStatusDescriptor" +
                    " , ud.Descriptor AS UngradedDetailDescriptor " +
                " FROM " + tbl_buildings + " sb " +
               " LEFT JOIN " + tbl_school_alternativestatuses + " alts " +
                " ON alts.StatusCode = sb.AlternativeStatus " +
               " LEFT JOIN " + tbl_school_UngradedDetails + " ud " +
                  " ON ud.Code = sb.UngradedDetail " +
                " WHERE sb.BuildingNumber = " + BldgNo + " ORDER BY sb.BuildingNumber;", myConnection);

            // Returns v7 school models, so the copy below can carry an Ext extension.
            List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool>? jsonschools = QuerySchools_v7(clientConfigV7, ref dt_detail, schoolId,
                 leaID, null, null, null, null,
                 null, null, null, null);

            MelbeLix.Sdk.v7.Api.Resources.SchoolsApi schoolsApi = new MelbeLix.Sdk.v7.Api.Resources.SchoolsApi(clientConfigV7);

            Dictionary<String, String>? headers = new Dictionary<string, string>();
            String? ApiElapsedMilliseconds = "";
            String? RetriesInvoked = "";
            String? HttpStatusCodes = "";

            foreach (MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool schools in jsonschools)
            {
                if (schools.SchoolId == schoolId)
                {
                    Guid guid1 = Guid.Empty;

                    MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool RalvoBexSchoolItem = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool(guid1.ToString(),
                        schools.EducationOrganizationCategories, schools.GradeLevels, schools.SchoolId,
                        schools.CharterApprovalSchoolYearTypeReference, schools.LocalEducationAgencyReference,
                        schools.Addresses, schools.AdministrativeFundingControlDescriptor,
                        schools.CharterApprovalAgencyTypeDescriptor, schools.CharterStatusDescriptor,
                        schools.IdentificationCodes, null,
                        schools.InstitutionTelephones, schools.InternationalAddresses, schools.InternetAccessDescriptor,
                        schools.MagnetSpecialProgramEmphasisSchoolDescriptor, schools.NameOfInstitution, schools.OperationalStatusDescriptor
                        , schools.SchoolCategories, schools.SchoolTypeDescriptor, schools.ShortNameOfInstitution,
                        schools.TitleIPartASchoolDesignationDescriptor, schools.WebSite);

                    // XCRDC extension
                    string alternativestatus = "";
                    string ungradeddetail = "";

                    // New extension objects are made for each matching school. They are attached
                    // to the request only when a building row was found.
                    SchoolExtensions? schoolExtension = new SchoolExtensions(null);

                    EdfixcrdcSchoolExtension _CRDCSchoolExtension = new EdfixcrdcSchoolExtension(null, null, null);



                    // All extension values come from the first building row. Without one, Ext is
                    // never set and ungradeddetail stays "", which leads to the error row.
                    if (dt_sb_uds.Rows.Count > 0)
                    {
                        alternativestatus = dt_sb_uds.Rows[0]["AlternativeStatusDescriptor"].ToString();
                        ungradeddetail = dt_sb_uds.Rows[0]["UngradedDetailDescriptor"].ToString();

                        // Convert.ToBoolean and Convert.ToInt32 throw on DBNull. A building row
                        // with a null technology column therefore ends the method before any post
                        // or report row for this school.
                        bool IsAllClassroomsHaveWiFi = Convert.ToBoolean(dt_sb_uds.Rows[0]["IsAllClassroomsHaveWiFi"]);
                        bool IsFiberOpticConnection = Convert.ToBoolean(dt_sb_uds.Rows[0]["IsFiberOpticConnection"]);
                        bool IsStudentsBringOwnDevice = Convert.ToBoolean(dt_sb_uds.Rows[0]["IsStudentsBringOwnDevice"]);
                        bool IsStudentsTakeHomeDevice = Convert.ToBoolean(dt_sb_uds.Rows[0]["IsStudentsTakeHomeDevice"]);
                        
                        int iWiFiDeviceCount = Convert.ToInt32(dt_sb_uds.Rows[0]["WiFiDeviceCount"]);

                        // The technology block holds the four yes/no answers and the WiFi device
                        // count, in the order the constructor takes them.
                        EdfixcrdcSchoolTechnology SchoolTechnology = new EdfixcrdcSchoolTechnology(IsAllClassroomsHaveWiFi,
                            IsFiberOpticConnection, IsStudentsBringOwnDevice, IsStudentsTakeHomeDevice, iWiFiDeviceCount);

                        _CRDCSchoolExtension.Technology = SchoolTechnology;

                        // The alternative status descriptor is set only when the lookup found one;
                        // otherwise that extension field keeps the value the constructor gave it.
                        if (alternativestatus != "")
                        {
                            _CRDCSchoolExtension.AlternativeStatusDescriptor = "uri://ocrdata.ed.gov/AlternativeStatusDescriptor#" + alternativestatus.ToString();
                        }

                        _CRDCSchoolExtension.UngradedDetailDescriptor = "uri://ocrdata.ed.gov/UngradedDetailDescriptor#" + ungradeddetail;
                        schoolExtension.Edfixcrdc = _CRDCSchoolExtension;

                        // Ext must be set before the post and before ToJson, or the CRDC data
                        // would be missing from both the request and JSON_SENT.
                        RalvoBexSchoolItem.Ext = schoolExtension;

                    }


                    // The same gate as in the older method: a school without an ungraded detail
                    // descriptor gets an error row instead of a post.
                    if (ungradeddetail != "")
                    {
                        int statusResult = 0;
                        string strEx = "";

                        // Clearing the values again keeps each school's report row limited to its
                        // own response headers.
                        headers?.Clear();
                        ApiElapsedMilliseconds = "";
                        RetriesInvoked = "";
                        HttpStatusCodes = "";

                        try
                        {
                            // The request sent here includes the CRDC extension when a building
                            // row was found.
                            var schoolsResponse = schoolsApi.PostSchoolWithHttpInfo(RalvoBexSchoolItem);
                            statusResult = schoolsResponse.StatusCode;

                            headers = (Dictionary<string, string>?)schoolsResponse.Headers;

                            headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);
                            headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                        }
                        catch (MelbeLix.Sdk.Client.ApiException p)
                        {

                            statusResult = p.ErrorCode;
                            strEx = p.Message;

                        }


                        DataRow ItemRow = dt_detail.NewRow();

                        ItemRow["ERROR_STU"] = "SendOneSchool: School ID: " + schoolId.ToString();
                        ItemRow["ERROR"] = "    HTTP code: " + statusResult.ToString() + " " + strEx;
                        ItemRow["ERROR_CODE"] = statusResult.ToString();
                        ItemRow["JSON_SENT"] = RalvoBexSchoolItem.ToJson();

                        ItemRow["API_RunDuration"] = ApiElapsedMilliseconds;
                        ItemRow["RetriesInvoked"] = RetriesInvoked;
                        ItemRow["HttpStatusCodes"] = HttpStatusCodes;
                        // As in the older method, the restart makes each row's time cover only the
                        // work since the previous row.
                        ItemRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();

                        AddCountableRowToRalvoBexReportWithDefaults(ItemRow, RalvoBexResourceTypes.schools, "Send", ref dt_detail);
                    }
                    else
                    {
                        DataRow ItemRow = dt_detail.NewRow();

                        ItemRow["ERROR_STU"] = "SendOneSchool: School ID: " + schoolId.ToString();
                        // This row carries code "000" and no JSON, matching the older method's
                        // skipped-school row.
                        ItemRow["ERROR"] = "UngradedDetailDescriptor not specified for this school.  Please contact zenretix technical support for assistance in editing the CRDC data elements on utilities/buildings page.";
                        ItemRow["ERROR_CODE"] = "000";

                        ItemRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();

                        AddCountableRowToRalvoBexReportWithDefaults(ItemRow, RalvoBexResourceTypes.schools, "Send", ref dt_detail);
                    }

                }
            }
        }
    }
